/*
 * Models a conversion instruction with four slots. Slot 0 is a type text, 1 is the source, 2 is
 * the destination and 3 is a constant repeat count. GetOperandDataSymbol and
 * GetDataTypeOfEachOperand read character 0 of slot 0 for the source type and character 3 for the
 * destination type, mapping W, I, D, L and F to Word, Integer, Double, Long and Float. For
 * example, a slot-0 text whose first character is 'I' and fourth is 'F' gives an Integer source
 * and a Float destination. The DataType property and the monitor types follow this decoding. The
 * repeat flags on slots 1 and 2 decide whether slot 3 is emitted and used as the count.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class CVDT : AdvancedInstruction
	{
		public CVDT(Point startPosition) : base(startPosition)
		{
			// set the instruction data
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());	
			// This is the value GetDataTypeOfEachOperand returns while slot 0 is a direct field.
			this.dataType = EnumDataTypes.NoDataType;	
			
			//set the instruction element data
			this.endPosition	= new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);

			// set the instruction data
			this.coilType = 1296;
			this.RetrieveMnemonicSymbolNameInfo();
		}

		public override String GetOperandPrompt(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
					return "S1";
				case 2:
					return "D1";
				case 3:
					return "REP";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Slots 0 to 2 accept indirect entries, slot 3 accepts only a constant, and any other
		/// index is direct.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			switch(operandIndex)
			{
				case 0:
				case 1:
				case 2:
					return EnumOperandFieldType.Indirect;
				case 3:
					return EnumOperandFieldType.Constant;
				default:
					return EnumOperandFieldType.Direct;
			}
		}

		/// <summary>
		/// Only the source and destination can repeat. Their count is read from slot 3 by
		/// GetRepeatCount.
		/// </summary>
		public override Boolean HasRepeatFlag(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
				case 2:
					return true;
				case 3:
				default:
					return false;
			}
		}

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// The first line carries slot 0's type text as its operand instead of a data-type
			// suffix.
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-' ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-' ) );
			// The count line is added only when a repeat flag is set. A non-repeating instruction
			// therefore emits three lines.
			if(this.GetRepeatFlag(1) || this.GetRepeatFlag(2))
				mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(3).AllocationNumber) );
			return true;
		}

		/// <summary>
		/// The width and signedness come from slot 0's type characters, not from the dataType
		/// field. Addresses starting with T or C get current-value types for the source and preset
		/// types for the destination, and Float has no timer/counter type there. Other addresses
		/// map to 2- or 4-byte decimal or Float4Byte. For example, source "T0" with an 'I' source
		/// type gives TimCntCurrentSNDEC2Byte.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			EnumDataTypes dataType = EnumDataTypes.Word;
			dataType = this.GetOperandDataSymbol(operandIndex);

			// The length check comes first, so an empty address never has its first character
			// read.
			if(allocationNumber.Length        > 0
			&& (allocationNumber[0] == 'T'   || allocationNumber[0] == 'C'))
				switch(operandIndex)
				{
					case 1:
						switch(dataType)
						{
							case EnumDataTypes.Word:
								return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
							case EnumDataTypes.Integer:
								return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
							case EnumDataTypes.Double:
								return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
							case EnumDataTypes.Long:
								return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
							default:
								return (int)MonitorTypes.UnknownUnit;
						}
					case 2:
						switch(dataType)
						{
							case EnumDataTypes.Word:
								return (int)MonitorTypes.TimCntPresetUSDEC2Byte;
							case EnumDataTypes.Integer:
								return (int)MonitorTypes.TimCntPresetSNDEC2Byte;
							case EnumDataTypes.Double:
								return (int)MonitorTypes.TimCntPresetUSDEC4Byte;
							case EnumDataTypes.Long:
								return (int)MonitorTypes.TimCntPresetSNDEC4Byte;
							default:
								return (int)MonitorTypes.UnknownUnit;
						}
				}

			if(operandIndex == 1	|| operandIndex == 2)
				switch(dataType)
				{
					case EnumDataTypes.Word:
						return (int)MonitorTypes.USDec2Byte;
					case EnumDataTypes.Integer:
						return (int)MonitorTypes.SNDec2Byte;
					case EnumDataTypes.Double:
						return (int)MonitorTypes.USDec4Byte;
					case EnumDataTypes.Long:
						return (int)MonitorTypes.SNDec4Byte;
					case EnumDataTypes.Float:
						return (int)MonitorTypes.Float4Byte;
					default:
						return (int)MonitorTypes.UnknownUnit;
				}
			else
				return (int)MonitorTypes.UnknownUnit;
		}
		#region "Get Handlers"

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			// A direct slot 0 returns the instance dataType. Otherwise the characters are decoded,
			// and an unknown character yields NoDataType.
			if(this.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.Direct)
				return dataType;
			else
			{
				String operandAllocation = String.Empty;
				operandAllocation = this.GetOperand(0).AllocationNumber;

				// Indexes other than 1 and 2 keep this 'W' and report Word.
				char symbol = 'W';
				switch(operandIndex)
				{
					case 1:
						symbol = operandAllocation[0];
						break;
					case 2:
						symbol = operandAllocation[3];
						break;
				}

				EnumDataTypes dataType = EnumDataTypes.NoDataType;
				switch(symbol)
				{
					case 'W':
						dataType = EnumDataTypes.Word;
						break;
					case 'I':
						dataType = EnumDataTypes.Integer;
						break;
					case 'D':
						dataType = EnumDataTypes.Double;
						break;
					case 'L':
						dataType = EnumDataTypes.Long;
						break;
					case 'F':
						dataType = EnumDataTypes.Float;
						break;
					default:
						break;
				}
				return dataType;
			}
		}

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch(operandIndex)
			{
				case 1:
				case 2:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The count starts at 1 and is replaced by slot 3 only when that operand repeats. For
		/// example, slot 3 "5" gives 5. Unparsable text gives 0, because TryParse writes 0 on
		/// failure.
		/// </summary>
		public override int GetRepeatCount(int operandIndex)
		{
			if(operandIndex == 1 || operandIndex == 2)
			{
				int counter = 1;
				if(this.GetOperand(operandIndex).RepeatFlag)
					Int32.TryParse(this.GetOperand(3).AllocationNumber, out counter);
				return counter;
			}
			else
				return 0;
		}


		#endregion

		#region Helpers

		/// <summary>
		/// Unlike GetDataTypeOfEachOperand, this ignores slot 0's field type and falls back to Word
		/// for an unknown character. Indexes other than 1 and 2 use character 0.
		/// </summary>
		public EnumDataTypes GetOperandDataSymbol(int operandIndex)
		{
			String operandAllocation = this.GetOperand(0).AllocationNumber;

			char symbol = operandAllocation[0];
			switch(operandIndex)
			{
				case 1:
					symbol = operandAllocation[0];
					break;
				case 2:
					symbol = operandAllocation[3];
					break;
			}

			EnumDataTypes dataType = EnumDataTypes.Word;
			switch(symbol)
			{
				case 'W':
					dataType = EnumDataTypes.Word;
					break;
				case 'I':
					dataType = EnumDataTypes.Integer;
					break;
				case 'D':
					dataType = EnumDataTypes.Double;
					break;
				case 'L':
					dataType = EnumDataTypes.Long;
					break;
				case 'F':
					dataType = EnumDataTypes.Float;
					break;
				default:
					break;
			}

			return dataType;
		}

		/// <summary>
		/// Only the source and destination can be typed inline. The type text and the repeat count
		/// need the dialog.
		/// </summary>
		public override Boolean CanEditWithoutEditDialog(int operandIndex)
		{
			switch(operandIndex)
			{
				case 0:
					return false;
				case 1:
				case 2:
					return true;
				case 3:
				default:
					return false;
			}
		}

		#endregion

		#region Get/Set Properties

		/// <summary>
		/// The instruction's data type is the source type decoded from slot 0.
		/// </summary>
		public override EnumDataTypes DataType
		{
			get{ return this.GetOperandDataSymbol(1); }
		}

		public ISymbolTable SymbolTable
		{
			set{ }
		}

		#endregion
	}
}
