/*
 * A DataConversion variant that sets its own coil type in both constructors and counts one
 * occupied word each for the source and destination. Its monitor typing matches the base mapping,
 * but it reads the dataType field directly instead of calling GetDataType.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class HexToBCD : DataConversion
	{
		public HexToBCD(Point startPosition) : base(startPosition)
		{
			// set the instruction data
			this.coilType = 1111;
			RetrieveMnemonicSymbolNameInfo();
		}

		public HexToBCD(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
		{
			// set the instruction data
			this.coilType = 1111;
			RetrieveMnemonicSymbolNameInfo();
		}

		#region ILadderElement interface functions

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			if(operandIndex >= 1 && operandIndex <= 2)
				return 1;
			else
				return 0;
		}
		
		/// <summary>
		/// For timer or counter addresses, Word and Integer give signed 2-byte types, and Double
		/// and Long give signed 4-byte types. Otherwise only Double maps to Float4Byte and all
		/// other types are unsigned 2-byte.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			if(allocationNumber.Length        > 0
			&& (allocationNumber[0] == 'T'   || allocationNumber[0] == 'C'))
				switch(operandIndex)
				{
					case 1:
						switch(this.dataType)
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
						switch(this.dataType)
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
				if(this.dataType == EnumDataTypes.Double)
					return (int)MonitorTypes.Float4Byte; // REAL == 11, for LONG DATA
				else
					return (int)MonitorTypes.USDec2Byte; // DEC == 3
			else
				return (int)MonitorTypes.UnknownUnit;
		}

		#endregion
	}
}
