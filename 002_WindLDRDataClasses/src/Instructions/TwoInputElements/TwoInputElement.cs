using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	#region Timer

	#region Timer100MSec

	/// <summary>
	/// A 100 ms timer.
	/// </summary>
	[Serializable]
	public class Timer100MSec:Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		public Timer100MSec( Point startPosition )
			: base( startPosition )
		{
			// All three operand rows are collapsed onto the first row, unlike the stacked rows the
			// base constructor sets, so this block occupies a single row.
			startPosition2 = startPosition3 = this.startPosition;
			coilType = ( ushort ) CoilTypes.Timer100Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		public Timer100MSec( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand )
			: base( startPosition, firstOperand, secondOperand )
		{
			startPosition2 = startPosition3 = this.startPosition;
			coilType = ( ushort ) CoilTypes.Timer100Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		#endregion
	}

	#endregion
	#region Timer1Sec

	//---------------------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Block of type 1 Sec Timer which
	/// derives from TwoInputElement class.
	/// </summary>
	[Serializable]
	public class Timer1Sec : Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the One Sec Timer.
		/// </summary>
		/// <param name="startPosition"></param>
		public Timer1Sec( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.Timer1Sec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the One Sec Timer.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public Timer1Sec( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.Timer1Sec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

	}
	#endregion
	#region TimerEqual

	//---------------------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Block of type Timer Equal which
	/// derives from Timer class.
	/// </summary>
	[Serializable]
	public class TimerEqual : Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the Timer Equal.
		/// </summary>
		/// <param name="startPosition"></param>
		public TimerEqual( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.TimerEqual;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the Timer Equal.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public TimerEqual( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.TimerEqual;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets whether this is a Load or a Load or Equal instruction.
		/// </summary>
		/// <returns>Returns true if Element is a LOD or LOD Equivalent Instruction</returns>
		public override bool IsLODEquivalent()
		{
			return true;
		}
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets the receiving or carrying of the rung element input connections.
		/// </summary>
		/// <returns> Returns FALSE.</returns>
		public override bool IsANDable()
		{
			return false;
		}
		#endregion

		#region Set Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Processes the logic for generation of mnemonics for this rung element.
		/// </summary>
		/// <param name="mnemonicList">List of mnemonics for this rung element</param>
		/// <param name="LODInstruction"> Name of the rung element which must be LOD, OR, AND, AND NOT etc.. etc.. (as the case may be if its a branch) for this rung element</param>
		/// <returns>FALSE if the destination address is invalid</returns>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction )
		{
			if ( !base.AppendMnemonic( mnemonicList, LODInstruction ) )
				return false;

			if ( LODInstruction.Equals( "AND" ) || LODInstruction.Equals( "OR" ) )
			{
				// must be from the same list
				string lod = LODInstruction + "LOD";
				mnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), lod ));
			}

			return true;
		}

        //---------------------------------------------------------------------------------
        /// <summary>
        /// retrieves the monitor type of the operand specified.
        /// </summary>
        /// <param name="operandIndex"> the index of the operand for which the monitor type
        /// is being requested.</param>
        /// <returns> the monitor type of the operand</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if ( operandIndex == 0)
                return MonitorTypes.USDec2Byte;      
            else
                return MonitorTypes.USDec2Byte;
        }
        public override bool IsTimerEquivalent()
        {
            return false;
        }
		#endregion
	}
	#endregion

	#endregion

	#region TwoInputElements

	//---------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Blocks which
	/// derives from Instruction class.
	/// </summary>
	[Serializable]
    public class TwoInputElement : Instruction
    {
        #region Fields
		/// <summary>
		/// Rows for the second and third operands, stacked one and two rows below startPosition by
		/// the constructors.
		/// </summary>
		protected Point startPosition2;
		protected Point startPosition3;
		protected bool outEquivalent;
        #endregion

        #region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the TwoInputElements.
		/// </summary>
        /// <param name="startPosition"></param>
        public TwoInputElement( Point startPosition ) : base( startPosition )
        {
			// Two empty operands are added so operand indices 0 and 1 always exist before any
			// value is set.
			operandList.Add( new OperandStruct() );
			operandList.Add( new OperandStruct() );
			// Rows are placed one and two below the start; SetStartPosition keeps these offsets
			// when the block moves.
			startPosition2 = new Point( startPosition.X, startPosition.Y + 1 );
			startPosition3 = new Point( startPosition.X, startPosition.Y + 2 );
			outEquivalent = false;
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the TwoInputElements.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public TwoInputElement( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand )
			: base( startPosition, firstOperand, secondOperand )
		{
			startPosition2 = new Point( startPosition.X, startPosition.Y + 1 );
			startPosition3 = new Point( startPosition.X, startPosition.Y + 2 );
			outEquivalent = false;
		}
		#endregion

		#region Set Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Appends the mnemonics of both operands of this rung element.
		/// </summary>
		/// <param name="mnemonicList">List of mnemonics for this rung element</param>
		/// <param name="LODInstruction">Name of the preceding load instruction</param>
		/// <returns>Returns TRUE.</returns>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string LODInstruction )
		{
			// Operand 0 carries the instruction symbol; operand 1 follows as a bare operand line
			// at the same position.
			mnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), GetMnemonicSymbol(), GetOperand( 0 ).AllocationNumber ) );
			mnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), string.Empty, GetOperand( 1 ).AllocationNumber ) );
			return true;
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets the start position of the operand.
		/// </summary>
		/// <param name="operandNumber"> N or A as the case may be</param>
		/// <returns>Start position of the operand based on the operand number.</returns>
		public override Point GetStartPosition( int operandNumber )
		{
			switch ( operandNumber )
			{
				case 0:
					return startPosition;
				case 1:
					return startPosition2;
			}

			// Index 2 and any other index fall through to the third row.
			return startPosition3;
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Sets the start position of the operand.
		/// </summary>
		/// <param name="operandNumber">N or A as the case may be</param>
		/// <param name="newStartPosition">New coordinates of the start position of the operand</param>
		public override void SetStartPosition( int operandNumber, Point newStartPosition )
		{
			switch ( operandNumber )
			{
				case 0:
					// Moving operand 0 moves the whole block: the end point keeps its width, and
					// rows 2 and 3 keep their offsets. startPosition is updated last because the
					// offsets are computed from its old value.
					SetEndPosition( new Point( newStartPosition.X + endPosition.X - startPosition.X, newStartPosition.Y ) );
					startPosition2 = new Point( newStartPosition.X, startPosition2.Y - startPosition.Y + newStartPosition.Y );
					startPosition3 = new Point( newStartPosition.X, startPosition3.Y - startPosition.Y + newStartPosition.Y );
					startPosition = newStartPosition;
					break;

				case 1:
					// Moving operand 1 or 2 alone moves only that row; the other rows and the end
					// point stay where they are.
					startPosition2 = newStartPosition;
					break;

				case 2:
					startPosition3 = newStartPosition;
					break;
			}

		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets whether this is a Load or a Timer instruction.
		/// </summary>
		/// <returns>Returns true if Element is Timer Equivalent </returns>
		public override bool IsTimerEquivalent()
		{
			// Every two-input element counts as a timer unless a subclass overrides this.
			return true;
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Sets whether this is an Out equivalent instruction.
		/// </summary>
		/// <param name="outputFlag"> True being Out Equivalent instruction </param>
		public override void SetOutputFlag( bool outputFlag )
		{
			outEquivalent = outputFlag;
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets whether this is an Out or a Out Not instruction.
		/// </summary>
		/// <returns> True being Out Equivalent instruction </returns>
		public override bool IsOutputEquivalent()
		{
			return outEquivalent;
		}

		/// <summary>
		/// Returning false means this element never reforms itself.
		/// </summary>
		public override bool ReformElement()
		{
			return false;
		}
		public override bool ShouldPlaceNextToRPR()
		{
			return false;
		}
		#endregion

		#region Monitor Methods

		//------------------------------------------------------------------
		/// <summary>
		/// retrieves the datatype of the operand specified.
		/// </summary>
		/// <param name="operandIndex"> the index of the operand for which the datatype
		/// is being requested.</param>
		/// <returns> the enum datatype of the operand</returns>
		public override EnumDataTypes GetDataTypeOfEachOperand( int operandIndex )
		{
			switch ( operandIndex )
			{
				case 0:
					return EnumDataTypes.Bit;
				case 1:
					return EnumDataTypes.Bit;
				default:
					// Indices past the two operands report any data type.
					return EnumDataTypes.ANY;
			}
		}
		//----------------------------------------------------------------------
		/// <summary>
		/// retrieves the number of the operand specified.
		/// </summary>
		/// <param name="operandIndex"> the index of the operand for which the datatype
		/// is being requested.</param>
		/// <returns> the number of operand being occupied by the operand provided</returns>
		public override int GetNumberOfOcupiedOperands( int operandIndex, ISymbolTable symbolTable )
		{
			// Every operand occupies one unit by default; subclasses widen this.
			return 1;
		}
		//----------------------------------------------------------------------
		/// <summary>
		/// Gets the prompt for the operands.
		/// </summary>
		/// <param name="operandIndex"></param>
		/// <returns></returns>
		public override string GetOperandPrompt( int operandIndex )
		{
			XMLResourceManager rm = XMLResourceManager.Default;
			switch ( operandIndex )
			{
				case 0:
					// Only index 0 gets a fixed prefix; every other index gets the preset prompt
					// with an English fallback.
					return "C";
				default:
					return rm.GetMLString("PROMPT_PRESET", "Preset");
			}
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Processes the data required for the Cross Reference.
		/// </summary>
		/// <param name="symbolTable"></param>
		/// <returns>Array of addresses used by this rung element. </returns>
		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			// Clearing first keeps data from an earlier pass out of the result, since the same
			// collection is filled again on every call.
			crossReferenceInfo.Clear();

			string address = string.Empty;
			address = GetOperand(0).AllocationNumber;
			const int READWRITE = 1;
			ProcessOperand(0, GetNumberOfOcupiedOperands(0, symbolTable), READWRITE, GetDataTypeOfEachOperand(0), address, symbolTable);

			address = string.Empty;
			address = GetOperand(1).AllocationNumber;
			ProcessOperand(1, GetNumberOfOcupiedOperands(1, symbolTable), READWRITE, GetDataTypeOfEachOperand(1), address, symbolTable);

			return crossReferenceInfo;
		}
		//----------------------------------------------------------------------
		/// <summary>
		/// Displays the search result.
		/// </summary>
		/// <param name="symbolTable"></param>
		/// <returns> String </returns>
		public override String DisplaySearchResult( ISymbolTable symbolTable )
		{
			StringBuilder searchResult = new StringBuilder();

			// The output has the form "Name (MNEM), prompt:operand, ..." with one pair for each
			// entry in operandList.
			searchResult.Append( GetSymbolName() + " (" + GetMnemonicSymbol() + ")" );
			string symbolName;
			for ( int i = 0; i < operandList.Count; i++ )
			{
				searchResult.Append( ", " );
				searchResult.Append( GetOperandPrompt( i ) );
				searchResult.Append( ":" );
				// When tag names are shown, the symbol table lookup replaces the raw address.
				if ( WindLDROptionsData.LadderPreferences.CanShowTagName )
					symbolName = symbolTable.GetTagName( GetOperand( i ).AllocationNumber );
				else
					symbolName = GetOperand( i ).AllocationNumber;
				searchResult.Append( symbolName );
			}
			return searchResult.ToString();
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Is the Operand at the given position editable.
		/// </summary>
		/// <param name="operandIndex">N or A</param>
		/// <returns>True in case of editable operand</returns>
		public override bool IsOperandEditable( int operandIndex )
		{				
			// Only the first operand can be edited; the preset is fixed in place.
			return operandIndex == 0;
		}
		#endregion
	}

	#endregion

}
