/*
 * Defines five data-conversion instructions on DataConversion, each with a coil type and overrides
 * for prompts, data types, operand counts and monitor formats. Four of them add a fourth slot, D1
 * at index 3, and append it after the base mnemonic lines. The operand count is tied to slot 2:
 * when slot 2 holds a constant, its value sets how many operands the variable-length slot
 * occupies. For the ASCII-source classes and BitCount that slot is 1; for BCDToAscii it is 3.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class AsciiToBCD : DataConversion
    {
        #region construction
        public AsciiToBCD(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            // The base operands are followed by one added slot, which becomes index 3 (D1) in the
            // overrides below.
            operandList.Add(new OperandStruct());
            
            coilType = (int)CoilTypes.AsciiToBcd;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// This overload adds no slot beyond what the base builds from firstOperand.
        /// </summary>
        public AsciiToBCD(System.Drawing.Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.AsciiToBcd;
            RetrieveMnemonicSymbolNameInfo();
            
        }
        #endregion

        #region overrides
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return (string.Empty);
            }
        }
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base lines come first, so operand 3 is always the last mnemonic line.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return (true);
        }
        public override EnumDataTypes GetDataTypeOfEachOperand(int   operandIndex)
        {
            switch(operandIndex)
            {
                case 0:
                    break;
                // The source type depends on slot 2. A constant count gives BG, and a register
                // count gives Variable because the length is not known here.
                case 1:
                    // Word when the count is a constant
                    if (GlobalFunctions.GetOperandType(GetOperand(2).AllocationNumber) == EnumOperandTypes.NondataMemory)
                    {
                        return (EnumDataTypes.BG);
                    }
                    return (EnumDataTypes.Variable);

                case 2:
                    return (EnumDataTypes.BG);
                case 3:
                    return (dataType);
            }
            return(EnumDataTypes.NoDataType);
        }
        /// <summary>
        /// Slot 1 spans the count held in slot 2 when that is a constant. Otherwise it spans 1, and
        /// slots 2 and 3 always span 1.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch(operandIndex)
            {
                case 0:
                    break;
                case 1:
                {
                    int  numOperands = 1;
                    string operand = GetOperand(2).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.NondataMemory)
                    {
                        // Gets the count from the constant, in hex when it starts with '$'
                        numOperands = (operand[0] == '$') ? System.Convert.ToInt32(operand.Substring(1), 16) : System.Convert.ToInt32(operand, 10);
                    }
                    return (numOperands);            
                }
                case 2:
                case 3:
                    return 1;
            }
            return (0);
        }
        /// <summary>
        /// An empty allocation number gives UnknownUnit. Timer and counter operands in slot 1 are
        /// not matched in the first switch and get Word like data.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                {
                    switch (operandIndex)
                    {
                        case 2:
                            return ((int)MonitorTypes.TimCnt);
                        case 3:
                            // For a T or C destination, BG gives TimCnt and OG gives
                            // CurrentValue32Bit. Other types break out to the data mapping, where
                            // they end at UnknownUnit.
                            switch (dataType)
                            {
                                case EnumDataTypes.BG:
                                    return ((int)MonitorTypes.TimCnt);
                                case EnumDataTypes.OG:
                                    return ((int)MonitorTypes.CurrentValue32Bit);
                            }
                            break;
                    }
                }
                // For slot 3, only BG and OG map to a format; other data types give UnknownUnit.
                switch (operandIndex)
                {
                    case 1:
                    case 2:
                        return ((int)MonitorTypes.Word);
                    case 3:
                        switch(dataType)
                        {
                            case EnumDataTypes.BG:
                                return ((int)MonitorTypes.Word);
                            case EnumDataTypes.OG:
                                return ((int)MonitorTypes.USHex2Byte);
                        }
                        break;
                }
            }
            return ((int)MonitorTypes.UnknownUnit);
        }
    #endregion
	}

    /// <summary>
    /// Follows the same slot-2 count rule as AsciiToBCD, but its destination is always monitored as
    /// a word.
    /// </summary>
    [Serializable]
    public class AsciiToHex : DataConversion
    {
        #region construction
        public AsciiToHex(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            // The added slot becomes index 3, the D1 destination.
            operandList.Add(new OperandStruct());

            coilType = (int)CoilTypes.AsciiToHex;
            RetrieveMnemonicSymbolNameInfo();
        }
         #endregion

        #region overrides
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return (string.Empty);
            }
        }
        /// <summary>
        /// The data switch sits outside the length check, so an empty allocation in slots 1 to 3
        /// still gives Word.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                // Timer and counter operands in slots 2 and 3 show as TimCnt, while in slot 1 they
                // fall through to Word.
                if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                {
                    switch (operandIndex)
                    {
                        case 2:
                            return ((int)MonitorTypes.TimCnt);
                        case 3:
                            return ((int)MonitorTypes.TimCnt);
                    }
                }
            }
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return ((int)MonitorTypes.Word);
            }
            return ((int)MonitorTypes.UnknownUnit);
        }
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base lines come first, and operand 3 is appended last.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return (true);
        }
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch(operandIndex)
            {
                case 0:
                    break;
                // A constant count in slot 2 makes the source BG; a register count makes it
                // Variable.
                case 1:
                    // Word when the count is a constant
                    if (GlobalFunctions.GetOperandType(GetOperand(2).AllocationNumber) == EnumOperandTypes.NondataMemory)
                    {
                        return (EnumDataTypes.BG);
                    }
                    return (EnumDataTypes.Variable);

                case 2:
                    return (EnumDataTypes.BG);
                case 3:
                    return (dataType);
            }
            return (EnumDataTypes.NoDataType);
        }
        /// <summary>
        /// Slot 1 takes its length from slot 2. For example "$0A" gives 10 and "7" gives 7, and a
        /// register count gives 1.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                    {
                        int numOperands = 1;
                        string operand = GetOperand(2).AllocationNumber;
                        if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.NondataMemory)
                        {
                            // Gets the count from the constant, in hex when it starts with '$'
                            numOperands = (operand[0] == '$') ? System.Convert.ToInt32(operand.Substring(1), 16) : System.Convert.ToInt32(operand, 10);
                        }
                        return (numOperands);
                    }
                case 2:
                case 3:
                    return 1;
            }
            return (0);
        }
        #endregion
    }

    /// <summary>
    /// Reverses the layout of the ASCII-source classes: the source in slot 1 takes the
    /// instruction's data type, and the count in slot 2 sets the length of the destination in slot
    /// 3.
    /// </summary>
    [Serializable]
    public class BCDToAscii : DataConversion
    {
        #region Construction
        public BCDToAscii(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            // The added slot becomes index 3, the variable-length D1 destination.
            operandList.Add(new OperandStruct());

            coilType = (int)CoilTypes.BcdToAscii;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// This overload adds no slot beyond what the base builds from firstOperand.
        /// </summary>
        public BCDToAscii(System.Drawing.Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.BcdToAscii;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion


        #region overrides
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return (string.Empty);
            }
        }
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base lines come first, and operand 3 is appended after them.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return (true);
        }
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                    return (dataType);
                case 2:
                    return (EnumDataTypes.BG);
                // The destination is BG when slot 2 holds a constant count and Variable when the
                // count is in a register.
                case 3:
                    // Word when the count is a constant
                    if (GlobalFunctions.GetOperandType(GetOperand(2).AllocationNumber) == EnumOperandTypes.NondataMemory)
                    {
                        return (EnumDataTypes.BG);
                    }
                    return (EnumDataTypes.Variable);  
            }
            return (EnumDataTypes.NoDataType);
        }
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                    return (1);    
                // Slot 3 spans the count from slot 2, for example 16 for "$10" or 12 for "12". It
                // spans 1 when the count is not a constant.
                case 3:
                {
                        int  numOperands = 1;
                        string operand = GetOperand(2).AllocationNumber;
                        if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.NondataMemory)
                        {
                            // Gets the count from the constant, in hex when it starts with '$'
                            numOperands = (operand[0] == '$') ? System.Convert.ToInt32(operand.Substring(1), 16) : System.Convert.ToInt32(operand, 10);
                        }
                        return (numOperands);            
                }
            }
            return (0);
        }
        /// <summary>
        /// The data switch runs even for an empty allocation, so slots 2 and 3 then give Word. For
        /// slot 1 an empty allocation maps by data type.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                {
                    switch (operandIndex)
                    {
                        case 1:
                            // For a T or C source, BG gives TimCnt and OG gives CurrentValue32Bit.
                            // Other types break out and are mapped by the data switch below.
                            switch (dataType)
                            {
                                case EnumDataTypes.BG:
                                    return ((int)MonitorTypes.TimCnt);
                                case EnumDataTypes.OG:
                                    return ((int)MonitorTypes.CurrentValue32Bit);
                            }
                            break;
                        case 2:
                            return ((int)MonitorTypes.TimCnt);
                    }
                }
            }
            switch (operandIndex)
            {
                case 1:
                    // Only BG and OG have a source format, and any other type ends at UnknownUnit.
                    switch(dataType)
                    {
                        case EnumDataTypes.BG:
                            return ((int)MonitorTypes.Word);
                        case EnumDataTypes.OG:
                            return ((int)MonitorTypes.USHex2Byte);
                    }
                    break;
                case 2:
                case 3:
                    return ((int)MonitorTypes.Word);
            }
            return ((int)MonitorTypes.UnknownUnit);
        }
        #endregion
    }
    /// <summary>
    /// Adds no slot, prompt or mnemonic override, so it keeps the base operand layout and output.
    /// Only the constructors and the monitor mapping for slots 1 and 2 are defined here.
    /// </summary>
    [Serializable]
    public class BCDToHex : DataConversion
    {
        #region construction
        public BCDToHex(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.BcdToHex;
            RetrieveMnemonicSymbolNameInfo();
        }
        public BCDToHex(System.Drawing.Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.BcdToHex;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region overrides
        /// <summary>
        /// Timer and counter operands in slots 1 and 2 are resolved fully in the first switch, and
        /// a type not listed gives UnknownUnit there. Other slots with T or C fall to the data
        /// mapping.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                {
                    switch (operandIndex)
                    {
                        case 1:
                            switch (dataType)
                            {
                                case EnumDataTypes.BG:
                                case EnumDataTypes.IG:
                                    return ((int)MonitorTypes.TimCnt);
                                case EnumDataTypes.OG:
                                case EnumDataTypes.LG:
                                    return ((int)MonitorTypes.CurrentValue32Bit);
                                default:
                                    return ((int)MonitorTypes.UnknownUnit);
                            }
                        case 2:
                            switch (dataType)
                            {
                                // In slot 2 the 32-bit types OG and LG show as USHex4Byte, while
                                // in slot 1 they show as CurrentValue32Bit.
                                case EnumDataTypes.BG:
                                case EnumDataTypes.IG:
                                    return ((int)MonitorTypes.TimCnt);
                                case EnumDataTypes.OG:
                                case EnumDataTypes.LG:
                                    return ((int)MonitorTypes.USHex4Byte);
                                default:
                                    return ((int)MonitorTypes.UnknownUnit);
                            }
                    }
                }
            }
            switch (operandIndex)
            {
                case 1:
                case 2:
                    // Only OG is shown as Long; every other type, LG included, shows as Word for
                    // non-timer operands.
                    if (dataType == EnumDataTypes.OG)
                    {
                        return ((int)MonitorTypes.Long);
                    }
                    return ((int)MonitorTypes.Word);
            }
            return ((int)MonitorTypes.UnknownUnit);
        }
        #endregion
    }

    /// <summary>
    /// Counts bits in a source whose length can come from a constant in slot 2. The instruction
    /// itself has no data type, and each slot's type is fixed by the overrides.
    /// </summary>
    [Serializable]
    public class BitCount : DataConversion
    {
        #region construction
        public BitCount(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            operandList.Add(new OperandStruct());
            // NoDataType replaces the base default, so no operand takes its type from dataType.
            dataType = EnumDataTypes.NoDataType;
            coilType = (int)CoilTypes.BCNT;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region overrides
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return (string.Empty);
            }
        }
        /// <summary>
        /// Timer and counter operands in slots 2 and 3 show as TimCnt, while a T or C source in
        /// slot 1 falls through and shows as Bit.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length > 0)
            {
                if ((allocationNumber[0] == 'T') || ((allocationNumber[0] == 'C')))
                {
                    switch (operandIndex)
                    {
                        case 2:
                            return ((int)MonitorTypes.TimCnt);
                        case 3:
                            return ((int)MonitorTypes.TimCnt);
                    }
                }
            }
            switch (operandIndex)
            {
                case 1:
                    // Data registers are monitored as words, all else as bits
                    if((allocationNumber.Length > 0) && (allocationNumber[0]=='D'))
                    {
                        return ((int)MonitorTypes.Word);
                    }
                    return ((int)MonitorTypes.Bit);
                case 2:
                case 3:
                    return ((int)MonitorTypes.Word);
            }
            return ((int)MonitorTypes.UnknownUnit);
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The base lines come first, and operand 3 is appended last.
            base.AppendMnemonic(mnemonicList, LODInstruction);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return (true);
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch(operandIndex)
            {
                // This case tests slot 2 with IsNumericValue rather than GetOperandType. A numeric
                // count gives the source NoDataType, and anything else gives Variable.
                case 1:
                    if (GlobalFunctions.IsNumericValue(GetOperand(2).AllocationNumber))
                    {
                        return (EnumDataTypes.NoDataType);
                    }
                    return (EnumDataTypes.Variable);
                case 2:
                case 3:
                    return (EnumDataTypes.BG);
            }
            return (EnumDataTypes.NoDataType);
        }
        /// <summary>
        /// Slot 1 spans the constant in slot 2, for example 32 for "$20" or 20 for "20". It spans 1
        /// for a register count, and slots 2 and 3 span 1; any other index spans 0.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch(operandIndex)
            {
                case 1:
                {
                    int  numOperands = 1;
                    string operand = GetOperand(2).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.NondataMemory)
                    {
                        // Gets the count from the constant, in hex when it starts with '$'
                        numOperands = (operand[0] == '$') ? System.Convert.ToInt32(operand.Substring(1), 16) : System.Convert.ToInt32(operand, 10);
                    }
                    return (numOperands);            
                }
                case 2:
                case 3:
                    return 1;
            }
            return (0);
        }
        #endregion overrides
    }
}
