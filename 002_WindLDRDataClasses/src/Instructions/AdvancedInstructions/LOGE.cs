/*
 * Natural-logarithm instruction built on Logarithm, which supplies the three-slot layout, Float
 * data type, prompts, mnemonics and monitor formats. This class sets its own coil type and answers
 * the per-operand data type and span itself.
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
    /// CommonClasses.DataClasses.Instructions.LOGE :
    /// </summary>
    [Serializable()]
    public class LOGE : Logarithm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public LOGE(Point startPosition)
            : base(startPosition)
        {
            //  <S1>            <D1>
            //LOG10,LOGE
            coilType = (int)CoilTypes.LogE;
            // This runs after the base constructor, so the operand list and Float data type are
            // already in place when the coil type is set and mnemonic info is loaded.
            RetrieveMnemonicSymbolNameInfo();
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
                    // S1 and D1 both use the instruction's dataType, which is Float unless
                    // changed; other indexes have none.
                    return dataType;
            }
            return Globals.Enums.EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// GetNumberOfOcupiedOperands
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <param name="iSymbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 1:
                case 2:
                    {
                        // S1 and D1 each span one operand; all other indexes span zero.
                        return 1;
                    }
            }

            return 0;
        }
    }

}
