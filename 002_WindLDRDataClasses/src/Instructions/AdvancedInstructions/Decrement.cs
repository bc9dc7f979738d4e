/*
 * Defines the decrement instruction by setting the decrement coil type on the two-operand
 * increment/decrement base, and reports how many operand slots each operand index takes.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Decrement : IncrementDecrement
    {
        /// <summary>
        /// The coil type is assigned before RetrieveMnemonicSymbolNameInfo runs, the same order
        /// every constructor in these instructions follows.
        /// </summary>
        public Decrement(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.Decrement;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Index 1, the S/D operand, occupies one slot; index 0 and any other index occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch( ithOperand )
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
