using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// summary description for NDataSet.
	/// </summary>
	[Serializable()]
	public class NDataSet : AdvancedInstruction
	{
		public NDataSet(Point startPosition) : base (startPosition)
		{
			this.operandList.Clear();
			// The minimum layout is operand 0 for the mnemonic, one source S1, and a destination
			// D1. The operand list can grow, and the last operand is always D1.
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.operandList.Add (new OperandStruct());
			this.dataType = EnumDataTypes.Word;
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType =1097;
			RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// These are the coil width bounds for this instruction: at most 202 cells and at least 3.
		/// </summary>
		public int GetMaximumCoilWidth()
		{
			return 202;
		}

		public int GetMinimumCoilWidth()
		{
			return 3;
		}

		public override string GetOperandPrompt(int operandIndex)
		{
			// if it is the first opernad then return empty string
			if (operandIndex == 0)
			{
				return string.Empty;
			}
				// all n -1 operands are prefixed by different 
			else if ( operandIndex < (this.operandList.Count -1) )
			{
				return "S" + operandIndex.ToString();
			}
				// return for the last n
			else
			{
				// end of operand list is D1
				return "D1";
			}
				
			
		}

		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			// Operands 1 through the last are each emitted on their own line, in list order.
			for (int noOfOperands = 1; noOfOperands < this.operandList.Count; noOfOperands++)
			{
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(noOfOperands).AllocationNumber));
			}
			return true;
		}

		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if(allocationNumber.Length != 0)
			{
				// operand 1 - operand n - 1 is analog input
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					// if it is not the last operand and not the first then it is an analog input
					if ((0 < operandIndex) && (operandIndex < this.GetNoOfOperands() -1))
					{
						switch (GetDataTypeSymbol())
						{
							case "(W)":
								return 23;
								// 8 ACC TIMER
								// 9 ACC COUNTER	
							case "(D)":
								return 25;
							case "(I)":
								return 24;
							case "(L)":
								return 26;
							default:
								return 0;
						}
					}
					// if it is the last operand then it is not aninalog input
					else
					{
						switch (GetDataTypeSymbol())
						{
							case "(W)":
								// 11 RESET TIMER
								// 12 RESET COUNTER	
								return 27;
							case "(I)":
								return 28;
							case "(D)":
								return 29;
							case "(L)":
								return 30;
							default:
								return 0;

						}
					}

				}
				// D addresses with the "(F)" data type are monitored as float (20). With any other
				// type they fall through to the general switch.
				if (allocationNumber[0] == 'D')
				{
					// operand type is floating point type for all operands
					if (GetDataTypeSymbol() == "(F)")
					{
						return 20;
					}
				}
			}
			

			// operand 1 - operand n -1 is analog input
			if ((0 < operandIndex) && (operandIndex <= this.GetNoOfOperands() ))
			{
				switch (GetDataTypeSymbol())
				{
					case "(W)":
						// 3 bit - RELAY COIL
						return 14;
					case "(I)":
						return 15;
					case "(D)":
						return 16;
					case "(L)":
						return 17;
					default:
						return 0;

				}
			}

			// x (0) for other operand not monitors
			return 0; 
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			// An undefined data type is treated as Word for every operand.
			if (this.dataType == EnumDataTypes.NoDataType)
			{
				return EnumDataTypes.Word;
			}
			return this.dataType;
		}

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			if (operandIndex == 0 || (operandIndex >= operandList.Count))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			// Earlier entries are cleared so the cross reference is rebuilt from scratch on every
			// call.
			this.crossReferenceInfo.Clear();
			int operandRange = GetNoOfOperands();
			// Start to end of operand list is enough.
			for (int i = 1; i < operandRange; i++)
			{
				
				string allocationNumber = this.GetOperand(i).AllocationNumber;
				// Each source is processed with a count of 1. The last operand (D1) uses
				// operandRange-2, the number of sources. Example: 5 operands gives 3 sources, so
				// D1 is processed with 3.
				if (i != (operandRange - 1))
					ProcessOperand(i, GetNumberOfOcupiedOperands(i, symbolTable), 1, GetDataTypeOfEachOperand(i), allocationNumber, symbolTable);
				else
				{
					ProcessOperand(i, GetNumberOfOcupiedOperands(i, symbolTable), operandRange - 2, GetDataTypeOfEachOperand(i), allocationNumber, symbolTable);
				}
			}
			return this.crossReferenceInfo;
		}
	}
}
