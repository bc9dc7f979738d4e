/*
 * Defines ladder rung elements for indirect bit moves, indirect move not, move not, N data repeat
 * set and TCCST instructions. For each one it sets the operand slots, prompts, monitor display
 * types, per-operand data types and cross-reference registration. Constructors size operandList,
 * set dataType, endPosition and coilType, and call RetrieveMnemonicSymbolNameInfo last, after the
 * coil type is final. AppendMnemonic emits the mnemonic symbol with its data type suffix, followed
 * by one entry per written operand. ProcessRungElement clears crossReferenceInfo and registers
 * each operand again through ProcessOperand. Where a constant gives an indirect offset, it expands
 * a base operand into a counted range under the pseudo-indices -1 and -2.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect bit move with five operand slots labelled S1, S2, D1, D2 and REP. S1 and D1 are
    /// typed as bits and S2 and D2 as words, while the instruction's own dataType is Word.
    /// </summary>
    [Serializable]
    public class IndirectBitMove : AdvancedInstruction
    {
        public IndirectBitMove(Point startPosition)
            : base(startPosition)
        {
            // Clears whatever the base constructor put in operandList, so the instruction ends up
            // with exactly the five slots added below.
            operandList.Clear();

            // Five slots give indices 0 to 4. AppendMnemonic writes indices 1 to 4, so slot 0 is
            // never emitted as an operand line.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            // The element spans one rung element width to the right of its start position and
            // keeps the Y coordinate of end position 0.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.IndirectBitMove;

            // Runs after coilType is assigned, so the mnemonic information is retrieved for the
            // indirect bit move coil type.
            RetrieveMnemonicSymbolNameInfo();
        }

        #region #   Abstract Method Definitions   #

        /// <summary>
        /// Returns the label for each operand slot. Any other index, including the -1 and -2
        /// pseudo-indices, gets an empty string.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                    return "S1";
                case INDEX_SOURCE_2:
                    return "S2";
                case INDEX_DESTINATION_1:
                    return "D1";
                case INDEX_DESTINATION_2:
                    return "D2";
                case INDEX_REPEAT_TIMES:
                    return "REP";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes one mnemonic for the instruction symbol plus its data type suffix, then one for
        /// each operand from slot 1 to slot 4, all at the element's start position. It always
        /// reports success.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Timer or counter operands in S2 or D2 use the timer/counter format. Otherwise S1 and D1
        /// are shown as bits and S2 and D2 as unsigned two-byte decimals, and every other slot
        /// returns 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // An empty allocation number skips the timer/counter test, because indexing it with
            // [0] would throw.
            if (allocationNumber.Length != 0)
            {
                // Only S2 and D2 take the timer/counter type. A T or C operand in S1 or D1 falls
                // through to the Bit type below.
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    if (operandIndex == INDEX_SOURCE_2 || operandIndex == INDEX_DESTINATION_2)
                    {
                        return (int)MonitorTypes.TimCnt;
                    }
                }
            }

            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    return (int)MonitorTypes.Bit;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return (int)MonitorTypes.USDec2Byte;
            }

            return 0;
        }

        /// <summary>
        /// The -2 and -1 cases cover the pseudo-indices used for expanded ranges. Those indices,
        /// like REP and any unlisted slot, carry no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -2:
                case -1:
                    return EnumDataTypes.NoDataType;
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    return EnumDataTypes.Bit;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Each of the four main operands occupies one operand. REP, the pseudo-indices and any
        /// other index occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_1:
                case INDEX_DESTINATION_2:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rebuilds crossReferenceInfo on every call, registering the source pair first, then the
        /// destination pair, and returns the filled object. When the constant test on a side
        /// succeeds (S2 on the source side, D1 on the destination side), an operand is offset by a
        /// computed start and registered as a counted range rather than a single bit.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Clearing first keeps entries from an earlier call from piling up alongside the new
            // ones.
            this.crossReferenceInfo.Clear();

            string sourceDataAllocationNumber = GetOperand(INDEX_SOURCE_2).AllocationNumber;
            string sourceBaseAllocationNumber = GetOperand(INDEX_SOURCE_1).AllocationNumber;

            MonitorOperand monitorOperand = new MonitorOperand(sourceDataAllocationNumber);

            // Only a constant S2 triggers range expansion. For any other S2, the else branch
            // registers S1 as a single bit.
            if (monitorOperand.OperandType == EnumOperandTypes.HexConstant)
            {
                string repeatString = GetOperand(INDEX_SOURCE_1).AllocationNumber;

                // An empty S1 registers nothing for the source base; in that case only S2 is
                // registered, below.
                if (!repeatString.Equals(string.Empty))
                {
                    MonitorOperand repeatOperand  = null;
                    repeatOperand = new MonitorOperand(repeatString);

                    int start = repeatOperand.AllocationNumber;

                    // The range defaults to one entry and grows only when S1 has its repeat flag
                    // set.
                    int noOfIterations = 1;

                    if (GetOperand(INDEX_SOURCE_1).RepeatFlag)
                    {
                        // Int32.TryParse sets noOfIterations to 0 when the text is not a number.
                        Int32.TryParse(GetOperand(0).AllocationNumber, out noOfIterations);
                    }

                    // For a non-bit device, the bit span is turned into a span of 16-bit words.
                    // With start 20 and 30 iterations, indexStart is 20/16 = 1 and indexEnd is
                    // 49/16 = 3, so start becomes 1 and three words are counted.
                    if (!GlobalFunctions.IsBitDevice(repeatOperand.OperandString))
                    {
                        int indexStart = start / 16;
                        int indexEnd = (start + noOfIterations - 1) / 16;
                        start = indexStart;
                        noOfIterations = indexEnd - indexStart + 1;
                    }

                    // Shifts the S1 operand by start (a word index for non-bit devices, a bit
                    // offset otherwise), so the range registered next begins at the shifted
                    // operand.
                    repeatOperand.IncrementOperand((uint)start);

                    // Pseudo-index -1 with NoDataType registers noOfIterations entries beginning
                    // at the shifted operand.
                    ProcessOperand(-1, 1, noOfIterations, EnumDataTypes.NoDataType, repeatOperand.OperandString, symbolTable);
                    if (sourceDataAllocationNumber != repeatOperand.OperandString)
                    {
                        ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, sourceBaseAllocationNumber, symbolTable);
                    }
                }
            }
            else
            {
                // When S2 is not a constant, S1 is registered as one bit at its own address.
                ProcessOperand(INDEX_SOURCE_1, 1, 1, EnumDataTypes.Bit, sourceBaseAllocationNumber, symbolTable);
            }

            // S2 is always registered as a single word, whichever branch ran above.
            ProcessOperand(INDEX_SOURCE_2, 1, 1, EnumDataTypes.Word, sourceDataAllocationNumber, symbolTable);

            string destinationDataAllocationNumber = GetOperand(INDEX_DESTINATION_2).AllocationNumber;
            string destinationBaseAllocationNumber = GetOperand(INDEX_DESTINATION_1).AllocationNumber;

            // On the destination side the constant test is made on D1, and D2 is the operand that
            // gets shifted.
            monitorOperand = new MonitorOperand(destinationBaseAllocationNumber);

            MonitorOperand destinationOperand = new MonitorOperand(destinationDataAllocationNumber);
            if (EnumOperandTypes.HexConstant == monitorOperand.OperandType)
            {
                if (!destinationBaseAllocationNumber.Equals(string.Empty))
                {
                    // Start is the numeric part that MonitorOperand parsed from D1.
                    int start = monitorOperand.AllocationNumber;

                    int noOfIterations = 1;

                    if (GetOperand(INDEX_DESTINATION_2).RepeatFlag)
                    {
                        // Convert.ToInt32 throws a FormatException for non-numeric REP text,
                        // whereas the source count uses TryParse.
                        noOfIterations = Convert.ToInt32(GetOperand(INDEX_REPEAT_TIMES).AllocationNumber);
                    }

                    // Same bit-to-word conversion as on the source side, chosen by whether D2's
                    // device is a bit device.
                    if (!GlobalFunctions.IsBitDevice(destinationOperand.OperandString))
                    {
                        int indexStart = start / 16;
                        int indexEnd = (start + noOfIterations - 1) / 16;
                        start = indexStart;
                        noOfIterations = indexEnd - indexStart + 1;
                    }

                    // Shifts D2 by start so the registered range begins at the shifted address.
                    destinationOperand.IncrementOperand((uint)start);

                    ProcessOperand(INDEX_SOURCE_2, 1, noOfIterations, EnumDataTypes.Word, destinationOperand.OperandString, symbolTable);
                    if (destinationDataAllocationNumber != destinationOperand.OperandString)
                    {
                        ProcessOperand(INDEX_DESTINATION_1, 1, 1, EnumDataTypes.Bit, destinationDataAllocationNumber, symbolTable);
                    }
                }
            }
            else
            {
                // When D1 is not a constant, it is registered as one bit at its own address.
                ProcessOperand(INDEX_DESTINATION_1, 1, 1, EnumDataTypes.Bit, destinationBaseAllocationNumber, symbolTable);
            }

            // D2 is always registered as a single word.
            ProcessOperand(INDEX_DESTINATION_2, 1, 1, EnumDataTypes.Word, destinationDataAllocationNumber, symbolTable);

            return this.crossReferenceInfo;
        }
        #endregion   #   Abstract Method Definitions   #
    }

    /// <summary>
    /// Provides properties and methods to insert a bit move not instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveNot : IndirectBitMove
    {
        /// <summary>
        /// Rebuilds the same five-slot layout and setup as the base constructor and differs only in
        /// the coil type, so all other behaviour is inherited from IndirectBitMove.
        /// </summary>
        public IndirectBitMoveNot(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.IndirectBitMoveNot;

            // Called again after the coil type changes, so the retrieval uses the Not coil type
            // instead of the one the base constructor set.
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    /// <summary>
    /// Provides properties and methods to insert an indirect bit move not instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveNotMicroSmart : IndirectBitMoveMicroSmart
    {
        /// <summary>
        /// Keeps all MicroSmart indirect bit move behaviour and replaces only the coil type. The
        /// mnemonic retrieval then runs again for that coil type.
        /// </summary>
        public IndirectBitMoveNotMicroSmart(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.IndirectBitMoveNot_MS;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    /// <summary>
    /// Provides properties and methods to insert an indirect bit move instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveMicroSmart : IndirectMove
    {
        /// <summary>
        /// Builds on IndirectMove's constructor and operand layout, clears the instruction's data
        /// type and sets the MicroSmart indirect bit move coil type before the mnemonic retrieval.
        /// </summary>
        public IndirectBitMoveMicroSmart(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.NoDataType;
            coilType = (int)CoilTypes.IndirectBitMove_MS;

            RetrieveMnemonicSymbolNameInfo();
        }

        #region #   Abstract Method Definitions   #

        /// <summary>
        /// Pseudo-index -1 is labelled like S1 and -2 like D1. Any unlisted index gets an empty
        /// string.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:
                case INDEX_SOURCE_1:
                    return "S1";
                case INDEX_SOURCE_2:
                    return "S2";
                case -2:
                case INDEX_DESTINATION_1:
                    return "D1";
                case INDEX_DESTINATION_2:
                    return "D2";
                case INDEX_REPEAT_TIMES:
                    return "REP";
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike IndirectBitMove, any operand starting with T or C is shown as a timer/counter
        /// value, whatever its slot.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length != 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    return (int)MonitorTypes.TimCnt;
                }
            }

            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    // A D-prefixed S1 or D1 is shown as an unsigned two-byte decimal instead of a
                    // bit. An empty string stays Bit, because the length is checked before
                    // indexing.
                    if (allocationNumber.Length != 0 && allocationNumber[0] == 'D')
                    {
                        return (int)MonitorTypes.USDec2Byte;
                    }
                    return (int)MonitorTypes.Bit;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return (int)MonitorTypes.USDec2Byte;
            }

            return 0;
        }

        /// <summary>
        /// Same per-operand types as IndirectBitMove: bits for S1 and D1, words for S2 and D2, and
        /// none for REP and the pseudo-indices.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -2:
                case -1:
                    return EnumDataTypes.NoDataType;
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    return EnumDataTypes.Bit;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        #endregion   #   Abstract Method Definitions   #

        #region #   Abstract Method Definitions   #
        /// <summary>
        /// Maps the pseudo-indices that ProcessRungElement passes for the expanded ranges to real
        /// slots: -2 (destination) becomes 3 and -1 (source) becomes 1. Every other index is
        /// returned unchanged.
        /// </summary>
        protected override int GetOperandIndexForCrossRef(int operandIndex)
        {
            if (operandIndex == -2)
            {
                return 3;
            }
            else if (operandIndex == -1)
            {
                return 1;
            }

            return operandIndex;
        }
        #endregion   #   Abstract Method Definitions   #

        /// <summary>
        /// Each main operand occupies one operand. REP and the pseudo-indices occupy none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_1:
                case INDEX_DESTINATION_2:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// When S2 is a constant, its value gives the offset applied to S1, and the span is
        /// registered under -1. The destination side does the same with D2 as the constant and D1
        /// as the base, registered under -2. A base operand is also registered as a single bit when
        /// shifting changed its text, and S2 and D2 are always registered as words.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();

            string repeatString = GetOperand(INDEX_SOURCE_1).AllocationNumber;
            string sourceBaseAllocationNumber = GetOperand(INDEX_SOURCE_2).AllocationNumber;

            // monitorOperand holds S1, the operand to be shifted, and sourceBaseOperand holds S2,
            // the constant that gives the offset.
            MonitorOperand monitorOperand = new MonitorOperand(repeatString);
            MonitorOperand sourceBaseOperand = new MonitorOperand(sourceBaseAllocationNumber);

            if (sourceBaseOperand.OperandType == EnumOperandTypes.HexConstant)
            {
                string sourceH = GetOperand(INDEX_SOURCE_1).AllocationNumber;

                // An empty S1 leaves the source base unregistered; S2 is still registered further
                // down.
                if (!sourceH.Equals(string.Empty))
                {
                    // The constant is read as hexadecimal after a leading '$' and as decimal
                    // otherwise, so "$1A" and "26" both give 26. A string that is not a number
                    // makes Convert.ToInt32 throw.
                    int start = (sourceBaseOperand.OperandString[0] == '$') ? Convert.ToInt32(sourceBaseOperand.OperandString.Substring(1), 16) : Convert.ToInt32(sourceBaseOperand.OperandString, 10);

                    int noOfIterations = 1;

                    if (GetOperand(INDEX_SOURCE_1).RepeatFlag)
                    {
                        // The count comes from REP. Int32.TryParse sets it to 0 if REP is not a
                        // number.
                        Int32.TryParse(GetOperand(INDEX_REPEAT_TIMES).AllocationNumber, out noOfIterations);
                    }

                    // For a non-bit S1 device, the bit span becomes a word span. Start 0 with 16
                    // iterations gives indexEnd 15/16 = 0, so one word. Start 15 with 2 iterations
                    // covers words 0 and 1, so two words.
                    if (!GlobalFunctions.IsBitDevice(monitorOperand.OperandString))
                    {
                        int indexStart = start / 16;
                        int indexEnd = (start + noOfIterations - 1) / 16;
                        start = indexStart;
                        noOfIterations = indexEnd - indexStart + 1;
                    }

                    // Shifts S1 by start, so the range registered under -1 begins at the shifted
                    // operand.
                    monitorOperand.IncrementOperand((uint)start);


                    ProcessOperand(-1, 1, noOfIterations, EnumDataTypes.NoDataType, monitorOperand.OperandString, symbolTable);
                    // When shifting changed the text, the unshifted S1 is also registered at slot
                    // 1 as a bit.
                    if (repeatString != monitorOperand.OperandString)
                    {
                        ProcessOperand(1, 1, 1, EnumDataTypes.Bit, repeatString, symbolTable);
                    }

                }

            }
            else
            {
                // When S2 is not a constant, S1 is registered as one bit at its own address.
                ProcessOperand(INDEX_SOURCE_1, 1, 1, EnumDataTypes.Bit, repeatString, symbolTable);
            }

            //set source2 allcation and crossreference
            ProcessOperand(INDEX_SOURCE_2, 1, 1, EnumDataTypes.Word, sourceBaseAllocationNumber, symbolTable);

            string destinationDataAllocationNumber = GetOperand(INDEX_DESTINATION_2).AllocationNumber;
            string destinationBaseAllocationNumber = GetOperand(INDEX_DESTINATION_1).AllocationNumber;

            // The roles are mirrored for the destination: monitorOperand now holds D2, the
            // constant offset, and sourceBaseOperand holds D1, the base to be shifted.
            monitorOperand = new MonitorOperand(destinationDataAllocationNumber);
            sourceBaseOperand = new MonitorOperand(destinationBaseAllocationNumber);

            if (EnumOperandTypes.HexConstant == monitorOperand.OperandType)
            {
                if (!destinationBaseAllocationNumber.Equals(string.Empty))
                {
                    int start = (monitorOperand.OperandString[0] == '$') ? Convert.ToInt32(monitorOperand.OperandString.Substring(1), 16) : Convert.ToInt32(monitorOperand.OperandString, 10);

                    int noOfIterations = 1;
                    

                    // The count applies only when D1 has its repeat flag set. Convert.ToInt32
                    // throws on non-numeric REP text here, whereas the source side uses TryParse.
                    if (GetOperand(INDEX_DESTINATION_1).RepeatFlag)
                    {
                        noOfIterations = Convert.ToInt32(GetOperand(INDEX_REPEAT_TIMES).AllocationNumber);
                    }

                    // The bit-to-word conversion depends on whether D1's device is a bit device.
                    if (!GlobalFunctions.IsBitDevice(sourceBaseOperand.OperandString))
                    {
                        int indexStart = start / 16;
                        int indexEnd = (start + noOfIterations - 1) / 16;
                        start = indexStart;
                        noOfIterations = indexEnd - indexStart + 1;
                    }
                    sourceBaseOperand.IncrementOperand((uint)start);

                    // Pseudo-index -2 registers the shifted D1 range with no data type.
                    // GetOperandIndexForCrossRef maps it back to slot 3.
                    ProcessOperand(-2, 1, noOfIterations, EnumDataTypes.NoDataType, sourceBaseOperand.OperandString, symbolTable);
                    if (destinationBaseAllocationNumber != sourceBaseOperand.OperandString)
                    {
                        // When shifting changed the text, the unshifted D1 is also registered at
                        // slot 3 as a bit.
                        ProcessOperand(3, 1, 1, EnumDataTypes.Bit, destinationBaseAllocationNumber, symbolTable);
                    }
                }
            }
            else
            {
                // When D2 is not a constant, D1 is registered at slot 3 as a single bit.
                ProcessOperand(3, 1, 1, EnumDataTypes.Bit, destinationBaseAllocationNumber, symbolTable);
            }

            // D2 is always registered as a single word.
            ProcessOperand(INDEX_DESTINATION_2, 1, 1, EnumDataTypes.Word, destinationDataAllocationNumber, symbolTable);

            return this.crossReferenceInfo;
        }
    }

    /// <summary>
    /// Indirect move not with six operand slots. S1 and D1 can carry repeat flags and are typed as
    /// bits, S2 and D2 are typed as words, and the REP slot is written only when a repeat flag is
    /// set.
    /// </summary>
    [Serializable]
    public class IndirectMoveNot : AdvancedInstruction
    {
        public IndirectMoveNot(Point startPosition)
            : base(startPosition)
        {
            // Six slots, one more than the indirect bit moves, because AppendMnemonic can read
            // slot 5 for the repeat count.
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.MoveIndirectNot;

            RetrieveMnemonicSymbolNameInfo();
        }

        #region #   Abstract Method Definitions   #

        /// <summary>
        /// Any index not listed gets an empty label.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                    return "S1";
                case INDEX_SOURCE_2:
                    return "S2";
                case INDEX_DESTINATION_1:
                    return "D1";
                case INDEX_DESTINATION_2:
                    return "D2";
                case INDEX_REPEAT_TIMES:
                    return "REP";
            }

            return string.Empty;
        }

        /// <summary>
        /// Only S1 and D1 can carry a repeat flag. The explicit cases for S2, D2 and REP fall into
        /// default and return false.
        /// </summary>
        public override bool HasRepeatFlag(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    return true;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                case INDEX_REPEAT_TIMES:
                default:
                    return false;
            }
        }

        /// <summary>
        /// After the symbol line, operands 1 to 4 are written, with 'R' or '-' marking the repeat
        /// flag on operands 1 and 3. Operand 5 follows only when either flag is set, so a move
        /// without repeat emits five lines and one with repeat emits six.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, (GetRepeatFlag(1) ? 'R' : '-')));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber, (GetRepeatFlag(3) ? 'R' : '-')));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            if (GetRepeatFlag(1) || GetRepeatFlag(3))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
            }

            return true;
        }

        /// <summary>
        /// A T or C operand in S1 is shown as a current value and in D1 as a preset value, sized by
        /// dataType: two bytes for Word, four for DWORD, and 0 for any other type. S2 and D2 always
        /// use the two-byte current value, and a T or C operand in any other slot falls through to
        /// the general switch.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length != 0)
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    switch (operandIndex)
                    {
                        case INDEX_SOURCE_1:
                            switch (dataType)
                            {
                                case EnumDataTypes.Word:
                                    return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                                case EnumDataTypes.DWORD:
                                    return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                                default:
                                    return 0;
                            }
                        case INDEX_DESTINATION_1:
                            switch (dataType)
                            {
                                case EnumDataTypes.Word:
                                    return (int)MonitorTypes.TimCntPresetUSDEC2Byte;
                                case EnumDataTypes.DWORD:
                                    return (int)MonitorTypes.TimCntPresetUSDEC4Byte;
                                default:
                                    return 0;
                            }
                        case INDEX_SOURCE_2:
                        case INDEX_DESTINATION_2:
                            return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                    }
                }
            }

            // For other operands, S1 and D1 follow dataType, including Float as a four-byte float.
            // S2 and D2 are always unsigned two-byte decimals.
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    switch (dataType)
                    {
                        case EnumDataTypes.Word:
                            return (int)MonitorTypes.USDec2Byte;
                        case EnumDataTypes.DWORD:
                            return (int)MonitorTypes.USDec4Byte;
                        case EnumDataTypes.Float:
                            return (int)MonitorTypes.Float4Byte;
                        default:
                            return 0;
                    }
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return (int)MonitorTypes.USDec2Byte;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unlike the bit move classes, there are no pseudo-index cases. Every index other than the
        /// four main operands, including REP, has no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_DESTINATION_1:
                    return EnumDataTypes.Bit;
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// The four main operands can be edited in place. REP and every other index need the edit
        /// dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_1:
                case INDEX_DESTINATION_2:
                    return true;
                default:
                    return false;
            }
        }
        #endregion   #   Abstract Method Definitions   #
    }

    /// <summary>
    /// Provides properties and methods to insert a move not instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class MoveNot : Move
    {
        /// <summary>
        /// Replaces the base operand list with four slots, fixes the data type to Word and sets the
        /// move not coil type before the mnemonic retrieval.
        /// </summary>
        public MoveNot(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.MoveNot;

            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Keeps whatever operand layout the base constructor builds from firstOperand and changes
        /// only the coil type, retrieving the mnemonic information again afterwards.
        /// </summary>
        public MoveNot(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.MoveNot;

            RetrieveMnemonicSymbolNameInfo();
        }
    }

    /// <summary>
    /// Provides properties and methods to insert a N data repeat set instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class NDataRepeatSet : AdvancedInstruction
    {
        /// <summary>
        /// Replaces the base operand list with four slots, fixes the data type to Word and sets the
        /// N data repeat set coil type.
        /// </summary>
        public NDataRepeatSet(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.NDataRepeatSet;

            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Keeps the layout the base constructor builds from firstOperand and only replaces the
        /// coil type before the mnemonic retrieval.
        /// </summary>
        public NDataRepeatSet(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.NDataRepeatSet;

            RetrieveMnemonicSymbolNameInfo();
        }

        #region #   Abstract method definition   #

        /// <summary>
        /// Labels only the N_W, S1 and D1 slots. Every other index gets an empty string.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                    return "N_W";
                case INDEX_SOURCE_2:
                    return "S1";
                case INDEX_DESTINATION_1:
                    return "D1";
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the symbol line, then operands 1 to 3. When the repeat flag of slot 0 or slot 1
        /// is set, one more line is added carrying operand 2's allocation number.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            if (GetRepeatFlag(0) || GetRepeatFlag(1))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            }

            return true;
        }

        /// <summary>
        /// An empty allocation number returns 0 for every slot. A T or C operand in S1 always uses
        /// the two-byte current value, while S2 (current) and D1 (preset) follow the data type
        /// symbol. (W) and (I) are two-byte and (D) and (L) four-byte, with (I) and (L) signed; (F)
        /// or any other symbol gives 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (allocationNumber.Length != 0)
            {
                if (allocationNumber.Length != 0)
                {
                    if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                    {
                        // A T or C operand in a slot other than the three listed here leaves this
                        // switch and continues to the general switch below.
                        switch (operandIndex)
                        {
                            case INDEX_SOURCE_1:
                                return (int)MonitorTypes.TimCntCurrentUSDEC2Byte; // All types are MonitorTypes.TimerCounterCurrent
                            case INDEX_SOURCE_2:
                                switch (GetDataTypeSymbol())
                                {
                                    case "(W)":
                                        return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                                    case "(I)":
                                        return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
                                    case "(D)":
                                        return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                                    case "(L)":
                                        return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
                                    default:
                                        return 0;
                                }
                            case INDEX_DESTINATION_1:
                                switch (this.GetDataTypeSymbol())
                                {
                                    case "(W)":
                                        return (int)MonitorTypes.TimCntPresetUSDEC2Byte;
                                    case "(I)":
                                        return (int)MonitorTypes.TimCntPresetSNDEC2Byte;
                                    case "(D)":
                                        return (int)MonitorTypes.TimCntPresetUSDEC4Byte;
                                    case "(L)":
                                        return (int)MonitorTypes.TimCntPresetSNDEC4Byte;
                                    default:
                                        return 0;
                                }
                        }
                    }
                }

                // In the general case, S1 is always an unsigned two-byte decimal, and S2 and D1
                // follow the data type symbol, with (F) shown as a four-byte float. Unlisted slots
                // fall out of the switch and return 0.
                switch (operandIndex)
                {
                    case INDEX_SOURCE_1:
                        return (int)MonitorTypes.USDec2Byte;
                    case INDEX_SOURCE_2:
                    case INDEX_DESTINATION_1:
                        switch (GetDataTypeSymbol())
                        {
                            case "(W)":
                                return (int)MonitorTypes.USDec2Byte;
                            case "(I)":
                                return (int)MonitorTypes.SNDec2Byte;
                            case "(D)":
                                return (int)MonitorTypes.USDec4Byte;
                            case "(L)":
                                return (int)MonitorTypes.SNDec4Byte;
                            case "(F)":
                                return (int)MonitorTypes.Float4Byte;
                            default:
                                return 0;
                        }
                }
            }

            return 0;
        }

        /// <summary>
        /// S1 is always a word and S2 takes the instruction's data type. D1 takes that data type
        /// only when S1 is a constant and is treated as a bit otherwise.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                    return EnumDataTypes.Word;
                case INDEX_SOURCE_2:
                    return dataType;
                case INDEX_DESTINATION_1:
                    if (GlobalFunctions.GetOperandType(GetOperand(INDEX_SOURCE_1).AllocationNumber) == EnumOperandTypes.HexConstant)
                    {
                        return dataType;
                    }
                    return EnumDataTypes.Bit;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// The three labelled slots occupy one operand each, and every other index occupies none.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case INDEX_SOURCE_1:
                case INDEX_SOURCE_2:
                case INDEX_DESTINATION_1:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Walks slots 1 up to GetNoOfOperands() minus one, skipping slot 0. Every slot except D1
        /// is registered once with its own occupied count and type. D1 is registered across as many
        /// entries as the constant in S1 gives, so an S1 of 5 registers five entries from D1, while
        /// a non-constant S1 leaves the count at one.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            this.crossReferenceInfo.Clear();

            for (int i = GetNoOfOperands(), index = 1; index < i; index++)
            {
                OperandStruct operand = this.GetOperand(index);
                string allocationNumber = GetOperand(index).AllocationNumber;

                if (index != INDEX_DESTINATION_1)
                {
                    this.ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), 1, this.GetDataTypeOfEachOperand(index), allocationNumber, symbolTable);
                }
                else
                {
                    int numberOfIndices = 1;
                    string repeatString = this.GetOperand(INDEX_SOURCE_1).AllocationNumber;
                    if (GlobalFunctions.GetOperandType(repeatString) == EnumOperandTypes.HexConstant)
                    {
                        // Int32.TryParse reads the constant as decimal and leaves the count at 0
                        // if it cannot.
                        Int32.TryParse(repeatString, out numberOfIndices);
                    }

                    this.ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), numberOfIndices, this.GetDataTypeOfEachOperand(index), allocationNumber, symbolTable);

                }
            }
            return this.crossReferenceInfo;
        }
        #endregion   #   Abstract method definition   #
    }

    /// <summary>
    /// Provides properties and methods to insert a TCCST instruction to the ladder area.
    /// </summary>
    [Serializable]
    public class TCCST : Move
    {
        /// <summary>
        /// Replaces the base operand list with four slots, fixes the data type to Word and sets the
        /// TCCST coil type before the mnemonic retrieval.
        /// </summary>
        public TCCST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)CoilTypes.TCCST;

            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Keeps the layout the base constructor builds from firstOperand and only replaces the
        /// coil type.
        /// </summary>
        public TCCST(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
            coilType = (int)CoilTypes.TCCST;

            RetrieveMnemonicSymbolNameInfo();
        }

        #region #   Abstract Method Definitions   #
        /// <summary>
        /// A T or C operand in S1 or S2 is shown as a current value chosen by dataType. Word and
        /// Integer are two-byte unsigned and signed, DWORD and Double four-byte unsigned and
        /// signed, and Float or any other type gives 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // string.IsNullOrEmpty covers both null and empty before the [0] index. A null
            // allocation number goes on to the general case.
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
                {
                    if (operandIndex == INDEX_SOURCE_1 || operandIndex == INDEX_SOURCE_2)
                    {
                        switch (dataType)
                        {
                            case EnumDataTypes.Word:
                                return (int)MonitorTypes.TimCntCurrentUSDEC2Byte;
                            case EnumDataTypes.Integer:
                                return (int)MonitorTypes.TimCntCurrentSNDEC2Byte;
                            case EnumDataTypes.DWORD:
                                return (int)MonitorTypes.TimCntCurrentUSDEC4Byte;
                            case EnumDataTypes.Double:
                                return (int)MonitorTypes.TimCntCurrentSNDEC4Byte;
                            default:
                                return 0;
                        }
                    }
                }
            }

            // For other operands, only S1 has a monitor type, chosen by dataType with Float as a
            // four-byte float. Every other slot returns 0, including a T or C operand outside S1
            // and S2.
            if (operandIndex == INDEX_SOURCE_1)
            {
                switch (dataType)
                {
                    case EnumDataTypes.Word:
                        return (int)MonitorTypes.USDec2Byte;
                    case EnumDataTypes.Integer:
                        return (int)MonitorTypes.SNDec2Byte;
                    case EnumDataTypes.DWORD:
                        return (int)MonitorTypes.USDec4Byte;
                    case EnumDataTypes.Double:
                        return (int)MonitorTypes.SNDec4Byte;
                    case EnumDataTypes.Float:
                        return (int)MonitorTypes.Float4Byte;
                    default:
                        return 0;
                }
            }
            return 0;
        }
        #endregion   #   Abstract Method Definitions   #
    }
}
