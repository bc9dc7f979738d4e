using System;
using System.Drawing;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
	#region LabelReturn

	//----------------------------------------------------------------------
	[Serializable]
	public class LabelReturn : BoxElement
	{
		#region Constructor

		//----------------------------------------------------------------------
		public LabelReturn( Point startPosition ):
			base( startPosition )
		{
			// Label-return block: it stands alone at the start of a rung and has no operands.
			coilType = ( ushort ) CoilTypes.LabelReturn;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
		public override bool IsOutputEquivalent()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True Block must be at start of a rung
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool MustNotFollowLOD()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}
		#endregion
	}
	#endregion

	#region CommunicationRefresh

	//----------------------------------------------------------------------
	[Serializable]
	public class CommunicationRefresh : BoxElement
	{
		//----------------------------------------------------------------------
		public CommunicationRefresh( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.COMRF;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// This element cannot follow LOD directly, but anding in a rung is acceptable.
		/// </summary>
		/// <returns>true if this element cannot follow immediately after LOD.</returns>
		public override bool MustNotFollowLOD()
		{
			// It cannot come straight after a load, but it may still be ANDed within a rung.
			return true;
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
		public override bool IsOutputEquivalent()
		{
			return true;
		}
	}

	#endregion

	#region Jump

	//---------------------------------------------------------------------
	[Serializable]
    public class Jump : BoxElement
    {
		//---------------------------------------------------------------------
        public Jump( Point startPosition ):
			base( startPosition )
		{
			// A jump is out-equivalent but, unlike JumpEnd, it may follow a load and be placed in
			// a branch.
			coilType = ( ushort ) CoilTypes.Jump;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		#endregion
	}

	#endregion

	#region JumpEnd

	//---------------------------------------------------------------------
	[Serializable]
    public class JumpEnd : BoxElement
    {
		//---------------------------------------------------------------------
		public JumpEnd( Point startPosition ):
			base( startPosition )
		{
			coilType = ( ushort ) CoilTypes.JumpEnd;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		//--------------------------------------------------------------------
		/// <summary>
		/// True Block must be at start of a rung
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool MustNotFollowLOD()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}
		#endregion
	}

	#endregion

	#region NoOperation

	//---------------------------------------------------------------------
	[Serializable]
    public class NoOperation : BoxElement
    {
		//---------------------------------------------------------------------
        public NoOperation( Point startPosition )
            : base( startPosition )
        {
            coilType = (ushort)CoilTypes.Nop;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		//--------------------------------------------------------------------
		/// <summary>
		/// True Block must be at start of a rung
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool MustNotFollowLOD()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}
		#endregion
	}

	#endregion

	#region BoxElement

	//---------------------------------------------------------------------
	/// <summary>
	/// This class models a Box Element Blocks which derives from Instruction class.
	/// </summary>
	[Serializable]
    public class BoxElement : Instruction
    {
        #region Constructor
		//---------------------------------------------------------------------
		/// <summary>
		/// This is Constructor for the instruction Block initialization.
		/// </summary>
		/// <param name="startPosition"></param>
		public BoxElement( Point startPosition )
            : base( startPosition )
        {
        }
        #endregion

        #region Set Methods
		//---------------------------------------------------------------------
		/// <summary>
		/// Processes the logic for generation of mnemonics for this rung element.
		/// </summary>
		/// <param name="a_MnemonicList">List of mnemonics for this rung element</param>
		/// <param name="a_sLODInstruction"> Name of the rung element which must be LOD, OR, AND, AND NOT etc.. etc.. (as the case may be if its a branch) for this rung element</param>
		/// <returns>FALSE if the destination address is invalid</returns>
		public override bool AppendMnemonic( IMnemonicList a_MnemonicList, string a_sLODInstruction )
		{
			// Box elements emit one mnemonic with no operand; the load name passed in is ignored.
			a_MnemonicList.AddMnemonic( new Mnemonic( GetStartPosition( 0 ), GetMnemonicSymbol() ) );
			return true;
		}
		#endregion

		#region Get Methods
		//---------------------------------------------------------------------
		/// <summary>
		/// Gets whether this rung element is ANDable or not
		/// </summary>
		/// <returns>Boolean false </returns>
		public override bool IsANDable()
		{
			// By default nothing chains after a box element; SingleOutputDown and SingleOutputUp
			// override this.
			return false;
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Displays the search result.
		/// </summary>
		/// <param name="symbolTable">Symbol Table</param>
		/// <returns>String</returns>
		public override String DisplaySearchResult( ISymbolTable symbolTable )
		{
			// Operands are not listed, since box elements have none to show.
			return GetSymbolName() + " (" + GetMnemonicSymbol() + ")";
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Is the Operand at the given position editable.
		/// </summary>
		/// <param name="operandIndex">N or A</param>
		/// <returns>True in case of editable operand</returns>
		public override bool IsOperandEditable( int operandIndex )
		{
			// No operand of a box element can be edited.
			return false;
		}
		#endregion
	}

	#endregion

	#region MasterControlReset

	//--------------------------------------------------------------------
	[Serializable]
    public class MasterControlReset : BoxElement
    {
		#region Constructor
		//--------------------------------------------------------------------
        public MasterControlReset( Point startPosition )
            : base( startPosition )
        {
            coilType = (ushort)CoilTypes.MasterControlReset;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		//--------------------------------------------------------------------
		/// <summary>
		/// True Block must be at start of a rung
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool MustNotFollowLOD()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}
		#endregion
	}

	#endregion

	#region MasterControlSet

	//--------------------------------------------------------------------
	[Serializable]
    public class MasterControlSet : BoxElement
    {
		#region Constructor
		//--------------------------------------------------------------------
        public MasterControlSet( Point startPosition )
            : base( startPosition )
        {
            // Set can follow a load and appear in a branch, while MasterControlReset must stand
            // alone.
            coilType = (ushort)CoilTypes.MasterControlSet;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		#endregion
	}

	#endregion

	#region End

	//--------------------------------------------------------------------
	[Serializable]
    public class End : BoxElement
    {
		#region Constructor
		//--------------------------------------------------------------------
        public End( Point startPosition )
            : base( startPosition )
        {
            coilType = (ushort)CoilTypes.End;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// True for Out Equivalent Instructions
		/// </summary>
		/// <returns>Gets is Out Equivalent flag true/false.</returns>
        public override bool IsOutputEquivalent()
        {
            return true;
        }
		//--------------------------------------------------------------------
		/// <summary>
		/// True Block must be at start of a rung
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool MustNotFollowLOD()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// True if it cannot be assigned to a branch
		/// </summary>
		/// <returns>Gets is the Element must come at start of the rung.</returns>
		public override bool IsStandAloneCoil()
		{
			return true;
		}
		#endregion
	}

	#endregion

	#region SingleOutputDown

	//--------------------------------------------------------------------
	[Serializable]
    public class SingleOutputDown : BoxElement
    {
		#region Constructor
		//--------------------------------------------------------------------
        public SingleOutputDown( Point startPosition )
            : base( startPosition )
        {
            coilType = (ushort)CoilTypes.SotDown;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// Gets the is receiving connections flag true/false.
		/// </summary>
		/// <returns>Returns flag true.</returns>
		public override bool IsANDable()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// Returns the Reverse Rung element this element.
		/// </summary>
		/// <returns>Gets the Reverse Rung Element.</returns>
		public RungElement GetReverseRungElement()
		{
			// The opposite-direction element keeps the same position and the same operand 0.
			SingleOutputUp reverseRungElement = new SingleOutputUp( StartPosition );
			reverseRungElement.SetOperand( 0, GetOperand( 0 ) );
			return reverseRungElement;
		}
		#endregion

		#region Set Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// AppendInstruction block
		/// </summary>
		/// <param name="mnemonicList">List of mnemonics for this rung element</param>
		/// <returns>Returns boolean value OK or not</returns>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string lodInstruction )
		{
			IMnemonic asyncDownMnemonic = new Mnemonic( GetStartPosition( 0 ), GetMnemonicSymbol(), GetOperand( 0 ).AllocationNumber );
			// Communication data index 0 is attached to the mnemonic as register data.
			asyncDownMnemonic.SetRegisterData( GetCommunicationData( 0 ) );
			mnemonicList.AddMnemonic( asyncDownMnemonic );
			return true;
		}
		#endregion
	}

	#endregion

	#region SingleOutputUp

	//--------------------------------------------------------------------
	[Serializable]
    public class SingleOutputUp : BoxElement
    {
		#region Constructor
		//--------------------------------------------------------------------
        public SingleOutputUp( Point startPosition )
            : base( startPosition )
        {
            coilType = (ushort)CoilTypes.SotUp;
			RetrieveMnemonicSymbolNameInfo();	// i don't know why it's not in the parent
		}
		#endregion

		#region Get Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// Gets the is receiving connections flag true/false.
		/// </summary>
		/// <returns>Returns flag true.</returns>
		public override bool IsANDable()
		{
			return true;
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// Returns the Reverse Rung element this element.
		/// </summary>
		/// <returns>Gets the Reverse Rung Element.</returns>
		public RungElement GetReverseRungElement()
		{
			// The opposite-direction element keeps the same position and the same operand 0.
			SingleOutputDown reverseRungElement = new SingleOutputDown( StartPosition );
			reverseRungElement.SetOperand( 0, GetOperand( 0 ) );
			return reverseRungElement;
		}
		#endregion

		#region Set Methods
		//--------------------------------------------------------------------
		/// <summary>
		/// AppendInstruction block
		/// </summary>
		/// <param name="mnemonicList">List of mnemonics for this rung element</param>
		/// <returns>Returns boolean value OK or not</returns>
		public override bool AppendMnemonic( IMnemonicList mnemonicList, string lodInstruction )
		{
			IMnemonic asyncUpMnemonic = new Mnemonic( GetStartPosition( 0 ), GetMnemonicSymbol(), GetOperand( 0 ).AllocationNumber );
			asyncUpMnemonic.SetRegisterData( GetCommunicationData( 0 ) );
			mnemonicList.AddMnemonic( asyncUpMnemonic );
			return true;
		}
		#endregion
	}

	#endregion

}
