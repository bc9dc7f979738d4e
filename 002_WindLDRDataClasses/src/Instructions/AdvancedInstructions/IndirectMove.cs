/*
 * Indirect move with six slots: an unlabeled slot 0, then S1, S2, D1, D2 and REP. S1 and D1 carry
 * repeat flags, and the REP value is emitted only when at least one of them is set. Monitor codes
 * are chosen from the dataType enum directly, and timer or counter allocations get their own
 * codes. All four address operands are Word, each occupies one operand, and only those four can be
 * edited inline.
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
	/// summary description for IndirectMove.
	/// </summary>
	[Serializable()]
	public class IndirectMove : AdvancedInstruction
	{
		/// <summary>
		/// Slots are added before endPosition is set, because its width comes from the operand
		/// count.
		/// </summary>
		public IndirectMove(Point startPosition) :base(startPosition)
		{
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.operandList.Add(new OperandStruct());
			this.dataType = EnumDataTypes.Word;
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1054;
			RetrieveMnemonicSymbolNameInfo();
		}


		public override string GetOperandPrompt(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:  return "S1";
				case 2: return "S2";
				case 3: return "D1";
				case 4: return "D2";
				case 5: return "REP";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Only S1 and D1 carry a repeat flag. This flag also decides the " R" or " -" suffix in
		/// search results.
		/// </summary>
		public override bool HasRepeatFlag(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 3:
					return true;
								
				default:
					return false;
			}
		}

		/// <summary>
		/// The mnemonic list gets five lines, or six when S1 or D1 repeats. The header line has no
		/// operand, and the S1 and D1 lines carry 'R' or '-' from their flags.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R':'-'));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R':'-'));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
			if ( this.GetRepeatFlag(1) || this.GetRepeatFlag(3))
			{
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
			}
			return true;
		}

		/// <summary>
		/// For timer or counter allocations, S1 gives 23 for Word and 25 for Double, and D1 gives
		/// 27 for Word and 29 for Double. Any other type gives 0. S2 and D2 give 23, and REP falls
		/// through to the general table, which returns 0 for it.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if(allocationNumber.Length != 0)
			{
				// operand 1 - operand4 is analog input
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					switch (operandIndex)
					{
						case 1:
							// operand type is decided by the data type
							switch (dataType)
							{
								case EnumDataTypes.Word:
									// 8 ACC TIMER
									// 9 ACC COUNTER		
									return 23;
								case EnumDataTypes.Double:
									// 8 ACC TIMER
									// 9 ACC COUNTER		
									return 25;
								default: 
									return 0;

							}
						case 2:
						case 4:
							// 8 ACC TIMER
							// 9 ACC COUNTER
							return 23;
							
						case 3:
							switch (dataType)
							{
								case EnumDataTypes.Word:
									// 11 RESET TIMER
									// 12 RESET COUNTER	
									return 27;
								case EnumDataTypes.Double:
									// 11 RESET TIMER
									// 12 RESET COUNTER	
									return 29;
								default: 
									return 0;

							}
						
					}
				}
			}

			// For other allocations, S1 and D1 are keyed by dataType: Word 14, Long 15, Double 16,
			// LINT 17, Float 20, anything else 0. S2 and D2 are always 14.
			switch (operandIndex)
			{
				case 1:
				case 3:
					switch (dataType)
					{
						case EnumDataTypes.Word:
							// 3 bit - RELAY COIL
							return 14;
						case EnumDataTypes.Long:
							// 4 dword
							return 15;
						case EnumDataTypes.Double:
							// 5 double word
							return 16;
						case EnumDataTypes.DATA_TYPE_LINT:
							// 15 long int
							return 17;
						case EnumDataTypes.Float:
							// 16 float
							return 20;
						default: 
							return 0;

					}
				case 2:
				case 4:
                    return 14;
				
				default:
					// x (0) for operand not monitors
					return 0; 
			}
		}

		/// <summary>
		/// Returns Word for all four address operands whatever the instruction's dataType is. Slot
		/// 0 and REP have no type.
		/// </summary>
		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 3:
					return EnumDataTypes.Word;
				
				case 2:
				case 4:
					return EnumDataTypes.Word;

				default:
					return EnumDataTypes.NoDataType;
			}		
		}

		/// <summary>
		/// Each address operand counts as one, and REP and slot 0 count as none.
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
				case 4:
					return 1;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns 1 for every slot, whatever REP holds.
		/// </summary>
		public override int GetRepeatCount(int operandIndex)
		{
			return 1;
		}

		/// <summary>
		/// Only the four address operands can be edited inline. Slot 0 and REP need the edit
		/// dialog.
		/// </summary>
		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 0:
					return false;
				
				case 1:
				case 2:
				case 3:
				case 4:
					return true;
				
				case 5:
					return false;

				default:
					return false;
			}
		}
	}
}
