/*
 * Provides the shared base for two-operand load compares. It fixes the two operand slots and the
 * word default type, maps slots 0 and 1 to monitor formats, and emits the compare mnemonic with an
 * optional trailing ANDLOD or ORLOD line. The boolean overrides set how the compiler may place it:
 * as a load, not ANDable, not an output, not after a LOD, and with its output connected. No coil
 * type is set here; each subclass assigns one before looking up its mnemonic.
 */
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class LoadCompare : AdvancedInstruction
    {
        #region Constructors
        public LoadCompare(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            // The list is reset to exactly two slots, 0 and 1. Every range check below assumes
            // that count.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // BG is the default and maps to the Word and TimCnt monitor formats.
            dataType = EnumDataTypes.BG;
            endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }   
        #endregion 

        #region overrides
        public override string GetOperandPrompt(int operandIndex)
        {
            return (string.Empty);
        }
       /// <summary>
       /// Both operand slots are editable inline, and any other index needs the edit dialog.
       /// </summary>
       public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Don't need an edit dialog for the first two operands
            if ((operandIndex == 0) || (operandIndex == 1))
            {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Unlike the interval compare, an empty allocation number still reaches the data mapping
        /// below. For slot 0 or 1 it therefore gets a data format rather than UnknownUnit.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                // Timer and counter operands in either slot map by data type to current-value
                // formats. FG and other types give UnknownUnit here instead of falling through to
                // the data mapping.
                if ((allocationNumber.StartsWith("T")|| allocationNumber.StartsWith("C")))
                {
                    // Both operands for timers / counters
                    if ((operandIndex >= 0) && (operandIndex <= 1))
                    {
                        switch(DataType)
                        {
                            case EnumDataTypes.BG:
                                return ((int)MonitorTypes.TimCnt);
                            case EnumDataTypes.IG:
                                return ((int)MonitorTypes.CurrentValue);
                            case EnumDataTypes.OG:
                                return ((int)MonitorTypes.CurrentValue32Bit);
                            case EnumDataTypes.LG:
                                return ((int)MonitorTypes.CurrentValue32Bit);
                            default:
                                return ((int)MonitorTypes.UnknownUnit);
                        }
                    }
                }
            }
            // Both operands for data
            if ((operandIndex >= 0) && (operandIndex <= 1))
            {
                // Data operands map by data type, for example OG gives USHex2Byte. A type not
                // listed drops out to UnknownUnit.
                switch (DataType)
                {
                    case EnumDataTypes.BG:
                        return ((int)MonitorTypes.Word);
                    case EnumDataTypes.IG:
                        return ((int)MonitorTypes.USDec2Byte);
                    case EnumDataTypes.OG:
                        return ((int)MonitorTypes.USHex2Byte);
                    case EnumDataTypes.LG:
                        return ((int)MonitorTypes.SNDec2Byte);
                    case EnumDataTypes.FG:
                        return ((int)MonitorTypes.Float4Byte);
                }
            }
       
            return ((int)MonitorTypes.UnknownUnit);
        }
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The symbol line carries the data-type suffix, and both operands follow on their own
            // lines.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            // When the compare is combined by AND or OR, the matching ANDLOD / ORLOD instruction follows it.
            if ((LODInstruction.Equals("AND")) || (LODInstruction.Equals("OR")))
            {
                // For "AND" this adds "ANDLOD" and for "OR" it adds "ORLOD". Any other value adds
                // nothing. LODInstruction must be non-null because Equals is called on it.
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), LODInstruction + "LOD"));
            }
            return (true);
        }
        /// <summary>
        /// Each of the two slots takes one operand. Other IDs take none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandID, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            if ((operandID >= 0) && (operandID <= 1))
            {
                return (1);
            }
            return (0);
        }
        /// <summary>
        /// Both slots accept constants; any other index reports Unknown.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {       
            if ((operandIndex >= 0) && (operandIndex <= 1))
            {
                return (EnumOperandFieldType.Constant);
            }
            return (EnumOperandFieldType.Unknown);
        }
        /// <summary>
        /// These flags tell the compiler to treat the compare as a load that cannot be ANDed and is
        /// not an output. It must not follow a LOD, and its output must be connected.
        /// </summary>
        public override bool IsLODEquivalent()
        {
            return (true);
        }
        public override bool IsANDable()
        {
            return (false);
        }
        public override bool IsOutputEquivalent()
        {
            return (false);
        }
        public override bool MustNotFollowLOD()
        {
            return (true);
        }
        public override bool OutputMustBeConnected()
        {
            return (true);
        }
    #endregion
    }
}
