using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	#region CounterAdding

	/// <summary>
	/// Adding counter: it keeps the two input positions of the base layout.
	/// </summary>
	[Serializable]
	public class CounterAdding : Counter
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		public CounterAdding( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.CounterAdding;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		public CounterAdding( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.CounterAdding;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region CrossReference Methods

		public override int GetNoOfInputPositions()
		{
			// Two inputs, so the height from GetRungElementSize is two rows.
			return 2;
		}

		public override Size GetRungElementSize()
		{
			// Height is the row span from operand 0 to the last input plus one; start rows 3 and 4
			// give 1 x 2.
			return new Size(1, GetStartPosition(GetNoOfInputPositions() - 1).Y - GetStartPosition(0).Y + 1);
		}
		//---------------------------------------------------------------------------------
		#endregion
	}

	#endregion

	#region CounterGreaterThan

	//---------------------------------------------------------------------------------
	[Serializable]
	public class CounterGreaterThan : Counter
	{
		#region Constructor

		//---------------------------------------------------------------------------------
		public CounterGreaterThan( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.CounterGreaterThan;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		public CounterGreaterThan( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.CounterGreaterThan;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		public override bool IsLODEquivalent()
		{
			// The comparison acts as the start of a condition, so it takes the load role rather
			// than following one.
			return true;
		}
		//---------------------------------------------------------------------------------
		public override bool IsANDable()
		{
			// Nothing may be ANDed in front of it; the comparison opens its own condition instead.
			return false;
		}
		#endregion

		#region Set Methods
		//---------------------------------------------------------------------------------
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction )
		{
			// The operand mnemonics are emitted first; a failure from the base class stops the
			// method before anything else is added.
			if ( !base.AppendMnemonic( mnemonicList, LODInstruction ) )
				return false;

			// In an AND or OR branch the comparison result is merged with what came before through
			// ANDLOD or ORLOD. Both are placed at the block's own position so they stay in the
			// same list.
			if ( LODInstruction.Equals( "AND" ) || LODInstruction.Equals( "OR" ) )
			{
				// must be from the same list
				string lod = LODInstruction + "LOD";
				mnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), lod ));
			}

			return true;
		}

		public override bool IsTimerEquivalent()
		{
			// Clears the timer-equivalent flag that every two-input element otherwise reports.
			return false;
		}
		#endregion
	}

	#endregion

	#region CounterEqual

	//---------------------------------------------------------------------------------
	[Serializable]
	public class CounterEqual : Counter
	{
		#region Constructor

		//---------------------------------------------------------------------------------
		public CounterEqual( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.CounterEqual;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		public CounterEqual( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.CounterEqual;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		public override bool IsLODEquivalent()
		{
			// The comparison acts as the start of a condition, so it takes the load role rather
			// than following one.
			return true;
		}
		//---------------------------------------------------------------------------------
		public override bool IsANDable()
		{
			return false;
		}
		#endregion

		#region Set Methods
		//---------------------------------------------------------------------------------
		public override bool AppendMnemonic( IMnemonicList a_MnemonicList, string a_sLODInstruction )
		{
			// The operand mnemonics are emitted first; a failure from the base class stops the
			// method before anything else is added.
			if ( !base.AppendMnemonic( a_MnemonicList, a_sLODInstruction ) )
				return false;

			// In an AND or OR branch the result is merged through ANDLOD or ORLOD at the same
			// position, so it stays in one list.
			if ( a_sLODInstruction.Equals( "AND" ) || a_sLODInstruction.Equals( "OR" ) )
			{
				// must be from the same list
				string lod = a_sLODInstruction + "LOD";
				a_MnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), lod ));
			}

			return true;
		}

		public override bool IsTimerEquivalent()
		{
			return false;
		}
		#endregion
	}

	#endregion

	#region Counter

	//---------------------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Block of type Counter which
	/// derives from Two Input Element class.
	/// </summary>
	[Serializable]
	public class Counter : TwoInputElement
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the counter.
		/// </summary>
		/// <param name="startPosition"></param>
		public Counter( Point startPosition )
			: base( startPosition )
		{
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the counter.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public Counter( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand )
			: base( startPosition, firstOperand, secondOperand )
		{
		}
		#endregion

		#region Set Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Appends the Output blocks for the counter in this rung element.
		/// </summary>
		/// <param name="mnemonicList">List of mnemonics for this rung element</param>
		/// <param name="LODInstruction"> Name of the rung element which must be LOD, OR, AND, AND NOT etc.. etc.. (as the case may be if its a branch) for this rung element</param>
		/// <returns>FALSE if the destination address is invalid</returns>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction )
		{
			// The base result is ignored, so a counter always reports success.
			base.AppendMnemonic( mnemonicList, LODInstruction );
			return true;
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Represents whether this element must follow LOD or not.
		/// </summary>
		/// <returns> Returns FALSE</returns>
		public override bool MustNotFollowLOD()
		{
			return false;
		}
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Represents whether an output is connected after this element or not.
		/// </summary>
		/// <returns> Returns FALSE since counters and its instructions are output equivalent.</returns>
		public override bool OutputMustBeConnected()
		{
			// Returning false lets the counter end a rung with no coil after it.
			return false;
		}
		//----------------------------------------------------------------------
		/// <summary>
		/// Gets the receiving or carrying of the rung element input connections.
		/// </summary>
		/// <returns> Returns TRUE.</returns>
		public override bool IsANDable()
		{
			return true;
		}
		#endregion

		#region Monitor Methods
		//---------------------------------------------------------------------
		/// <summary>
		/// Provides the prompt for the operands.
		/// </summary>
		/// <param name="operandIndex"></param>
		public override string GetOperandPrompt( int operandIndex )
		{
			XMLResourceManager rm = XMLResourceManager.Default;
			switch ( operandIndex )
			{
				case 1:
					return rm.GetMLString("PROMPT_PRESET");
				case 0:
					// Operand 0 takes this prefix; indices past the preset get an empty prompt
					// rather than a fallback.
					return "C";

				default:
					return string.Empty;
			}

		}
		#endregion
	}
	#endregion
}
