/*
 * Label instruction with a single slot that holds the label value. Its field type is normal, so
 * the base search text shows it instead of skipping it as the mnemonic. It is a stand-alone output
 * that must not follow a LOD. Its mnemonic line carries no data type symbol.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;

using WindLDR.Globals.Structures;

using WindLDR.CommonInterfaces.LadderCompiler;


namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// summary description for Label.
	/// </summary>
	[Serializable()]
	public class Label : AdvancedInstruction
	{
		public Label(Point startPosition) : base(startPosition)
		{
			operandList.Clear();
			operandList.Add (new OperandStruct());
			this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1132;
			RetrieveMnemonicSymbolNameInfo();
		}
		/// <summary>
		/// Overrides the base rule so slot 0 is an editable operand rather than the mnemonic.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.OPERAND_TYPE_NORMAL;
		}



		/// <summary>
		/// Emits a single line: the mnemonic with slot 0's allocation.
		/// </summary>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
			
			return true;
		}

		public override bool MustNotFollowLOD()
		{
			return true;
		}

		public override bool IsStandAloneCoil()
		{
			return true;
		}

		public override bool IsOutputEquivalent()
		{
			return true;
		}
		/// <summary>
		/// Slot 0 gets 3, unless GetMonitorType has already returned 0 for an empty or constant
		/// value.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			// only the first operand is monitored
			if (operandIndex == 0) 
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
	}
}
