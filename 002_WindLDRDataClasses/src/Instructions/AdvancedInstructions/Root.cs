/*
 * Models the root instruction with source S1 at index 1 and destination D1 at index 2, defaulting
 * to Word data. The first constructor rebuilds a three-slot operand list; the second hands a first
 * operand to the base and keeps whatever list the base sets up. Monitor types and slot counts
 * depend only on the data type: Word, Double and Float are handled, and a Float operand occupies
 * two slots.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Both constructors set the coil type before RetrieveMnemonicSymbolNameInfo, so the symbol
    /// lookup runs after the coil type is known.
    /// </summary>
    [Serializable]
    public class Root : AdvancedInstruction
    {
        public Root(Point startPosition)
            : base(startPosition)
        {
            // The list is rebuilt with exactly three slots, indexed 0 to 2.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new System.Drawing.Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);

            coilType = (int)CoilTypes.Root;

            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// This constructor leaves the operand list, data type and end position to the base
        /// constructor that takes the first operand.
        /// </summary>
        public Root(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.Root;

            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Index 1 is the source and index 2 the destination; any other index yields an empty
        /// prompt.
        /// </summary>
        public override string GetOperandPrompt(int ithOperand)
        {
            switch (ithOperand)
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
        /// S1 and D1 each get a line after the symbol line, marked 'R' when their repeat flag is
        /// set and '-' otherwise.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber, GetRepeatFlag(2) ? 'R' : '-'));
            
            if (GetRepeatFlag(0) || GetRepeatFlag(1))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            }
            return true;
        }

        /// <summary>
        /// S1 and D1 share the same monitor type. Word maps to two-byte unsigned, Double to
        /// four-byte unsigned and Float to Float4Byte. Integer, Long and other types give 0.
        /// </summary>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            switch( ithOperand )
            {
                case 1:
                case 2:
                {
                    EnumDataTypes dataType = GetDataType();
                    switch (dataType)
                    {
                        case EnumDataTypes.Word:
                        {
                            return (int)MonitorTypes.USDec2Byte;
                        }
                        case EnumDataTypes.Double:
                        {
                            return (int)MonitorTypes.USDec4Byte;
                        }
                        case EnumDataTypes.Float:
                        {
                            return (int)MonitorTypes.Float4Byte;
                        }
                        default:
                        {
                            return 0;
                        }
                    }
                }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A Float operand spans two slots and any other type one. Example: with Float data, S1 and
        /// D1 each report 2. Indexes 0, 3 and unknown indexes report none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch( operandIndex )
            {
                case 0:
                case 3:
                    return 0;
                case 1:
                case 2:
                    return (GetDataType() == EnumDataTypes.Float) ? 2 : 1;
                default:
                    return 0;
            }
        }
    }
}
