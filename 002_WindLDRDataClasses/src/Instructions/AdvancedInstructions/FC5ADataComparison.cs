/*
 * Defines five comparison instructions that extend CompareEqual and differ from one another only
 * in the coil type code each constructor assigns. Each constructor sets coilType before calling
 * RetrieveMnemonicSymbolNameInfo, so that lookup runs once this class's code is in place. All five
 * AppendMnemonic methods build the same layout. It starts with a line holding the mnemonic, the
 * data type suffix and slot 0's allocation number. One line follows for each of slots 1 to 3,
 * marked 'R' or '-', and slot 4 comes last only when some operand repeats. Every slot is reported
 * as an input field.
 */
using System;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class FC5ACompareEqual : CompareEqual
    {
        public FC5ACompareEqual(Point startPosition)
        : base(startPosition)
        {
            // Assigned before the symbol lookup on the next line, replacing whatever coil type the
            // base constructor left.
            coilType = 0x0536; 
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Unlike DataComparison, the first line also carries slot 0's allocation number next
            // to the mnemonic and data type suffix.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            // Slots 1 to 3 each get a line; the last argument marks a repeated operand with 'R'
            // and any other with '-'.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // Slot 4 is written only when at least one of slots 1 to 3 repeats, giving four lines
            // without repeats and five with any.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        /// <summary>
        /// Every index, slot 0 and slot 4 included, is treated as an input field.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.INPUT;
        }
    }

    [Serializable]
    public class FC5ACompareEqualNot : CompareEqual
    {
        public FC5ACompareEqualNot(Point startPosition)
        : base(startPosition)
        {
            // Set before RetrieveMnemonicSymbolNameInfo so the lookup runs with this class's code.
            coilType = 0x0537; 
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Slot 0's allocation number rides on the first line, as in the other four classes.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // The trailing slot 4 line appears only with a repeat flag on slot 1, 2 or 3.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        /// <summary>
        /// Every slot is reported as an input, whatever its index.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.INPUT;
        }
    }

    [Serializable]
    public class FC5ACompareGreaterThan : CompareEqual
    {
        public FC5ACompareGreaterThan(Point startPosition)
        : base(startPosition)
        {
            // Set before the symbol lookup on the next line, overriding the inherited coil type.
            coilType = 0x0539; 
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // Slot 4 follows only when any of slots 1 to 3 is flagged for repeat.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        /// <summary>
        /// Every slot is reported as an input, whatever its index.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.INPUT;
        }
    }

    [Serializable]
    public class FC5ACompareGreaterThanOrEqual : CompareEqual
    {
        public FC5ACompareGreaterThanOrEqual(Point startPosition)
        : base(startPosition)
        {
            // Set before the symbol lookup on the next line, overriding the inherited coil type.
            coilType = 0x053B; 
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // Slot 4 follows only when any of slots 1 to 3 is flagged for repeat.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        /// <summary>
        /// Every slot is reported as an input, whatever its index.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.INPUT;
        }
    }

    [Serializable]
    public class FC5ACompareLessThan : CompareEqual
    {
        public FC5ACompareLessThan(Point startPosition)
        : base(startPosition)
        {
            // Set before the symbol lookup on the next line, overriding the inherited coil type.
            coilType = 0x0538; 
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber, this.GetRepeatFlag(2) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber, this.GetRepeatFlag(3) ? 'R' : '-'));

            // Slot 4 follows only when any of slots 1 to 3 is flagged for repeat.
            if (this.GetRepeatFlag(1) || this.GetRepeatFlag(2) || this.GetRepeatFlag(3))
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            return true;
        }

        /// <summary>
        /// Every slot is reported as an input, whatever its index.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.INPUT;
        }
    }
}
