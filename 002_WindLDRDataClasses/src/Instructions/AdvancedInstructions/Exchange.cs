/*
 * Describes an exchange instruction over two operands, D1 and D2, that share one data type
 * defaulting to Bit. One constructor builds the full three-slot operand layout. The other leaves
 * the layout to the base constructor, which receives a supplied first operand. Both then set the
 * coil type and load mnemonic info. The monitor format of each operand depends on the
 * instruction's data type, with separate current and preset formats when the allocation number
 * starts with T or C. AppendMnemonic emits the symbol with its data-type suffix, then D1 and D2.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.Exchange :
    /// </summary>
    [Serializable()]
    public class Exchange : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public Exchange(Point startPosition) : base(startPosition)
        {
            //  <D1>    <--->     <D2>
            //EX
            operandList.Clear();
            // Slot 0 is the instruction's own type operand; slots 1 and 2 are D1 and D2.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // Bit is only the starting type. The methods below read the current data type, so
            // changing it changes both the monitor formats and the operand data types.
            dataType = Globals.Enums.EnumDataTypes.Bit;

            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);

            coilType = (int)CoilTypes.Exchange;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="firstOperand"></param>
        public Exchange(Point startPosition, OperandStruct firstOperand) : base(startPosition, firstOperand)
        {
            // This overload leaves the operand list, data type and end position to the base
            // constructor that receives firstOperand; only the coil type and mnemonic info are set
            // here.
            coilType = (int)CoilTypes.Exchange;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// GetOperandPrompt
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                // Only D1 and D2 have prompts; index 0 and others get an empty string.
                case 1:
                    return "D1";
                case 2:
                    return "D2";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// GetRawMonitorType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // SIR-8286 : Based on data type monitor value and format will be different
            if (allocationNumber.Length > 0)
            {
                // When the allocation number is non-empty and starts with T or C, D1 uses a
                // current-value format and D2 a preset format. These are 2 bytes for Bit or CHAR
                // and 4 bytes for Word or Double; for example, D2 starting with C with data type
                // Word gives TimCntPresetUSDEC4Byte. Any other data type breaks out to the general
                // switch below, which gives UnknownUnit for Float.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    switch (operandIndex)
                    {
                        case 1:
                            {
                                switch (GetDataType())
                                {
                                    case Globals.Enums.EnumDataTypes.Bit:
                                    case Globals.Enums.EnumDataTypes.CHAR:
                                        return Globals.Constants.MonitorTypes.TimCntCurrentUSDEC2Byte;
                                    case Globals.Enums.EnumDataTypes.Word:
                                    case Globals.Enums.EnumDataTypes.Double:
                                        return Globals.Constants.MonitorTypes.TimCntCurrentUSDEC4Byte;
                                }
                            }
                            break;

                        case 2:
                            {
                                switch (GetDataType())
                                {
                                    case Globals.Enums.EnumDataTypes.Bit:
                                    case Globals.Enums.EnumDataTypes.CHAR:
                                        return Globals.Constants.MonitorTypes.TimCntPresetUSDEC2Byte;
                                    case Globals.Enums.EnumDataTypes.Word:
                                    case Globals.Enums.EnumDataTypes.Double:
                                        return Globals.Constants.MonitorTypes.TimCntPresetUSDEC4Byte;
                                }
                            }
                            break;
                    }
                }
            }

            // In the general case, D1 and D2 map the data type to a plain format: Bit to Bit, CHAR
            // to one byte, Word to unsigned 2-byte decimal and Double to unsigned 4-byte decimal.
            // Any other type or index returns UnknownUnit.
            switch (operandIndex)
            {
                case 1:
                case 2:
                    switch (GetDataType())
                    {
                        case Globals.Enums.EnumDataTypes.Bit:
                            return Globals.Constants.MonitorTypes.Bit;

                        case Globals.Enums.EnumDataTypes.CHAR:
                            return Globals.Constants.MonitorTypes.OneByte;

                        case Globals.Enums.EnumDataTypes.Word:
                            return Globals.Constants.MonitorTypes.USDec2Byte;

                        case Globals.Enums.EnumDataTypes.Double:
                            return Globals.Constants.MonitorTypes.USDec4Byte;
                    }
                    break;
            }

            return Globals.Constants.MonitorTypes.UnknownUnit;
        }

        /// <summary>
        /// AppendMnemonic
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
		    // The first mnemonic has no allocation number: the symbol plus data-type suffix
		    // identifies the instruction, and the two operands follow in order D1, D2.
		    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

            return true;
        }

        /// <summary>
        /// GetDataTypeOfEachOperand
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 1:
                case 2:
                    // Both operands return the instruction's dataType field, so their types always
                    // match each other.
                    return dataType;
            }
            return Globals.Enums.EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// GetNumberOfOcupiedOperands
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                    {
                        // D1 and D2 each occupy one operand; index 0 and other indexes occupy
                        // none.
                        return 1;
                    }
            }

            return 0;
        }
    }
}
