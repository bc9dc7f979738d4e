using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class ScriptInstruction : AdvancedInstruction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptInstruction" /> class.
        /// </summary>
        /// <param name="startPosition">The start position.</param>
        public ScriptInstruction(Point startPosition)
            : base(startPosition)
        {
            // Three slots are created: slot 0 is the mnemonic-level operand, slot 1 is S1 and slot
            // 2 is D1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.SCRPT;
            RetrieveMnemonicSymbolNameInfo();
        }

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
        /// Gets the number of ocupied operands.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 takes one word and D1 takes two; slot 0 and any other index take none.
            switch (operandIndex)
            {
                case 0: break;
                case 1: return 1;
                case 2: return 2;
                
            }
            return 0;
        }

        /// <summary>
        /// Determines whether this instruction could be direcly edit without showing edit dialog.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only S1 and D1 can be edited in place; slot 0 always needs the dialog.
            switch (operandIndex)
            {
                case 1:
                case 2:
                    return true;
                
            }
            return false;
        }
        /// <summary>
        /// Gets the repeat count of the specified operand.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            return 0;
        }

        /// <summary>
        /// Gets the data type of each operand.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return EnumDataTypes.Integer;
                case 2:
                    return EnumDataTypes.Integer;
                case 0:
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Appends the specific instruction LOD's mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The mnemonic list.</param>
        /// <param name="LodInstruction">The lod instruction.</param>
        /// <returns>
        /// true if successfull completion, otherwise false;
        /// </returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            // The symbol line has no operand, so slot 0's allocation is never written; S1 and D1
            // follow in prompt order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
       
        /// <summary>
        /// Cross Reference Creator
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns></returns>
        public override CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
           // Cross-reference data is cleared first so entries from an earlier pass are not kept
           // alongside the ones the base call collects.
           crossReferenceInfo.Clear();
           base.ProcessRungElement(symbolTable);
           return crossReferenceInfo;
        }
    }
}
