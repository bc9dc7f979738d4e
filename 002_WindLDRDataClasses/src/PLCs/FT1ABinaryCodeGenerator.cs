using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Declares no fields of its own. Operand codes and allocation numbers come from the inherited
    /// helper and from GlobalFunctions, so a change to how a device is encoded usually belongs
    /// there rather than here.
    /// </summary>
    public class FT1ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        #region Constructor
        /// <summary>
        /// 
        /// </summary>
        public FT1ABinaryCodeGenerator()
        {

        }
        #endregion


        #region Override Methods

        #region Basic Instructions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public override int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            // Returns how many extra operand mnemonics were consumed. The DR bit-access path
            // passes on the count from the base routine, while the plain path encodes everything
            // into the current mnemonic and reports 0.
            IMnemonic currentMnemonic = mnemonicList.GetMnemonic(ithCommand);
            String operand = currentMnemonic.Operand;
            // For a DR bit-access operand the base routine does the encoding. Afterwards byte 2 is
            // forced to 1 and the length is fixed at eight bytes, overwriting whatever the base
            // call left in those two places.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.DRBitAccessDevice)
            {
                int noOfMnemonicSteps = ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
                currentMnemonic.SetMachineCode(2, (byte)1);
                currentMnemonic.MachineCodeBytes = 8;
                return noOfMnemonicSteps;
            }
            // The buffer has room for six bytes. The helper's return value says how many of them
            // are filled, and only those are copied, starting at byte 2 so that bytes 0 and 1 stay
            // untouched.
            byte[] obmelioCode = new byte[6];
            int noOfCodes = helper.GetOperandObmelioCode(
                ref obmelioCode,
                EnumDataTypes.NoDataType,
                EnumTimerCounterTypes.NA,
                GlobalFunctions.GetOperandType(operand),
                operand);
            for (int i = 0; i < noOfCodes; i++)
            {
                currentMnemonic.SetMachineCode(i + 2, obmelioCode[i]);
            }
            // MachineCodeBytes is not changed on this path, so the length the mnemonic had before
            // the call still applies.
            return 0;
        }

        #endregion

        #region Data Control Instruction

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Every thin override in this class follows the same pattern. The base encodes the
            // operands and reports how many operand mnemonics it consumed. That count then goes to
            // AdjustJumpSize, which rescales bytes 2 and 3 and, when needed, puts two padding
            // bytes on the last operand.
            int noOfOperands = base.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
            // The count must be exactly the base's return value, because AdjustJumpSize uses it to
            // find the mnemonic that receives the padding.
            AdjustJumpSize(mnemonicList, commandIndex, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public override int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            // operatorID is forwarded to the base unchanged. The only step added here is the
            // jump-size rescaling.
            int noOfOperands = base.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, operatorID);
            AdjustJumpSize(mnemonicList, commandIndex, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Same base-then-rescale pattern. The count returned to the caller is the base's, and
            // the padding does not change it.
            int noOfOperands = base.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, noOfOperands);
            return noOfOperands;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // If the base ever returns a different operand count, the padding lands on a different
            // mnemonic, because the count locates it.
            int noOfOperands = base.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, noOfOperands);
            return noOfOperands;
        }
        #endregion

        #region Comments

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Script instructions are treated like data instructions: base encoding first, then
            // the jump size is converted to four-byte units.
            int noOfOperands =
                base.ProcessScriptTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, noOfOperands);
            return noOfOperands;
        }
        #endregion

        #region Timer & Counter

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <param name="OperatorID"></param>
        /// <param name="timerInformationData"></param>
        /// <param name="counterInformationData"></param>
        /// <param name="isEndianUpperWord"></param>
        /// <returns></returns>
        public override int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, 
            int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData,bool isEndianUpperWord)
        {
            //Process TC
            int noOfOperands = 1;
            //Hold a flag which determines that the operands is related to TIM or CNT
            bool isTimer = false;
            // The helper sets both flags. If both end up true, the same bytes are copied into both
            // lists; if neither is set, the loop copies nothing.
            bool isCounter = false;

            IMnemonic inst = mnemonicList.GetMnemonic(commandIndex);

            //Get the TC mnemonic
            IMnemonic TCmnemonic = mnemonicList.GetMnemonic(commandIndex + noOfOperands);

            //Variable to hold no. of elements written in machine code
            //Machine Code length on Terminal wrto. TC.
            int machineCodeLeanth = 0;

            // The helper must assign this array, because the loop below reads its Length and a
            // null array would throw NullReferenceException.
            byte[] tcMachineCodes = null;
            // The helper returns the TC machine code, its length and the timer/counter flags
            // through the ref parameters. Apart from the TC length, nothing of the TC mnemonic is
            // encoded in this method.
            helper.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, OperatorID, ref timerInformationData, ref counterInformationData, isEndianUpperWord, 
                ref machineCodeLeanth, ref tcMachineCodes, ref isTimer, ref isCounter);

            //Replace 'C' with 'T' for Timer Information & update machine Code.
            TCmnemonic.MachineCodeBytes = (short)machineCodeLeanth;
            // Copying overwrites existing entries by index, so timerInformationData or
            // counterInformationData must already hold at least tcMachineCodes.Length bytes.
            // Indexing a List past its Count throws ArgumentOutOfRangeException.
            for (int i = 0; i < tcMachineCodes.Length; i++)
            {
                if (isTimer)
                    timerInformationData[i] = tcMachineCodes[i];

                if (isCounter)
                    counterInformationData[i] = tcMachineCodes[i];
            }
            // Always 1, because the instruction consumes exactly the TC mnemonic that follows it.
            return noOfOperands;
        }

        /// <summary>
        /// Encodes a CC instruction: its own operand is an allocation number and the next mnemonic
        /// holds the TC value. The method returns 1 for that single operand mnemonic.
        /// </summary>
        public override int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Process TC
            int noOfOperands = 1;

            // Get the CC mnemonic
            IMnemonic CCmnemonic = mnemonicList.GetMnemonic(ithCommand);

            // Get the TC mnemonic
            IMnemonic TCmnemonic = mnemonicList.GetMnemonic(ithCommand + noOfOperands);

            // Get the Allocation number
            String allocationNumber = CCmnemonic.Operand;

            // TC
            String TC = TCmnemonic.Operand;

            // Get the allocation of the CC
            long allocNumber = GlobalFunctions.GetMonitorNumber(allocationNumber);

            // Set the AllocationNumber
            CCmnemonic.SetMachineCode(4, GlobalFunctions.LOWBYTE(Convert.ToUInt16(allocNumber)));
            // Bytes 4 and 5 hold the allocation number, low byte first: 300 (0x012C) gives 0x2C
            // then 0x01. Convert.ToUInt16 throws OverflowException for a monitor number outside 0
            // to 65535.
            CCmnemonic.SetMachineCode(5, GlobalFunctions.HIBYTE(Convert.ToUInt16(allocNumber)));

            // The length covers bytes 0 through 5, the last two being the allocation number.
            CCmnemonic.MachineCodeBytes = 6;
            EnumOperandTypes temp = GlobalFunctions.GetOperandType(TC);
            // Only decimal-constant and plain-constant TC values are encoded. Any other operand
            // type leaves the TC mnemonic's bytes and length as they were.
            switch (temp)
            {
                // For this operand type byte 3 is lowered by 4. Convert.ToByte throws
                // OverflowException if byte 3 holds less than 4.
                case EnumOperandTypes.KDecValue:
                    {
                        // Get the Value
                        CCmnemonic.SetMachineCode(3, Convert.ToByte(CCmnemonic.GetMachineCode(3) - 4));
                        // The TC code is written from byte 0 of the TC mnemonic, using the CC's
                        // data type and the helper's Timcnt setting. The TC length is set to
                        // exactly the helper's count.
                        byte[] obmelioCode = new byte[6];
                        int noOfCode = helper.GetOperandObmelioCode(
                            ref obmelioCode,
                            CCmnemonic.GetDataType(),
                            helper.Timcnt,
                            GlobalFunctions.GetOperandType(TC),
                            TC);
                        for (int i = 0; i < noOfCode; i++)
                        {
                            TCmnemonic.SetMachineCode(i, obmelioCode[i]);
                        }
                        TCmnemonic.MachineCodeBytes = Convert.ToInt16(noOfCode);
                        break;
                    }
                // A constant is truncated to its low 16 bits. Convert.ToUInt16 throws
                // when the value is above 65535.
                case EnumOperandTypes.Constant:
                        // Get the Value
                        uint value = (uint)GlobalFunctions.GetMonitorNumber(TC);
                        // Two bytes, low first: 1000 gives 0xE8 then 0x03.
                        TCmnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(Convert.ToUInt16(value)));
                        TCmnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(Convert.ToUInt16(value)));
                        TCmnemonic.MachineCodeBytes = 2;
                    break;
                default:
                    break;
            }
            return noOfOperands;
        }
        #endregion Timer & Counter

        #region Data Operation

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Process DC
            int noOfOperands = 1;

            // Get the DC mnemonic
            IMnemonic DCmnemonic = mnemonicList.GetMnemonic(ithCommand);

            // Get the TC mnemonic
            IMnemonic TCmnemonic = mnemonicList.GetMnemonic(ithCommand + noOfOperands);

            // Get the Allocation number
            String allocationNumber = DCmnemonic.Operand;

            // TC
            String TC = TCmnemonic.Operand;

            // Get the allocation of the DC
            byte[] obmelioCode = new byte[6];
            // The DC operand, an allocation number, goes through the helper, so its byte length
            // follows the operand type. CC instead always writes exactly two bytes.
            int noOfCode = helper.GetOperandObmelioCode(
                ref obmelioCode,
                DCmnemonic.GetDataType(),
                helper.Timcnt,
                GlobalFunctions.GetOperandType(allocationNumber),
                allocationNumber);
            // Code bytes start at index 4, so the mnemonic length becomes 4 plus the helper's
            // count: a 2-byte code gives 6.
            for (int i = 0; i < noOfCode; i++)
            {
                DCmnemonic.SetMachineCode(i + 4, obmelioCode[i]);
            }

            // Intilize the jump size
            DCmnemonic.MachineCodeBytes = Convert.ToInt16(4 + noOfCode);
            // Stays 0 for operand types the switch does not handle. The TC mnemonic's length is
            // then set to 0, so it emits no bytes.
            int jump_size = 0;

            // Get the Operand type
            EnumOperandTypes temp = GlobalFunctions.GetOperandType(TC);

            // Check the operand type
            switch (temp)
            {
                // A decimal constant lowers byte 3 by 1 and is encoded without timer/counter
                // context. Convert.ToByte throws if byte 3 is already 0.
                case EnumOperandTypes.KDecValue:
                    {
                        // Change the operator ID
                        DCmnemonic.SetMachineCode(3, Convert.ToByte(DCmnemonic.GetMachineCode(3) - 1));
                        // Get the allocation number
                        obmelioCode = new byte[6];
                        // The helper's return count here also serves as the TC length written
                        // after the switch.
                        jump_size = helper.GetOperandObmelioCode(
                            ref obmelioCode,
                            DCmnemonic.GetDataType(),
                            EnumTimerCounterTypes.NA,
                            GlobalFunctions.GetOperandType(TC),
                            TC);

                        for (int i = 0; i < jump_size; i++)
                        {
                            TCmnemonic.SetMachineCode(i, obmelioCode[i]);
                        }
                        break;
                    }
                // A double-word constant keeps only its low 16 bits through the ushort cast (C#'s
                // default unchecked conversion), stored low byte first: 0x12345 becomes 0x2345,
                // written 0x45 then 0x23.
                case EnumOperandTypes.KDoubleWord:
                    {
                        // Get the Value
                        ushort value = (ushort)GlobalFunctions.GetMonitorNumber(TC);
                        TCmnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(value));
                        TCmnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(value));
                        jump_size = 2;
                        break;
                    }
                default:
                    break;
            }
            //Set Jumpsize
            TCmnemonic.MachineCodeBytes = Convert.ToInt16(jump_size);
            // Returns 1: the DC consumes only the TC mnemonic after it, whatever the TC's type.
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public override int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            // operatorID reaches the base unchanged. This override only adds the jump-size
            // conversion on top of the base encoding.
            int noOfOperands = base.ProcessMOVTypeInstructionOperand(mnemonicList, ithCommand, operatorID);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Indirect move follows the base-then-rescale pattern, and the returned count is
            // exactly what the base reported.
            int noOfOperands = base.ProcessIMOVTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // The base does all operand encoding. This override only converts the jump size and
            // places any padding.
            int noOfOperands = base.ProcessICMPTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // If the jump size was odd, the padding goes to the operand at ithCommand plus the
            // count returned here.
            int noOfOperands = base.ProcessCMPTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Shift instructions use the same pattern, so a change in the base's operand count
            // moves the place where padding lands.
            int noOfOperands = base.ProcessSFTLTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int noOfOperands = base.ProcessROTLTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // BCD conversion operands are encoded entirely by the base.
            int noOfOperands = base.ProcessHexToBCDTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int noOfOperands = base.ProcessBCDLSTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // The data-set instruction may consume several operand mnemonics. The base's count
            // both places the padding and is returned to the caller.
            int noOfOperands = base.ProcessNDataSetTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public override int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            // operatorID is only forwarded. Padding and rescaling happen after the base has
            // written every operand.
            int noOfOperands = base.ProcessHexToASCIITypeInstructionOperand(mnemonicList, ithCommand, operatorID);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int noOfOperands = base.ProcessCVDTTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        #endregion

        #region Program Control Function

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Labels are rescaled like other instructions, so a label with an odd jump size also
            // gets two padding bytes.
            int noOfOperands = base.ProcessLabelTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <returns></returns>
        public override int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Jump instructions get the same treatment as labels.
            int noOfOperands = base.ProcessLJMPTypeInstructionOperand(mnemonicList, ithCommand);
            AdjustJumpSize(mnemonicList, ithCommand, noOfOperands);
            return noOfOperands;
        }

        #endregion Program Control Function

        #region Data Communication
        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        public override int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            // Byte 5 is the starting command byte. The adjusted value is passed to the helper and
            // is not written back by this method.
            IMnemonic inst = mnemonicList.GetMnemonic(commandIndex);
            byte cmdByte = inst.GetMachineCode(5);
            // For the two register-write operators the operand is a number N, and the command byte
            // grows by 2 * (N - 1); operand "3" adds 4. Convert.ToInt16 throws FormatException on
            // non-numeric text.
            if (OperatorID == (int)CommunicationsInstructions.write_reg_device||
                OperatorID == (int)CommunicationsInstructions.write_reg_message)
            {
                string Name = inst.Operand;
                cmdByte += (byte)((Convert.ToInt16(Name) - 1) * 2);
            }
            else
            {
                // Every other operator starts from an offset of 38. A one-character operand N adds
                // 2 * (N - 1), so "2" gives 40; longer operands use 38 alone. Int32.Parse throws
                // if that single character is not a digit.
                string comChanneSetting = inst.Operand;
                int commandByteAdjust = 38;
                if (comChanneSetting.Length == 1)
                {
                    commandByteAdjust += (Int32.Parse(comChanneSetting) - 1) * 2;
                }
                cmdByte += (byte)commandByteAdjust;
            }
            // The helper encodes the operands with the adjusted command byte and reports how many
            // operand mnemonics it used. AdjustJumpSize relies on that count.
            int numberOfOperands =
                helper.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, cmdByte);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }
        #endregion Data Communication

        #region Function

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // The function instructions below all wrap the base in the same way; only the
            // jump-size rescaling is added.
            int numberOfOperands = base.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Timer-type function operands are encoded entirely by the base before the rescale.
            int numberOfOperands = base.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int numberOfOperands = base.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandID"></param>
        /// <returns></returns>
        public override int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            // commandID is used as an index into the list, the same as commandIndex in the other
            // overrides.
            int numberOfOperands = base.ProcessLCTypeInstructionOperand(mnemonicList, commandID);
            AdjustJumpSize(mnemonicList, commandID, numberOfOperands);
            return numberOfOperands;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Sum operands come from the base. The count returned places the padding and tells the
            // caller how far to step.
            int numberOfOperands = base.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);
            AdjustJumpSize(mnemonicList, commandIndex, numberOfOperands);
            return numberOfOperands;
        }     
        #endregion

        #region Data Logging

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Walks a fixed layout after the command: folder name, two storage-point allocations,
            // a parameter count, then two mnemonics per logged parameter. jump_size counts emitted
            // bytes and starts at 2.
            int loggingInstructionIndex = commandIndex;
            int jump_size = 2;

            // Get Instructions
            IMnemonic instruction = mnemonicList.GetMnemonic(commandIndex);
            String storageType = String.Empty;
            // This is an exact, case-sensitive match. Only the command text TRACE selects the
            // trace storage index; anything else selects the data-log one.
            if (instruction.MnemonicCommand.Equals("TRACE"))
            {
                storageType = GlobalFunctions.GetNumberOfInstructionIndex((int)CoilTypes.TRACE);
            }
            else
            {
                storageType = GlobalFunctions.GetNumberOfInstructionIndex((int)CoilTypes.DLOG);
            }
            // Moves to the folder-name mnemonic. Two more bytes are counted first, giving 4 before
            // the folder name's 8.
            loggingInstructionIndex++;
            jump_size = jump_size + 2;

            // 1. Folder Name
            jump_size = ProccessFolderNameForLogging(mnemonicList, loggingInstructionIndex, jump_size);
            loggingInstructionIndex++;

            // 2. Storage Point
            for (int index = 0; index < 2; index++)
            {
                // Both storage-point mnemonics are addressed as offsets 0 and 1 from the same
                // index, with allocation type 0x04. Each adds whatever byte count the helper
                // returns.
                jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, loggingInstructionIndex, index, 0x04, 0);
            }
            loggingInstructionIndex += 2;

            // The count mnemonic follows the two storage points, at commandIndex + 4.
            IMnemonic noOfParameters = mnemonicList.GetMnemonic(loggingInstructionIndex);
            int noParameters = 0;
            // An empty operand is read as zero parameters. The operand is then rewritten as the
            // normalized number, so later stages see "0" instead of an empty string.
            if (!String.IsNullOrEmpty(noOfParameters.Operand))
            {
                noParameters = Convert.ToInt32(noOfParameters.Operand);
            }
            noOfParameters.Operand = noParameters.ToString();
            // Byte 0 takes the parameter count. Convert.ToByte throws for a count above 255.
            noOfParameters.SetMachineCode(Convert.ToByte(0), Convert.ToByte(noOfParameters.Operand));
            // Byte 1 takes the storage index parsed from its string form. An empty storage index
            // leaves byte 1 as it was.
            if (storageType.Length > 0)
            {
                noOfParameters.SetMachineCode(Convert.ToByte(1), Convert.ToByte(storageType));
            }
            jump_size = jump_size + 2;
            loggingInstructionIndex++;
            // Consumes 2 * noParameters mnemonics and adds their byte sizes.
            // loggingInstructionIndex ends just past the last one.
            ProceessLoggingSetting(mnemonicList, ref jump_size, noParameters, ref loggingInstructionIndex);
            // Byte 2 becomes the byte total in two-byte units, so 30 bytes give 15. AdjustJumpSize
            // then rescales it to four-byte units.
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, Convert.ToByte(jump_size / 2));
            // 4 + 2n mnemonics follow the command: folder name, two storage points, the count, and
            // a pair per parameter. Three parameters give 10.
            AdjustJumpSize(mnemonicList, commandIndex, 4 + noParameters + noParameters);
            return 4 + noParameters + noParameters;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="jump_size"></param>
        /// <param name="noOfOperands"></param>
        /// <param name="mnemonicIndex"></param>
        private void ProceessLoggingSetting(IMnemonicList mnemonicList, ref int jump_size, int noOfOperands,
            ref int mnemonicIndex)
        {
            // Each parameter uses two mnemonics. The first is the device, encoded and extended
            // here; the second is a condition mnemonic that is emptied and folded into the
            // device's byte 3.
            for (int index = 0; index < noOfOperands; index++)
            {
                var mnemonic = mnemonicList.GetMnemonic(mnemonicIndex);

                // Casts to the concrete Mnemonic type to read OperandSettingDataType. An IMnemonic
                // of any other class throws InvalidCastException.
                EnumOperandSettingDataType operandSettingDataType = ((Mnemonic)mnemonic).OperandSettingDataType;

                byte dataType = 0;

                // These are substring tests, checked in order. An operand containing CP or TP uses
                // allocation type 5, otherwise CC or TC uses 4, and everything else uses 0, so any
                // text that happens to contain those letters matches.
                byte condition = 0;
                //1.  Get the Allocation No
                if ((mnemonic.Operand.Contains("CP") || mnemonic.Operand.Contains("TP")))
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 5, 0);
                }
                else if ((mnemonic.Operand.Contains("CC") || mnemonic.Operand.Contains("TC")))
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 4, 0);
                }
                else
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 0, 0);
                }
                // Every parameter after the first adds 2 more bytes on top of the helper's count;
                // the first parameter does not.
                if (index > 0)
                {
                    jump_size = jump_size + 2;
                }

                // Steps to the condition mnemonic. Its operand must be a number from 0 to 255, or
                // Convert.ToByte throws.
                mnemonicIndex++;
                // 2. Check the Once trigger response
                condition = Convert.ToByte(mnemonicList.GetMnemonic(mnemonicIndex).Operand);

                // Bit gives 1, byte 2, word 3, double word 4, long word 5, BCD word 6, BCD double
                // word 7 and float 8. A type not listed keeps 0.
                switch (operandSettingDataType)//This parameter decides specific data Type
                {
                    case EnumOperandSettingDataType.BinBit:
                        {
                            dataType = 1;
                        }
                        break;
                    case EnumOperandSettingDataType.BinByte:
                        {
                            dataType = 2;
                        }
                        break;
                    case EnumOperandSettingDataType.BinWord:
                        {
                            dataType = 3;
                        }
                        break;
                    case EnumOperandSettingDataType.BinDWord:
                        {
                            dataType = 4;
                        }
                        break;
                    case EnumOperandSettingDataType.BinLWord:
                        {
                            dataType = 5;
                        }
                        break;
                    case EnumOperandSettingDataType.BCDWord:
                        {
                            dataType = 6;
                        }
                        break;
                    case EnumOperandSettingDataType.BCDDWord:
                        {
                            dataType = 7;
                        }
                        break;
                    case EnumOperandSettingDataType.FLOAT:
                        {
                            dataType = 8;
                        }
                        break;
                        
                }
                // The condition mnemonic emits nothing, because its value now sits in byte 3 of
                // the device mnemonic.
                mnemonicList.GetMnemonic(mnemonicIndex).MachineCodeBytes = 0;
                mnemonicIndex++;
                mnemonic.SetMachineCode(2, dataType);
                mnemonic.SetMachineCode(3, condition);
                // The length is fixed at 4 whatever the allocation step set, so only bytes 0 to 3
                // of the device mnemonic count toward the output.
                mnemonic.MachineCodeBytes = Convert.ToInt16(4);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <param name="jump_size"></param>
        /// <returns></returns>
        private static int ProccessFolderNameForLogging(IMnemonicList mnemonicList, int commandIndex, int jump_size)
        {
            // Encodes the operand as ASCII, where characters outside ASCII become '?'. Every
            // encoded byte is written from index 0, even when there are more than eight.
            IMnemonic folderName = mnemonicList.GetMnemonic(commandIndex);
            Byte[] folderNameByte = new Byte[8];
            folderNameByte = Encoding.ASCII.GetBytes(folderName.Operand.ToString());

            for (int index = 0; index < folderNameByte.Length; index++)
            {
                folderName.SetMachineCode(index, folderNameByte[index]);
            }
            int remainIndex = 8 - folderNameByte.Length;
            int tempIndex = folderNameByte.Length;
            while (remainIndex < 8 && remainIndex > 0)
            {
                folderName.SetMachineCode(tempIndex, 0x00);
                remainIndex++;
                tempIndex++;
            }
            jump_size += 8;
            // The length is eight bytes whatever the text length, and the caller's running byte
            // count grows by the same eight.
            folderName.MachineCodeBytes = Convert.ToInt16(0x08);
            return jump_size;
        }
        #endregion Data Logging

        #region Subroutine

        /// <summary>
        /// This function process the LRET instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="commandIndex">Current mnemonic index</param>
        public override int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // There are no operand mnemonics. With a count of 0, AdjustJumpSize pads the LRET
            // mnemonic itself when padding is needed, or the mnemonic before it if the LRET has no
            // bytes.
            AdjustJumpSize(mnemonicList, commandIndex, 0);
            return 0;
        }
        #endregion Subroutine

        #region Modbus Instructions

        /// <summary>
        /// Method to convert modbus master instruction.
        /// </summary>
        /// <param name="program">IProgramEditor</param>
        /// <param name="IsModbusMaserUsed">bool array</param>
        /// <returns>true or false</returns>
        public override bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            // Rebuilds the per-channel information table from the program's Modbus settings. Every
            // path returns true; failures show up only as a warning box.
            Hashtable ModbusInfoHashTable = program.GetModbusInfoCode();
            // A program without the table skips the conversion entirely.
            if (ModbusInfoHashTable == null)
                return true;

            // Cleared first so that entries from an earlier compile do not survive into this one.
            ModbusInfoHashTable.Clear();

            try
            {
                // Keys are sorted ascending. IsModbusMaserUsed is indexed by each key's position
                // in that order, not by channel number, so the array needs one entry per key.
                Hashtable ModbusInfo = program.GetModbusInfo();
                ArrayList keys = new ArrayList(ModbusInfo.Keys);
                keys.Sort();
                for (int index = 0; index < keys.Count; index++)
                {
                    
                    // Each value is cast to List<ushort>. Any other type throws
                    // InvalidCastException, which the catch turns into the warning.
                    List<ushort> tempValuesList = (List<ushort>)ModbusInfo[
                        keys[index]];
                    // A missing value list skips this channel; the channels after it are still
                    // processed.
                    if (tempValuesList == null)
                        continue;
                    List<byte> tempInfoData = new List<byte>();
                    // Keys must be boxed ints; the same value then serves as the key in the output
                    // table.
                    int ch = (int)keys[index];

                    // Channels marked as unused get no entry in the table.
                    if (IsModbusMaserUsed[index] == true)
                    {
                        //Add PID, Slave no, Start Address, Channel
                        int i = (int)keys[index];
                        switch (i)
                        {
                            case (int)Channel.CH2:
                                tempInfoData.Add((byte)CommTransferStatus.Ch2_IN_POINT);
                                break;
                            case (int)Channel.CH3:
                                tempInfoData.Add((byte)CommTransferStatus.Ch3_IN_POINT);
                                break;
                            case (int)Channel.CH8:
                                tempInfoData.Add((byte)CommTransferStatus.Ch8_IN_POINT);
                                break;
                            case (int)Channel.CH9:
                                tempInfoData.Add((byte)CommTransferStatus.Ch9_IN_POINT);
                                break;
                            case (int)Channel.CH10:
                                tempInfoData.Add((byte)CommTransferStatus.Ch10_IN_POINT);
                                break;
                            default:
                                break;
                        }
                        // For the listed channels, the header is the channel byte, this zero byte,
                        // and two placeholder bytes at indices 2 and 3 that later receive the step
                        // count.
                        tempInfoData.Add(0x00);
                        int no_Of_Steps = tempValuesList.Count;
                        // A table of three or fewer values skips only this channel, and the
                        // partially built header is discarded.
                        if (no_Of_Steps <= 3)
                        {
                            tempInfoData.Add(0x00);
                            tempInfoData.Add(0x00);
                            continue;
                        }
                        tempInfoData.Add(0x00);
                        tempInfoData.Add(0x00);

                        // Values are appended low byte first, so 0x1234 adds 0x34 then 0x12.
                        for (int j = 0; j < no_Of_Steps; j++)
                        {
                            ushort values = tempValuesList[j];
                            tempInfoData.Add((byte)(values & 0xff));
                            tempInfoData.Add((byte)((values & 0xff00) >> 8));
                        }

                        int count = tempInfoData.Count;
                        // The step count below is computed from the list's Count after this call,
                        // not before it.
                        Globals.Functions.GlobalFunctions.AdjustJumpSize(tempInfoData, ref count);
                        // Counts four-byte units after the 4-byte header, so a 16-byte list gives
                        // (16 - 4) / 4 = 3. Integer division drops any remainder.
                        byte no_Of_Operands_Steps = (byte)((tempInfoData.Count - 4) / 4);
                        tempInfoData[2] = (byte)(no_Of_Operands_Steps & (int)0x00ff);
                        tempInfoData[3] = (byte)((no_Of_Operands_Steps & (int)0xff00) >> 8);
                        if (!ModbusInfoHashTable.ContainsKey(ch))
                        {
                            ModbusInfoHashTable.Add(ch, tempInfoData);
                        }
                    }
                }
               

                return true;
            }
            catch
            {
                // Any exception in the loop ends the conversion here, such as a cast failure or an
                // index past the end of IsModbusMaserUsed. Entries already added stay in the
                // table.
                MessageBox.Show("Unable to add Modbus Information in COD file.",
            "Compilation Warning",
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
                return true;
            }
        }

        #endregion Modbus

        #region Ramp Pulse Function

        /// <summary>
        /// This function adjust the jump size taking into concern the skipped commands.
        /// </summary>
        /// <param name="mnemonicList">Current mnemonic list</param>
        /// <param name="ithCommand">index of the commands</param>
        /// <param name="nOperandSteps">no. of operands</param>
        private void AdjustJumpSize(IMnemonicList mnemonicList, int ithCommand, int nOperandSteps)
        {
            //Get the current(LDR) instruction
            IMnemonic inst = mnemonicList.GetMnemonic(ithCommand);

            //Get the current jump size(in LDR)
            byte jumpSize0 = inst.GetMachineCode(2);
            // Bytes 2 and 3 hold the jump size in two-byte units, as written by the instruction
            // routines. This method converts it to four-byte units.
            byte jumpSize1 = inst.GetMachineCode(3);
            int jumpSize = GlobalFunctions.MakeWord(jumpSize0, jumpSize1);

            // An odd count rounds up: 5 units (10 bytes) becomes (10 + 2) / 4 = 3 units (12
            // bytes). Two zero bytes must then be added so the emitted length matches the declared
            // size.
            if (jumpSize % 2 != 0)
            {
                jumpSize = (jumpSize * 2 + 2) / 4;
                // The padding goes on the mnemonic at ithCommand + nOperandSteps, normally the
                // last operand. If that one emits no bytes, the mnemonic before it is padded
                // instead, without checking its length.
                IMnemonic updateInst = mnemonicList.GetMnemonic(
                    ithCommand + nOperandSteps);
                if (updateInst.MachineCodeBytes > 0)
                {
                    AppendDummyData(updateInst);
                }
                else
                {
                    updateInst = mnemonicList.GetMnemonic(
                        ithCommand + nOperandSteps - 1);
                    AppendDummyData(updateInst);
                }
            }
            else
            {
                // An even count divides exactly, so 6 units become 3.
                jumpSize = (jumpSize * 2) / 4;
            }
            // Written back low byte to byte 2 and high byte to byte 3. The result is at most about
            // half the original 16-bit word, so the UInt16 conversion cannot overflow.
            inst.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(jumpSize)));
            inst.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(jumpSize)));
        }

        /// <summary>
        /// Appends two zero bytes after the current last byte and extends the length by two. A
        /// 6-byte mnemonic becomes 8 bytes, with bytes 6 and 7 set to zero.
        /// </summary>
        private void AppendDummyData(IMnemonic mnemonic)
        {
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes, (byte)0x00);
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes + 1, (byte)0x00);
            mnemonic.MachineCodeBytes = (short)(mnemonic.MachineCodeBytes + 2);
        }

        #endregion Ramp Pulse Function

        #region Calendar Instructions

        /// <summary>
        /// This method process the YEARLY instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list of the YEARLY instruction</param>
        /// <param name="commandIndex">Command index of YEARLY instruction</param>
        /// <returns>Number of steps</returns>
        public override int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Variable to hold the current YEARLY command index.
            int currentYEARLYCommandIndex = commandIndex;

            // Variable to store the jump size.
            int jumpSize = 0;

            // jumpSize counts emitted bytes and starts at 2. The index moves to the first of the
            // three allocation mnemonics.
            currentYEARLYCommandIndex++;

            jumpSize += 2;
            EnumDataTypes dataType = EnumDataTypes.Bit;
            for (int index = 0; index < 3; index++)
            {
                // Only the first allocation uses the Bit data type; the other two are encoded
                // without one.
                dataType = index == 0 ? EnumDataTypes.Bit : EnumDataTypes.NoDataType;
                // Step 1:Process the Allocation numbers.
                if (helper.ProcessAllocationNumber(mnemonicList,
                    currentYEARLYCommandIndex,
                    index, 0x04, (int)dataType) == 0)
                {
                    // When the helper returns 0, the mnemonic is given the two-byte filler 0xFF
                    // 0xFF with length 2, which matches the 2 bytes added below either way.
                    IMnemonic mnemonic = mnemonicList.GetMnemonic(currentYEARLYCommandIndex + index);
                    mnemonic.MachineCodeBytes = 2;
                    mnemonic.SetMachineCode(0, Convert.ToByte(0xff));
                    mnemonic.SetMachineCode(1, Convert.ToByte(0xff));
                }
                jumpSize += 2;
            }
            currentYEARLYCommandIndex += 3;
            // Step 2:Process the Control CMnemonic Parameters
            IMnemonic controlSettingCount = mnemonicList.GetMnemonic(currentYEARLYCommandIndex);
            int tempControlSettingCount = Convert.ToInt32(controlSettingCount.Operand);
            // Byte 0 of the count mnemonic at commandIndex + 4 holds the number of settings.
            // Convert.ToByte throws above 255.
            controlSettingCount.SetMachineCode(Convert.ToByte(0), Convert.ToByte(controlSettingCount.Operand));
            jumpSize++;
            currentYEARLYCommandIndex++;
            // The DR/pulse flags add 1 byte and consume two mnemonics. The parameter settings add
            // 10 bytes each and move the index onto the last mnemonic they read.
            jumpSize += ProcessDRandPulseYearlySetting(mnemonicList, ref currentYEARLYCommandIndex);
            jumpSize += ProcessParameterSetting(mnemonicList, ref currentYEARLYCommandIndex);
            IMnemonic yearlyCommand = mnemonicList.GetMnemonic(commandIndex);
            // Byte 2 takes the byte total halved. With one setting, 2 + 6 + 1 + 1 + 10 = 20 bytes
            // gives 10.
            yearlyCommand.SetMachineCode(2, Convert.ToByte(jumpSize / 2));
            // The mnemonic count passed here is how far the index moved, which is also the value
            // returned.
            AdjustJumpSize(mnemonicList, commandIndex, currentYEARLYCommandIndex - commandIndex);
            // Setting the number of settings
            byte instructionSeed = yearlyCommand.GetMachineCode(5);
            // The yearly timer's instruction index is shifted into the high nibble and ORed into
            // byte 5, so index 2 sets 0x20. All bits already set in byte 5 are kept.
            int tempValue = Int32.Parse(GlobalFunctions.GetNumberOfInstructionIndex((int)CoilTypes.YearlyTimer)) << 4;
            yearlyCommand.SetMachineCode(5, (byte)(instructionSeed | tempValue));
            return currentYEARLYCommandIndex - commandIndex;
        }
 
        /// <summary>
        /// This method process the DR and pluse setting for yearly calendar instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="returnCount">Command index</param>
        /// <returns>Number of steps</returns>
        private int ProcessDRandPulseYearlySetting(IMnemonicList mnemonicList,
            ref int returnCount)
        {
            // Packs two Yes/No mnemonics into one byte: bit 0 for the first, bit 1 for the second,
            // so both Yes gives 3. The second mnemonic emits nothing.
            IMnemonic drReset = mnemonicList.GetMnemonic(returnCount);
            int tempValue = 0;
            if (drReset.Operand.Contains("Yes"))
            {
                tempValue = 1;
            }
            drReset.MachineCodeBytes = 1;
            returnCount++;
            IMnemonic pulseReset = mnemonicList.GetMnemonic(returnCount);
            if (pulseReset.Operand.Contains("Yes"))
            {
                tempValue |= 2;
            }
            drReset.SetMachineCode(Convert.ToByte(0), Convert.ToByte(tempValue));
            pulseReset.MachineCodeBytes = 0;
            returnCount++;
            // Returns the one byte written, not the two mnemonics consumed; the caller tracks
            // mnemonics through returnCount.
            return 1;
        }
        
        /// <summary>
        /// This method process the parameter setting.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="returnCount">Command index</param>
        /// <returns>Jump size</returns>
        private int ProcessParameterSetting(IMnemonicList mnemonicList,
            ref int returnCount)
        {
            // Get the parameter setting count
            IMnemonic parameterSettingCount = mnemonicList.GetMnemonic(returnCount);
            // This count mnemonic is only read for the loop bound and emits nothing itself. The
            // count byte was written earlier on a different mnemonic.
            parameterSettingCount.MachineCodeBytes = 0;

            int noOfControlSettingCount = Convert.ToInt32(parameterSettingCount.Operand);

            // Each setting reads nine mnemonics, or ten when the description holds On Duration. It
            // emits 10 bytes from five of them.
            for (int i = 1; i <= noOfControlSettingCount; i++)
            {
                int tempValue = 0;
                // Each read pre-increments returnCount, so returnCount ends on the last mnemonic
                // read, not past it.
                IMnemonic DRansPulseTransmit = mnemonicList.GetMnemonic(++returnCount);
                DRansPulseTransmit.MachineCodeBytes = 0;

                //nibble 7: YEAR DRresetcondition0 pulseResetcondiation0
                IMnemonic drResetCondition = mnemonicList.GetMnemonic(++returnCount);
                // This mnemonic carries the combined flag byte for the setting. The pulse, cycle
                // and description mnemonics after it are folded into that byte and emit nothing.
                drResetCondition.MachineCodeBytes = 2;
                if (drResetCondition.Operand.Contains("Yes"))
                {
                    tempValue = 1;
                }

                IMnemonic pulseReset = mnemonicList.GetMnemonic(++returnCount);
                pulseReset.MachineCodeBytes = 0;
                if (pulseReset.Operand.Contains("Yes"))
                {
                    tempValue |= 2;
                }
                // nibble 5: Year cycle Week cycle EOM.
                bool eRangeCycle = false;
                // A DOW cycle sets bit 2. An EOM cycle instead records bit 5, which is applied
                // after the description has been read.
                IMnemonic cycle = mnemonicList.GetMnemonic(++returnCount);
                cycle.MachineCodeBytes = 0;
                if (cycle.Operand.Contains("DOW"))
                {
                    tempValue |= (int)(1 << 2);
                }
                else
                {
                    if (cycle.Operand.Contains("EOM"))
                    {
                        eRangeCycle = true;
                    }
                }

                // nibble 4: ON Duration DOw EOM
                IMnemonic cycleDescription = mnemonicList.GetMnemonic(++returnCount);
                cycleDescription.MachineCodeBytes = 0;
                bool onDuration = false;
                // Description flags: On Duration sets bit 4, DOW sets bit 3, and EOM sets both
                // (0x18). DR reset Yes with a DOW cycle and On Duration gives 1 | 4 | 16 = 0x15.
                if (cycleDescription.Operand.Contains("On Duration"))
                {
                    onDuration = true;
                    tempValue |= (1 << 4);
                }
                else if (cycleDescription.Operand.Contains("DOW"))
                {
                    tempValue |= (1 << 3);
                }
                else if (cycleDescription.Operand.Contains("EOM"))
                {
                    tempValue |= (1 << 3) + (1 << 4);
                }
                if (eRangeCycle)
                {
                    tempValue |= (1 << 5);
                }
                // Only byte 0 of this two-byte mnemonic is written here.
                drResetCondition.SetMachineCode(Convert.ToByte(0), Convert.ToByte(tempValue));

                //NibbleChannel:  Activation Duration
                int OnDuration = 0;
                // An extra mnemonic with the duration value exists only in the On Duration case.
                // It is read here and later written into byte 0 of the end-location mnemonic.
                if (onDuration)
                {
                    OnDuration = Convert.ToInt32(mnemonicList.GetMnemonic(++returnCount).Operand);
                }

                // $DSL : Date Setting Location
                IMnemonic DSL = mnemonicList.GetMnemonic(++returnCount);
                DSL.MachineCodeBytes = 2;
                // Stored as a 16-bit value in BitConverter order. Convert.ToInt16 throws outside
                // -32768 to 32767.
                byte[] resultHex = BitConverter.GetBytes(Convert.ToInt16(DSL.Operand));
                DSL.SetMachineCode(0, Convert.ToByte(resultHex[0]));
                DSL.SetMachineCode(1, Convert.ToByte(resultHex[1]));

                // activationDate
                IMnemonic activationDate = mnemonicList.GetMnemonic(++returnCount);
                activationDate.MachineCodeBytes = 2;
                // Split on single spaces. One token goes to byte 1 and two tokens to bytes 1 and
                // 0. With three tokens, the first goes to byte 1 and the week ordinal code plus
                // the day code go to byte 0, so "5 2nd Tue" gives 5 and 0x10 + 0x02 = 0x12.
                String[] tempActivationDate = activationDate.Operand.ToString().Split(' ');
                int yearOfWeek = 0;
                if (tempActivationDate.Length >= 2)
                {
                    activationDate.SetMachineCode(1, Convert.ToByte(tempActivationDate[0]));
                    if (tempActivationDate.Length == 3)
                    {
                        yearOfWeek = DateOfWeekNumber(tempActivationDate[1].ToString());
                        yearOfWeek += DateOfWeekString(tempActivationDate[2].ToString());
                        activationDate.SetMachineCode(
                            Convert.ToByte(0), Convert.ToByte(yearOfWeek));
                    }
                    else
                    {
                        activationDate.SetMachineCode(0, Convert.ToByte(tempActivationDate[1]));
                    }
                }
                else
                {
                    activationDate.SetMachineCode(1, Convert.ToByte(tempActivationDate[0]));
                }

                // nibble C: activation end date
                IMnemonic activationEndDate = mnemonicList.GetMnemonic(++returnCount);
                activationEndDate.MachineCodeBytes = 2;
                resultHex = BitConverter.GetBytes(Convert.ToInt16(activationEndDate.Operand));
                activationEndDate.SetMachineCode(0, Convert.ToByte(resultHex[0]));
                activationEndDate.SetMachineCode(1, Convert.ToByte(resultHex[1]));


                // $ADL: Activation Date end location
                IMnemonic ADL = mnemonicList.GetMnemonic(++returnCount);
                ADL.MachineCodeBytes = 2;
                // Same token rules as the activation date, but only when On Duration is not
                // chosen. Otherwise byte 0 holds the duration, and Convert.ToByte throws for a
                // duration above 255.
                String[] tempActivationEndDate = ADL.Operand.ToString().Split(' ');
                if (tempActivationEndDate.Length >= 2 && !onDuration)
                {
                    ADL.SetMachineCode(1, Convert.ToByte(tempActivationEndDate[0]));
                    if (tempActivationEndDate.Length == 3)
                    {
                        yearOfWeek = DateOfWeekNumber(tempActivationEndDate[1].ToString());
                        yearOfWeek += DateOfWeekString(tempActivationEndDate[2].ToString());
                        ADL.SetMachineCode(
                            Convert.ToByte(0), Convert.ToByte(yearOfWeek));
                    }
                    else
                    {
                        ADL.SetMachineCode(0, Convert.ToByte(tempActivationEndDate[1]));
                    }
                }
                else if (!onDuration)
                {
                    ADL.SetMachineCode(1, Convert.ToByte(tempActivationEndDate[0]));
                }
                else
                {
                    ADL.SetMachineCode(0, Convert.ToByte(OnDuration));
                }

            }
            // Ten emitted bytes per setting, matching the five two-byte mnemonics written above.
            return 10 * noOfControlSettingCount;
        }

        /// <summary>
        /// This method process the ARAMP instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list of the ARAMP instruction</param>
        /// <param name="commandIndex">Command index of ARAMP instruction</param>
        /// <returns>Jump size of the ARAMP instruction</returns>
        public override int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList,
            int commandIndex)
        {
            // Variable to hold the jump size
            int jumpSize = 0;

            // Variable to hold the current ARAMP command index.
            int currentARAMPCommandIndex = commandIndex;

            // Variable to hold the command byte.
            int tempValue = 0;

            // Get the Instruction operand value.
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // The command's operand is a number stored in byte 5. Convert.ToByte throws if it is
            // above 255.
            int instructionCodeValue = Convert.ToUInt16(mnemonic.Operand);
            mnemonic.SetMachineCode(5, Convert.ToByte(instructionCodeValue));
            // Two counters run side by side: jumpSize counts mnemonics consumed, and tempValue
            // counts emitted bytes starting from 2.
            currentARAMPCommandIndex++;
            jumpSize++;
            tempValue += 2;

            // Step 1:Process the Allocation numbers.
            for (int index = 0; index < 5; index++)
            {
                // Five allocation mnemonics follow the command. Any that the helper encodes as 0
                // bytes gets the filler 0xFF 0xFF, and each adds 2 to the byte count regardless.
                if (helper.ProcessAllocationNumber(mnemonicList,
                    currentARAMPCommandIndex,
                    index, 0x04, -1) == 0)
                {
                    IMnemonic mnemonic1 = mnemonicList.GetMnemonic(currentARAMPCommandIndex + index);
                    mnemonic1.MachineCodeBytes = 2;
                    mnemonic1.SetMachineCode(0, Convert.ToByte(0xff));
                    mnemonic1.SetMachineCode(1, Convert.ToByte(0xff));
                }
                tempValue += 2;
            }
            jumpSize += 5;
            currentARAMPCommandIndex += 5;
            int noOfStepsValue = 0;
            int noOfMnemonicsProcessed = 0;

            // The setting tab consumes five mnemonics, adds 8 bytes and reports the step count
            // that sizes the table.
            tempValue += ProcessARAMPSettingTab(mnemonicList, ref currentARAMPCommandIndex,
                out noOfStepsValue, out noOfMnemonicsProcessed);
            jumpSize += noOfMnemonicsProcessed;

            noOfMnemonicsProcessed = 0;
            // The table adds 12 bytes and seven mnemonics per step.
            tempValue += ProcessARAMPTableTab(mnemonicList, ref currentARAMPCommandIndex,
                noOfStepsValue, out noOfMnemonicsProcessed);
            jumpSize += noOfMnemonicsProcessed;

            // Byte 2 takes the byte total in two-byte units. With two steps, 2 + 10 + 8 + 24 = 44
            // bytes gives 22.
            mnemonic.SetMachineCode(2, Convert.ToByte(tempValue / 2));
            // jumpSize - 1 is the offset of the last mnemonic from the command, 10 plus 7 per step
            // (24 for two steps). It is both the padding target count and the return value.
            AdjustJumpSize(mnemonicList, commandIndex, jumpSize - 1);
            return jumpSize - 1;
        }

        /// <summary>
        /// This method process the "Table" tab's parameters.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="returnCount">Current command index</param>
        /// <returns>Jump size</returns>
        private int ProcessARAMPTableTab(IMnemonicList mnemonicList, ref int returnCount, int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            // Skip the default command.
            returnCount++;
            // returnCount enters on the interrupt-step mnemonic. The first increment moves off it,
            // and each step then passes over one leading mnemonic before reading its six value
            // mnemonics.
            noOfMnemonicsProcessed = 0;
            for (int i = 0; i < noOfStepsValue; i++)
            {
                // Skip the default command.
                returnCount++;
                noOfMnemonicsProcessed++;

                // Operand 1 : Steady pulse frequency
                IMnemonic steadyPulseFrequency = mnemonicList.GetMnemonic(returnCount);
                // Each value is parsed after its label text is removed. Only the low two bytes are
                // kept, in BitConverter order, so 1000 stores 0xE8, 0x03.
                byte[] valueInHex = BitConverter.GetBytes(
                    Convert.ToInt32(steadyPulseFrequency.Operand.Replace("Steady pulse frequency ", "")));

                // Updating the mnemonic
                for (int j = 0; j < 2; j++)
                {
                    steadyPulseFrequency.SetMachineCode(j, valueInHex[j]);
                }
                noOfMnemonicsProcessed++;

                // Operand 2 : Frequency change time
                returnCount++;
                IMnemonic freqChangeTime = mnemonicList.GetMnemonic(returnCount);
                valueInHex = BitConverter.GetBytes(
                    Convert.ToInt32(freqChangeTime.Operand.Replace("Frequency change time ", "")));

                // Updating the mnemonic
                for (int j = 0; j < 2; j++)
                {
                    freqChangeTime.SetMachineCode(j, valueInHex[j]);
                }
                noOfMnemonicsProcessed++;

                // Operand 3: Count value
                returnCount++;
                IMnemonic countValue = mnemonicList.GetMnemonic(returnCount);
                // The preset takes four bytes. With IsEndianUpperWord false the two 16-bit halves
                // are swapped, so 0x00012345 is written 0x01, 0x00, 0x45, 0x23 instead of 0x45,
                // 0x23, 0x01, 0x00.
                valueInHex = BitConverter.GetBytes(
                    Convert.ToInt32(countValue.Operand.Replace("Preset value ", "")));

                // Updating the mnemonic
                if (GlobalFunctions.IsEndianUpperWord == true)
                {
                    countValue.SetMachineCode(0, valueInHex[0]);
                    countValue.SetMachineCode(1, valueInHex[1]);
                    countValue.SetMachineCode(2, valueInHex[2]);
                    countValue.SetMachineCode(3, valueInHex[3]);
                }
                else
                {
                    countValue.SetMachineCode(0, valueInHex[2]);
                    countValue.SetMachineCode(1, valueInHex[3]);
                    countValue.SetMachineCode(2, valueInHex[0]);
                    countValue.SetMachineCode(3, valueInHex[1]);
                }
                noOfMnemonicsProcessed++;

                // Operand 4 : Pulse Direction
                returnCount++;
                IMnemonic pulseDirection = mnemonicList.GetMnemonic(returnCount);

                string controlDirection = pulseDirection.Operand;
                int value = 0;
                // Direction and timing share the direction mnemonic: Reverse adds 1 and Later adds
                // 2, so both give 3. The timing mnemonic's own bytes are not written.
                if (controlDirection.Contains("Reverse"))
                {
                    value = 1;
                }

                returnCount++;
                noOfMnemonicsProcessed++;
                string nextStepTiming = mnemonicList.GetMnemonic(returnCount).Operand;
                int timingValue = 0;
                if (nextStepTiming.Contains("Later"))
                {
                    timingValue = 2;
                }

                // Updating the mnemonic     
                valueInHex = BitConverter.GetBytes(value + timingValue);
                for (int j = 0; j < 2; j++)
                {
                    pulseDirection.SetMachineCode(j, valueInHex[j]);
                }
                noOfMnemonicsProcessed++;

                // Operand 5 : Next Step
                returnCount++;
                IMnemonic NextStep = mnemonicList.GetMnemonic(returnCount);
                valueInHex = BitConverter.GetBytes(
                    Convert.ToInt32(NextStep.Operand.Replace("Next Step ", "")));

                // Updating the mnemonic
                for (int j = 0; j < 2; j++)
                {
                    NextStep.SetMachineCode(j, valueInHex[j]);
                }
                noOfMnemonicsProcessed++;
                returnCount++;
            }
            // 12 bytes per step: 2 + 2 + 4 + 2 + 2 across five mnemonics.
            return 12 * noOfStepsValue;
        }

        /// <summary>
        /// This method process the "Setting" tab parameters.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="returnCount">Command index</param>
        /// <returns>Jump size</returns>
        private int ProcessARAMPSettingTab(IMnemonicList mnemonicList, ref int returnCount,
            out int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            noOfMnemonicsProcessed = 0;
            // Process Operation Mode
            IMnemonic OperationMode = mnemonicList.GetMnemonic(returnCount);
            String FormattedText = OperationMode.Operand;
            // When the label is present, only the last character is kept, so "Operation Mode 1"
            // yields 1. Without the label, the whole text is parsed.
            if (FormattedText.Contains("Operation Mode "))
            {
                FormattedText = FormattedText.Substring(FormattedText.Length - 1, 1);
            }

            int OperationModeValue = Convert.ToInt32(FormattedText);
            noOfMnemonicsProcessed++;
            returnCount++;

            // Process Control
            IMnemonic Controlmnemonic = mnemonicList.GetMnemonic(returnCount);
            String Control = Controlmnemonic.Operand;
            Control = Control.Replace("Reversible Control ", "");
            int ControlValue = 0;

            // Single adds 4 and Dual adds 8 to the mode in byte 0, so mode 1 with Dual gives 9.
            // Any other text adds nothing.
            switch (Control)
            {
                case "Single":
                    ControlValue = 4;
                    break;

                case "Dual":
                    ControlValue = 8;
                    break;

                default:
                    ControlValue = 0;
                    break;
                
            }

            OperationMode.SetMachineCode(0, Convert.ToByte(OperationModeValue + ControlValue));
            noOfMnemonicsProcessed++;
            returnCount++;

            // Process Steps
            IMnemonic StepsMnemonic = mnemonicList.GetMnemonic(returnCount);
            String Steps = StepsMnemonic.Operand;
            Steps = Steps.Replace("Steps ", "");
            // The step count is stored in one byte and passed back to size the table.
            // Convert.ToByte throws above 255.
            noOfStepsValue = Convert.ToInt32(Steps);
            StepsMnemonic.SetMachineCode(0, Convert.ToByte(noOfStepsValue));
            noOfMnemonicsProcessed++;
            returnCount++;

            // Process Start Step
            IMnemonic StartStep = mnemonicList.GetMnemonic(returnCount);
            int StartStepValue = Convert.ToInt32(StartStep.Operand.Replace("Start Step ", ""));
            StartStep.SetMachineCode(0, Convert.ToByte(StartStepValue));
            noOfMnemonicsProcessed++;
            returnCount++;

            // Process INTR Step
            IMnemonic IntrStep = mnemonicList.GetMnemonic(returnCount);
            int IntrStepValue = Convert.ToInt32(IntrStep.Operand.Replace("Interrupt Step ", ""));
            IntrStep.SetMachineCode(0, Convert.ToByte(IntrStepValue));
            noOfMnemonicsProcessed++;
            // A fixed byte count for the setting tab, independent of the values read.
            return 8;
        }

        /// <summary>
        /// This method process the PIDTOUCH instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="commandIndex">Command Index</param>
        /// <returns>Number of steps</returns>
        public override int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // jump_size is an absolute mnemonic index here. It starts at the command and advances
            // one mnemonic at a time through a fixed field order that ends 52 mnemonics after the
            // command.
            int jump_size = 0;

            // Variable to hold the current PIDTOUCH command index.
            int currentPIDCommandIndex = commandIndex;

            jump_size += commandIndex;

            IMnemonic classMnemonic = null;

            // Instruction Index
            String operatorFormat = String.Empty;
            // Byte 5 and the command's operand both take the PIDTOUCH instruction index string,
            // which Convert.ToByte parses.
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            operatorFormat = GlobalFunctions.GetNumberOfInstructionIndex((int)CoilTypes.PIDTouch);
            classMnemonic.SetMachineCode(5, Convert.ToByte(operatorFormat));
            classMnemonic.Operand = operatorFormat;

            jump_size++;

            // Input channel
            int inputFormat = 0;
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            String temp = classMnemonic.Operand;
            temp = temp.Replace("Input ", "").Trim();
            // Input format byte: 0x80 unless the input text contains Analog, plus 0x40 unless the
            // next mnemonic contains Integer or "-". A non-analog, non-integer input gives 0xC0,
            // written to the input-channel mnemonic.
            inputFormat = temp.Contains("Analog") ? 0x00 : 0x80;
            jump_size++;
            temp = mnemonicList.GetMnemonic(jump_size).Operand.Trim();
            if (temp.Contains("-"))
            {
                inputFormat = inputFormat + 0;
            }
            else
            {
                inputFormat = inputFormat + (temp.Contains("Integer") ? 0x00 : 0x40);
            }
            classMnemonic.SetMachineCode(0, Convert.ToByte(inputFormat));
            jump_size++;

            // Input channel PV
            IMnemonic classInputMnemonic = mnemonicList.GetMnemonic(jump_size);
            // A "-" placeholder stands for 0. Otherwise the number must fit in a byte.
            String ss = classInputMnemonic.Operand.Trim();
            if (ss.Contains("-"))
            {
                ss = "0";
            }
            classInputMnemonic.SetMachineCode(0, Convert.ToByte(ss));
            jump_size++;
            currentPIDCommandIndex++;

            // output channel
            int outputFormat = 0;
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Output", "").Trim();
            // Output format byte: 0x80 unless Analog, plus 0x10 when the limit mnemonic mentions
            // Limit or Percentage, plus 0x08 unless the direction is exactly Reverse. Analog with
            // Limit and a non-Reverse direction gives 0x18.
            outputFormat = outputFormat + (temp.Contains("Analog") ? 0x00 : 0x80);
            jump_size++;
            temp = mnemonicList.GetMnemonic(jump_size).Operand.Trim();
            if (temp.Contains("Disable"))
            {
                outputFormat = outputFormat + 0;
            }
            else if (temp.Contains("Limit") || temp.Contains("Percentage"))
            {
                outputFormat = outputFormat + 0x10;
            }
            jump_size++;
            temp = mnemonicList.GetMnemonic(jump_size).Operand.Trim();
            outputFormat = outputFormat + (temp == "Reverse" ? 0x00 : 0x08);
            classMnemonic.SetMachineCode(0, Convert.ToByte(outputFormat));
            jump_size++;

            // Output channel MV
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            if (temp.Contains("-"))
            {
                temp = "0";
            }
            classMnemonic.SetMachineCode(0, Convert.ToByte(temp));
            jump_size++;

            // SP
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            long value;
            // A value containing the current culture's decimal separator is scaled by 10 and
            // rounded, so "25.5" gives 255 where the separator is a period. Integers are taken as
            // is, and only the low two bytes are stored.
            if(temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                value = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
            }
            else
            {
                value = Convert.ToInt64(temp);
            }
            byte[] hexOutput = BitConverter.GetBytes(value);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            jump_size++;
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));

            // SL
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            long SL;
            if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
			{
                SL = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
			}
            else
            {
                SL = Convert.ToInt64(temp);
            }
            
            hexOutput = BitConverter.GetBytes(SL);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            // dEC and SH accept integers only; text with a decimal separator makes Convert.ToInt64
            // throw FormatException.
            long dEC = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(dEC);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            long SH = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(SH);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;
            // Three mnemonics after SH are passed over without being encoded, which puts Alarm 1
            // at commandIndex + 15.
            currentPIDCommandIndex += 6;
            jump_size += 3;

            //Alarm 1
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            temp = temp.Replace("Alarm 1 ", "").Trim();
            long alaram1;
            if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
			{
				alaram1 = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
			}
			else
			{
				alaram1 = Convert.ToInt64(temp);
			}
            hexOutput = System.BitConverter.GetBytes(alaram1);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Alaram 2
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            temp = temp.Replace("Alarm 2 ", "").Trim();
            long alaram2;
            if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                alaram2 = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
            }
            else
            {
                alaram2 = Convert.ToInt64(temp);
            }
            hexOutput = System.BitConverter.GetBytes(alaram2);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Sampling time
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            temp = temp.Replace("Sampling Period ", "").Trim();
            // The sampling period is scaled by 100, so "0.5" gives 50. Double.Parse uses the
            // current culture.
            int sampling = Convert.ToInt32(Double.Parse(temp.Trim()) * 100);
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(sampling));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // PID Mode
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand.Trim();
            temp = temp.Replace("Control Mode ", "").Trim();
            int mode = 0;
            // PID gives 0, P 1, PI 2 and PD 3; unmatched text keeps 0.
            switch (temp)
            {
                case "PID":
                    {
                        mode = 0;
                        break;
                    }
                case "P":
                    {
                        mode = 1;
                        break;
                    }
                case "PI":
                    {
                        mode = 2;
                        break;
                    }
                case "PD":
                    {
                        mode = 3;
                        break;
                    }
            }
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(mode));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // SP
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("SP ", "").Trim();
            long sps;
            if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                sps = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
            }
            else
            {
                sps = Convert.ToInt64(temp);
            }
            hexOutput = BitConverter.GetBytes(sps);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Proportional band
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Proportional Band ", "").Trim();
            // The proportional band is scaled by 100, and the integral and derivative times below
            // by 10, so an integral time of 12.3 gives 123.
            int PB = Convert.ToInt32(Double.Parse(temp.Trim()) * 100);
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(PB));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Integral Time
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Integral Time ", "").Trim();
            int integralTime = Convert.ToInt32(Double.Parse(temp.Trim()) * 10);
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(integralTime));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Derivative Time
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Derivative Time ", "").Trim();
            int derivativeTime = Convert.ToInt32(Double.Parse(temp.Trim()) * 10);
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(derivativeTime));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Derivative Gain
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Derivative Gain ", "").Trim();
            long derivativeGain = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(derivativeGain);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            //ARW
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("ARW ", "").Trim();
            long arw = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(arw);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // AT
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("AT Bias", "").Trim();
            long at;
            if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
			{
                at = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
            }
            else
            {
                at = Convert.ToInt64(temp);
            }
            hexOutput = BitConverter.GetBytes(at);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // MV UL
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            // The hyphen check runs before the label is removed, so any operand containing '-'
            // becomes the default 100.
            if (temp.Contains("-"))
            {
                temp = "100";
            }
            temp = temp.Replace("MV Upper Limit ", "").Trim();
            long MVupperLimit = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(MVupperLimit);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // MV LL
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            // A hyphen anywhere in the operand gives the default 0.
            if (temp.Contains("-")){
                temp = "0";
            }
            temp = temp.Replace("MV Lower Limit ", "").Trim();
            long MVLowerLimit = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(MVLowerLimit);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // MV ROC
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("MV Rate Of Change", "").Trim();
            long MVRoc = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(MVRoc);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Manual MV
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Manual MV", "").Trim();
            double manualMV = Double.Parse(temp.Trim());
            // Manual MV is scaled by 100 and rounded to an int, so 12.34 gives 1234. The variable
            // is reused below as a loop counter.
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(manualMV * 100)));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;
            currentPIDCommandIndex += 4;
            // Two more mnemonics are passed over without encoding, so PB Offset sits at
            // commandIndex + 32.
            jump_size += 2;

            // PB Offset
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Proportional Band Offset", "").Trim();
            long pbOffset = Convert.ToInt64(temp);
            hexOutput = BitConverter.GetBytes(pbOffset);
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // PID period
            classMnemonic = mnemonicList.GetMnemonic(jump_size);
            temp = classMnemonic.Operand;
            temp = temp.Replace("Control Period ", "").Trim();
            // The control period is scaled by 10, so 2.5 gives 25.
            int okiPeriod = Convert.ToInt32(Double.Parse(temp.Trim()) * 10);
            hexOutput = BitConverter.GetBytes(Convert.ToInt64(okiPeriod));
            classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
            currentPIDCommandIndex++;
            classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
            jump_size++;
            currentPIDCommandIndex++;

            // Alarms 3 to 6 take four mnemonics each, 16 in all at commandIndex + 34 to + 49. Each
            // has a type, two values scaled by 10 when they hold a decimal separator, and a plain
            // integer.
            long hmax;
            // Alarm 3 to 6
            for (int i = 3; i <= 6; i++)
            {
                // Low, High,
                for (manualMV = 0; manualMV < 4; manualMV++)
                {
                    classMnemonic = mnemonicList.GetMnemonic(jump_size);
                    temp = classMnemonic.Operand.Trim();
                    temp = temp.Replace("Alarm " + i, "").Trim();

                    // Setting allocation number
                    if (manualMV == 0)
                    {
                        // Type names map to codes 0 to 9, so Process High gives 5. Any other text
                        // is left as is and must then parse as an integer.
                        switch (temp)
                        {
                            case "No":
                                temp = Convert.ToString(0x00);
                                break;
                            case "Upper Limit":
                                temp = "1";
                                break;
                            case "Lower Limit":
                                temp = "2";
                                break;
                            case "Upper/Lower Limits":
                                temp = "3";
                                break;
                            case "Upper/Lower Limits Range":
                                temp = "4";
                                break;
                            case "Process High":
                                temp = "5";
                                break;
                            case "Process Low":
                                temp = "6";
                                break;
                            case "Upper Limit Standby":
                                temp = "7";
                                break;
                            case "Lower Limit Standby":
                                temp = "8";
                                break;
                            case "Upper/Lower Limits Standby":
                                temp = "9";
                                break;
                        }
                    }
                    if (manualMV == 1)
                    {
                        if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
						{
							hmax = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
						}
						else
						{
							hmax = Convert.ToInt64(temp);
						}
                    }
                    
                    else if (manualMV == 2)
                    {
                        if (temp.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
						{
							hmax = Convert.ToInt64(Convert.ToDecimal(temp) * 10);
						}
						else
						{
							hmax = Convert.ToInt64(temp);
						}
                    }
                    
                    else
                    {
                        hmax = Convert.ToInt64(temp);
                    }
                    // Only the low two bytes of each value are stored, so -5 becomes 0xFB, 0xFF.
                    hexOutput = BitConverter.GetBytes(hmax);
                    classMnemonic.SetMachineCode(0, Convert.ToByte(hexOutput[0]));
                    currentPIDCommandIndex++;
                    classMnemonic.SetMachineCode(1, Convert.ToByte(hexOutput[1]));
                    jump_size++;
                    currentPIDCommandIndex++;
                }
            }
            currentPIDCommandIndex += 8;

            // SVreal
            classMnemonic = mnemonicList.GetMnemonic(jump_size++);
            // The last three mnemonics, S1 to S3, hold device operands encoded with the Bit data
            // type. Only the first two code bytes are written to each.
            String operand = classMnemonic.Operand.Replace("S1", "").Trim();
            byte[] obmelioCodes = new byte[6];

            //defect fix,For multiplex tag if we select any data type as write option then while writing PID instruction 
            //with multiplex tag then always the instruction is taking data type as word,so manualy pass parameter to get obmelioCode.
            helper.GetOperandObmelioCode(ref obmelioCodes,
                EnumDataTypes.Bit,
                EnumTimerCounterTypes.NA,
                GlobalFunctions.GetOperandType(operand),
                operand);
            classMnemonic.SetMachineCode(0, obmelioCodes[0]);
            classMnemonic.SetMachineCode(1, obmelioCodes[1]);
            currentPIDCommandIndex++;
            currentPIDCommandIndex++;

            // SV
            classMnemonic = mnemonicList.GetMnemonic(jump_size++);
            operand = classMnemonic.Operand.Replace("S2", "").Trim();

            //defect fix,For multiplex tag if we select any data type as write option then while writing PID instruction 
            //with multiplex tag then always the instruction is taking data type as word,so manualy pass parameter to get obmelioCode.
            obmelioCodes = new byte[6];
            helper.GetOperandObmelioCode(ref obmelioCodes,
                EnumDataTypes.Bit,
                EnumTimerCounterTypes.NA,
                GlobalFunctions.GetOperandType(operand),
                operand);
            classMnemonic.SetMachineCode(0, obmelioCodes[0]);
            classMnemonic.SetMachineCode(1, obmelioCodes[1]);
            currentPIDCommandIndex++;
            currentPIDCommandIndex++;

            // MV
            classMnemonic = mnemonicList.GetMnemonic(jump_size++);
            operand = classMnemonic.Operand.Replace("S3", "").Trim();

            //defect fix,For multiplex tag if we select any data type as write option then while writing PID instruction 
            //with multiplex tag then always the instruction is taking data type as word,so manualy pass parameter to get obmelioCode.
            obmelioCodes = new byte[6];
            helper.GetOperandObmelioCode(ref obmelioCodes,
                EnumDataTypes.Bit,
                EnumTimerCounterTypes.NA,
                GlobalFunctions.GetOperandType(operand),
                operand);
            classMnemonic.SetMachineCode(0, obmelioCodes[0]);
            classMnemonic.SetMachineCode(1, obmelioCodes[1]);
            currentPIDCommandIndex++;
            currentPIDCommandIndex++;

            // Only the final device mnemonic, at commandIndex + 52, gets length 6; the other two
            // keep the length they already had.
            mnemonicList.GetMnemonic(jump_size - 1).MachineCodeBytes = 6;

            currentPIDCommandIndex += 4;

            // A fixed count of operand mnemonics after the command, matching the last index read.
            return 52;
        }
        #endregion Ramp Pulse Function

        #region Serial Message Instructions
        /// <summary>
        /// This method process the Message instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list of the MSG instruction</param>
        /// <param name="commandIndex">Command index of MSG instruction</param>
        /// <returns>Jump size</returns>
        public override int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex, string characterSetString)
        {
            // Variable to hold the jump size.
            int jumpSize = 0;

            // Variable to hold the current MSG command index.
            int currentMSGCommandIndex = commandIndex;

            // Variable to hold the hex chars. 
            int petternCode = 0x04;

            // Variable to store encoding.
            Encoding encoding = Encoding.GetEncoding(characterSetString);
            // characterSetString must name an encoding known to Encoding.GetEncoding, which throws
            // ArgumentException otherwise. The command's operand is encoded after byte 7, and the
            // length grows by the full six-byte buffer, not by the helper's count.
            IMnemonic messageAllocationNumberMnemonic = mnemonicList.GetMnemonic(commandIndex);
            String messageAllocationNumberValue = messageAllocationNumberMnemonic.Operand;
            byte[] obmelioCode = new byte[6];
            int numberOfOperands = helper.GetOperandObmelioCode(ref obmelioCode, EnumDataTypes.Bit, EnumTimerCounterTypes.NA,
                GlobalFunctions.GetOperandType(messageAllocationNumberValue), messageAllocationNumberValue);
            for (int i = 0; i < numberOfOperands; i++)
            {
                messageAllocationNumberMnemonic.SetMachineCode(i + 8, obmelioCode[i]);
            }
            messageAllocationNumberMnemonic.MachineCodeBytes = Convert.ToInt16(messageAllocationNumberMnemonic.MachineCodeBytes + obmelioCode.Length);

            currentMSGCommandIndex++;
            jumpSize++;
            // petternCode starts at 8 bytes and adds the parameter bytes. Dividing by 4 gives the
            // four-byte count for bytes 2 and 3, so 40 parameter bytes give (8 + 40) / 4 = 12.
            petternCode += 4;
            petternCode += ProcessMSGInstructionParameters(mnemonicList, ref currentMSGCommandIndex, encoding);
            petternCode /= 4;
            messageAllocationNumberMnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(petternCode)));
            messageAllocationNumberMnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(petternCode)));
            
            // The number of parameter mnemonics consumed after the command. AdjustJumpSize is not
            // called for this instruction.
            return (currentMSGCommandIndex - commandIndex - 1);
        }

        /// <summary>
        /// Method to process the MSG instruction parameters
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="startIndex">Command index of the MSG instruction</param>
        /// <param name="encoding">Encoding of the plc application</param>
        /// <returns>Jump size</returns>
        private int ProcessMSGInstructionParameters(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            // Variable to hold the jump size.
            int jumpSize = 0;

            #region Refresh Mode

            // Get the refresh mode.
            IMnemonic refreshMode = mnemonicList.GetMnemonic(startIndex);
            // Refresh mode is one byte: 1 when the text contains Yes, otherwise 0.
            String refreshModeValue = refreshMode.Operand;
            int refreshModeMNemonicValue = 0;
            if (refreshModeValue.Contains("Yes"))
            {
                refreshModeMNemonicValue = 0x01;
            }
            byte[] machineCode = BitConverter.GetBytes(refreshModeMNemonicValue);
            refreshMode.SetMachineCode(0, machineCode[0]);
            startIndex++;
            jumpSize++;

            #endregion Refresh Mode

            #region No of lines

            IMnemonic noOfLines = mnemonicList.GetMnemonic(startIndex);
            // The line count is stored in one byte and drives the loop. The header counts as 4
            // bytes in total.
            Int32 noOfLinesMNemonicValue = Convert.ToInt32(noOfLines.Operand);
            machineCode = BitConverter.GetBytes(noOfLinesMNemonicValue);
            noOfLines.SetMachineCode(0, machineCode[0]);
            startIndex++;
            jumpSize++;
            jumpSize += 2;
            #endregion No of lines

            // Process all lines
            for (int i = 0; i < noOfLinesMNemonicValue; i++)
            {
                // Each line adds 8 bytes plus whatever its handler returns. Each handler advances
                // startIndex past its own mnemonics; the switch itself never moves it.
                IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
                jumpSize += 8;

                // Process based on method of display.
                switch (methodOfDisplay.Operand)
                {
                    case "Text":
                        {
                            jumpSize += ProcessPlainTextParameter(mnemonicList, ref startIndex, encoding);
                            break;
                        }
                    case "Text with Effect":
                        {
                            jumpSize += ProcessTextWithEffectParameter(mnemonicList, ref startIndex, encoding);
                            break;
                        }
                    case "Bar Graph":
                        {
                            jumpSize += ProcessBarGraphParameter(mnemonicList, ref startIndex);
                            break;
                        }
                    case "Word Device":
                        {
                            jumpSize += ProcessWordDeviceParameter(mnemonicList, ref startIndex);
                            break;
                        }
                    case "Bit Device":
                        {
                            jumpSize += ProcessBitDeviceParameter(mnemonicList, ref startIndex, encoding);
                            break;
                        }
                    case "Current Date":
                        {
                            // Date and time lines return 0, so they count only the 8 bytes added
                            // above.
                            ProcessDateTimeParameter(mnemonicList, ref startIndex,
                                MSGInstructionParametersType.CurrentDate);
                            break;
                        }
                    case "Current Time":
                        {
                            ProcessDateTimeParameter(mnemonicList, ref startIndex,
                                MSGInstructionParametersType.CurrentTime);
                            break;
                        }
                    case "Activated Date":
                        {
                            ProcessDateTimeParameter(mnemonicList, ref startIndex,
                                MSGInstructionParametersType.RegisteredDate);
                            break;
                        }
                    case "Activated Time":
                        {
                            ProcessDateTimeParameter(mnemonicList, ref startIndex,
                                MSGInstructionParametersType.RegisteredTime);
                            break;
                        }
                }
            }
            return jumpSize;
        }

        /// <summary>
        /// Method to process the date time parameter.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="startIndex">Command index of the MSG instruction parameter</param>
        /// <param name="type">Date time type</param>
        /// <returns>Jump size</returns>
        private int ProcessDateTimeParameter(IMnemonicList mnemonicList, ref int startIndex, 
            MSGInstructionParametersType type)
        {
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            // Byte 0 holds the parameter type and byte 1 the constant 2.
            byte[] machineCode = BitConverter.GetBytes((Int32)type);
            methodOfDisplay.SetMachineCode(0, machineCode[0]);
            machineCode = BitConverter.GetBytes((Int32)2);
            methodOfDisplay.SetMachineCode(1, machineCode[0]);
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            startIndex++;
            return 0;
        }

        /// <summary>
        /// Method to process the bar graph parameter.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="startIndex">Command index of the MSG instruction parameter</param>
        /// <returns>jump size</returns>
        private int ProcessBarGraphParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            // Byte 0 gets the plain-text display code and byte 1 the bar-graph code.
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            byte[] machineCode = BitConverter.GetBytes((Int32)MSGInstructionMethodOfDisplayType.Plain_Text);
            methodOfDisplay.SetMachineCode(0, machineCode[0]);
            machineCode = BitConverter.GetBytes((Int32)(MSGInstructionMethodOfDisplayType.Bar_Graph));
            methodOfDisplay.SetMachineCode(1, machineCode[0]);
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            startIndex++;

            // Allocation type 5 when the operand contains TP or CP, otherwise 4. Word devices use
            // the same substring rule.
            int allocationNumberType =
                mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 0x05
                : (mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 0x05 : 0x04);
            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, allocationNumberType, 0);
            startIndex++;

            // Blink and invalid bit.
            IMnemonic blink_Invalid = mnemonicList.GetMnemonic(startIndex);
            byte blink_InvalidValue = 0;
            // Blink Yes sets both bit 0 and bit 1 (0x03) in byte 2.
            if (blink_Invalid.Operand.Contains("Blink") && blink_Invalid.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 1) | (1 << 0);
            }
            startIndex++;
            blink_Invalid.SetMachineCode(2, blink_InvalidValue);
            blink_Invalid.MachineCodeBytes = 3;

            // Data type.
            IMnemonic dataType = mnemonicList.GetMnemonic(startIndex);
            String tempDataType = dataType.Operand;
            EnumDataTypes enumDataType = EnumDataTypes.Bit;
            ExpansionDataRegDataType decimalType = ExpansionDataRegDataType.SignedDecimalValue;
            // GetDataType supplies the type written to byte 0. The decimal format it also returns
            // is not used for bar graphs.
            GetDataType(tempDataType, out enumDataType, out decimalType);
            dataType.SetMachineCode(0, (byte)enumDataType);
            dataType.MachineCodeBytes = 3;
            startIndex++;
            // Max
            IMnemonic max = mnemonicList.GetMnemonic(startIndex);
            // Max, Min, Origin, Upper and Lower are read in that order, one mnemonic each, and all
            // use the same data type.
            ProcessBarGraphValue(max, " Max:", enumDataType);
            startIndex++;
            // Min
            IMnemonic min = mnemonicList.GetMnemonic(startIndex);
            ProcessBarGraphValue(min, " Min:", enumDataType);
            startIndex++;
            // Origin
            IMnemonic origin = mnemonicList.GetMnemonic(startIndex);
            ProcessBarGraphValue(origin, " Origin:", enumDataType);
            startIndex++;
            // Upper
            IMnemonic upper = mnemonicList.GetMnemonic(startIndex);
            ProcessBarGraphValue(upper, " Upper:", enumDataType);
            startIndex++;
            // Lower
            IMnemonic lower = mnemonicList.GetMnemonic(startIndex);
            ProcessBarGraphValue(lower, " Lower:", enumDataType);
            startIndex++;

            // A fixed 28 bytes for a bar graph, added to the 8 per line counted by the caller.
            return 28;
        }

        /// <summary>
        /// Method to process the bar graph values.
        /// </summary>
        /// <param name="mnemonic">Current mnemonic</param>
        /// <param name="item">Component name and ":". e.g Max:</param>
        /// <param name="dataType">Data type of the values</param>
        private void ProcessBarGraphValue(IMnemonic mnemonic, string item, EnumDataTypes dataType)
        {
            // Removes the label, parses a 64-bit integer and keeps two bytes, or four for DWORD
            // and LWORD. 70000 becomes 0x70, 0x11 as a word and 0x70, 0x11, 0x01, 0x00 as a double
            // word.
            var byteArr = BitConverter.GetBytes(Convert.ToInt64(mnemonic.Operand.Replace(item, String.Empty).Trim()));
            mnemonic.SetMachineCode(0, byteArr[0]);
            mnemonic.SetMachineCode(1, byteArr[1]);
            if (dataType == EnumDataTypes.DWORD || dataType == EnumDataTypes.LWORD)
            {
                mnemonic.SetMachineCode(2, byteArr[2]);
                mnemonic.SetMachineCode(3, byteArr[3]);
            }
        }

        /// <summary>
        /// Method to process the text with effect parameter.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="startIndex">Command index of the MSG instruction parameter</param>
        /// <param name="encoding">Encoding</param>
        /// <returns>Jump size</returns>
        private int ProcessTextWithEffectParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            // Byte 0 gets the text-with-effect code. Byte 1 is set at the end, once the text size
            // is known.
            byte[] machineCode = BitConverter.GetBytes((Int32)MSGInstructionMethodOfDisplayType.Text_with_Effect);
            methodOfDisplay.SetMachineCode(0, machineCode[0]);
            methodOfDisplay.MachineCodeBytes = 4;
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            // The width is the column span of the coordinates, and it fixes the byte length of
            // every text line.
            int width = GetWidthFromCoodinate(coordinates);
            startIndex++;

            IMnemonic blink_Invalid = mnemonicList.GetMnemonic(startIndex);
            byte blink_InvalidValue = 0;
            // Blink sets bit 0, invert bit 1 and scroll bit 7 of one byte stored at index 4 of the
            // blink mnemonic, so all three give 0x83. The invert and scroll mnemonics then emit
            // nothing.
            if (blink_Invalid.Operand.Contains("Blink") && blink_Invalid.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 0);
            }
            startIndex++;

            IMnemonic invertDisplay = mnemonicList.GetMnemonic(startIndex);
            if (invertDisplay.Operand.Contains("Invert") && invertDisplay.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 1);
            }
            startIndex++;

            IMnemonic scroll = mnemonicList.GetMnemonic(startIndex);
            if (scroll.Operand.Contains("Scroll") && scroll.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= 1 << 7;
            }
            startIndex++;

            blink_Invalid.SetMachineCode(4, blink_InvalidValue);
            blink_Invalid.MachineCodeBytes = 5;
            invertDisplay.MachineCodeBytes = 0;
            scroll.MachineCodeBytes = 0;

            IMnemonic modeOfOperation = mnemonicList.GetMnemonic(startIndex);
            startIndex++;
            // Starts at 3 for the three bytes of the mode mnemonic, then grows by each line's
            // size.
            int jumpSize = 3;
            // Direct mode is followed by a line-count mnemonic and that many text mnemonics.
            // Indirect carries a relative bit number after the word Indirect and writes 0x01, that
            // number, then 0x00.
            if (modeOfOperation.Operand.Contains("Direct"))
            {
                // Get the number of lines.
                int noOfLines = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
                startIndex++;
                // Process each lines of parameter
                for (int i = 0; i < noOfLines; i++)
                {
                    SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref jumpSize, encoding, i, noOfLines, width);
                }
            }
            else
            {
                var relativeBit = Convert.ToInt32(modeOfOperation.Operand.Replace("Indirect", string.Empty).Trim());
                modeOfOperation.SetMachineCode(0, (byte)0x01);
                modeOfOperation.SetMachineCode(1, (byte)relativeBit);
                modeOfOperation.SetMachineCode(2, (byte)0x00);
            }
            modeOfOperation.MachineCodeBytes = 3;
            // Byte 1 becomes (16 + jumpSize) / 4. In Indirect mode that is 19 / 4 = 4, and the
            // method returns 5 + 3 = 8.
            var tempByteArr = BitConverter.GetBytes((16 + jumpSize) / 4);
            methodOfDisplay.SetMachineCode(1, tempByteArr[0]);
            return 5 + jumpSize;
        }

        /// <summary>
        /// Encodes a word-device line across six mnemonics and reports 8 bytes: display codes,
        /// coordinates, the device allocation, blink/invert flags, and the data type with its
        /// decimal format.
        /// </summary>
        private int ProcessWordDeviceParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            var temp = BitConverter.GetBytes((int)MSGInstructionMethodOfDisplayType.Plain_Device);
            methodOfDisplay.SetMachineCode(0, temp[0]);
            temp = BitConverter.GetBytes((int)MSGInstructionMethodOfDisplayType.Word_Device);
            methodOfDisplay.SetMachineCode(1, temp[0]);
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            startIndex++;

            int allocationNumberType =
                mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 0x05
                : (mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 0x05 : 0x04);
            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, allocationNumberType, 0);
            startIndex++;

            IMnemonic blink_Invalid = mnemonicList.GetMnemonic(startIndex);
            byte blink_InvalidValue = 0;
            if (blink_Invalid.Operand.Contains("Blink") && blink_Invalid.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 0);
            }
            startIndex++;

            IMnemonic invertDisplay = mnemonicList.GetMnemonic(startIndex);
            if (invertDisplay.Operand.Contains("Invert") && invertDisplay.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 1);
            }
            startIndex++;

            blink_Invalid.SetMachineCode(2, blink_InvalidValue);
            blink_Invalid.MachineCodeBytes = 3;
            invertDisplay.MachineCodeBytes = 0;

            IMnemonic dataType = mnemonicList.GetMnemonic(startIndex);
            var tempDataType= dataType.Operand;
            EnumDataTypes enumDataType = EnumDataTypes.Bit;
            ExpansionDataRegDataType decimalType = ExpansionDataRegDataType.SignedDecimalValue;
            GetDataType(tempDataType, out enumDataType, out decimalType);
            dataType.SetMachineCode(0, (byte)enumDataType);
            // Unlike the bar graph, byte 1 here carries the hex or signed-decimal format from
            // GetDataType.
            dataType.SetMachineCode(1, (byte)decimalType);
            dataType.MachineCodeBytes = 3;
            startIndex++;

            return 8;
        }

        /// <summary>
        /// Encodes a bit-device line with an OFF text block followed by an ON text block. Each
        /// block is a line count and that many text mnemonics of the coordinate width.
        /// </summary>
        private int ProcessBitDeviceParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            byte[] temp = BitConverter.GetBytes((int)MSGInstructionMethodOfDisplayType.Bit_Device);
            methodOfDisplay.SetMachineCode(0, temp[0]);
            methodOfDisplay.MachineCodeBytes = 4;
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            int width = GetWidthFromCoodinate(coordinates);
            startIndex++;
            // The device uses allocation type 0x04 with no data type.
            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, 0x04, (int)EnumDataTypes.NoDataType);
            startIndex++;

            IMnemonic blink_Invalid = mnemonicList.GetMnemonic(startIndex);
            byte blink_InvalidValue = 0;
            if (blink_Invalid.Operand.Contains("Blink") && blink_Invalid.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 0);
            }
            startIndex++;

            IMnemonic invertDisplay = mnemonicList.GetMnemonic(startIndex);
            if (invertDisplay.Operand.Contains("Invert") && invertDisplay.Operand.Contains("Yes"))
            {
                blink_InvalidValue |= (1 << 1);
            }
            startIndex++;

            blink_Invalid.SetMachineCode(2, blink_InvalidValue);
            blink_Invalid.MachineCodeBytes = 3;
            invertDisplay.MachineCodeBytes = 0;
            
            // 0FF Text
            // Get the number of lines.
            int noOfLines0 = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex++;

            // Manipulate size based on current machine code length
            IMnemonic offTextSize = mnemonicList.GetMnemonic(startIndex);
            // Size byte: the width plus the gap to the next multiple of 4 of the size operand, or
            // plus 4 when that is already a multiple, stored in four-byte units. Width 10 with
            // size 10 gives (10 + 2) / 4 = 3.
            int tempValue = width;
            if (((Int32.Parse(offTextSize.Operand)) % 4) != 0)
            {
                int diffValue = 4 - ((Int32.Parse(offTextSize.Operand)) % 4);
                tempValue += diffValue;
            }
            else
            {
                tempValue += 4;
            }

            offTextSize.SetMachineCode(2, (byte)(tempValue / 4));
            offTextSize.MachineCodeBytes = 3;
            startIndex++;

            // Process each lines of parameter
            int jumpSize0 = 0;
            for (int i = 0; i < noOfLines0; i++)
            {
                SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref jumpSize0, encoding, i, noOfLines0, width);
            }

            // ON Text
            int noOfLines1 = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex++;

            // Process each lines of parameter
            int jumpSize1 = 0;
            for (int i = 0; i < noOfLines1; i++)
            {
                SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref jumpSize1, encoding, i, noOfLines1, width);
            }
            // Byte 1 holds (16 + both block sizes) / 4, and the method returns 8 plus both block
            // sizes.
            var temp1 = BitConverter.GetBytes((16 + jumpSize0 + jumpSize1) / 4);
            methodOfDisplay.SetMachineCode(1, temp1[0]);
            return 8 + jumpSize0 + jumpSize1;
        }

        /// <summary>
        /// Exact string match: DEC(I) is word, DEC(D) double word, DEC(L) long word, DEC(F) float,
        /// and HEX(D) double word in hex. HEX(W) and any other text give the Bit type. Only the two
        /// HEX forms switch the format to hexadecimal.
        /// </summary>
        private void GetDataType(string dataType, out EnumDataTypes enumDataType, out ExpansionDataRegDataType decimalType)
        {
            decimalType = ExpansionDataRegDataType.SignedDecimalValue;
            if (dataType == "DEC(I)")
            {
                enumDataType = EnumDataTypes.Word;
            }
            else if (dataType == "DEC(D)")
            {
                enumDataType = EnumDataTypes.DWORD;
            }
            else if (dataType == "DEC(L)")
            {
                enumDataType = EnumDataTypes.LWORD;
            }
            else if (dataType == "DEC(F)")
            {
                enumDataType = EnumDataTypes.Float;
            }
            else if (dataType == "HEX(W)")
            {
                enumDataType = EnumDataTypes.Bit;
                decimalType = ExpansionDataRegDataType.HexaDecimalValue;
            }
            else if (dataType == "HEX(D)")
            {
                enumDataType = EnumDataTypes.DWORD;
                decimalType = ExpansionDataRegDataType.HexaDecimalValue;
            }
            else
            {
                enumDataType = EnumDataTypes.Bit;
            }
        }

        /// <summary>
        /// Parses "(x1, y1) (x2, y2)" with exactly one whitespace after each comma and between the
        /// pairs; "(0, 0) (9, 1)" gives 9 - 0 + 1 = 10. Without a match the group values are empty
        /// and Convert.ToInt32 throws FormatException.
        /// </summary>
        private int GetWidthFromCoodinate(IMnemonic coordinatesMnemonic)
        {
            String formattedText = coordinatesMnemonic.Operand;
            Regex coordinatesRegex = new Regex(@"\((?<topX>\d+),\s(?<topY>\d+)\)\s\((?<bottomX>\d+),\s(?<bottomY>\d+)\)");
            Match match = coordinatesRegex.Match(coordinatesMnemonic.Operand);
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            return bottomX - topX + 1;
        }

        /// <summary>
        /// Scales columns by 8 and rows by 16, and points the bottom values at the last unit inside
        /// their cell, so "(0, 0) (9, 1)" becomes 0, 0, 79, 31. Only the low byte of each product
        /// is kept, so 8 * 32 = 256 would be stored as 0.
        /// </summary>
        private void SetCoodinateMnemonic(ref IMnemonic coordinatesMnemonic)
        {
            String formattedText = coordinatesMnemonic.Operand;
            Regex coordinatesRegex = new Regex(@"\((?<topX>\d+),\s(?<topY>\d+)\)\s\((?<bottomX>\d+),\s(?<bottomY>\d+)\)");
            Match match = coordinatesRegex.Match(coordinatesMnemonic.Operand);
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int topY = Convert.ToInt32(match.Groups["topY"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            int bottomY = Convert.ToInt32(match.Groups["bottomY"].Value);

            byte[] temp = BitConverter.GetBytes(8 * topX);
            coordinatesMnemonic.SetMachineCode(0, temp[0]);
            temp = BitConverter.GetBytes(16 * topY);
            coordinatesMnemonic.SetMachineCode(1, temp[0]);
            temp = BitConverter.GetBytes(8 * bottomX + 7);
            coordinatesMnemonic.SetMachineCode(2, temp[0]);
            temp = BitConverter.GetBytes(16 * bottomY + 15);
            coordinatesMnemonic.SetMachineCode(3, temp[0]);
        }

        /// <summary>
        /// Method to process the plain text parameter.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="startIndex">Command index of the MSG instruction parameter</param>
        /// <param name="encoding">Encoding</param>
        /// <returns>Jump size</returns>
        private int ProcessTextParameter(IMnemonicList mnemonicList, ref int startIndex,
            Encoding encoding, bool isUnitOf4Byte)
        {
            // Special-character text copies its prepared bytes unchanged. In four-byte mode the
            // length is forced to 4 whatever the byte count; otherwise it is the exact count.
            IMnemonic text = mnemonicList.GetMnemonic(startIndex);
            int jumpSize;
            if (text.IsSpecialCharacter == true)
            {
                for (int i = 0; i < text.SpecialCharacterBytes.Length; i++)
                {
                    text.SetMachineCode(i, text.SpecialCharacterBytes[i]);
                }
                if (isUnitOf4Byte == true)
                {
                    text.MachineCodeBytes = 4;
                    jumpSize = 4;
                }
                else
                {
                    text.MachineCodeBytes = (short)text.SpecialCharacterBytes.Length;
                    jumpSize = text.SpecialCharacterBytes.Length;
                }
            }
            else
            {
                var formattedText = text.Operand;
                // Ordinary text goes through SetTextParameter, which strips the quotes, adds a
                // terminator and rounds the length.
                jumpSize = SetTextParameter(ref text, formattedText, encoding, isUnitOf4Byte);
            }
            startIndex++;
            return jumpSize;
        }

        /// <summary>
        /// Writes one fixed-width text line. The quoted text and its special-character overlay are
        /// both cut or zero-filled to width bytes, and the last line of a block is rounded up to a
        /// multiple of 4.
        /// </summary>
        private void SetMachineCodeOfTextParameter(IMnemonicList mnemonicList, ref int startIndex, ref int textMnemonicSize,
            Encoding encoding, int curIndex, int maxIndex, int width)
        {
            var text = mnemonicList.GetMnemonic(startIndex);
            String formattedText = text.Operand;

            // Drops everything up to and including the first quote and everything from the last
            // quote, so Line "HELLO" gives HELLO. With fewer than two quotes, the second Remove
            // gets -1 and throws ArgumentOutOfRangeException.
            formattedText = formattedText.Remove(0, formattedText.IndexOf('"') + 1);
            formattedText = formattedText.Remove(formattedText.LastIndexOf('"'));
            var textArr = encoding.GetBytes(formattedText);
            var specialCharArr = text.SpecialCharacterBytes;

            // Array.Resize truncates or zero-fills to width, and it creates a zero-filled array
            // when SpecialCharacterBytes is null.
            Array.Resize(ref textArr, width);
            Array.Resize(ref specialCharArr, width);

            for (int i = 0; i < textArr.Length; i++)
            {
                text.SetMachineCode(i, textArr[i]);
            }

            // A non-zero special byte overwrites the text byte at the same position.
            for (int i = 0; i < specialCharArr.Length; i++)
            {
                if (specialCharArr[i] != 0)
                {
                    text.SetMachineCode(i, specialCharArr[i]);
                }
            }

            var count =
                textArr.Length > specialCharArr.Length ? textArr.Length : specialCharArr.Length;
            // After resizing, both arrays are width long, so count is the width. A width that is a
            // multiple of 4 gets one extra byte, so 8 becomes 9.
            if (count % 4 == 0)
            {
                count += 1;
            }

            text.MachineCodeBytes = (short)count;

            textMnemonicSize += count;
            var tempOfCount = count;
            // Only the last line of a block is padded to a multiple of 4, so 9 grows by 3 to 12.
            // Earlier lines keep their unpadded length in the running total.
            if (((tempOfCount) % 4) != 0 && curIndex == maxIndex - 1)
            {
                int diffValue = 4 - (tempOfCount % 4);
                textMnemonicSize += diffValue;
                text.MachineCodeBytes += (short)diffValue;
            }
            startIndex++;
        }

        /// <summary>
        /// Method to process the plain text parameter.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="startIndex">Command index of the MSG instruction parameter</param>
        /// <param name="encoding">Encoding</param>
        /// <returns>Jump size</returns>
        private int ProcessPlainTextParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            // Byte 1 is (text bytes + 8) / 4. "AB" takes 2 bytes plus a terminator, rounded to 4,
            // so 12 / 4 = 3. Only the text bytes are returned; the caller adds the 8.
            IMnemonic methodOfDisplay = mnemonicList.GetMnemonic(startIndex);
            byte[] machineCode = BitConverter.GetBytes((Int32)MSGInstructionMethodOfDisplayType.Plain_Text);
            methodOfDisplay.SetMachineCode(0, machineCode[0]);
            startIndex++;

            IMnemonic coordinates = mnemonicList.GetMnemonic(startIndex);
            SetCoodinateMnemonic(ref coordinates);
            startIndex++;

            // Plain text always uses four-byte units.
            int jumpSize = ProcessTextParameter(mnemonicList, ref startIndex, encoding, true);
            machineCode = BitConverter.GetBytes((jumpSize + 8) / 4);
            methodOfDisplay.SetMachineCode(1, machineCode[0]);
            return jumpSize;
        }

        /// <summary>
        /// Removes the first quote character and everything from the last one, so the operand needs
        /// two quotes; "AB" in quotes becomes AB.
        /// </summary>
        private int SetTextParameter(ref IMnemonic textMnemonic, string text, Encoding encoding, bool isUnitOf4Byte)
        {
            text = text.Remove(text.IndexOf('"'), 1);
            text = text.Remove(text.LastIndexOf('"'));
            var textArray = encoding.GetBytes(text);
            // A zero terminator is appended unless the encoded text already ends in 0. Empty text
            // becomes a single 0 byte.
            if (textArray.Length == 0 || textArray[textArray.Length - 1] != 0)
            {
                Array.Resize(ref textArray, textArray.Length + 1);
            }
            int jumpSize = textArray.Length;
            for (int i = 0; i < textArray.Length; i++)
            {
                textMnemonic.SetMachineCode(i, textArray[i]);
            }

            // In four-byte mode the length rounds up, so 3 becomes 4 and 5 becomes 8. Otherwise
            // the exact byte count is kept.
            if ((jumpSize % 4) != 0)
            {
                if (isUnitOf4Byte == true)
                {
                    jumpSize += 4 - (jumpSize % 4);
                }
            }

            textMnemonic.MachineCodeBytes = (short)jumpSize;
            return jumpSize;
        }
        #endregion Serial Message Instructions

        #endregion Over Ride Methods


        #region Pulse Instruction

        /// <summary>
        /// Method to process the pulse type instructions.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="commandIndex">Command Index</param>
        /// <param name="OperatorID">Operator ID</param>
        /// <returns>Jump Size</returns>
        public override int ProcessPulsTypeInstructions(IMnemonicList mnemonicList,
            int commandIndex, int OperatorID)
        {
            // jump_size counts emitted bytes from 2. After each setting routine,
            // currentPulsTypeCommandIndex is set to a fixed mnemonic count, not an index.
            int jump_size = 2;

            // Variable to hold the current OUT or SUB command index.
            int currentPulsTypeCommandIndex = commandIndex;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // The operand number selects an option value that is added to byte 5; PWM with operand
            // 3 adds 11.
            int instructionCodeValue = Convert.ToUInt16(mnemonic.Operand);
            int processOptionForT1sAndCpus = GetProcessOperandForFT1APulseType(instructionCodeValue, OperatorID);
            mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + processOptionForT1sAndCpus));
            // Allocation Number 
            switch (OperatorID)
            {
                case (int)PulseInstructionOperation.Ramp:
                case (int)PulseInstructionOperation.Pluse:
                case (int)PulseInstructionOperation.PWM:
                    {
                        // Ramp, pulse and PWM read three allocation mnemonics at offsets 1 to 3,
                        // and ZRN reads four at offsets 1 to 4. Each adds the helper's byte count.
                        for (int index = 0; index < 3; index++)
                            jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList,
                                commandIndex,
                                index + 1, helper.Timcnt, 0);
                        break;
                    }
                case (int)PulseInstructionOperation.ZRN:
                    {
                        for (int index = 0; index < 4; index++)
                            jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList,
                                commandIndex,
                                index + 1, helper.Timcnt, 0);
                        break;
                    }
                default:
                    break;
            }

            switch (OperatorID)
            {
                case (int)PulseInstructionOperation.Pluse:
                    // Settings begin at commandIndex + 4 (+ 5 for ZRN). Fixed byte totals are 10
                    // for pulse and PWM, 14 for ramp and 6 for ZRN. The mnemonic counts 7, 7, 10
                    // and 8 cover the allocations plus four, four, seven and four setting
                    // mnemonics.
                    currentPulsTypeCommandIndex = currentPulsTypeCommandIndex + 4;
                    ProcessPulsSetting(mnemonicList, currentPulsTypeCommandIndex);
                    jump_size += 10;
                    currentPulsTypeCommandIndex = 7;
                    break;
                case (int)PulseInstructionOperation.PWM:
                    currentPulsTypeCommandIndex = currentPulsTypeCommandIndex + 4;
                    ProcessPWMSetting(mnemonicList, currentPulsTypeCommandIndex);
                    jump_size += 10;
                    currentPulsTypeCommandIndex = 7;
                    break;
                case (int)PulseInstructionOperation.Ramp:
                    currentPulsTypeCommandIndex = currentPulsTypeCommandIndex + 4;
                    ProcessRAMPSetting(mnemonicList, currentPulsTypeCommandIndex);
                    jump_size += 14;
                    currentPulsTypeCommandIndex = 10;
                    break;

                case (int)PulseInstructionOperation.ZRN:
                    currentPulsTypeCommandIndex = currentPulsTypeCommandIndex + 5;
                    ProcessZRNSetting(mnemonicList, currentPulsTypeCommandIndex);
                    jump_size += 6;
                    currentPulsTypeCommandIndex = 8;
                    break;
                default:
                    break;
            }
            // Byte 2 gets the byte total in two-byte units before AdjustJumpSize rescales it.
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(jump_size / 2));
            AdjustJumpSize(mnemonicList, commandIndex, currentPulsTypeCommandIndex);
            return currentPulsTypeCommandIndex;
        }

        /// <summary>
        /// Method to get the operand for Pulse instruction.
        /// </summary>
        /// <param name="index">index of the instruction operand</param>
        /// <param name="operatorID">Instruction operator ID</param>
        /// <returns>Operand</returns>
        private int GetProcessOperandForFT1APulseType(int index, int operatorID)
        {
            // Looks up the option added to byte 5. An operand outside the listed values, or an
            // operator with no table, gives 0.
            int processOptionForT1sAndCpus = 0;
            if (operatorID == (int)PulseInstructionOperation.Pluse)
            {
                switch (index)
                {
                    case 1:
                        processOptionForT1sAndCpus = 0;
                        break;
                    case 2:
                        processOptionForT1sAndCpus = 1;
                        break;
                    case 3:
                        processOptionForT1sAndCpus = 10;
                        break;
                    case 4:
                        processOptionForT1sAndCpus = 13;
                        break;
                    default:
                        break;
                }
            }
            else if (operatorID == (int)PulseInstructionOperation.PWM)
            {
                switch (index)
                {
                    case 1:
                        processOptionForT1sAndCpus = 2;
                        break;
                    case 2:
                        processOptionForT1sAndCpus = 3;
                        break;
                    case 3:
                        processOptionForT1sAndCpus = 11;
                        break;
                    case 4:
                        processOptionForT1sAndCpus = 14;
                        break;
                    default:
                        break;
                }
            }
            else if (operatorID == (int)PulseInstructionOperation.Ramp)
            {
                switch (index)
                {
                    case 1:
                        processOptionForT1sAndCpus = 4;
                        break;
                    case 2:
                        processOptionForT1sAndCpus = 5;
                        break;
                    default:
                        break;
                }
            }
            else if (operatorID == (int)PulseInstructionOperation.ZRN)
            {
                switch (index)
                {
                    case 1:
                        processOptionForT1sAndCpus = 8;
                        break;
                    case 2:
                        processOptionForT1sAndCpus = 9;
                        break;
                    default:
                        break;
                }
            }
            return processOptionForT1sAndCpus;
        }

        /// <summary>
        /// Method to process the pulse output instruction
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="index">Command Index</param>
        private void ProcessPulsSetting(IMnemonicList mnemonicList, int index)
        {
            IMnemonic mode = mnemonicList.GetMnemonic(index);

            // The mode number plus 2 when the next mnemonic reads exactly "Pulse Counting Yes", so
            // mode 1 with counting gives 3. The counting mnemonic's own bytes are not written.
            int value1 = Convert.ToInt32(mode.Operand.Replace("Operation Mode ", ""));
            index++;
            int value2;

            if (mnemonicList.GetMnemonic(index).Operand.Equals("Pulse Counting Yes"))
                value2 = 2;
            else
                value2 = 0;

            int value = (value1 + value2);
            mode.SetMachineCode(0, Convert.ToByte(value));
            index++;

            // Mode 2 (Ln)
            IMnemonic timeT = mnemonicList.GetMnemonic(index);
            // Two bytes of the value, in BitConverter order.
            byte[] hexDecicalValue = BitConverter.GetBytes(Convert.ToInt32(timeT.Operand));

            for (int i = 0; i < 2; i++)
            {
                timeT.SetMachineCode(i, hexDecicalValue[i]);
            }
            index++;

            // Frequency (F)
            IMnemonic frequency = mnemonicList.GetMnemonic(index);

            hexDecicalValue = BitConverter.GetBytes(Convert.ToInt32(frequency.Operand));
            // A four-byte frequency. When IsEndianUpperWord is false the 16-bit halves are
            // swapped, so 100000 (0x000186A0) is written 0x01, 0x00, 0xA0, 0x86.
            if(GlobalFunctions.IsEndianUpperWord){
                frequency.SetMachineCode(0, hexDecicalValue[0]);
                frequency.SetMachineCode(1, hexDecicalValue[1]);
                frequency.SetMachineCode(2, hexDecicalValue[2]);
                frequency.SetMachineCode(3, hexDecicalValue[3]);
            }else{
                frequency.SetMachineCode(0, hexDecicalValue[2]);
                frequency.SetMachineCode(1, hexDecicalValue[3]);
                frequency.SetMachineCode(2, hexDecicalValue[0]);
                frequency.SetMachineCode(3, hexDecicalValue[1]);
            }
            // The length is 4, the size of an int's byte array.
            frequency.MachineCodeBytes = Convert.ToInt16(hexDecicalValue.Length);
        }

        /// <summary>
        /// Method to process the RAMP Instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="index">Command Index</param>
        private void ProcessRAMPSetting(IMnemonicList mnemonicList, int index)
        {
            int operationValue = 0;
            IMnemonic operationMnemonic = mnemonicList.GetMnemonic(index);
            // Only the exact text "Operation Mode 1" gives 1. Single adds 4 and Dual adds 8, so
            // mode 1 with Single gives 5.
            if (operationMnemonic.Operand == "Operation Mode 1")
                operationValue = 1;
            index++;

            int controlValue = 0;
            IMnemonic reversibleControlMode = mnemonicList.GetMnemonic(index);
            if (reversibleControlMode.Operand.Equals("Reversible Control Single"))
                controlValue = 4;
            else if(reversibleControlMode.Operand.Equals("Reversible Control Dual"))
                controlValue = 8;
            int value = (operationValue + controlValue);
            operationMnemonic.SetMachineCode(0, Convert.ToByte(value));
            index++;

            // Acceleration time
            IMnemonic accelerationTime = mnemonicList.GetMnemonic(index);
            byte[] hexDecicalValue = BitConverter.GetBytes(
                Convert.ToInt32(accelerationTime.Operand));
            // These loops write as many bytes as the mnemonic's existing length declares. That
            // length must be at most 4, because GetBytes of an int returns four bytes.
            for (int i = 0; i < accelerationTime.MachineCodeBytes; i++)
            {
                accelerationTime.SetMachineCode(i, hexDecicalValue[i]);
            }
            index++;

            // Steady Pulse Frequency
            IMnemonic steadyFrequecy = mnemonicList.GetMnemonic(index);
            hexDecicalValue = BitConverter.GetBytes(
                Convert.ToInt32(steadyFrequecy.Operand));
            for (int i = 0; i < steadyFrequecy.MachineCodeBytes; i++)
            {
                steadyFrequecy.SetMachineCode(i, hexDecicalValue[i]);
            }
            index++;

            IMnemonic initialFrequency = mnemonicList.GetMnemonic(index);
            hexDecicalValue = BitConverter.GetBytes(
                Convert.ToInt32(initialFrequency.Operand));
            for (int i = 0; i < initialFrequency.MachineCodeBytes; i++)
            {
                initialFrequency.SetMachineCode(i, hexDecicalValue[i]);
            }
            index++;

            // Control Direction
            IMnemonic controlDirection = mnemonicList.GetMnemonic(index);
            int value2 = 0;
            if (controlDirection.Operand.Equals("Control Direction Reverse"))
                value2 = 1;
            
            hexDecicalValue = BitConverter.GetBytes(value2);
            for (int i = 0; i < controlDirection.MachineCodeBytes; i++)
            {
                controlDirection.SetMachineCode(i, hexDecicalValue[i]);
            }
            index++;

            IMnemonic addressPluse = mnemonicList.GetMnemonic(index);
            hexDecicalValue = BitConverter.GetBytes(
                Convert.ToInt32(addressPluse.Operand));
            // Address pulses follow the same half-swapping rule as the pulse frequency.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                addressPluse.SetMachineCode(0, hexDecicalValue[0]);
                addressPluse.SetMachineCode(1, hexDecicalValue[1]);
                addressPluse.SetMachineCode(2, hexDecicalValue[2]);
                addressPluse.SetMachineCode(3, hexDecicalValue[3]);
            }
            else
            {
                addressPluse.SetMachineCode(0, hexDecicalValue[2]);
                addressPluse.SetMachineCode(1, hexDecicalValue[3]);
                addressPluse.SetMachineCode(2, hexDecicalValue[0]);
                addressPluse.SetMachineCode(3, hexDecicalValue[1]);
            }
            addressPluse.MachineCodeBytes = Convert.ToInt16(hexDecicalValue.Length);
        }

        private void ProcessPWMSetting(IMnemonicList mnemonicList, int index)
        {
            int value1 = 0;

            IMnemonic operationModeOne = mnemonicList.GetMnemonic(index);

            // Byte 0 is 2 for exactly "Pulse Counting Yes", otherwise 0.
            if (operationModeOne.Operand.Equals("Pulse Counting Yes"))
                value1 = 2;
            else
                value1 = 0;

            operationModeOne.SetMachineCode(0, Convert.ToByte(value1));
            index++;

            // ON Time
            IMnemonic onTime = mnemonicList.GetMnemonic(index);
            byte[] timeValue = BitConverter.GetBytes(Convert.ToInt32(onTime.Operand));
            // The ON and OFF times write as many bytes as each mnemonic already declares, up to
            // four.
            for (int i = 0; i < onTime.MachineCodeBytes; i++)
            {
                onTime.SetMachineCode(i, timeValue[i]);
            }
            index++;

            // OFF Time
            IMnemonic offTime = mnemonicList.GetMnemonic(index);
            timeValue = BitConverter.GetBytes(Convert.ToInt32(offTime.Operand));
            for (int i = 0; i < offTime.MachineCodeBytes; i++)
            {
                offTime.SetMachineCode(i, timeValue[i]);
            }
            index++;

            // Frequency
            IMnemonic frequency = mnemonicList.GetMnemonic(index);
            timeValue = BitConverter.GetBytes(Convert.ToInt32(frequency.Operand));
            if(GlobalFunctions.IsEndianUpperWord){
                frequency.SetMachineCode(0, timeValue[0]);
                frequency.SetMachineCode(1, timeValue[1]);
                frequency.SetMachineCode(2, timeValue[2]);
                frequency.SetMachineCode(3, timeValue[3]);
            }else{
                frequency.SetMachineCode(0, timeValue[2]);
                frequency.SetMachineCode(1, timeValue[3]);
                frequency.SetMachineCode(2, timeValue[0]);
                frequency.SetMachineCode(3, timeValue[1]);
            }
            frequency.MachineCodeBytes = Convert.ToInt16(timeValue.Length);
        }

        /// <summary>
        /// Method to process the ZRN instruction.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="index">Command Index</param>
        private void ProcessZRNSetting(IMnemonicList mnemonicList, int index)
        {
            IMnemonic initialOperatingMode = mnemonicList.GetMnemonic(index);

            String operatingMode = initialOperatingMode.Operand;
            int value = 0;
            // 1 for exactly "Initial operation mode 1", plus 2 for "Creep operation mode 1", so
            // both give 3.
            if (operatingMode.Equals("Initial operation mode 1"))
                value = 1;
            index++;

            int value2 = 0;
            if (mnemonicList.GetMnemonic(index).Operand.Equals("Creep operation mode 1"))
                value2 = 2;

            int finalValue = (value + value2);
            initialOperatingMode.SetMachineCode(0, Convert.ToByte(finalValue));
            index++;

            // Initial Speed(FH)
            IMnemonic initialSpeed = mnemonicList.GetMnemonic(index);
            // Both speeds keep only their low two bytes.
            byte[] hexDecimalvalue = BitConverter.GetBytes(Convert.ToInt32(initialSpeed.Operand));
            for (int i = 0; i < 2; i++)
            {
                initialSpeed.SetMachineCode(i, hexDecimalvalue[i]);
            }
            index++;

            // Speed
            IMnemonic speed = mnemonicList.GetMnemonic(index);
            hexDecimalvalue = BitConverter.GetBytes(
                Convert.ToInt32(speed.Operand));
            for (int i = 0; i < 2; i++)
            {
                speed.SetMachineCode(i, hexDecimalvalue[i]);
            }
            index++;

        }
        /// <summary>
        /// Sun to Sat map to 0 to 6. Unknown text gives 0, the same as Sun.
        /// </summary>
        public int DateOfWeekString(String value)
        {
            int DateOfWeekStringValue = 0x00;
            switch (value)
            {
                case "Sun":
                    {
                        DateOfWeekStringValue = 0x00;
                        break;
                    }
                case "Mon":
                    {
                        DateOfWeekStringValue = 0x01;
                        break;
                    }
                case "Tue":
                    {
                        DateOfWeekStringValue = 0x02;
                        break;
                    }
                case "Wed":
                    {
                        DateOfWeekStringValue = 0x03;
                        break;
                    }
                case "Thu":
                    {
                        DateOfWeekStringValue = 0x04;
                        break;
                    }
                case "Fri":
                    {
                        DateOfWeekStringValue = 0x05;
                        break;
                    }
                case "Sat":
                    {
                        DateOfWeekStringValue = 0x06;
                        break;
                    }
            }
            return DateOfWeekStringValue;
        }

        /// <summary>
        /// Ordinals map to multiples of 8, from 0x08 for 1st to 0x30 for Last. This leaves bits 0
        /// to 2 free for the day code the callers add, so Last Sat gives 0x30 + 6 = 0x36.
        /// </summary>
        public int DateOfWeekNumber(String value)
        {
            int DateOfWeekNumberValue = 0x00;
            switch (value)
            {
                case "1st":
                    {
                        DateOfWeekNumberValue = 0x08;
                        break;
                    }
                case "2nd":
                    {
                        DateOfWeekNumberValue = 0x10;
                        break;
                    }
                case "3rd":
                    {
                        DateOfWeekNumberValue = 0x18;
                        break;
                    }
                case "4th":
                    {
                        DateOfWeekNumberValue = 0x20;
                        break;
                    }
                case "5th":
                    {
                        DateOfWeekNumberValue = 0x28;
                        break;
                    }
                case "Last":
                    {
                        DateOfWeekNumberValue = 0x30;
                        break;
                    }
            }
            return DateOfWeekNumberValue;
        }
        /// <summary>
        /// Encodes a weekly timer: three allocation mnemonics, a settings count, two Yes/No flags,
        /// then five mnemonics per setting. Returns the mnemonics consumed, 6 plus 5 per setting.
        /// </summary>
        public override int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList,
            int commandID)
        {
            //no. steps for operand = 2
            int jump_size = 2;

            //No. steps for the mnemonics for Wetimer LDR
            int myJump_size = 1;

            int returnCount = commandID;
            var resourceManager = XMLResourceManager.Default;
            EnumDataTypes dataType = EnumDataTypes.Bit;
            //check for hidden operands and generate DUMMY operands
            for (int index = 1; index <= 3; index++)
            {
                // The first allocation is Bit typed and the other two have no data type. A slot
                // the helper encodes as 0 bytes gets the operand "-" and the filler 0xFF 0xFF.
                dataType = index == 1 ? EnumDataTypes.Bit : EnumDataTypes.NoDataType;
                if (helper.ProcessAllocationNumber(mnemonicList,
                        returnCount,
                        index, 0x04, (int)dataType) == 0)
                {
                    IMnemonic allocationNumberMnemonic = mnemonicList.GetMnemonic(returnCount + index);
                    allocationNumberMnemonic.MachineCodeBytes = 2;
                    allocationNumberMnemonic.Operand = "-";
                    allocationNumberMnemonic.SetMachineCode(0, Convert.ToByte(0xff));
                    allocationNumberMnemonic.SetMachineCode(1, Convert.ToByte(0xff));
                }
                jump_size += 2;
                myJump_size++;
            }
            returnCount += 4;

            //Process the no. of settings
            IMnemonic totalSettings = mnemonicList.GetMnemonic(returnCount);
            // The settings count is one byte at commandIndex + 4.
            totalSettings.SetMachineCode(0, Convert.ToByte(totalSettings.Operand));
            totalSettings.MachineCodeBytes = 1;
            jump_size++;
            myJump_size++;
            returnCount ++;

            //Process ARW restart condition
            IMnemonic restartRegConvert = mnemonicList.GetMnemonic(returnCount);
            myJump_size++;
            // Restart Yes sets bit 0 and hold Yes sets bit 1 of byte 0 on the restart mnemonic, so
            // both give 3. The hold mnemonic emits nothing.
            int isRestart = restartRegConvert.Operand.Contains("Yes") ? 1 : 0;
            myJump_size++;

            //Process Registration Date Holding Registration
            returnCount++;
            int isHoldReg = 0;
            IMnemonic holdRegDate = mnemonicList.GetMnemonic(returnCount);
            if (holdRegDate.Operand.Contains("Yes"))
                isHoldReg = 2;
            int temp = isRestart + isHoldReg;

            restartRegConvert.SetMachineCode(0, Convert.ToByte(temp));
            restartRegConvert.MachineCodeBytes = 1;
            holdRegDate.MachineCodeBytes = 0;
            jump_size++;
            returnCount ++;

            int noOfParams = Convert.ToInt32(totalSettings.Operand);
            // Each setting adds 6 bytes, so byte 2 becomes (10 + 6n) / 2; two settings give 11.
            jump_size += (noOfParams * 6); // 6 makes no. steps in timer
            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(jump_size / 2));
            byte[] binaryArray = new byte[] { 1, 2, 4, 8, 16, 32, 64 };

            for (int i = 0; i < noOfParams; i++)
            {
                // Each setting starts by passing over one leading mnemonic, so a setting spans
                // five mnemonics.
                returnCount++;


                byte dowBinaryRepre = 0x0000;
                byte eDowBinaryRepre = 0x0000;

                //Process 1 Nibble C Operand: ON DoW
                IMnemonic onDow = mnemonicList.GetMnemonic(returnCount);
                String onDOWMessage = "ON DoW: ";
                // Each character after the label is one weekday position, and any character other
                // than '-' sets bit j, so "-M-W-F-" gives 2 + 8 + 32 = 42. More than seven
                // characters index past the table and throw.
                Char[] charC = onDow.Operand.ToString().Substring(onDOWMessage.Length).ToCharArray();
                for (int j = 0; j < charC.Length; j++)
                {
                    if (charC[j] != '-')
                    {
                        dowBinaryRepre += binaryArray[j];
                    }
                }
                // ON days go to byte 1 of the ON DoW mnemonic and OFF days to its byte 0. The OFF
                // DoW mnemonic then emits nothing.
                onDow.SetMachineCode(1, dowBinaryRepre);

                //Process 1 Nibble C: Start Time
                returnCount++;
                IMnemonic onTime = mnemonicList.GetMnemonic(returnCount);
                // The last four characters are parsed as a decimal number and stored as a binary
                // 16-bit value, so "0830" becomes 830 = 0x033E, written 0x3E, 0x03.
                byte[] resultHex1 = BitConverter.GetBytes(Convert.ToInt32(onTime.Operand.Substring(onTime.Operand.Length - 4)));
                onTime.SetMachineCode(0, resultHex1[0]);
                onTime.SetMachineCode(1, resultHex1[1]);

                // Process 2 Nibble C Operand: OFF DoW
                returnCount++;
                IMnemonic offDow = mnemonicList.GetMnemonic(returnCount);
                String offDOWMessage = "OFF DoW: ";
                Char[] charC1 = offDow.Operand.Substring(offDOWMessage.Length).ToCharArray();

                for (int j = 0; j < charC1.Length; j++)
                {

                    if (charC1[j] != '-')
                    {
                        eDowBinaryRepre += binaryArray[j];
                    }
                }
                
                onDow.SetMachineCode(0, eDowBinaryRepre);
                offDow.MachineCodeBytes = 0;

                // Process 2 Nibble C: End Time
                returnCount++;
                IMnemonic offTime = mnemonicList.GetMnemonic(returnCount);
                byte[] resultHex2 = BitConverter.GetBytes(Convert.ToInt32(offTime.Operand.Substring(offTime.Operand.Length - 4)));
                offTime.SetMachineCode(0, resultHex2[0]);
                offTime.SetMachineCode(1, resultHex2[1]);
                offTime.MachineCodeBytes = 2;
                returnCount++;
            }

            // The mnemonic offset of the end; two settings give 6 + 10 = 16.
            int noOfMnemonicSteps = returnCount - commandID - 1;
            AdjustJumpSize(mnemonicList, commandID, noOfMnemonicSteps);
            //Setting the number of settings
            IMnemonic weeklyMC = mnemonicList.GetMnemonic(commandID);
            byte machineCodeForByte5 = weeklyMC.GetMachineCode(5);
            // Puts the weekly timer index in the high nibble of byte 5, ORed with the bits already
            // there.
            int value = Int32.Parse(GlobalFunctions.GetNumberOfInstructionIndex((int)CoilTypes.WeeklyTimer)) << 4;
            weeklyMC.SetMachineCode(5, (byte)(machineCodeForByte5 | value));
            return noOfMnemonicSteps;
        }

        #endregion Pulse Instruction
    }
}
