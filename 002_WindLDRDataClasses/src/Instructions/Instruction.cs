using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions
{
	/// <summary>
	/// Summary for Instruction.
	/// </summary>
	[System.Serializable]
	public class Instruction : RungElement
	{
		// ------------ CONSTRUCTOR ------------- //
		public Instruction(Point a_ptStartPosition)
			: base(a_ptStartPosition)
		{
		}
		/// <summary>
		/// Passes the first operand straight to the base, so subclasses using this overload start
		/// with that operand already present.
		/// </summary>
		public Instruction(Point a_ptStartPosition, Globals.Structures.OperandStruct a_sFirstOperand)
			: base(a_ptStartPosition, a_sFirstOperand)
		{
		}
		public Instruction(Point a_ptStartPosition, Globals.Structures.OperandStruct a_sFirstOperand, Globals.Structures.OperandStruct a_sSecondOperand)
			: base(a_ptStartPosition, a_sFirstOperand, a_sSecondOperand)
		{
		}

		// ----------- VIRTUAL FUNCTIONS ------------- //
		/// <summary>
		/// AppendMnemonic.
		/// 
		/// Adds the mnemonic(s) which corresponds to the instruction.
		/// </summary>
		/// <param name="a_MnemonicList">
		/// Reference to the MnemonicList to add the mnemonic(s) to.
		/// </param>
		/// <param name="a_sLODInstruction">
		/// String representing the instruction for the mnemonic.
		/// </param>
		public override bool AppendMnemonic(CommonInterfaces.LadderCompiler.IMnemonicList a_MnemonicList, String a_sLODInstruction)
		{
			return false;
		}
		/// <summary>
		/// Defaults below describe a plain element: not a stand-alone coil, not a load, not an
		/// inverted load.
		/// </summary>
		public override bool IsStandAloneCoil()
		{
			return false;
		}
		public override bool IsLODEquivalent()
		{
			return false;
		}
		public override bool IsLODNot()
		{
			return false;
		}
	}
}
