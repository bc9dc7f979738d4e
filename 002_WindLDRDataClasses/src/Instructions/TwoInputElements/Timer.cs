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
	#region Timer10MSec

	/// <summary>
	/// A 10 ms timer; it sets only its instruction code, and the rest comes from Timer.
	/// </summary>
	[Serializable]
    public class Timer10MSec : Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		public Timer10MSec( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.Timer10Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		public Timer10MSec( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.Timer10Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion
	}

	#endregion
	#region Timer1MSec

	//---------------------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Block of type 1 Msec Timer which
	/// derives from TwoInputElement class.
	/// </summary>
	[Serializable]
	public class Timer1MSec : Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the One Msec Timer.
		/// </summary>
		/// <param name="startPosition"></param>
		public Timer1MSec( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.Timer1Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the One Msec Timer.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public Timer1MSec( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.Timer1Msec;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

	}
	#endregion
	#region TimerGreaterThan

	//---------------------------------------------------------------------------------
	/// <summary>
	/// This class models a Two Input Bit Associated Function Block of type Timer greater than which
	/// derives from Timer class.
	/// </summary>
	[Serializable]
	public class TimerGreaterThan : Timer
	{
		#region Constructor
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position of the TimerGreaterThan.
		/// </summary>
		/// <param name="startPosition"></param>
		public TimerGreaterThan( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.TimerGreaterThan;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Constructor provides the position and the operand of the TimerGreaterThan.
		/// </summary>
		/// <param name="startPosition"></param>
		/// <param name="operandStruct"></param>
		public TimerGreaterThan( Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand ):
			base( startPosition, firstOperand, secondOperand )
		{
			coilType = ( ushort ) CoilTypes.TimerGreaterThan;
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
			// The comparison acts as the start of a condition, so it takes the load role rather
			// than following one.
			return true;
		}
		//---------------------------------------------------------------------------------
		/// <summary>
		/// Gets the receiving or carrying of the rung element input connections.
		/// </summary>
		/// <returns> Returns FALSE.</returns>
		public override bool IsANDable()
		{
			// Nothing may be ANDed in front of it; the comparison opens its own condition instead.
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
			// The operand mnemonics are emitted first; a failure from the base class stops the
			// method before anything else is added.
			if ( !base.AppendMnemonic( mnemonicList, LODInstruction ) )
				return false;

			// In an AND or OR branch the result is merged through ANDLOD or ORLOD at the same
			// position, so it stays in one list.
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

	#region Timer

    //---------------------------------------------------------------------------------
    /// <summary>
    /// This class models a Two Input Bit Associated Function Blocks of type Timer which
    /// derives from Two Input Element class.
    /// </summary>
    [Serializable]
    public class Timer : TwoInputElement
    {
        #region Constructor
        //---------------------------------------------------------------------------------
        /// <summary>
        /// Constructor provides the position of the timer.
        /// </summary>
        /// <param name="startPosition"></param>
        public Timer(Point startPosition)
            : base(startPosition)
        {
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Constructor provides the position and the operand of the timer.
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="operandStruct"></param>
        public Timer(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
            : base(startPosition, firstOperand, secondOperand) 
        {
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
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base result is passed on, so a failure reaches the caller.
            return base.AppendMnemonic(mnemonicList, LODInstruction);
        }
        #endregion

        #region Get Methods
        //---------------------------------------------------------------------------------
        /// <summary>
        /// Gets whether this rung element must follow a LOD or not.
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
		/// <returns> Returns FALSE since timers and its instructions are output equivalent.</returns>
		public override bool OutputMustBeConnected()
		{
			// Returning false lets the timer end a rung with no coil after it.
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

        //---------------------------------------------------------------------------------
        /// <summary>
        /// retrieves the monitor type of the operand specified.
        /// </summary>
        /// <param name="operandIndex"> the index of the operand for which the monitor type
        /// is being requested.</param>
        /// <returns> the monitor type of the operand</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The timer operand is shown in timer format; every other index, including
            // out-of-range ones, is shown as a word.
            if (operandIndex == 0)
            {
                return MonitorTypes.TimCnt;  
            }
            else
            {
                return MonitorTypes.USDec2Byte;
            }
        }

        //---------------------------------------------------------------------------------
		/// <summary>
		/// Provides the prompt for the operands.
		/// </summary>
		public override string GetOperandPrompt( int operandIndex )
		{
			XMLResourceManager rm = XMLResourceManager.Default;
			switch ( operandIndex )
			{
				case 0:
					return "T";
				case 1:
					return rm.GetMLString("PROMPT_PRESET");
				default:
					return string.Empty;
			}

		}

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    // Both operands report as bits, which is the type ProcessRungElement also
                    // passes explicitly.
                    return EnumDataTypes.Bit;
                case 1:
                    return EnumDataTypes.Bit;
                default:
                    return base.GetDataTypeOfEachOperand(operandIndex);
            }
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                // Each operand takes exactly one unit; any other index takes none.
                case 0://	XXX	contact timer	digital value	Timer (10 ms)
                case 1://	TXX Preset timer	16bit		
                    return 1;
                default:
                    return 0;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            string address = GetOperand(0).AllocationNumber;
            const int READWRITE = 1;
            // The data type is passed in directly rather than read from GetDataTypeOfEachOperand,
            // so changes to that method do not reach the cross reference.
            ProcessOperand(0, GetNumberOfOcupiedOperands(0, symbolTable), READWRITE, EnumDataTypes.Bit, address, symbolTable);

            address = GetOperand(1).AllocationNumber;
            ProcessOperand(1,GetNumberOfOcupiedOperands(1, symbolTable), READWRITE, EnumDataTypes.Bit, address, symbolTable);

            return crossReferenceInfo;
        }
        #endregion Monitor Methods
	}
	#endregion

}
