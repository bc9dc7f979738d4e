/*
 * Base for single-source, single-destination math instructions; Exponent, LOG10 and LOGE derive
 * from it, and each sets its own coil type. The constructor builds a three-slot operand list with
 * a Float data type. The overrides supply the prompts S1 and D1, the mnemonic sequence and Float
 * monitor formats.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.Logarithm :
    /// </summary>
    [Serializable()]
    public class Logarithm : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Logarithm(Point startPosition)
            : base(startPosition)
        {
            //  <S1>            <D1>
            //LOG10,LOGE
            operandList.Clear();
            // Slot 0 is the type operand; slots 1 and 2 are S1 and D1, the indexes that every
            // override here switches on.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // Float is the default type the subclasses inherit.
            dataType = Globals.Enums.EnumDataTypes.Float;

            // No coil type is set here; each subclass assigns its own after this constructor runs.
            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);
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
                case 1:
                    return "S1";
                case 2:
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
            // Emits the symbol with its data-type suffix and no allocation number, then S1 and D1
            // in index order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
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
                // Both operands monitor as 4-byte floats regardless of dataType; index 0 and any
                // other index give UnknownUnit.
                case 0:
                    return Globals.Constants.MonitorTypes.UnknownUnit;
                case 1:
                case 2:
                    return Globals.Constants.MonitorTypes.Float4Byte;
            }

            return Globals.Constants.MonitorTypes.UnknownUnit;
        }
    }

}
