/*
 * Describes a power instruction with two sources, S1 and S2, and a destination, D1, all sharing
 * one Float data type. The constructor fixes four operand slots, the element width and the coil
 * type, then loads mnemonic info. Every per-operand method answers the same way for indexes 1 to
 * 3: a Float monitor format, the shared data type and a span of one operand. Index 0 and
 * out-of-range indexes get UnknownUnit, NoDataType or zero.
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
    /// CommonClasses.DataClasses.Instructions.Power :
    /// </summary>
    [Serializable()]
    public class Power : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public Power(Point startPosition)
            : base(startPosition)
        {
            //  <S1>       <S2>           <D1>
            //Power
            operandList.Clear();
            // Slot 0 is the type operand; slots 1, 2 and 3 are S1, S2 and D1.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // Float is the default, and GetDataTypeOfEachOperand returns this field for all three
            // operands.
            dataType = Globals.Enums.EnumDataTypes.Float;

            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);

            // The coil type is assigned before RetrieveMnemonicSymbolNameInfo is called, the same
            // order used in the other constructors shown.
            coilType = (int)CoilTypes.POW;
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
                // Prompts follow slot order; any other index gets an empty string.
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// AppendMnemonic
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The symbol with its data-type suffix comes first, without an allocation number, then
            // S1, S2 and D1 in index order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        /// <summary>
        /// GetRawMonitorType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return Globals.Constants.MonitorTypes.UnknownUnit;
                // The monitor format is fixed at 4-byte float and does not follow dataType, so a
                // changed data type does not change how the operands are monitored.
                case 1:
                case 2:
                case 3:
                    return Globals.Constants.MonitorTypes.Float4Byte;
            }

            return Globals.Constants.MonitorTypes.UnknownUnit;
        }


        /// <summary>
        /// GetDataTypeOfEachOperand
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                // All three operands share dataType; index 0 and other indexes report NoDataType.
                case 3:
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
                case 3:
                    {
                        // Each operand spans one; index 0 and others span zero.
                        return 1;
                    }
            }

            return 0;
        }
    }

   
}
