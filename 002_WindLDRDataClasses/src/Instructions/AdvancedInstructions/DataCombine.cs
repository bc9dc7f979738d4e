/*
 * A DataConversion variant with word-typed source and destination, where the source counts as two
 * occupied words and the destination as one. Both constructors set the coil type before loading
 * mnemonic info. The second constructor passes a first operand on to the base class.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class DataCombine : DataConversion
	{
		public DataCombine(Point startPosition) : base(startPosition)
		{
			// set the instruction data
			this.coilType = 1118;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public DataCombine(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
			// set the instruction data
			this.coilType = 1118;
			this.RetrieveMnemonicSymbolNameInfo();
		}


		#region ILadderElement interface functions

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			if(operandIndex >= 1 && operandIndex <= 2)
				return EnumDataTypes.Word;
			else
				return EnumDataTypes.NoDataType;
		}

		/// <summary>
		/// The source occupies two operands and the destination one, which is the reverse of
		/// DataDivide.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch(operandIndex)
			{
				case 1:
					return 2;
				case 2:
					return 1;
				default:
					return 0;
			}
		}
		#endregion
	}
}
