using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// summary description for BlockMove.
	/// </summary>
	[Serializable()]
	public class BlockMove : AdvancedInstruction
	{
		public BlockMove(Point startPosition) :base(startPosition)
		{
			// Operand 0 holds the mnemonic, then S1 (source), N_W (word count) and D1
			// (destination).
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			// data type is always Word for Block Move
			this.dataType = EnumDataTypes.Word;
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1096;
			RetrieveMnemonicSymbolNameInfo();
		}


		public override string GetOperandPrompt(int a_ithOperand)
		{
			switch(a_ithOperand)
			{
				case 1:  return "S1";
				case 2: return "N_W";
				case 3: return "D1";
				default: return string.Empty;
			}
		}


		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
			// When repeat is set on operand 0 or 1, N_W (operand 2) is emitted a second time. For
			// a BlockMove both flags come from the base class.
			if ( this.GetRepeatFlag(0) || this.GetRepeatFlag(1))
			{
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
			}
			return true;
		}

		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			// Empty allocation numbers skip both switches and return 0.
			if(allocationNumber.Length != 0)
			{
				// operand 1 - operand3 is analog input
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					switch (operandIndex)
					{
						case 1:
						case 2:
							// 8 ACC TIMER
							// 9 ACC COUNTER		
							return 4;
						
						case 3:
							// 11 RESET TIMER
							// 12 RESET COUNTER	
							return 5;
				
					}
				}

				switch (operandIndex)
				{
					case 1: // SRC
					case 2:
					case 3:
						return 3; // RELAY COIL
				}
			}

			// x (0) for operand not monitors
			return 0; 
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 0:
					return EnumDataTypes.NoDataType;
				
				case 1:
				case 3:
					// if it is a constant then show as Word (operand type 'K') else as UW
					if (GlobalFunctions.GetOperandType(GetOperand(2).AllocationNumber) == EnumOperandTypes.WORD_CONSTANT)
					{
						return EnumDataTypes.Word;
					} 
					else
					{
						return EnumDataTypes.Word;
					}

				case 2:
					return EnumDataTypes.Word;
				

				default:
					return EnumDataTypes.NoDataType;
			}		
		}

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 0:
					return 0;
				
				// N_W itself always occupies one address.
				case 2:
					return 1;

				case 1:
				case 3:
					int operandLength = 1;
					string operand = GetOperand(2).AllocationNumber;
					
					//Update length according to Source type
					if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.WORD_CONSTANT)
					{
						// now set the length
						// the value of a data constant is in hex form
						if (operand[0] == '$')
						{
							// This throws a FormatException when the text after '$' is not valid
							// hexadecimal.
							operandLength = Convert.ToInt32(operand.Substring(1), 16);
						}
						else
						{
							// it is in decimal form
							operandLength = Convert.ToInt32(operand, 10);
						}
					}
					return operandLength;

				default:
					return 0;
			}
		}
	}
}
