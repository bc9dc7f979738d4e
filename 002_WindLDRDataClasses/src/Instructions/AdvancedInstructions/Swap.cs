/*
 * Defines ladder instruction elements whose behaviour is fixed by the operand slots each
 * constructor builds and by per-operand tables answered through overrides. A constructor clears
 * the base operand list and adds one OperandStruct per slot. Slot 0 sits alongside the mnemonic
 * symbol, and slots 1 and up are the user operands. Each constructor assigns coilType before
 * calling RetrieveMnemonicSymbolNameInfo. Later queries index the same slots: prompt text, monitor
 * type, data type, occupied count, inline editability and repeat flags. AppendMnemonic then walks
 * those slots in order and emits one symbol entry followed by one entry per operand.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// Instruction with two data operands (S1, D1) and a repeat-count operand in slot 3. Monitoring
	/// and the mnemonic suffix follow the instruction-wide data type.
	/// </summary>
	[Serializable]
	public class Swap : AdvancedInstruction
	{
		/// <summary>
		/// Builds four slots: slot 0 plus S1, D1 and the REP count. Starts as a word instruction.
		/// </summary>
		public Swap(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
			// End X is start X plus one element width, while Y is taken from GetEndPosition(0).
			// For example, a start X of 100 and a width of 80 give an end X of 180.
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.Swap;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Operand slots come from the base constructor that takes firstOperand. The list is not
		/// cleared here and dataType is not set.
		/// </summary>
		public Swap(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
            coilType = CoilTypes.Swap;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Slot 3 gets a literal "REP" prompt. Slot 0 and any index above 3 get an empty string.
		/// </summary>
		public override string GetOperandPrompt(int ithOperand)
		{
			switch (ithOperand)
			{
				case 1:
					return PromptText.S1;
				case 2:
					return PromptText.D1;
				case 3:
					return "REP";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Only S1 and D1 can be edited in place; the REP count needs the edit dialog.
		/// </summary>
		public override bool CanEditWithoutEditDialog(int nthOperand)
		{
			switch (nthOperand)
			{
				case 1:
				case 2:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// S1 and D1 follow the instruction data type: Word maps to Word and Double maps to Long.
		/// Any other data type breaks out of the inner switch and ends at UnknownUnit, as do slots
		/// 0 and 3.
		/// </summary>
		public override int GetRawMonitorType(int ithOperand, string allocationNumber)
		{
			switch (ithOperand)
			{
				case 1:
				case 2:
					switch (GetDataType())
					{
						case EnumDataTypes.Word:
							return MonitorTypes.Word;
						case EnumDataTypes.Double:
							return MonitorTypes.Long;
					}
					break;
			}

			return MonitorTypes.UnknownUnit;
		}
		
		/// <summary>
		/// Only S1 and D1 can carry a repeat flag; the REP slot itself cannot.
		/// </summary>
		public override bool HasRepeatFlag(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Emits the symbol with its data type suffix, then S1 and D1, each marked 'R' or '-' by
		/// its repeat flag. The REP count is written only when at least one flag is set. With R on
		/// S1 only the list gets four entries; with no flags it gets three.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(1).AllocationNumber, 
				GetRepeatFlag(1) ? 'R' : '-'));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(2).AllocationNumber, 
				GetRepeatFlag(2) ? 'R' : '-'));
			if (GetRepeatFlag(1) || GetRepeatFlag(2))
			{
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
					String.Empty, 
					GetOperand(3).AllocationNumber));
			}
			return true;
		}
		
		/// <summary>
		/// S1 and D1 each report one occupied unit whatever their repeat flag or the symbol table.
		/// Other slots report none.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
		{
			switch (ithOperand)
			{
				case 1:
				case 2:
					return 1;
				default:
					return 0;
			}
		}
				
		/// <summary>
		/// Starts at 1 and changes only when the given operand's repeat flag is set. In that case
		/// it reads the operand at GetNoOfOperands() - 1 as the count.
		/// </summary>
		public override int GetRepeatCount(int operandIndex)
		{
			int repeatCount = 1;
			if (GetOperand(operandIndex).RepeatFlag == true)
			{
				string counterA = GetOperand(this.GetNoOfOperands() - 1).AllocationNumber;
				// A non-numeric count, such as a device reference, leaves the result at 1.
				if (GlobalFunctions.IsNumericValue(counterA) == true)
				{
					// int.TryParse writes 0 to repeatCount when parsing fails. Numeric text that
					// overflows an int therefore yields 0, not 1.
					int.TryParse(counterA, out repeatCount);
				}
			}
			return repeatCount;
		}
	}

	/// <summary>
	/// Uses the five-slot DualTimer layout unchanged and only sets its own coil type (DTML).
	/// </summary>
	[Serializable]
	public class DualTimer1Sec : DualTimer
	{
        public DualTimer1Sec(Point startPosition)
            : base(startPosition)
        {
            coilType = CoilTypes.DTML;
            this.RetrieveMnemonicSymbolNameInfo();
        }
	}

	/// <summary>
	/// Uses the DualTimer layout unchanged with coil type DTMS.
	/// </summary>
	[Serializable]
    public class DualTimer1MSec : DualTimer
	{
        public DualTimer1MSec(Point startPosition)
            : base(startPosition)
        {
            coilType = CoilTypes.DTMS;
            this.RetrieveMnemonicSymbolNameInfo();
        }
	}

	/// <summary>
	/// Uses the DualTimer layout unchanged with coil type DTMH.
	/// </summary>
	[Serializable]
    public class DualTimer10MSec : DualTimer
	{
        public DualTimer10MSec(Point startPosition)
            : base(startPosition)
        {
            coilType = CoilTypes.DTMH;
            this.RetrieveMnemonicSymbolNameInfo();
        }
	}

	/// <summary>
	/// Uses the DualTimer layout unchanged with coil type DTIM.
	/// </summary>
	[Serializable]
    public class DualTimer100MSec : DualTimer
	{
        public DualTimer100MSec(Point startPosition)
            : base(startPosition)
        {
            coilType = CoilTypes.DTIM;
            this.RetrieveMnemonicSymbolNameInfo();
        }
	}

	/// <summary>
	/// Single-operand instruction: slot 0 plus one word operand prompted as D1. That operand
	/// reports three occupied units.
	/// </summary>
	[Serializable]
	public class TeachingTimer : AdvancedInstruction
	{
		/// <summary>
		/// Does not assign dataType, so GetDataTypeSymbol in AppendMnemonic reflects whatever the
		/// base set.
		/// </summary>
		public TeachingTimer(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = CoilTypes.TTIM;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Returns the D1 prompt for every index, including slot 0.
		/// </summary>
		public override string GetOperandPrompt(int operandIndex)
		{
			return PromptText.D1;
		}

		/// <summary>
		/// Only slot 1 is monitored, as a word; every other index is UnknownUnit.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			switch (operandIndex)
			{
				case 1:
					return MonitorTypes.Word;
			}
			return MonitorTypes.UnknownUnit;
		}

		/// <summary>
		/// Writes the symbol with its data type suffix, then slot 1's allocation number.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(1).AllocationNumber));
			return true;
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return EnumDataTypes.Word;
				default:
					return EnumDataTypes.NoDataType;
			}
		}

		/// <summary>
		/// Slot 1 reports three occupied units, which differs from its single-word data type above.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
					return 3;
				default:
					return 0;
			}
		}
	}

    /// <summary>
    /// Shared base for the four timer variants. It has five slots: slot 0 plus S1, S2, D1 and D2.
    /// It sets no coil type; each subclass assigns its own before retrieving mnemonic info.
    /// </summary>
    [Serializable]
    public class DualTimer : AdvancedInstruction
    {
        public DualTimer(Point startPosition)
            : base(startPosition)
        {
            // Replaces the base operand list so indexes 0 to 4 match the prompt, type and mnemonic
            // tables below.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return PromptText.S1;
                case 2:
                    return PromptText.S2;
                case 3:
                    return PromptText.D1;
                case 4:
                    return PromptText.D2;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Slot 0 is treated as mnemonic text; all other indexes are ordinary operand fields.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumOperandFieldType.MnemonicText;
                default:
                    return EnumOperandFieldType.Operand;
            }
        }

        /// <summary>
        /// Unlike Swap, slot 0's allocation number travels with the symbol entry, followed by one
        /// entry each for slots 1 to 4 in order.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        /// <summary>
        /// D1 (slot 3) is monitored as a timer/counter, matching its AsTimer data type. S1, S2 and
        /// D2 are words.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 4:
                    return MonitorTypes.Word;
                case 3:
                    return MonitorTypes.TimCnt;
            }

            return MonitorTypes.UnknownUnit;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                    return EnumDataTypes.Word;
                case 3:
                    return EnumDataTypes.AsTimer;
                case 4:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// D2 reports two occupied units and S1, S2 and D1 one each. Slot 0 and higher indexes
        /// report none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return 1;
                case 4:
                    return 2;
                default:
                    return 0;
            }
        }
    }

	/// <summary>
	/// Network-style instruction with three operands: S1, a timer-typed D1 and a two-unit D2. Its
	/// mnemonic carries no data type suffix.
	/// </summary>
	[Serializable]
	public class EMAIL : AdvancedInstruction
	{
		public EMAIL(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // NoDataType; AppendMnemonic does not append a type symbol for this instruction.
            dataType = EnumDataTypes.NoDataType;
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.EMAIL;
			this.RetrieveMnemonicSymbolNameInfo();
		}
				
		public override string GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return PromptText.S1;
				case 2:
					return PromptText.D1;
				case 3:
					return PromptText.D2;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// D1 (slot 2) is monitored as a timer/counter and S1 and D2 as words. Slot 0 and anything
		/// past 3 are UnknownUnit.
		/// </summary>
		public override int GetRawMonitorType(int operand, string allocationNumber)
		{
			switch (operand)
			{
				case 1:
				case 3:
					return MonitorTypes.Word;
				case 2:
					return MonitorTypes.TimCnt;
				default:
					return MonitorTypes.UnknownUnit;
			}
		}
		
		/// <summary>
		/// D2 reports two occupied units, matching the Word data type it is given below.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 2;
				default:
					return 0;
			}
		}
		

		/// <summary>
		/// Emits the bare symbol and then slots 1 to 3. Slot 0's allocation number is not written.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(3).AllocationNumber));
			return true;
		}

		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Repeat count is fixed: 1 for slots 1 to 3 and 0 otherwise. Operand flags and contents
		/// are never read.
		/// </summary>
		public override int GetRepeatCount(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return 1;
				default:
					return 0;
			}
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 3:
					return EnumDataTypes.Word;
				case 2:
					return EnumDataTypes.AsTimer;
				default:
					return EnumDataTypes.NoDataType;
			}
		}
		
		/// <summary>
		/// Clears crossReferenceInfo before delegating to the base, so entries left from an earlier
		/// call are dropped. The same field object is returned.
		/// </summary>
		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			crossReferenceInfo.Clear();
			base.ProcessRungElement(symbolTable);
			return crossReferenceInfo;
		}
				
	}

	/// <summary>
	/// Same slot layout, prompts, monitor and data types, occupied counts, mnemonic output and
	/// cross-reference handling as EMAIL; only the coil type differs.
	/// </summary>
	[Serializable]
	public class PING : AdvancedInstruction
	{
		public PING(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.PING;
			this.RetrieveMnemonicSymbolNameInfo();
		}
				
		public override string GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return PromptText.S1;
				case 2:
					return PromptText.D1;
				case 3:
					return PromptText.D2;
				default:
					return string.Empty;
			}
		}

		public override int GetRawMonitorType(int operand, string allocationNumber)
		{
			switch (operand)
			{
				case 1:
				case 3:
					return MonitorTypes.Word;
				case 2:
					return MonitorTypes.TimCnt;
				default:
					return MonitorTypes.UnknownUnit;
			}
		}
		
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 2;
				default:
					return 0;
			}
		}
		

		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
		{
			// Bare symbol followed by slots 1 to 3, as in EMAIL.
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, GetOperand(3).AllocationNumber));
			return true;
		}

		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return true;
				default:
					return false;
			}
		}
		public override int GetRepeatCount(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return 1;
				default:
					return 0;
			}
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 3:
					return EnumDataTypes.Word;
				case 2:
					return EnumDataTypes.AsTimer;
				default:
					return EnumDataTypes.NoDataType;
			}
		}
		
		/// <summary>
		/// Clears the shared crossReferenceInfo first so a repeated call does not keep earlier
		/// entries.
		/// </summary>
		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			crossReferenceInfo.Clear();
			base.ProcessRungElement(symbolTable);
			return crossReferenceInfo;
		}
				
	}

	/// <summary>
	/// One-operand instruction whose S1 slot is typed as a FIFO reference. Its monitor type is
	/// chosen from the text of the allocation number rather than from the operand index.
	/// </summary>
	[Serializable]
	public class FC5AFirstInExecution : AdvancedInstruction
	{
		public FC5AFirstInExecution(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.FC5AFirstInExecution;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Unlike the Swap counterpart, this constructor also forces the word data type.
		/// </summary>
		public FC5AFirstInExecution(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
			dataType = EnumDataTypes.Word;

            coilType = CoilTypes.FC5AFirstInExecution;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Ignores operandIndex. An address starting with 'T' or 'C' maps to CurrentValue when the
		/// data type is Word, otherwise to UnknownUnit. Any other address, including null or empty,
		/// maps to Word. For example, "T0005" on a word instruction gives CurrentValue and "D0100"
		/// gives Word.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if (String.IsNullOrEmpty(allocationNumber) == false)
			{
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					if (GetDataType() == EnumDataTypes.Word)
					{
						return MonitorTypes.CurrentValue;
					}
					else
					{
						return MonitorTypes.UnknownUnit;
					}

				}
			}
			return MonitorTypes.Word;
		}
		
		public override string GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return PromptText.S1;
				default:
					return string.Empty;
			}
		}

		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Every index, slot 0 included, is an ordinary operand field, unlike DualTimer where slot
		/// 0 is mnemonic text.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.Operand;
		}
		
		/// <summary>
		/// Slot 0's allocation number is emitted with the symbol and its type suffix, then S1.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(1).AllocationNumber));
			return true;
		}
		
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
					return 1;
				default:
					return 0;
			}
		}
		
		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return EnumDataTypes.AsFifo;
				default:
					return EnumDataTypes.NoDataType;
			}
		}

		/// <summary>
		/// Slot 0 is read-only and all other indexes are editable.
		/// </summary>
		public override bool IsOperandEditable(int operandIndex)
		{
			switch (operandIndex)
			{
				case 0:
					return false;
				default:
					return true;
			}
		}
	}

	/// <summary>
	/// Four-operand block: S1 and S2 size a table written at D1, and D2 is a timer-typed operand.
	/// D1's occupied size is computed from the S1 and S2 constants.
	/// </summary>
	[Serializable]
	public class FC5AFirstInFirstOutFormat : AdvancedInstruction
	{
		public FC5AFirstInFirstOutFormat(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.FC5AFirstInFirstOutFormat;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public FC5AFirstInFirstOutFormat(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
			dataType = EnumDataTypes.Word;

            coilType = CoilTypes.FC5AFirstInFirstOutFormat;
			this.RetrieveMnemonicSymbolNameInfo();
		}
		
		/// <summary>
		/// Slot 4 is monitored as a timer/counter. Every other index, including unknown ones, falls
		/// back to Word.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return MonitorTypes.Word;
				case 4:
					return MonitorTypes.TimCnt;
				default:
					return MonitorTypes.Word;
			}
		}
		
		public override string GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return PromptText.S1;
				case 2:
					return PromptText.S2;
				case 3:
					return PromptText.D1;
				case 4:
					return PromptText.D2;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// All indexes, including slot 0, are reported as operand fields.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.Operand;
		}

		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
				case 4:
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Slot 0's allocation number accompanies the symbol, followed by slots 1 to 4 in order.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(1).AllocationNumber)); 
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(3).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), 
				String.Empty, 
				GetOperand(4).AllocationNumber));
			return true;
		}
		
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
					// Input values do not matter in determining the size of the block
					return 0;
				// D1's size is rows × columns + 2, where S1 supplies rows and S2 columns when they
				// are constants. Defaults of 1 row and 2 columns apply when they are not. S1 "4"
				// and S2 "$3" give 4 × 3 + 2 = 14; two non-constant operands give 1 × 2 + 2 = 4.
				case 3:
					int numberOfRows = 1;
					int numberOfColumns = 2;
					
					string operand = GetOperand(1).AllocationNumber;
					if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.BinaryOrHex)
					{
						// A '$' prefix is parsed as hexadecimal after stripping it; otherwise the
						// text is parsed as decimal. Convert.ToInt32 throws on text that is not
						// valid in the chosen base.
						numberOfRows = (operand[0] == '$' ? Convert.ToInt32(operand.Substring(1), 16) : Convert.ToInt32(operand, 10));
					}

					operand = GetOperand(2).AllocationNumber;
					if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.BinaryOrHex)
					{
						numberOfColumns = (operand[0] == '$' ? Convert.ToInt32(operand.Substring(1), 16) : Convert.ToInt32(operand, 10));
					}
					
					return (numberOfRows * numberOfColumns) + 2;
				// D2 always reports three occupied units.
				case 4:
					return 3; 
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// S1, S2 and D1 follow the instruction-wide dataType; D2 is timer-typed.
		/// </summary>
		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return this.dataType;
                case 4:
                    return EnumDataTypes.AsTimer;
                default:
					return EnumDataTypes.NoDataType;
			}
		}

		public override bool IsOperandEditable(int operandIndex)
		{
			switch (operandIndex)
			{
				case 0:
					return false;
				default:
					return true;
			}
		}
	}

	/// <summary>
	/// Reuses the FirstIn instruction's two-slot layout, FIFO data type, editability and mnemonic
	/// output. It overrides only the coil type, the monitor mapping for timer/counter addresses and
	/// the operand prompt.
	/// </summary>
	[Serializable]
	public class FC5AFirstOutExecution : FC5AFirstInExecution
	{
		/// <summary>
		/// The base constructor has already built two slots and retrieved mnemonic info under the
		/// FirstIn coil type. This body rebuilds the slots, switches coilType, and calls
		/// RetrieveMnemonicSymbolNameInfo a second time.
		/// </summary>
		public FC5AFirstOutExecution(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add(new OperandStruct());
			operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = CoilTypes.FC5AFirstOutExecution;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public FC5AFirstOutExecution(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
			dataType = EnumDataTypes.Word;

            coilType = CoilTypes.FC5AFirstOutExecution;
			this.RetrieveMnemonicSymbolNameInfo();
		}
				
		/// <summary>
		/// Same address-prefix test as the base, but a 'T' or 'C' address on a word instruction
		/// maps to PresetValue instead of CurrentValue. For example, "C0010" gives PresetValue.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if (String.IsNullOrEmpty(allocationNumber) == false)
			{
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					if (GetDataType() == EnumDataTypes.Word)
					{
						return MonitorTypes.PresetValue;
					}
					else
					{
						return MonitorTypes.UnknownUnit;
					}
				}
			}
			return MonitorTypes.Word;
		}
		
		/// <summary>
		/// The single operand is prompted as D1 rather than S1; every other index gets an empty
		/// string.
		/// </summary>
		public override string GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return PromptText.D1;
				default:
					return string.Empty;
			}
		}
				
	}
}
