/*
 * Average instruction with six operand slots. Slot 0's allocation rides on the first mnemonic
 * line, and slots 1 to 5 are prompted S1, S2, S3, D1 and D2. The data type defaults to Word.
 * AppendMnemonic emits one line per slot. The monitor and data type tables treat S1 and D1 as
 * data-typed words, S2 and D2 as bits, and S3 as a Word. D1 is counted as three consecutive
 * operands when occupied operands are worked out.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// summary description for Average.
	/// </summary>
	[Serializable()]
	public class Average : AdvancedInstruction
	{
		/// <summary>
		/// The operand list must be filled before endPosition is computed, because
		/// GetRungElementSize reads the operand count (six here, so a width of 6 unless the RPR
		/// layout is fixed).
		/// </summary>
		public Average(Point startPosition) : base (startPosition)
		{
			this.operandList.Clear();
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.dataType = EnumDataTypes.Word;
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1137;
			RetrieveMnemonicSymbolNameInfo();
		}		
		public override string GetOperandPrompt(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
					return "S1";
				case 2:
					return "S2";
				case 3:
					return "S3";
				case 4:
					return "D1";
				case 5:
					return "D2";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Uses the passed dataType rather than the stored one. Indexes 1, 2 and 6 take it, 4 is
		/// Word, and every other index has no type.
		/// </summary>
		public EnumDataTypes GetDataTypeOfOperand(int operandIndex, EnumDataTypes dataType)
		{
			switch(operandIndex)
			{
				case 1:
					return dataType;
				case 2:
					return dataType;
				case 3:
					return EnumDataTypes.NoDataType;
				case 4:
					return EnumDataTypes.Word;
				case 5:
					return EnumDataTypes.NoDataType;
				case 6:
					return dataType;
				default:
					return EnumDataTypes.NoDataType;
			}
		}


		/// <summary>
		/// The first line carries the mnemonic with its data type symbol, operand 0's allocation
		/// and the register data for slot 0. The next five lines carry only the allocations of
		/// slots 1 to 5, in order.
		/// </summary>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction)
		{
			Mnemonic firstMnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber);
			firstMnemonic.SetRegisterData(GetCommunicationData(0));
			mnemonicList.AddMnemonic(firstMnemonic);
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
			return true;
		}

		/// <summary>
		/// Timer or counter allocations ('T' or 'C' first) get special codes for S1 and S3 only.
		/// For S1 with "(I)" the result is 24, and a type with no entry returns 0 instead of
		/// falling through. T/C allocations in any other slot use the general table below.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if(allocationNumber.Length != 0)
			{
				// operand 1 - operand3 is analog input
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					switch (operandIndex)
					{
						case 1:
							switch (GetDataTypeSymbol())
							{
								case "(W)":
									return 23;
								case "(I)":
									return 24;
								case "(D)":
									return 25;
								case "(L)":
									return 26;
								default:
									return 0;
							}
						case 3:
							return 23;
					}
				}
			}

			switch (operandIndex)
			{
				case 2:
				case 5:
					// 1 bit - CONTACT
					return 1;

				case 3:
					// 3 bit - RELAY COIL
					return 14;
			

				// S1 and D1 follow the data type symbol. For example, "(I)" gives 15 and "(F)"
				// gives 20.
				case 1:
				case 4:
					switch (GetDataTypeSymbol())
					{
						case "(W)":
							return 14;
						case "(I)":
							return 15;
						case "(D)":
							return 16;
						case "(L)":
							return 17;
						case "(F)":
							return 20;
						default:
							return 0;
							
					}
				default:
					// x (0) for operand not monitors
					return 0; 
			}
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 2:
				case 5:
					return EnumDataTypes.NoDataType;
				
				case 3:
					return EnumDataTypes.Word;
				
				case 1:
				case 4:
					return this.dataType;

				default:
					return EnumDataTypes.NoDataType;
			}		
		}

		/// <summary>
		/// D1 occupies three operands. Slot 0 and any unknown index occupy none.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 0:
					return 0;
				case 1:
				case 2:
				case 3:
				case 5:
					return 1;
				
				case 4:
					return 3;

				default:
					return 0;
			}
		}
	}
}
