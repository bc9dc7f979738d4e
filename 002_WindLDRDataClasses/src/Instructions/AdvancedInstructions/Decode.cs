/*
 * A DataConversion subclass with a word source in slot 1 and a destination in slot 2. Slot 0 is
 * direct and every other slot is indirect. The monitor type of the destination is word or bit
 * depending on its device letter. Cross-reference processing handles a constant source specially:
 * it records the destination start and an address offset from it that is derived from the
 * constant.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class Decode : DataConversion
	{
		public Decode(Point startPosition) : base(startPosition)
		{
			// set the datatype
			this.dataType = EnumDataTypes.NoDataType;

			// set the data
			this.coilType = 0x04fc;

			//Retrieve Data to Consume.
			RetrieveMnemonicSymbolNameInfo();
		}

        #region ILadderElement interface functions

		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			if(operandIndex == 0)
				return EnumOperandFieldType.Direct;
			else
				return EnumOperandFieldType.Indirect;
		}

		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch(operandIndex)
			{
				// repeat count
				case 0:
					return EnumDataTypes.NoDataType;

				// repeat unit
				case -1:
					return EnumDataTypes.Word;

				// source 1
				case 1:
					return EnumDataTypes.Word;

				// destination 1
				case 2:
					return EnumDataTypes.String;

				default:
					return EnumDataTypes.String;
			}
		}
		
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			if(operandIndex == 1 || operandIndex == 2)
				return 1;
			else
				return 0;
		}

        /// <summary>
        /// The source is always recorded at index 1. When the source is a constant and the
        /// destination is set, the constant is parsed and divided by 16 for non-bit destinations,
        /// which is integer division. The destination is recorded under -2, then moved by that
        /// offset and recorded under -1 when the offset is nonzero. For example, "$20" is 32, and
        /// 32/16 is 2 for a word device. A constant of 5 gives 0, so only the -2 entry is added. A
        /// non-constant source records the destination at 2.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            string allocationNumber = null;

            allocationNumber = this.GetOperand(1).AllocationNumber;
            this.ProcessOperand(1, 1, 1, EnumDataTypes.Word, allocationNumber, symbolTable);

            MonitorOperand monitorOperand = new MonitorOperand(allocationNumber);

            if (monitorOperand.OperandType == EnumOperandTypes.Constant)
            {
                allocationNumber = this.GetOperand(2).AllocationNumber;

                // An empty destination adds no destination entry at all.
                if (allocationNumber != String.Empty)
                {
                    // A '$' prefix means hexadecimal, so "$1F" parses to 31. Otherwise the text is
                    // read as decimal.
                    int incrementValue = (monitorOperand.OperandString[0] == '$') ? Convert.ToInt32(monitorOperand.OperandString.Substring(1), 16) : Convert.ToInt32(monitorOperand.OperandString, 10);

                    monitorOperand = new MonitorOperand(allocationNumber);
                    if (GlobalFunctions.IsBitDevice(allocationNumber) == false)
                        incrementValue /= 16;

                    this.ProcessOperand(-2, 1, 1, EnumDataTypes.Word, monitorOperand.OperandString, symbolTable);
                    monitorOperand.IncrementOperand((uint)incrementValue);

                    if (incrementValue != 0)
                        this.ProcessOperand(-1, 1, 1, EnumDataTypes.String, monitorOperand.OperandString, symbolTable);
                }
            }
            else
            {
                allocationNumber = this.GetOperand(2).AllocationNumber;
                this.ProcessOperand(2, 1, 1, EnumDataTypes.String, allocationNumber, symbolTable);
            }

            return crossReferenceInfo;
        }

		/// <summary>
		/// The source is always word-monitored. The destination is word-monitored when its address
		/// starts with 'D' and bit-monitored otherwise, and other indexes return 0.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			switch ( operandIndex )
			{
				case 1: //S1
					return 14; // Word_Monitor == 14
				case 2: //D1
					if ( allocationNumber[0] == 'D' )
						return 14; // Word_Monitor == 14
					else
						return 1; // Bit_Monitor == 1
				default:
					return 0;
			}
		}
		#endregion
	}
}
