/*
 * A DataConversion subclass with a fourth slot, so slot 1 is S1, slot 2 is S2 and slot 3 is the
 * destination D1. The mnemonic reuses the base output and then appends D1. D1's occupied count and
 * data type both depend on whether S2 is a constant.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class HexToAscii : DataConversion
	{
		/// <summary>
		/// The extra slot added after the base's three becomes slot 3, the destination.
		/// </summary>
		public HexToAscii(Point startPosition) : base(startPosition)
		{
			// set the instruction element data
			this.operandList.Add(new OperandStruct());	

			// set the instruction data
			this.coilType = 1113;
			RetrieveMnemonicSymbolNameInfo();
		}

        #region ILadderElement interface functions

        public override String GetOperandPrompt(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
					return "S1";
				case 2:
					return "S2";
				case 3:
					return "D1";
				default:
					return String.Empty;
			}
		}
		
		/// <summary>
		/// For timer or counter addresses, S1 and S2 use a signed 2-byte current-value type.
		/// Everything else in slots 1 to 3, including a timer or counter destination, is unsigned
		/// 2-byte.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			if(allocationNumber.Length        > 0
			&& (allocationNumber[0] == 'T'   || allocationNumber[0] == 'C'))
				if(operandIndex == 1 || operandIndex == 2)
					return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;

			if(operandIndex == 0)
				return (int)MonitorTypes.UnknownUnit;
			else if(operandIndex == 1 || operandIndex == 2 || operandIndex == 3) 
				return (int)MonitorTypes.USDec2Byte;
			else
				return (int)MonitorTypes.UnknownUnit;
		}

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// append the first two, then append the 4th op
			base.AppendMnemonic(mnemonicList, LODInstruction);
			// The base has already emitted the instruction, S1 and S2, so only D1 is added here.
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(3).AllocationNumber ) );
			return true;
		}

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return 0;

				// source 1
				case 1:
					return 1;

				// source 2
				case 2:
					return 1;

				// destination 1
				case 3:
					// A constant S2 sets how many destination operands are used. "$0A" gives 10
					// and "4" gives 4. A non-constant S2 leaves the count at 1.
					int numOps = 1;

					String operandString = this.GetOperand(2).AllocationNumber;

					// if the operand is a constant, get the number of bytes to convert to determine how many operands we will consume
					if(GlobalFunctions.GetOperandType(operandString) == EnumOperandTypes.Constant)
						numOps = (operandString[0] == '$')
							   ? Convert.ToInt32(operandString.Substring(1), 16)
							   : Convert.ToInt32(operandString, 10);

					return numOps;

				default:
					return 0;
			}
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return EnumDataTypes.NoDataType;

				// source 1
				case 1:
					return this.dataType;

				// source 2
				case 2:
					return EnumDataTypes.Word;

				// destination 1
				case 3:
					// D1 is Word when S2 is a constant and String otherwise.
					return GlobalFunctions.GetOperandType( this.GetOperand(2).AllocationNumber ) == EnumOperandTypes.Constant
						  ? EnumDataTypes.Word // constant == 0 == Word != Invalid
						  : EnumDataTypes.String; 

				default:
					return EnumDataTypes.NoDataType;
			}
		}
		#endregion
	}
}
