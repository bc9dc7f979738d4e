/*
 * Base for two-operand conversions, with slot 1 as source, slot 2 as destination and slot 0 unused
 * in the output. The first constructor builds three slots with Word type and sizes the element.
 * Subclasses then set their coil type and call RetrieveMnemonicSymbolNameInfo. Mnemonic output is
 * the symbol with a data-type suffix, followed by one line each for the source and destination.
 * Monitor types depend on GetDataType and on whether the address names a timer or counter.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.TagManager;


namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class DataConversion : AdvancedInstruction 
	{
		public DataConversion(Point startPosition) : base(startPosition)
		{
			// set the instruction data
			this.operandList.Clear();
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());	
			this.operandList.Add(new OperandStruct());	
			this.dataType = EnumDataTypes.Word;		

			//set the instruction element data
			this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
		}

		/// <summary>
		/// This constructor does not build slots or the end position. Subclasses that use it call
		/// RetrieveMnemonicSymbolNameInfo again after setting their coil type.
		/// </summary>
		public DataConversion(Point a_ptStartPosition, OperandStruct a_sFirstOperand) : base(a_ptStartPosition, a_sFirstOperand)
		{
			this.RetrieveMnemonicSymbolNameInfo();
		}

		/// <summary>
		/// Index 0 and any unknown index also prompt "D1".
		/// </summary>
		public override string GetOperandPrompt(int operandIndex)
		{
			switch(operandIndex)
			{
				case 1:
					return "S1";
				case 2:
					return "D1";
				default:
					return "D1";
			}
		}

		/// <summary>
		/// For timer or counter addresses, Word and Integer share signed 2-byte types, and Double
		/// and Long share signed 4-byte types. Elsewhere only Double maps to Float4Byte and
		/// everything else is unsigned 2-byte. For example, destination "C5" with Word gives
		/// TimCntPresetSNDEC2Byte.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if(allocationNumber.Length        > 0
			&& (allocationNumber[0] == 'T'   || allocationNumber[0] == 'C'))
				switch(operandIndex)
				{
					case 1:
						switch(this.GetDataType())
						{
							case EnumDataTypes.Word:
							case EnumDataTypes.Integer:
								return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
							case EnumDataTypes.Double:
							case EnumDataTypes.Long:
								return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
							default:
								return (int)MonitorTypes.UnknownUnit;
						}
					case 2:
						switch(this.GetDataType())
						{
							case EnumDataTypes.Word:
							case EnumDataTypes.Integer:
								return (int)MonitorTypes.TimCntPresetSNDEC2Byte;
							case EnumDataTypes.Double:
							case EnumDataTypes.Long:
								return (int)MonitorTypes.TimCntPresetSNDEC4Byte;
							default:
								return (int)MonitorTypes.UnknownUnit;
						}
				}
		
			if(operandIndex == 1 || operandIndex == 2)
				if(this.GetDataType() == EnumDataTypes.Double)
					return (int)MonitorTypes.Float4Byte; // REAL == 11, for LONG DATA
				else
					return (int)MonitorTypes.USDec2Byte; // DEC == 3
			else
				return (int)MonitorTypes.UnknownUnit;
		}

		public override Boolean AppendMnemonic(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, String LODInstruction)
		{
			// Only slots 1 and 2 are emitted. A subclass with a fourth slot appends it itself.
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol() ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(1).AllocationNumber ) );
			mnemonicList.AddMnemonic( new Mnemonic( this.GetStartPosition(0), String.Empty, this.GetOperand(2).AllocationNumber ) );
			return true;
		}

		public override Boolean CanEditWithoutEditDialog(int operandIndex)
		{
			// Index 3 is included for subclasses that add a fourth slot, such as HexToAscii.
			if(operandIndex >= 1 && operandIndex <= 3)
				return true;
			else
				return false;
		}
	}
}
