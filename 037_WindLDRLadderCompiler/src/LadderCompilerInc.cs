/*
 * Builds a single ladder rung element from the mnemonic text of one instruction, placing the new
 * object at the given point. The mnemonic is trimmed and matched exactly against a fixed set of
 * strings, and each match constructs one instruction class. For some instructions the class also
 * depends on the target PLC. The CMP, SFTL, SFTR, IBMV, IBMVN, BCDLS and PID cases ask the plc
 * argument. SUM reads GlobalFunctions.PLCType, and PULS, PWM, RAMP and ZRN read
 * GlobalFunctions.CurrentPLC, so that global state must be set before the call. CVDT is the only
 * case that also receives the compiler's symbol table, and an unmatched mnemonic yields null.
 */
#region Using Directives
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.TwoInputElements;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using CommonClasses.DataClasses.Instructions.MacroInstructions;
#endregion

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// Ladder Compiler class
    /// </summary>
    public partial class LadderCompiler : ILadderCompiler
    {
        #region private methods
        /// <summary>
        /// Maps one mnemonic to a freshly constructed element whose constructor gets startPosition,
        /// and for DLOG and TRACE an extra integer. The method only creates the object and does not
        /// add it to any rung, so the caller decides where it goes. The plc argument is read only
        /// in the cases that choose between PLC-specific classes. For every other mnemonic the
        /// result is the same whatever PLC is passed.
        /// </summary>
        private IRungElement NewRungElementFromCoilType(string mnemonic, Point startPosition, IPlc plc)
        {
            // Stays null when no case matches, because the switch has no default branch. An
            // unknown or misspelled mnemonic therefore comes back as null rather than throwing,
            // and callers must check for that before using the result.
            IRungElement newElement = null;
            // Trim removes only leading and trailing whitespace, and string cases compare the
            // whole value with case sensitivity. For example, " MOV " matches MOV but "mov"
            // returns null. Calling Trim on a null mnemonic throws a NullReferenceException before
            // any case is tried.
            switch (mnemonic.Trim())
            {
                // Each case label must be unique, because a duplicate string label does not
                // compile. The order of the cases has no effect on matching. ANDW matches only the
                // exact text ANDW, so it never reaches the AND contact case further down.
                case "ANDW":
                    newElement = new ANDWord(startPosition);
                    break;
                // All six CMP comparison cases use the same test, IsFc5a or IsFT1A, to choose
                // between the FC5A-named class and the plain class. A change to that test must be
                // repeated in each of the six cases to keep them consistent.
                case "CMP=":
                    // For example, with a plc whose IsFc5a returns false and IsFT1A returns true,
                    // the condition is true and "CMP=" produces FC5ACompareEqual. When both return
                    // false it produces CompareEqual.
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareEqual(startPosition);
                    }
                    else
                    {
                        newElement = new CompareEqual(startPosition);
                    }
                    break;
                case "CMP<>":
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareEqualNot(startPosition);
                    }
                    else
                    {
                        newElement = new CompareEqualNot(startPosition);
                    }
                    break;
                case "CMP>":
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareGreaterThan(startPosition);
                    }
                    else
                    {
                        newElement = new CompareGreaterThan(startPosition);
                    }
                    break;
                case "CMP>=":
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareGreaterThanOrEqual(startPosition);
                    }
                    else
                    {
                        newElement = new CompareGreaterThanOrEqual(startPosition);
                    }
                    break;
                case "CMP<":
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareLessThan(startPosition);
                    }
                    else
                    {
                        newElement = new CompareLessThan(startPosition);
                    }
                    break;
                case "CMP<=":
                    if (plc.IsFc5a() || plc.IsFT1A())
                    {
                        newElement = new FC5ACompareLessThanOrEqual(startPosition);
                    }
                    else
                    {
                        newElement = new CompareLessThanOrEqual(startPosition);
                    }
                    break;
                // The counter, timer and data register comparison mnemonics below have no PLC
                // test, so each one maps to a single class for every target.
                case "CC=":
                    newElement = new CounterEqual(startPosition);
                    break;
                case "CC>=":
                    newElement = new CounterGreaterThan(startPosition);
                    break;
                case "TC=":
                    newElement = new TimerEqual(startPosition);
                    break;
                case "TC>=":
                    newElement = new TimerGreaterThan(startPosition);
                    break;
                case "DC=":
                    newElement = new DataRegisterEqual(startPosition);
                    break;
                case "DC>=":
                    newElement = new DataRegisterGreaterThan(startPosition);
                    break;
                case "END":
                    newElement = new End(startPosition);
                    break;
                case "SFR":
                    newElement = new ForwardShiftRegister(startPosition);
                    break;
                case "JMP":
                    newElement = new Jump(startPosition);
                    break;
                case "JEND":
                    newElement = new JumpEnd(startPosition);
                    break;
                case "MCR":
                    newElement = new MasterControlReset(startPosition);
                    break;
                case "MCS":
                    newElement = new MasterControlSet(startPosition);
                    break;
                case "MOV":
                    newElement = new Move(startPosition);
                    break;
                case "MOVN":
                    newElement = new MoveNot(startPosition);
                    break;
                case "IMOV":
                    newElement = new IndirectMove(startPosition);
                    break;
                case "IMOVN":
                    newElement = new IndirectMoveNot(startPosition);
                    break;
                case "NOP":
                    newElement = new NoOperation(startPosition);
                    break;
                // All three normally closed contact mnemonics fall through to one constructor that
                // receives only the position. The element built here therefore does not record
                // whether LODN, ANDN or ORN was given.
                case "LODN":
                case "ANDN":
                case "ORN":
                    newElement = new NormallyClosed(startPosition);
                    break;
                // Likewise, LOD, AND and OR all produce the same NormallyOpen element. How the
                // contact joins the rest of the rung is not passed to the constructor.
                case "LOD":
                case "AND":
                case "OR":
                    newElement = new NormallyOpen(startPosition);
                    break;
                case "OUT":
                    newElement = new Output(startPosition);
                    break;
                case "OUTN":
                    newElement = new OutputNot(startPosition);
                    break;
                case "RST":
                    newElement = new Reset(startPosition);
                    break;
                case "SFRN":
                    newElement = new ReverseShiftRegister(startPosition);
                    break;
                case "ROTL":
                    newElement = new RotateLeft(startPosition);
                    break;
                case "ROTR":
                    newElement = new RotateRight(startPosition);
                    break;
                case "RXD":
                    newElement = new Receive(startPosition);
                    break;
                case "SFTL":
                    // This test checks IsFc5aBrick, IsFc5aBook and IsFT1A rather than IsFc5a as
                    // the CMP cases do. A PLC can therefore get the FC5A compare class but the
                    // plain shift class, or the other way round. Keep each case's own test when
                    // copying one branch into another.
                    if (plc.IsFc5aBrick() || plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        newElement = new ShiftLeftFC5A(startPosition);
                    }
                    else
                    {
                        newElement = new ShiftLeft(startPosition);
                    }
                    break;
                case "SFTR":
                    // SFTR repeats the SFTL test exactly, so the two shift directions always pick
                    // classes of the same family for a given plc.
                    if (plc.IsFc5aBrick() || plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        newElement = new ShiftRightFC5A(startPosition);
                    }
                    else
                    {
                        newElement = new ShiftRight(startPosition);
                    }
                    break;
                case "SOTD":
                    newElement = new SingleOutputDown(startPosition);
                    break;
                case "SOTU":
                    newElement = new SingleOutputUp(startPosition);
                    break;
                case "TML":
                    newElement = new Timer1Sec(startPosition);
                    break;
                case "TMS":
                    newElement = new Timer1MSec(startPosition);
                    break;
                case "TMH":
                    newElement = new Timer10MSec(startPosition);
                    break;
                case "TIM":
                    newElement = new Timer100MSec(startPosition);
                    break;
                case "TXD":
                    newElement = new Transmit(startPosition);
                    break;
                case "CNT":
                    newElement = new CounterAdding(startPosition);
                    break;
                case "BMOV":
                    newElement = new BlockMove(startPosition);
                    break;
                case "NSET":
                    newElement = new NDataSet(startPosition);
                    break;
                case "NRS":
                    newElement = new NDataRepeatSet(startPosition);
                    break;
                case "IBMV":
                    // IBMV adds IsFc4a to the SFTL set of checks. Any plc for which one of the
                    // four returns true gets the MicroSmart-named class, and only when all four
                    // are false is IndirectBitMove built.
                    if (plc.IsFc4a() || plc.IsFc5aBrick() || plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        newElement = new IndirectBitMoveMicroSmart(startPosition);
                    }
                    else
                    {
                        newElement = new IndirectBitMove(startPosition);
                    }
                    break;
                case "IBMVN":
                    // IBMVN uses the same four checks as IBMV, so the plain and negated indirect
                    // bit moves stay in the same class family.
                    if (plc.IsFc4a() || plc.IsFc5aBrick() || plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        newElement = new IndirectBitMoveNotMicroSmart(startPosition);
                    }
                    else
                    {
                        newElement = new IndirectBitMoveNot(startPosition);
                    }
                    break;
                case "ROOT":
                    newElement = new Root(startPosition);
                    break;
                case "SUM":
                    // Unlike the cases above, SUM ignores the plc argument and reads the global
                    // GlobalFunctions.PLCType. Only the MicroSmart value gives Sum, and any other
                    // PLC type gives FC5ASum. The result follows whatever global type is current
                    // at the moment of the call, even when a different plc is passed.
                    if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.MicroSmart)
                    {
                        newElement = new Sum(startPosition);
                    }
                    else
                    {
                        newElement = new FC5ASum(startPosition);
                    }
                    break;
                // ICMP>= is the only interval compare form matched here. Any other ICMP spelling
                // falls through and returns null.
                case "ICMP>=":
                    newElement = new IntervalCompareGreaterThanOrEqual(startPosition);
                    break;
                case "INC":
                    newElement = new Increment(startPosition);
                    break;
                case "SET":
                    newElement = new Set(startPosition);
                    break;
                case "DEC":
                    newElement = new Decrement(startPosition);
                    break;
                case "NEG":
                    newElement = new Negate(startPosition);
                    break;
                case "ROTLC":
                    newElement = new RotateLeftWithCarry(startPosition);
                    break;
                case "ROTRC":
                    newElement = new RotateRightWithCarry(startPosition);
                    break;
                case "BCDLS":
                    // BCDLS uses the same four-way test as IBMV and IBMVN.
                    if (plc.IsFc4a() || plc.IsFc5aBrick() || plc.IsFc5aBook() || plc.IsFT1A())
                    {
                        newElement = new BCDLeftShiftMicroSmart(startPosition);
                    }
                    else
                    {
                        newElement = new BCDLeftShift(startPosition);
                    }
                    break;
                case "HTOB":
                    newElement = new HexToBCD(startPosition);
                    break;
                case "DTCB":
                    newElement = new DataCombine(startPosition);
                    break;
                case "BTOH":
                    newElement = new BCDToHex(startPosition);
                    break;
                case "DTDV":
                    newElement = new DataDivide(startPosition);
                    break;
                case "HTOA":
                    newElement = new HexToAscii(startPosition);
                    break;
                case "ATOH":
                    newElement = new AsciiToHex(startPosition);
                    break;
                case "BTOA":
                    newElement = new BCDToAscii(startPosition);
                    break;
                case "ATOB":
                    newElement = new AsciiToBCD(startPosition);
                    break;
                case "XCHG":
                    newElement = new Exchange(startPosition);
                    break;
                case "LJMP":
                    newElement = new LabelJump(startPosition);
                    break;
                case "LCAL":
                    newElement = new LabelCall(startPosition);
                    break;
                case "LRET":
                    newElement = new LabelReturn(startPosition);
                    break;
                case "LABEL":
                    newElement = new Label(startPosition);
                    break;
                case "CDISP":
                    newElement = new CharacterDisplay(startPosition);
                    break;
                case "XYFS":
                    newElement = new XYFormatSet(startPosition);
                    break;
                case "CVXTY":
                    newElement = new ConvertXToY(startPosition);
                    break;
                case "CVYTX":
                    newElement = new ConvertYToX(startPosition);
                    break;
                case "AVRG":
                    newElement = new Average(startPosition);
                    break;
                case "WKCMP":
                    newElement = new WeekCompare(startPosition);
                    break;
                case "WKTBL":
                    newElement = new WeekTable(startPosition);
                    break;
                case "ADD":
                    newElement = new Addition(startPosition);
                    break;
                case "SUB":
                    newElement = new Subtraction(startPosition);
                    break;
                case "MUL":
                    newElement = new Multiplication(startPosition);
                    break;
                case "DIV":
                    newElement = new Division(startPosition);
                    break;
                case "ORW":
                    newElement = new ORWord(startPosition);
                    break;
                case "XORW":
                    newElement = new XORWord(startPosition);
                    break;
                case "DISP":
                    newElement = new Display(startPosition);
                    break;
                case "DGRD":
                    newElement = new DigitalRead(startPosition);
                    break;
                case "PULS":
                    // Chooses by comparing GlobalFunctions.CurrentPLC for equality with two exact
                    // model strings, not by asking the plc argument. For example, "FT1A-40" gives
                    // FT1APULS, while any other string gives PulseOutput, even one that begins
                    // with FT1A.
                    if (GlobalFunctions.CurrentPLC.Equals("FT1A-40") || GlobalFunctions.CurrentPLC.Equals("FT1A-48"))
                    {
                        newElement = new FT1APULS(startPosition);
                    }
                    else
                    {
                        newElement = new PulseOutput(startPosition);
                    }
                    break;
                case "PWM":
                    // PWM, RAMP and ZRN repeat the same two-string test as PULS. All four cases
                    // must be edited together if the set of models is to stay the same across the
                    // pulse instructions.
                    if (GlobalFunctions.CurrentPLC.Equals("FT1A-40") || GlobalFunctions.CurrentPLC.Equals("FT1A-48"))
                    {
                        newElement = new FT1APWM(startPosition);
                    }
                    else
                    {
                        newElement = new PulseWidthModulation(startPosition);
                    }
                    break;
                case "RAMP":
                    if (GlobalFunctions.CurrentPLC.Equals("FT1A-40") || GlobalFunctions.CurrentPLC.Equals("FT1A-48"))
                        {
                        newElement = new FT1ARAMP(startPosition);
                    }
                    else
                    {
                        newElement = new RampPulseOutput(startPosition);
                    }
                    break;
                case "ZRN":
                    if (GlobalFunctions.CurrentPLC.Equals("FT1A-40") || GlobalFunctions.CurrentPLC.Equals("FT1A-48"))
                    {
                        newElement = new FT1AZRN(startPosition);
                    }
                    else
                    {
                        newElement = new ZeroReturn(startPosition);
                    }
                    break;
                case "DJNZ":
                    newElement = new DecrementJumpNonzero(startPosition);
                    break;
                case "CDP":
                    newElement = new CounterDualPulse(startPosition);
                    break;
                case "CUD":
                    newElement = new CounterUpDown(startPosition);
                    break;
                case "PID":
                    // The order of tests decides the class. IsFc5a is checked first, so a plc for
                    // which both IsFc5a and IsFT1ADisplay are true gets PIDControlEx. PIDTouch is
                    // built only when IsFc5a is false and IsFT1ADisplay is true, and every other
                    // plc gets PIDControl.
                    if (plc.IsFc5a())
                    {
                        newElement = new PIDControlEx(startPosition);
                    }
                    else if (plc.IsFT1ADisplay())
                    {
                        newElement = new PIDTouch(startPosition);
                    }
                    else
                    {
                        newElement = new PIDControl(startPosition);
                    }
                    break;
                case "IOREF":
                    newElement = new IORefresh(startPosition);
                    break;
                case "WKTIM":
                    newElement = new WeekTimer(startPosition);
                    break;
                case "WSFT":
                    newElement = new WordShift(startPosition);
                    break;
                case "ENCO":
                    newElement = new Encode(startPosition);
                    break;
                case "DECO":
                    newElement = new Decode(startPosition);
                    break;
                case "BCNT":
                    newElement = new BitCount(startPosition);
                    break;
                case "ALT":
                    newElement = new AlternateOutput(startPosition);
                    break;
                case "DTIM":
                    newElement = new DualTimer100MSec(startPosition);
                    break;
                case "DTMH":
                    newElement = new DualTimer10MSec(startPosition);
                    break;
                case "DTMS":
                    newElement = new DualTimer1MSec(startPosition);
                    break;
                case "DTML":
                    newElement = new DualTimer1Sec(startPosition);
                    break;
                case "EI":
                    newElement = new EI(startPosition);
                    break;
                case "DI":
                    newElement = new DI(startPosition);
                    break;
                case "TTIM":
                    newElement = new TeachingTimer(startPosition);
                    break;
                case "RUNA":
                    newElement = new RunAccess(startPosition);
                    break;
                case "STPA":
                    newElement = new StopAccess(startPosition);
                    break;
                // MACRO and CMACRO build different classes that are taken from the macro
                // instruction namespaces imported at the top of this file.
                case "MACRO":
                    newElement = new Macro(startPosition);
                    break;
                case "CMACRO":
                    newElement = new CommunicationMacro(startPosition);
                    break;

                // Each ST-suffixed mnemonic in this group maps to a class of the same name with no
                // PLC test.
                case "PWMST":
                    newElement = new PWMST(startPosition);
                    break;
                case "PULSST":
                    newElement = new PULSST(startPosition);
                    break;
                case "RAMPST":
                    newElement = new RAMPST(startPosition);
                    break;
                case "ZRNST":
                    newElement = new ZRNST(startPosition);
                    break;
                case "PIDST":
                    newElement = new PIDST(startPosition);
                    break;
                case "ANST":
                    newElement = new ANST(startPosition);
                    break;
                case "CVDT":
                    // CVDT is the only element here that gets compiler state beyond its position.
                    // The object initializer assigns this compiler's symbolTable field right after
                    // construction, before the element is returned. If symbolTable is not set when
                    // this runs, the element receives whatever value the field holds at that
                    // moment.
                    newElement = new CVDT(startPosition)
                    {
                        SymbolTable = this.symbolTable
                    };
                    break;
                case "RAD":
                    // The angle conversion, trigonometric, logarithm, exponent and power mnemonics
                    // below map one to one to classes, with no dependence on the PLC.
                    newElement = new Radian(startPosition);
                    break;
                case "DEG":
                    newElement = new Degree(startPosition);
                    break;
                case "SIN":
                    newElement = new Sin(startPosition);
                    break;
                case "COS":
                    newElement = new Cos(startPosition);
                    break;
                case "TAN":
                    newElement = new Tan(startPosition);
                    break;
                case "ASIN":
                    newElement = new ASin(startPosition);
                    break;
                case "ACOS":
                    newElement = new ACos(startPosition);
                    break;
                case "ATAN":
                    newElement = new ATan(startPosition);
                    break;
                case "LOG10":
                    newElement = new LOG10(startPosition);
                    break;
                case "LOGE":
                    newElement = new LOGE(startPosition);
                    break;
                case "EXP":
                    newElement = new Exponent(startPosition);
                    break;
                case "POW":
                    newElement = new Power(startPosition);
                    break;
                case "HSCRF":
                    newElement = new HighSpeedCounterRefresh(startPosition);
                    break;
                case "FRQRF":
                    newElement = new FrequencyRefresh(startPosition);
                    break;
                case "COMRF":
                    newElement = new CommunicationRefresh(startPosition);
                    break;
                case "LC=":
                    // The LC compare family has no PLC test, unlike the CMP family, so every
                    // target gets the same six classes.
                    newElement = new LoadCompareEqual(startPosition);
                    break;
                case "LC<>":
                    newElement = new LoadCompareNotEqual(startPosition);
                    break;
                case "LC>":
                    newElement = new LoadCompareGreaterThan(startPosition);
                    break;
                case "LC<":
                    newElement = new LoadCompareLessThan(startPosition);
                    break;
                case "LC>=":
                    newElement = new LoadCompareGreaterThanOrEqual(startPosition);
                    break;
                case "LC<=":
                    newElement = new LoadCompareLessThanOrEqual(startPosition);
                    break;
                case "FIFOF":
                    // FIFOF, FIEX and FOEX always build FC5A-named classes, since these cases
                    // apply no PLC test at all.
                    newElement = new FC5AFirstInFirstOutFormat(startPosition);
                    break;
                case "FIEX":
                    newElement = new FC5AFirstInExecution(startPosition);
                    break;
                case "FOEX":
                    newElement = new FC5AFirstOutExecution(startPosition);
                    break;
                case "SWAP":
                    newElement = new Swap(startPosition);
                    break;
                case "TCCST":
                    newElement = new TCCST(startPosition);
                    break;
                case "TMLO":
                    // The off-delay timer mnemonics, those ending in O, map to classes separate
                    // from the TML, TIM, TMH and TMS timers above.
                    newElement = new Timer1SecOffDelay(startPosition);
                    break;
                case "TIMO":
                    newElement = new Timer100MSecOffDelay(startPosition);
                    break;
                case "TMHO":
                    newElement = new Timer10MSecOffDelay(startPosition);
                    break;
                case "TMSO":
                    newElement = new Timer1MSecOffDelay(startPosition);
                    break;
                case "CNTD":
                    // The D-suffixed counter mnemonics build double-word classes distinct from
                    // CNT, CDP and CUD, so dropping the suffix picks a different element.
                    newElement = new CounterAddingDoubleWord(startPosition);
                    break;
                case "CDPD":
                    newElement = new CounterDualPulseDoubleWord(startPosition);
                    break;
                case "CUDD":
                    newElement = new CounterUpDownDoubleWord(startPosition);
                    break;
                case "HOUR":
                    newElement = new Hour(startPosition);
                    break;
                case "NDSRC":
                    newElement = new NDataSearch(startPosition);
                    break;
                case "TADD":
                    newElement = new TADD(startPosition);
                    break;
                case "TSUB":
                    newElement = new TSUB(startPosition);
                    break;
                case "RNDM":
                    newElement = new RNDM(startPosition);
                    break;
                case "HTOS":
                    newElement = new HTOS(startPosition);
                    break;
                case "STOH":
                    newElement = new STOH(startPosition);
                    break;
                case "PING":
                    newElement = new PING(startPosition);
                    break;
                case "EMAIL":
                    newElement = new EMAIL(startPosition);
                    break;
                case "ETXD":
                    newElement = new EthernetTransmit(startPosition);
                    break;
                case "ERXD":
                    newElement = new EthernetReceive(startPosition);
                    break;
                case "SCRPT":
                    newElement = new ScriptInstruction(startPosition);
                    break;
                case "DLOG":
                    // DLOG and TRACE share the Logging class and are told apart only by the
                    // integer passed as the second constructor argument. Keep each number paired
                    // with its mnemonic when editing.
                    newElement = new Logging(startPosition, 1359);
                    break;
                case "TRACE":
                    newElement = new Logging(startPosition, 1360);
                    break;
                case "WEEK":
                    newElement = new WeeklyTimer(startPosition);
                    break;
                case "YEAR":
                    newElement = new YearlyTimer(startPosition);
                    break;
                case "ARAMP":
                    newElement = new ARAMP(startPosition);
                    break;
                case "MSG":
                    newElement = new MSGInstruction(startPosition);
                    break;
                case "PIDTOUCH":
                    // PIDTOUCH always builds PIDTouch whatever PLC is passed, so PIDTouch can come
                    // from this mnemonic or from PID on a plc where IsFT1ADisplay is true and
                    // IsFc5a is false.
                    newElement = new PIDTouch(startPosition);
                    break;
            }
            // Returns the constructed element, or null when the trimmed mnemonic matched no case.
            return newElement;
        }
        #endregion
    }
}
