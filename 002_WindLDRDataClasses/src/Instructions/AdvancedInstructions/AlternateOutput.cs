/*
 * Defines a ladder instruction with a single working operand at index 1, which is word-typed and
 * flagged for repeat. Index 0 is an empty slot, so mnemonic output, monitor typing and occupied
 * counts all look only at index 1. Cross-reference processing runs the base processing and then
 * adds one fixed "M8003" entry.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class AlternateOutput : AdvancedInstruction
	{
		public AlternateOutput(Point startPosition) : base(startPosition)
		{
			// set the instruction data
			this.operandList.Clear();
			// Slot 0 has no prompt, occupies no operands and gets UnknownUnit as its monitor type.
			// Only slot 1 holds a device.
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());
			this.coilType			= 0x04fe;
			this.dataType			= EnumDataTypes.NoDataType;
			// The end X is the start X plus one element width. Y comes from the current end
			// position, so the element stays on its row.
			this.endPosition  = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
			RetrieveMnemonicSymbolNameInfo();
		}

		public override String GetOperandPrompt(int operandIndex)
		{
			return "D1";
		}

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol() ) );
			// The operand line gets 'R' when operand 1's repeat flag is set and '-' when it is
			// not.
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-' ) );
			return true;
		}
		
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			if(operandIndex == 1) 
				return (int)MonitorTypes.Bit; // Bit_Monitor == 1
			else
				return (int)MonitorTypes.UnknownUnit;
		}

		#region ILadderElement interface functions

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch(operandIndex)
			{
				default:
				case 0: return 0;
				case 1: return 1;
			}
		}
		
		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
					return EnumDataTypes.Word;
				case 0:
				default:
					return this.dataType;
			}
		}

		#endregion ILadderElement

		#region Process Overrides

		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			// Clearing first means each call rebuilds the list rather than adding to the last
			// result.
			this.crossReferenceInfo.Clear();

			base.ProcessRungElement(symbolTable);

			// The entry goes under index -1 rather than a real operand slot, with a width of one
			// word.
			this.ProcessOperand(-1, 1, 1, EnumDataTypes.Word, "M8003", symbolTable);
			return crossReferenceInfo;
		}

        #endregion
    }
}
