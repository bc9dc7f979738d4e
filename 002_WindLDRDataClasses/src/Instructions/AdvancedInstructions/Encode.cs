/*
 * A DataConversion subclass where every slot, including slot 0, is indirect. Slot 0 also appears
 * on the mnemonic's first line. Slot 0 sets how many source operands are occupied when it is a
 * constant. The source is bit- or word-monitored by device letter, and the destination is always
 * word-monitored.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;


namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class Encode : DataConversion
	{
		public Encode(Point startPosition)
			: base(startPosition)
		{
			// set the datatype
			this.dataType = EnumDataTypes.NoDataType;

			// set the instruction data
			this.coilType = 0x04fb;
			RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Unlike the base, slot 0 also accepts an indirect entry.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			switch(operandIndex)
			{
				case 0:
				default:
					return EnumOperandFieldType.Indirect;
			}
		}

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// Unlike the base, the first line also carries slot 0's entry.
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(1).AllocationNumber ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(2).AllocationNumber ) );
			return true;
		}

		#region ILadderElement interface functions

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return EnumDataTypes.NoDataType;

				// source 1
				case 1:
					return EnumDataTypes.Word;

				// destination 1
				case 2:
					return EnumDataTypes.Word;

				default:
					return EnumDataTypes.NoDataType;
			}
		}
		
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return 0;

				// source 1
				case 1:
					// A constant slot 0 sets the source span. "$10" gives 16 and "8" gives 8. A
					// non-constant slot 0 leaves the count at 1.
					String operandString = this.GetOperand(0).AllocationNumber;
					int numOps = 1;
					if(GlobalFunctions.GetOperandType(operandString) == EnumOperandTypes.Constant)
						numOps = (operandString[0] == '$')
							   ? Convert.ToInt32(operandString.Substring(1), 16)
							   : Convert.ToInt32(operandString, 10);

					return numOps;

				// destination 1
				case 2:
					return 1;

				default:
					return 0;
			}
		}

		public override Boolean CanEditWithoutEditDialog(int operandIndex)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return false;

				// source 1
				case 1:
					return true;

				// destination 1
				case 2:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// The source is word-monitored for 'D' addresses and bit-monitored otherwise. The
		/// destination is always word-monitored, and other indexes return 0.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			switch ( operandIndex )
			{
				case 1: //S1
					if(allocationNumber[0]=='D')
						return 14; // Word_Monitor == 14
					else
						return 1; // Bit_Monitor == 1
				case 2: //D1
					return 14; // Word_Monitor == 14
				default:
					return 0;
			}

		}
		#endregion
	}
}
