/*
 * Defines six comparison instructions. CompareEqual fixes the operand layout and data types, and
 * each subclass keeps that layout and changes only the coil type. Each constructor sets coilType
 * and then calls RetrieveMnemonicSymbolNameInfo. Base constructors run first, so a subclass's call
 * is the last one and sees its own code.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;



namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class CompareEqual : DataComparison
    {
        public CompareEqual(Point startPosition)
        : base(startPosition)
        {
            coilType = 0x0420; 
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Operands 1 to 3 each occupy one operand. Operands 0 and 4, and any other index, occupy
        /// none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return 1;

                case 0:
                case 4:
                    return 0;
            }

            return 0;
        }

        /// <summary>
        /// Operands 1 and 2 both take the instruction's dataType, so the two values are compared in
        /// the same type. Operand 3 and index -1 accept any type. Operands 0 and 4, and any other
        /// index, have no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                    return EnumDataTypes.AnyType;

                case 0:
                    return EnumDataTypes.NoDataType;

                case 1:
                case 2:
                    return this.dataType;

                case 3:
                    return EnumDataTypes.AnyType;

                case 4:
                    return EnumDataTypes.NoDataType;
            }

            return EnumDataTypes.NoDataType;
        }
    }

    [Serializable]
    public class CompareEqualNot : CompareEqual
    {
        public CompareEqualNot(Point startPosition)
        : base(startPosition)
        {
            // The CompareEqual constructor has already set 0x0420 and called the lookup. This line
            // replaces the code, and the lookup is repeated for the new code.
            coilType = 0x0421; 
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class CompareGreaterThan : CompareEqual
    {
        public CompareGreaterThan(Point startPosition)
        : base(startPosition)
        {
            coilType = 0x0423; 
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class CompareGreaterThanOrEqual : CompareEqual
    {
        public CompareGreaterThanOrEqual(Point startPosition)
        : base(startPosition)
        {
            coilType = 0x0425; 
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class CompareLessThan : CompareEqual
    {
        public CompareLessThan(Point startPosition)
        : base(startPosition)
        {
            coilType = 0x0422;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class CompareLessThanOrEqual : CompareEqual
    {
        public CompareLessThanOrEqual(Point startPosition)
        : base(startPosition)
        {
            coilType = 0x0424;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
