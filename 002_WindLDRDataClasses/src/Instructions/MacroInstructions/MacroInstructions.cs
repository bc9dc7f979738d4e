/*
 * Defines macro-style ladder instructions: a MacroInstructions base class that sets the default
 * operand layout, monitoring, sizing and search text, and subclasses that fix their own coil type,
 * operand slots and per-operand data types. Each constructor sets coilType first and then calls
 * RetrieveMnemonicSymbolNameInfo. Mnemonic generation has three forms. PIDST adds an optional
 * header and hands the rest to InitPidMacro. The PulseMacro subclasses write function settings
 * into control registers, splitting 32-bit settings into two 16-bit words. Macro packs string or
 * hex communication data into words and emits one Move per word into consecutive D registers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Instruction with four operand slots, index 0 plus S1 to S3, and coil type 1295; its
    /// mnemonics are built by InitPidMacro.
    /// </summary>
    [Serializable]
    public class PIDST : MacroInstructions
    {
        public PIDST(System.Drawing.Point startPosition) : base(startPosition)
        {
            // Drops whatever slots the base constructor created and rebuilds exactly four empty
            // ones, matching prompts S1 to S3 plus slot 0.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // The instruction-level type stays empty; per-operand types come from
            // GetDataTypeOfEachOperand instead.
            dataType = EnumDataTypes.NoDataType;
            // End X is start X plus the element width in columns from GetRungElementSize; Y is
            // kept from the current end position.
            endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1295;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Slot 0 and any index beyond 3 get an empty prompt, which DisplaySearchResult treats as
        /// "no label".
        /// </summary>
        public override string GetOperandPrompt(int ithOperand)
        {
            switch (ithOperand)
	        {
                case 1:return "S1";
                case 2:return "S2";
                case 3:return "S3";
                default:return string.Empty;
	        }
        }

        /// <summary>
        /// Every index, including 0, is reported as variable bit, unlike the base class, which
        /// returns NONE for 0. DisplaySearchResult therefore also lists slot 0 when it has an
        /// allocation number.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
        {
            return EnumOperandFieldType.OpFieldType_VARIABLE_BIT;
        }

        /// <summary>
        /// With restoration 1 a header mnemonic comes first, carrying S3's allocation number and,
        /// for Fc5a, a packed module/data-type word; InitPidMacro then appends the body. Returns
        /// true on every path.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList a_MnemonicList, string LodInstruction, ISymbolTable iSymbolTable, int nRestoration)
        {
            InitPidMacro pidMacro = new InitPidMacro(iSymbolTable, this);
            if (nRestoration == 1)
            {
                IMnemonic menIN8B = new Mnemonic(StartPosition, mnemonicSymbol);
                string sAlNo = GetOperand(3).AllocationNumber;
                menIN8B.SetRegisterData(sAlNo);
                if (pidMacro.Fc5a)
                {
                    // Each value is cast to byte, so only its low 8 bits go into the packed 16-bit
                    // word.
                    ushort usTemp = GlobalFunctions.MakeWord((byte)pidMacro.ModuleType, (byte)pidMacro.DataType);
                    menIN8B.SetRegisterData(usTemp.ToString());
                }
                // Added before pidMacro.AppendMnemonics runs, so the header precedes the macro
                // body in the list.
                a_MnemonicList.AddMnemonic(menIN8B);
            }

            pidMacro.AppendMnemonics(a_MnemonicList, LodInstruction, iSymbolTable, StartPosition);

            return true;
        }

        /// <summary>
        /// S3's type follows communication item 26: "0" gives Integer, while "1" and any other
        /// value give Float, including empty or null, since a null string falls to default.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0: return EnumDataTypes.NoDataType;
                case 1: return EnumDataTypes.Integer;
                case 2: return EnumDataTypes.Bit;
                case 3:
                    switch (GetCommunicationData(DATA_TYPE))
                    {
                        case "0": return EnumDataTypes.Integer;
                        case "1":
                        default: return EnumDataTypes.Float;
                    };
                default: return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// S1 spans 27 consecutive units, S2 spans 8 and S3 spans 1; slot 0 and out-of-range
        /// indices occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0:return 0;

                case 1:return 27;
                    
                case 2:return 8;
                    
                case 3:return 1;

                default:return 0;
            }
        }

        /// <summary>
        /// Reads communication item 7 as an integer and accepts 1 to 100, 10001 to 10100, or
        /// exactly 200. Because of short-circuit evaluation, a value of 150 fails both range
        /// checks, so errorMessage ends up set by the second check, and the method returns false.
        /// </summary>
        public bool ValidateValues(ref string errorMessage)
        {
            XMLResourceManager xmlResMgr = XMLResourceManager.Default;
            // Convert.ToInt32 throws a FormatException for non-numeric text.
            int ctrlDevice = Convert.ToInt32(communicationData[7]);
            return IsWithinRange(ctrlDevice, 1, 100, ref errorMessage)
                || IsWithinRange(ctrlDevice, 10001, 10100, ref errorMessage)
                || ctrlDevice == 200;
        }

        /// <summary>
        /// Bounds are inclusive. On failure it formats IDS_OPERANDERROR_100_INT with min and max.
        /// For values above 10000 both bounds shift down by 10000 first, so 10150 checked against
        /// 10001 to 10100 is reported with 1 and 100.
        /// </summary>
        private bool IsWithinRange(long value, long min, long max, ref string errorMessage)
        {
            XMLResourceManager xmlResMgr = XMLResourceManager.Default;
            if ((value > max) || (value < min))
            {
                if (value > 10000)
                {// Ct10001 to 10100
                    min = min - 10000;
                    max = max - 10000;
                }
                errorMessage = string.Format(xmlResMgr.GetMLString("IDS_OPERANDERROR_100_INT"), min, max);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Index of the communication item that selects S3's data type.
        /// </summary>
        private const int DATA_TYPE = 26;
    }

    /// <summary>
    /// Pulse macro with coil type 1294, whose single operand S1 is an integer spanning five units.
    /// </summary>
    [Serializable]
    public class ZRNST : PulseMacro
    {
        public ZRNST(System.Drawing.Point startPosition) : base(startPosition) 
        {
            coilType = 1294;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0:return 0;
                    
                case 1: return 5;
                    
                default:return 0;
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0:return EnumDataTypes.NoDataType;

                case 1:return EnumDataTypes.Integer;
                    
                default:return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Operand 1 repeats five times, matching its five occupied units.
        /// </summary>
        public override int GetRepeatCount(int ithOperand)
        {
            switch (ithOperand)
            {
                case 0: return 0;

                case 1: return 5;

                default: return 0;
            }
        }


        /// <summary>
        /// Writes function settings 0 to 3 into control registers 0 to 3. A setting equal to -1 is
        /// skipped entirely, so that register gets no mnemonic.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, System.Drawing.Point point)
        {
            for (int i = 0; i < 4; i++)
            {
                if (GetFunctionSetting(i) != -1)
                {
                    AppendMnemonic(GetControlDR(i, pSymbolTable), GetFunctionSetting(i), pMnemonicList, LodInstruction, pSymbolTable, point);
                }
            }
        }
    }

    /// <summary>
    /// Pulse macro with coil type 1293, whose S1 spans 11 units.
    /// </summary>
    [Serializable]
    public class RAMPST : PulseMacro
    {
        public RAMPST(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            coilType = 1293;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0: return 0;

                case 1: return 11;

                default: return 0;
            }
        }

        /// <summary>
        /// Settings 0 to 5 go to control registers 0 to 5 unconditionally. Setting 6 is a 32-bit
        /// value split across registers 6 and 7.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, System.Drawing.Point point)
        {
            for (int i = 0; i < 6; i++)
            {
                AppendMnemonic(GetControlDR(i, pSymbolTable), GetFunctionSetting(i), pMnemonicList, LodInstruction, pSymbolTable, point);
            }
            // The shift binds tighter than the mask, so the high half is (x >> 16) & 0xFFFF. For
            // 0x00012345, low-word-first order writes 0x2345 to register 6 and 0x0001 to register
            // 7; upper-word-first order swaps them.
            if (!GlobalFunctions.IsEndianUpperWord)
            {
                AppendMnemonic(GetControlDR(6, pSymbolTable), GetFunctionSetting(6) & Hex_FFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                AppendMnemonic(GetControlDR(7, pSymbolTable), GetFunctionSetting(6) >> 16 & Hex_FFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
            }
            else
            {
                AppendMnemonic(GetControlDR(6, pSymbolTable), GetFunctionSetting(6) >> 16 & Hex_FFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                AppendMnemonic(GetControlDR(7, pSymbolTable), GetFunctionSetting(6) & Hex_FFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
            }
        }
        /// <summary>
        /// Mask keeping the low 16 bits, so each half fits in 0 to 65535 even when the setting is
        /// negative.
        /// </summary>
        private const int Hex_FFFF = 0xFFFF;
    }
    
    /// <summary>
    /// Pulse macro with coil type 1291, whose S1 spans 8 units.
    /// </summary>
    [Serializable]
    public class PWMST : PulseMacro
    {
        public PWMST(System.Drawing.Point startPosition) : base(startPosition) 
        {
            coilType = 1291;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0: return 0;
                    
                case 1: return 8;
                    
                default: return 0;
            }
        }

        /// <summary>
        /// Settings 0 to 2 always go to registers 0 to 2. Setting 3 is written as two 16-bit halves
        /// to registers 3 and 4 only when setting 2 is nonzero; otherwise those registers get no
        /// mnemonics.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, System.Drawing.Point point)
        {
            for (int i = 0; i< 3; i++)
            {
                AppendMnemonic(GetControlDR(i, pSymbolTable), GetFunctionSetting(i), pMnemonicList, LodInstruction, pSymbolTable, point);
            }
            if (GetFunctionSetting(2) != 0)
            {
                if (!GlobalFunctions.IsEndianUpperWord)//Lower byte first
                {
                    AppendMnemonic(GetControlDR(3, pSymbolTable), GetFunctionSetting(3) & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                    AppendMnemonic(GetControlDR(4, pSymbolTable), GetFunctionSetting(3) >> 16 & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                }
                else
                {
                    AppendMnemonic(GetControlDR(3, pSymbolTable), GetFunctionSetting(3) >> 16 & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                    AppendMnemonic(GetControlDR(4, pSymbolTable), GetFunctionSetting(3) & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                }
            }
        }
    }
    /// <summary>
    /// Pulse macro with coil type 1292, whose S1 spans 8 units.
    /// </summary>
    [Serializable]
    public class PULSST : PulseMacro
    {
        public PULSST(System.Drawing.Point startPosition)
            : base(startPosition)
        {
            coilType = 1292;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0: return 0;

                case 1: return 8;

                default: return 0;
            }
        }

        /// <summary>
        /// Same layout as PWMST: registers 0 to 2 always, and setting 3 split into registers 3 and
        /// 4 only when setting 2 is nonzero.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList pMnemonicList, string LodInstruction, ISymbolTable pSymbolTable, System.Drawing.Point point)
        {
            for (int i = 0; i < 3; i++)
            {
                AppendMnemonic(GetControlDR(i, pSymbolTable), GetFunctionSetting(i), pMnemonicList, LodInstruction, pSymbolTable, point);
            }
            if (GetFunctionSetting(2) != 0)
            {
                if (!GlobalFunctions.IsEndianUpperWord)
                {//Lower byte first
                    AppendMnemonic(GetControlDR(3, pSymbolTable), GetFunctionSetting(3) & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                    AppendMnemonic(GetControlDR(4, pSymbolTable), GetFunctionSetting(3) >> 16 & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                }
                else
                {
                    AppendMnemonic(GetControlDR(3, pSymbolTable), GetFunctionSetting(3) >> 16 & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                    AppendMnemonic(GetControlDR(4, pSymbolTable), GetFunctionSetting(3) & 0xFFFF, pMnemonicList, LodInstruction, pSymbolTable, point);
                }
            }
        }
    }

    /// <summary>
    /// Macro with coil type 0x41A that stores communication data bytes into consecutive D registers
    /// through generated Move instructions. S1 gives the byte count and D1 the first destination.
    /// </summary>
    [Serializable]
    public class Macro : MacroInstructions
    {
        public Macro(System.Drawing.Point startPosition) : base(startPosition)
        {
            // Rebuilds the slot list with three empty operands before the size and end position
            // are computed.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            endPosition  = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 0x41A;
            RetrieveMnemonicSymbolNameInfo();
        }
        /// <summary>
        /// Keeps the operand layout the base constructor builds from the given first operand and
        /// recomputes neither slots nor end position.
        /// </summary>
        public Macro(System.Drawing.Point a_ptStartPosition, OperandStruct firstOperand)
            : base(a_ptStartPosition, firstOperand)
        {
             coilType = 0x41A;
             RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int ithOperand)
        {
            switch (ithOperand)
            {
                case 1: return "S1";
                case 2: return "D1";
                case 3: return "D2";
                default: return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
        {
            switch (ithOperand)
            {
                case 0: return EnumOperandFieldType.NONE;
                case 1://Source S1
                case 2://Destination D1
                case 3://Destination D2
                    return EnumOperandFieldType.OpFieldType_VARIABLE_BIT;
                default: return EnumOperandFieldType.OpFieldType_VARIABLE_BIT;
            }
        }
        /// <summary>
        /// An empty allocation number always yields a normal monitor. D1 and D2 are monitored
        /// inverted, while slot 0, S1 and other indices stay normal.
        /// </summary>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            if (allocationNumber.Length == 0)
                return (int)EnumMonitorCoilType.NORMAL_MONITOR;

            switch (ithOperand)
            {
                case 0: //Unconditional execution pin
                case 1://Source S1
                    break;

                case 2://Destination D1
                case 3://Destination D2
                    return (int)EnumMonitorCoilType.INV_MONITOR;
            }
            return (int)EnumMonitorCoilType.NORMAL_MONITOR;
        }
        /// <summary>
        /// Same sizing as the base class; see the worked example there.
        /// </summary>
        public override System.Drawing.Size GetRungElementSize()
        {            
            //RPR has two operands in the first row. (starPosition and S1)
            if (isRPRFixed && GetNoOfOperands() >= RPRColumnNumber)
            {
                int rows = ((GetNoOfOperands() + 1) / (RPRColumnNumber + 1)) + (((GetNoOfOperands() + 1) % (RPRColumnNumber - 1) > 0) ? 1 : 0);
                return new System.Drawing.Size(RPRColumnNumber - 1, rows);
            }
            return new System.Drawing.Size(Math.Max(1, GetNoOfOperands()), 1);
        }
        /// <summary>
        /// Collects bytes from communication items in order, then emits ceil(S1 / 2) Move
        /// instructions. Each Move copies one packed 16-bit word into the next D register, starting
        /// at D1.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            List<byte> byteGroup = new List<byte>();
            for (int i = 0; i < GetCommunicationDataItemsInContainer(); i++)
            {
                string strData = GetCommunicationData(i);
                // Stops at the first empty item, so any items after a gap are ignored.
                if (string.IsNullOrEmpty(strData))
                    break;
                if (strData[0] == '"')
                {
                    // Characters are encoded one by one with the system default encoding, so a
                    // single character can add more than one byte.
                    for (int j = 1; j < strData.Length - 1; j++)//Skip the first and last character. because is the double quote.
                    {
                        string text = strData.Substring(j, 1);
                        byte[] byteGroupLine = Encoding.Default.GetBytes(text);
                        for (int k = 0; k < byteGroupLine.Length; k++)
                        {
                            byteGroup.Add(byteGroupLine[k]);
                        }
                    }
                }
                if (strData[0] == '\'')
                {
                    // Consumes four characters per step and keeps characters 1 and 2 as hex
                    // digits. For "'1F,'2A," this adds 0x1F and then 0x2A, and a trailing group
                    // shorter than four characters is dropped.
                    while (strData.Length >= 4)
                    {
                        string lettters = strData.Substring(0, 3);
                        strData = strData.Substring(4, strData.Length - 4);
                        lettters = lettters.Substring(1);
                        if (lettters[lettters.Length - 1] == '"')
                        {
                            lettters = lettters.Substring(0, lettters.Length - 1);
                        }
                        // int.Parse throws on non-hex text. At most two hex digits are parsed, so
                        // the value always fits in a byte.
                        char ch = Convert.ToChar(int.Parse(lettters.ToString(), System.Globalization.NumberStyles.HexNumber));
                        byteGroup.Add((byte)ch);
                    }
                }
            }

            // One Move object serves as a template; its source and destination are overwritten on
            // each loop pass before it emits.
            WindLDR.DataClasses.Instructions.AdvancedInstructions.Move moveObj = new WindLDR.DataClasses.Instructions.AdvancedInstructions.Move(GetStartPosition(0));

            // An empty S1 leaves the count at 0, so no Moves are emitted.
            int s1Val = 0;//choosing s1 count
            if (!string.IsNullOrEmpty(GetOperand(1).AllocationNumber))
                s1Val = Convert.ToInt32(GetOperand(1).AllocationNumber);

            // Rounds up to whole words: S1 = 5 gives 2 + 1 = 3 words. This matches the count the
            // base class reports for D1.
            int moveCount = (s1Val / 2) + (s1Val % 2);
            // The header with the word count is emitted only when restoration is 1.
            if (restoration == 1)
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), moveCount.ToString()));

            string destinyVal = GetOperand(2).AllocationNumber;//chose destination D1
            for (int i = 0; i < (int)moveCount; i++)
            {
                // Word i packs bytes 2i+1 and 2i, and missing bytes become 0. With 3 bytes and 2
                // words, the second word holds byte 2 and a zero pad.
                ushort val = GlobalFunctions.MakeWord(byteGroup.Count > (i * 2) + 1 ? byteGroup[(i * 2) + 1] : (byte)0, byteGroup.Count > i * 2 ? byteGroup[i * 2] : (byte)0);

                // The word's decimal text is registered as a variable symbol so it can serve as
                // the Move source operand.
                AddSymbol(val.ToString(), symbolTable);
                OperandStruct opm = new OperandStruct(EnumOperandFieldType.OpFieldType_VARIABLE_BIT, false, val.ToString());
                moveObj.SetOperand(1, opm);

                // The destination is added to the symbol table, with its text as both name and
                // allocation, only if no variable-bit entry exists yet.
                if (!string.IsNullOrEmpty(destinyVal))
                {
                    ISymbol foundSymbol = symbolTable.Find(destinyVal, EnumOperandFieldType.OpFieldType_VARIABLE_BIT, false);
                    if (foundSymbol == null)
                    {
                        ISymbol destinyD1 = new Symbol(destinyVal, string.Empty, destinyVal, true);
                        symbolTable.Add(destinyD1);
                    }
                }

                opm = new OperandStruct(EnumOperandFieldType.OpFieldType_VARIABLE_BIT, false, destinyVal);
                moveObj.SetOperand(2, opm);
                // Advances to the next register: the value from GetAllocationNumberValue plus one,
                // formatted as "D" with at least four digits. If the value is 100, the next
                // destination is D0101.
                int val2 = GlobalFunctions.GetAllocationNumberValue(destinyVal) + 1;
                destinyVal = "D" + val2.ToString("0000");

                // Each Move is appended with an empty LOD instruction.
                moveObj.AppendMnemonic(mnemonicList, string.Empty);
            }
            return true;
        }
        /// <summary>
        /// Only D1 is recorded for cross-reference, as an integer spanning the word count from
        /// GetNumberOfOcupiedOperands; S1 and D2 are not recorded.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            ProcessOperand(2, GetNumberOfOcupiedOperands(2, symbolTable), 1, EnumDataTypes.Integer, GetOperand(2).AllocationNumber, symbolTable);
            return crossReferenceInfo;
        }
        /// <summary>
        /// D1 and D2 can be edited in place, while slot 0, S1 and any other index require the edit
        /// dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0://Unconditional execution pin
                case 1://Source S1
                    return false;

                case 2://Destination D1
                case 3://Destination D2
                    return true;
                
                default:
                    return false;
            }
        }

    }

    /// <summary>
    /// Base class for the macro instructions here. Slot 0 has no field type and the rest are
    /// variable bit, and the element counts as output-equivalent, neither a standalone coil nor
    /// LOD-equivalent.
    /// </summary>
    [Serializable]
    public class MacroInstructions : Instruction
    {
        public MacroInstructions(System.Drawing.Point a_ptStartPosition) : base(a_ptStartPosition)
        {
        }

        public MacroInstructions(System.Drawing.Point a_ptStartPosition, OperandStruct a_sFirstOperand) : base(a_ptStartPosition, a_sFirstOperand)
        {
        }

        public void SetDataType(EnumDataTypes a_EDataType)
        {
            dataType = a_EDataType;
        }

        public EnumDataTypes GetDataType()
        {
            return dataType;
        }

        public override EnumOperandFieldType GetOperandFieldType(int a_ithOperand)
        {
            if (a_ithOperand == 0)
                return EnumOperandFieldType.NONE;
            return EnumOperandFieldType.OpFieldType_VARIABLE_BIT;
        }

        /// <summary>
        /// With isRPRFixed and at least RPRColumnNumber operands, the width is RPRColumnNumber - 1
        /// and rows are computed. If RPRColumnNumber were 8 with 10 operands, that gives 11 / 9 = 1
        /// plus 1 for the nonzero 11 % 7, so 2 rows. Otherwise it is one row at least one column
        /// wide.
        /// </summary>
        public override System.Drawing.Size GetRungElementSize()
        {
            //RPR has two operands in the first row. (starPosition and S1)
            if (isRPRFixed && GetNoOfOperands() >= RPRColumnNumber)
            {
                int rows = ((GetNoOfOperands() + 1) / (RPRColumnNumber + 1)) +(((GetNoOfOperands() + 1) % (RPRColumnNumber-1) >0) ? 1: 0) ;
                return new System.Drawing.Size(RPRColumnNumber - 1, rows);
            }
            return new System.Drawing.Size(Math.Max(1, GetNoOfOperands()), 1);
        }

        public override bool IsOutputEquivalent()
        {
            return true;
        }

        public override bool IsStandAloneCoil()
        {
            return false;
        }

        public override bool IsLODEquivalent()
        {
            return false;
        }
        /// <summary>
        /// Short-circuits empty allocation numbers to a normal monitor. Otherwise it narrows the
        /// possibly overridden GetRawMonitorType to a byte, which is how Macro's inverted D1 and D2
        /// take effect.
        /// </summary>
        public override byte GetMonitorType(int a_ithOperand, string a_sAllocationNumber)
        {
            if (a_sAllocationNumber.Length == 0) return ((byte)EnumMonitorCoilType.NORMAL_MONITOR);
            return (byte)GetRawMonitorType(a_ithOperand, a_sAllocationNumber);
        }

        /// <summary>
        /// Default for subclasses that do not override: every operand is a normal coil.
        /// </summary>
        public override int GetRawMonitorType(int a_ithOperand, string a_sAllocationNumber)
        {
            return (int)EnumMonitorCoilType.NORMAL_COIL;
        }

        /// <summary>
        /// Returns the id of the symbol named tagName, creating it as a VARIABLE symbol when
        /// missing. After adding, the id is read back from the table's own entry.
        /// </summary>
        protected int AddSymbol(string tagName, ISymbolTable iSymbolTable)
        {
            ISymbol foundSymbol = iSymbolTable.Find(tagName);
            if (foundSymbol == null)
            {
                foundSymbol = new Symbol(tagName, string.Empty, tagName, false);
                foundSymbol.SetSymbolType(EnumOperandFieldType.VARIABLE);//Symbols for Macros should be variable and not address.
                iSymbolTable.Add(foundSymbol);
                return (iSymbolTable.Find(tagName)).GetSymbolId();
            }
            return foundSymbol.GetSymbolId();
        }

        /// <summary>
        /// Slot 0 and S1 have no data type, while D1 and D2 are integers.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0:
                case 1:
                    return EnumDataTypes.NoDataType;
                case 2:
                case 3:
                    return EnumDataTypes.Integer;
                default: return EnumDataTypes.NoDataType;
            }
        }

        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable iSymbolTable)
        {
            switch (ithOperand)
            {
                case 0: return 1;

                case 1: return 1; //operand S1 should have 1 occupied bit coil

                // D1 spans ceil(S1 / 2) units, so S1 = 7 gives 3 + 1 = 4; an empty S1 counts as 1.
                // Convert.ToInt16 throws an OverflowException above 32767.
                case 2://operand D1
                    int moveCount = 1; //initialized value
                    if (!string.IsNullOrEmpty(GetOperand(1).AllocationNumber))
                        moveCount = Convert.ToInt16(GetOperand(1).AllocationNumber);
                    int tempMoveCount = moveCount / 2;
                    if ((moveCount % 2) != 0) tempMoveCount = tempMoveCount + 1;

                    return tempMoveCount;

                // Slot 0, S1, D2 and any other index each report one unit.
                case 3: return 1;//there should be always one coil in the number of ladder units regardless if he MessageType says we need 2 bytes.

                default: return 1;
            }
        }
        /// <summary>
        /// Show the operands in searching rung (tagname, location and description)
        /// </summary>
        public override string DisplaySearchResult(ISymbolTable symbolTable)
        {
            int operandCount = Math.Max(0, operandList.Count);
            // Output starts with the symbol name and mnemonic in parentheses. Operands follow,
            // each after ", ", skipping those of type NONE and those with no allocation number.
            StringBuilder strBld = new StringBuilder();
            strBld.Append(GetSymbolName() + " (" + GetMnemonicSymbol() + ")");
            for (int i = 0; i < operandCount; ++i)
            {
                EnumOperandFieldType opType = GetOperandFieldType(i);
                if (opType != EnumOperandFieldType.NONE && GetOperand(i).AllocationNumber.Equals(string.Empty) == false)
                {
                    string TagOrAllocationNumber = null;
                    // Variable-bit operands show the raw allocation number when tag names are
                    // turned off; all other cases go through the symbol table's tag lookup.
                    if (opType == EnumOperandFieldType.OpFieldType_VARIABLE_BIT && ! WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        TagOrAllocationNumber = GetOperand(i).AllocationNumber;
                    }
                    else
                    {
                        TagOrAllocationNumber = symbolTable.GetTagName(GetOperand(i).AllocationNumber);
                    }
                    strBld.Append(", ");
                    // Slot 0 is printed bare. Others are prefixed with their prompt and ":" when
                    // one exists, so S1 at D0100 with its repeat flag set prints ", S1:D0100 R".
                    if (i > 0)
                    {
                        string operandPrompt = GetOperandPrompt(i);
                        if (operandPrompt != string.Empty)
                        {
                            strBld.Append(operandPrompt);
                            strBld.Append(":");
                        }
                        strBld.Append(TagOrAllocationNumber);
                        if (HasRepeatFlag(i) && ! operandPrompt.Equals("REP")/*Not supported for "REP", yet. */)
                            strBld.Append(GetRepeatFlag(i) ? " R" : " -");
                    }
                    else
                    {
                        strBld.Append(TagOrAllocationNumber);
                    }

                }
            }
            return strBld.ToString();
        }

        /// <summary>
        /// Returns false for every index in this class and in subclasses that do not override it.
        /// </summary>
        public override bool IsOperandEditable(int operandIndex)
        {
            return false;// Macro operands are not editable.
        }
    }

}
