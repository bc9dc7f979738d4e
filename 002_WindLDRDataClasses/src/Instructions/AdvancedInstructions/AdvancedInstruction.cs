/*
 * Shared base for the advanced ladder instructions, built on Instruction, with defaults that each
 * concrete instruction adjusts by filling operandList and overriding prompts, monitor types and
 * operand data types. Slot 0 is treated as the mnemonic field, and every later slot is a normal
 * operand. The rung element's grid size follows the operand count, and it wraps into rows when the
 * RPR layout is fixed. GetMonitorType filters out operands that are never monitored before asking
 * the subclass's GetRawMonitorType. DisplaySearchResult turns the operands into one line of search
 * text, using the symbol table for tag names.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDROptions = WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// summary description for AdvancedInstructions.
	/// </summary>
	[Serializable()]
	public class AdvancedInstruction : Instruction
	{
		// Operand numbers of the moves with two sources and two destinations; the repeat count
		// is kept in slot 0 and is not part of the mnemonics.
		protected const int INDEX_REPEAT_TIMES = 0;
		protected const int INDEX_SOURCE_1 = 1;
		protected const int INDEX_SOURCE_2 = 2;
		protected const int INDEX_DESTINATION_1 = 3;
		protected const int INDEX_DESTINATION_2 = 4;

		public AdvancedInstruction (Point startPosition) : base(startPosition)
		{

		}
		public AdvancedInstruction(Point startPosition,  OperandStruct firstOperand) : base(startPosition, firstOperand)
		{

		}
		public void SetDataType (EnumDataTypes newDataType)
		{
			this.DataType = newDataType;
		}
		public EnumDataTypes GetDataType()
		{
			return this.DataType;
		}


		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			// only the first operand is re editable
			if (operandIndex == 0) { return EnumOperandFieldType.OPERAND_TYPE_MNEMONIC; }
			else { return EnumOperandFieldType.OPERAND_TYPE_NORMAL; }
		}

		/// <summary>
		/// Width is the operand count, at least 1, on one row. With RPR fixed and enough operands,
		/// the width is capped at RPRColumnNo - 1 and the rows are rounded up. For example, if
		/// RPRColumnNo were 8 and there were 10 operands, numberOfRows is 11, 11 / 7 = 1 with
		/// remainder 4, so the result is Size(7, 2).
		/// </summary>
		public override Size GetRungElementSize()
		{
			// can change the components of this function when new instructions types are added
			int numberOfOperands = GetNoOfOperands();
			if (this.isRPRFixed && numberOfOperands >= WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo) 
			{
				// if the instruction is fixed then the width of the rung element if fixed at RPRColumnNo
				int numberOfRows = numberOfOperands+1;
                int rowIndex = numberOfRows/(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo-1) + 
					((numberOfRows % (WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1) > 0)? 1 : 0);

                return new Size(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1, rowIndex);
            }

			return new Size(Math.Max(1, numberOfOperands), 1);
		}

		/// <summary>
		/// By default an advanced instruction acts as an output that need not be connected, is not
		/// a stand-alone coil and does not act like a LOD. Label overrides some of these.
		/// </summary>
		public override bool IsOutputEquivalent()
		{
			return true;
		}

		public override bool OutputMustBeConnected()
		{
			return false;
		}

		public override bool IsStandAloneCoil()
		{
			return false;
		}

		public override bool IsLODEquivalent()
		{
			return false;
		}
		/// <summary>
		/// Empty allocations, constants and short timer tags always give 0 (not monitored) without
		/// calling GetRawMonitorType. Any other value is the subclass's raw type cast to a byte.
		/// </summary>
		public override byte GetMonitorType(int a_ithOperand, string a_sAllocationNumber)
		{
			if(a_sAllocationNumber.Length == 0)
				return 0;
			
			if(GlobalFunctions.GetOperandType(a_sAllocationNumber)== EnumOperandTypes.Constant)
				return 0;
			
			if(GlobalFunctions.GetOperandType(a_sAllocationNumber)== EnumOperandTypes.SHORT_TIMER_TAG)
				return 0;
			
			return (byte)GetRawMonitorType(a_ithOperand, a_sAllocationNumber);
		}
		/// <summary>
		/// Default raw type for subclasses that do not override it.
		/// </summary>
		public override int GetRawMonitorType(int a_ithOperand, string a_sAllocationNumber)
		{
			return 3;
		}
		/// <summary>
		/// Returns the id of the symbol named tagName. If it is missing, an address-field symbol is
		/// created with an empty address and added first.
		/// </summary>
		protected int AddSymbol(string tagName, ISymbolTable symbolTable)
		{
			ISymbol newSymbol = symbolTable.Find(tagName);

			// there is no symbol so add a symbol with an null address
			if (newSymbol == null)
			{
				newSymbol = new Symbol (tagName, string.Empty, tagName, false);
				newSymbol.SetSymbolType(EnumOperandFieldType.OPERAND_TYPE_ADDRESSFIELD);
				symbolTable.Add(newSymbol);
				// The id is read back from the entry the table returns after Add, not from the
				// newly built object.
				return symbolTable.Find(tagName).GetSymbolId();
			} 
			else 
			{	
				return newSymbol.GetSymbolId();
			}
		}
		/// <summary>
		/// Builds text like "name (mnemonic), prompt:value R". Operands in the mnemonic field and
		/// operands with an empty allocation are skipped.
		/// </summary>
		public override string DisplaySearchResult(ISymbolTable symbolTable)
		{
			int operandCount = Math.Max(0, this.operandList.Count);
			System.Text.StringBuilder searchResultDisplay = new System.Text.StringBuilder();
			searchResultDisplay.Append(this.GetSymbolName());
			searchResultDisplay.Append(" (");
			searchResultDisplay.Append(this.GetMnemonicSymbol());
			searchResultDisplay.Append(")");
			for (int i = 0; i < operandCount; i++)
			{
				EnumOperandFieldType fieldType = this.GetOperandFieldType(i);
				if (fieldType != EnumOperandFieldType.OPERAND_TYPE_MNEMONIC && !(GetOperand(i).AllocationNumber.Equals(string.Empty)))
				{
					string displayText;
					// Normal fields show the raw allocation unless tag names are enabled. Other
					// field types always go through the symbol table.
					if (fieldType == EnumOperandFieldType.OPERAND_TYPE_NORMAL && !WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
					{
						displayText = GetOperand(i).AllocationNumber;
					}
					else
					{
						displayText = symbolTable.GetTagName(GetOperand(i).AllocationNumber);
					}
					searchResultDisplay.Append(", ");
					// Slot 0 gets no prompt or repeat suffix. This only matters for subclasses
					// such as Label that make slot 0 a normal field.
					if (i > 0)
					{
						string textToBeShown = GetOperandPrompt(i);
						if (!(textToBeShown.Equals(string.Empty)))
						{
							searchResultDisplay.Append(textToBeShown);
							searchResultDisplay.Append(":");
						}
						searchResultDisplay.Append(displayText);
						// " R" or " -" is added only for operands that support a repeat flag, and
						// it shows whether the flag is set.
						if (HasRepeatFlag(i))
						{
							if (!GetRepeatFlag(i))
							{
								searchResultDisplay.Append(" -");
							}
							else
							{
								searchResultDisplay.Append(" R");
							}
						}
					}
					else
					{
						searchResultDisplay.Append(displayText);
					}
				}
			}
			return searchResultDisplay.ToString();

		}
		
	}
}
