/*
 * Label jump with two slots, where slot 1 (S1) is the only real operand. Slot 0 stays the mnemonic
 * field. AppendMnemonic writes a header line with the mnemonic and data type symbol, then S1's
 * allocation. Only S1 is monitored and counted as occupied.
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
	/// summary description for LabelJump.
	/// </summary>
	[Serializable()]
	public class LabelJump : AdvancedInstruction
	{
		public LabelJump(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add (new OperandStruct());
			operandList.Add (new OperandStruct());
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1129;
			RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Returns "S1" for every index. The search text only uses prompts from slot 1 on, so slot
		/// 0's prompt is never shown there.
		/// </summary>
		public override string GetOperandPrompt(int operandIndex)
		{
			return "S1";
		}


		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
			return true;
		}

		/// <summary>
		/// For S1, a timer or counter allocation gives 4, and any other allocation gives 3. Every
		/// other slot gives 0.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if(allocationNumber.Length != 0)
			{
				// operand 1 - operand2 is analog input
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					if (operandIndex == 1)
					{
						// 8 ACC TIMER
						// 9 ACC COUNTER		
						return 4;
					}
				}
			}

			// only the second operand is monitored for Math instructions
			if (operandIndex == 1) 
			{
				// 3 bit - RELAY COIL
				return 3;
			} 
			else 
			{
				// x (0) for operand not monitors
				return 0; 
			}
		}
		/// <summary>
		/// Only S1 counts as one occupied operand.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				default:
					return 0;
			}
		}
	}
}
