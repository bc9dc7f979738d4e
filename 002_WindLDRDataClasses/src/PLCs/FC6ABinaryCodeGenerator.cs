/*
 * Encodes the operands of three instruction families (LOD-type, MOV-type and IMOV block move) into
 * the machine-code bytes of the mnemonic at ithCommand, whose operands follow it in the list. The
 * MOV and IMOV methods start from a 4-byte header and add the byte count that
 * helper.ProcessAllocationNumber returns for each operand. They set bits in byte 7 for repeated
 * operands and may write an option number into byte 6. Each then stores the size in MC cells in
 * byte 2 and calls AdjustJumpSize to rescale bytes 2–3. They return the offset from ithCommand of
 * the instruction's last mnemonic, which AdjustJumpSize uses to find where padding goes.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs
{
	public class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
	{
		#region Constructors
		public FC6ABinaryCodeGenerator()
			: base()
		{
		}
		#endregion

		#region ProcessOperand
		/// <summary>
		/// A bit-in-data-register operand goes to the base DR bit-access encoding, after which byte
		/// 2 is forced to 0x02 and the length to 12 bytes; any other operand is encoded in place
		/// from byte 2 onward, and the method returns 0.
		/// </summary>
		public override int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
		{
			IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
			string strOperand = mnemonic.Operand;
			EnumOperandTypes operandType = GlobalFunctions.GetOperandType(strOperand);

			if(operandType == EnumOperandTypes.B_Operand_In_D)
			{
				int result = ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
				mnemonic.SetMachineCode(2, (byte)0x02);
				mnemonic.MachineCodeBytes = 12;
				return result;
			}
			else
			{
				byte[] bMachineCode = new byte[6];
				// The copy loop reads bMachineCode by the returned count, so that count must not
				// exceed the 6-byte buffer.
				int nOperandStep = helper.GetOperandObmelioCode(ref bMachineCode, EnumDataTypes.NoDataType, 0xFF, operandType, strOperand);
				for(int i = 0; i < nOperandStep; i++)
				{
					mnemonic.SetMachineCode(i + 2, bMachineCode[i]);
				}
				return 0;
			}
		}

		public override int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
		{
			int totalInstructionStep = 2;
			bool bHaveOption = false;
			int machineCodeStep = 4;
			IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);

			// To know if it is block move or single move.
			byte fbdOption = (byte)(mnemonic.GetMachineCode(5) & 0x70); // 0x70 is 0111 0000
			machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, fbdOption);

			// A repeat character on operand 1 sets bit 0 of byte 7, e.g. 0x02 becomes 0x03, and
			// requires an option mnemonic after the operands.
			if(mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != (int)RepeatCharCode.NorRepeat)
			{
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 0x01)); // 0xFE is 1111 1110, 0x01 is 0000 0001
				bHaveOption = true;
			}


			int operand2Start = 5;
			// AR2_MOVF places its second operand from position 4 instead of 5.
			if(operatorID == (int)EnumFunctionCode.AR2_MOVF)
				operand2Start = 4;
			machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, operand2Start, fbdOption);
			if(mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != (int)RepeatCharCode.NorRepeat)
			{
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 0x04)); // 0xFB is 1111 1011, 0x04 is 0000 0100
				bHaveOption = true;
			}

			// The two trailing bytes are attributed to operand 2's mnemonic and counted as one
			// more MC cell in the total.
			mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
			machineCodeStep += MiscConstants.NumberOfBytesOfMachineCodeInMCCell;
			if(bHaveOption)
			{
				// The option mnemonic emits no bytes itself; its operand text must parse as a
				// number or Convert throws, and 0x80 marks the option as present.
				mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0; // Dummy
				string optionNumberString = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
				mnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(optionNumberString) | 0x80)); // 0x80 is 10000000
				totalInstructionStep++;
			}

			// Integer division, so byte 2 holds whole MC cells; AdjustJumpSize rereads it together
			// with byte 3.
			mnemonic.SetMachineCode(2, (byte)(machineCodeStep / MiscConstants.NumberOfBytesOfMachineCodeInMCCell));

			AdjustJumpSize(mnemonicList, ithCommand, totalInstructionStep);

			return totalInstructionStep;
		}
		#endregion

		#region ProcessBlockMoveType
		public override int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
		{
			// Operands sit at +1 to +4, so the last one is at offset 4, or 5 when an option
			// follows.
			int totalInstructionStep = 4;
			bool bHaveOption = false;
			int machineCodeStep = 4;
			IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);

			machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0);
			if(mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != (int)RepeatCharCode.NorRepeat)
			{
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 0x01)); // 0xFE is 1111 1110, 0x01 is 0000 0001
				bHaveOption = true;
			}

			// Operand 2 is zeroed first so that a constant emits nothing; only a non-constant sets
			// bit 3 of byte 7 and is allocated.
			mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0; // dummy
			EnumOperandTypes operand2type = GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 2).Operand);
			if(operand2type != EnumOperandTypes.Constant)
			{
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xF7) | 0x08)); // 0xF7 is 1111 0111, 0x08 is 0000 1000
				machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0);
			}

			machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, 0);
			if(mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != (int)RepeatCharCode.NorRepeat)
			{
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 0x04)); // 0xFB is 1111 1011, 0x04 is 0000 0100
				bHaveOption = true;
			}

			mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0; // Dummy
			EnumOperandTypes operand4type = GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 4).Operand);
			if(operand4type != EnumOperandTypes.Constant)
			{
				// A non-constant operand 4 sets bit 4 of byte 7 and is allocated.
				mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xEF) | 0x10)); // 0xEF is 1110 1111, 0x10 is 0001 0000
				machineCodeStep += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);
			}

			// The trailing two bytes go to operand 4 if it emitted bytes, otherwise to operand 3.
			if(mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes != 0)
			{
				mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes += 2;
			}
			else
			{
				mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;
			}
			machineCodeStep += MiscConstants.NumberOfBytesOfMachineCodeInMCCell;

			if(bHaveOption)
			{
				mnemonicList.GetMnemonic(ithCommand + 5).MachineCodeBytes = 0; // Dummy
				string optionNumberString = mnemonicList.GetMnemonic(ithCommand + 5).Operand;
				// Convert.ToByte throws for text above 255.
				mnemonic.SetMachineCode(6, (byte)(Convert.ToByte(optionNumberString) | 0x80)); // 0x80 is 10000000
				totalInstructionStep++;
			}
			mnemonic.SetMachineCode(2, (byte)(machineCodeStep / MiscConstants.NumberOfBytesOfMachineCodeInMCCell));

			AdjustJumpSize(mnemonicList, ithCommand, totalInstructionStep);

			return totalInstructionStep;
		}
		#endregion

		#region AdjustJumpSize
		/// <summary>
		/// Converts the cell count in bytes 2–3 to mnemonic units; an odd count gets one extra cell
		/// added before dividing, so the result rounds up, and two zero bytes are appended to keep
		/// the code even.
		/// </summary>
		private void AdjustJumpSize(IMnemonicList mnemonicList, int ithCommand, int nOperandSteps)
		{
			IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
			byte byte0 = mnemonic.GetMachineCode(2);
			byte byte1 = mnemonic.GetMachineCode(3);
			int jumpSize = GlobalFunctions.MakeWord(byte0, byte1);
			if((jumpSize % 2) != 0)
			{
				jumpSize = ((jumpSize * (int)MiscConstants.NumberOfBytesOfMachineCodeInMCCell) + (int)MiscConstants.NumberOfBytesOfMachineCodeInMCCell) / (int)MiscConstants.NumberOfBytesOfMachineCodeInOneMnemonic;

				IMnemonic nextMnemonic = mnemonicList.GetMnemonic(ithCommand + nOperandSteps);
				// The last mnemonic is used unless it carries no bytes, as an option dummy does,
				// in which case the one before it takes the padding.
				if(nextMnemonic.MachineCodeBytes > 0)
				{
					AppendDummyData(nextMnemonic);
				}
				else // (nextMnemonic.MachineCodeBytes <= 0)
				{
					nextMnemonic = mnemonicList.GetMnemonic(ithCommand + nOperandSteps - 1);
					AppendDummyData(nextMnemonic);
				}
			}
			else
			{
				jumpSize = (jumpSize * (int)MiscConstants.NumberOfBytesOfMachineCodeInMCCell) / (int)MiscConstants.NumberOfBytesOfMachineCodeInOneMnemonic;
			}

			mnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(jumpSize)));
			mnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(jumpSize)));
		}
		#endregion

		#region AppendDummyData
		/// <summary>
		/// Writes two zeros at the current end of the code and grows its length by 2.
		/// </summary>
		private void AppendDummyData(IMnemonic mnemonic)
		{
			mnemonic.SetMachineCode(mnemonic.MachineCodeBytes, 0);
			mnemonic.SetMachineCode(mnemonic.MachineCodeBytes + 1, 0);
			mnemonic.MachineCodeBytes += 2;
		}
		#endregion
	}
}
