/*
 * Describes a digital-read ladder instruction with a type operand at index 0, followed by three
 * operands prompted as I, Q and D1. The constructor fixes the operand slots and the element width.
 * The other overrides answer per-operand questions by operand index: prompt, field type, monitor
 * format, data type, how many consecutive operands each one occupies, and whether it can be edited
 * in place. AppendMnemonic emits one mnemonic for the instruction and then one per operand in
 * index order. The span of the Q operand is read from the text of the index-0 operand's allocation
 * number.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.DigitalRead :
    /// </summary>
    [Serializable()]
    public class DigitalRead : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public DigitalRead(Point startPosition)
            : base(startPosition)
        {
            //  <S1>       <S2>           <D1>
            //Digital Read
            operandList.Clear();
            // Four slots: index 0 holds the instruction's own type operand, and indexes 1 to 3
            // hold I, Q and D1. Every index-based method below assumes this layout.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // No single data type applies to the whole instruction, so GetDataTypeOfEachOperand
            // supplies a type for each operand instead.
            dataType = Globals.Enums.EnumDataTypes.NoDataType;

            // The element spans one rung-element width from its start and ends on the same row as
            // the base's end position.
            endPosition = new Point(
                GetStartPosition(0).X + GetRungElementSize().Width,
                GetEndPosition(0).Y);

            // coilType is assigned before RetrieveMnemonicSymbolNameInfo is called, the same order
            // used in the other instruction constructors shown.
            coilType = (int)CoilTypes.DigitalRead;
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
                // Indexes 1 and 2 take their prompts from the multilingual resource table, while
                // D1 is a fixed string. Index 0 and any other index give an empty prompt.
                case 1:
                    return XMLResourceManager.Default.GetMLString("I_0", "I");
                case 2:
                    return XMLResourceManager.Default.GetMLString("Q_0", "Q");
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// GetOperandFieldType
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)    //SIR 9419; changed the operand type from TYPE to VARIABLE
        {
            // Every index, including 0, reports VARIABLE whatever the operand currently holds.
            return Globals.Enums.EnumOperandFieldType.VARIABLE;
        }

        /// <summary>
        /// AppendMnemonic
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <returns></returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The first mnemonic carries the instruction symbol together with operand 0's
            // allocation number, so the index-0 operand is emitted with the symbol rather than as
            // a separate entry.
            Mnemonic firstMnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber);

            // Register data from the first communication byte is attached only when that entry is
            // non-empty; otherwise the mnemonic goes out without it.
            if (communicationData[(int)Globals.ConfigurationSettings.CommunicationByte.First].Length > 0)
            {
                firstMnemonic.SetRegisterData(communicationData[(int)Globals.ConfigurationSettings.CommunicationByte.First]);
            }

            mnemonicList.AddMnemonic(firstMnemonic);
            // Operand mnemonics have an empty symbol and follow in index order, so the emitted
            // order is I, Q, D1.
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
            // Indexes 1 through 4 all monitor as single bits; index 0 and any other index give
            // UnknownUnit.
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return Globals.Constants.MonitorTypes.Bit;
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
                    return Globals.Enums.EnumDataTypes.Byte;
                case 3:
                    return Globals.Enums.EnumDataTypes.Bit;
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
                    {
                        return 4;
                    }
                case 2:
                    {
                        int nSourceOperandSize = 1;

                        // Unless operand 0 is a TYPE field, the Q operand's span comes from the
                        // fourth character of operand 0's allocation number. Convert.ToInt32 of a
                        // char gives its character code, and subtracting '0' turns a digit into
                        // its value, so a fourth character of '3' gives 3. This needs an
                        // allocation number of at least four characters, and a non-digit there
                        // gives a value outside 0 to 9.
                        if (GetOperand(0).EnumOperandFieldType != Globals.Enums.EnumOperandFieldType.TYPE)
                        {
                            //Here D1 is added to get the last digit of the 'DF1'
                            nSourceOperandSize = (Convert.ToInt32(GetOperand(0).AllocationNumber[3])) - '0';
                        }
                        return nSourceOperandSize;
                    }
                case 3:
                    {
                        return 1;
                    }
            }
            // Index 0 and any index past D1 occupy nothing.
            return 0;
        }

        /// <summary>
        /// CanEditWithoutEditDialog
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Index 0 must go through the edit dialog, while the three regular operands can be
            // edited directly.
            if (operandIndex == 0) return false; // First operand is special, does needs an operand edit dialog
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
                default:
                    return false;
            }
        }
    }

}
