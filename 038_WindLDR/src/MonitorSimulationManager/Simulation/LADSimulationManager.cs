/*
 * Builds the simulated PLC program from the ladder editor's rungs by walking each rung's mnemonic
 * rows and handing each command to a builder chosen by the coil type the PLC reports for it. Each
 * builder reads the command row and a fixed or counted number of following rows, wraps their
 * operand text in MonitorOperand objects inside a Parameter, adds one simulated instruction to
 * simPLC and returns how many rows it used. The walk then skips those rows. Timer and counter
 * builders also write their presets into the simulated timer/counter table. The order is fixed:
 * PrepareForDownload runs first, instructions are added in program, rung and row order, and
 * ClearTimCntChanges runs last, all from the constructor.
 */
using MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer;
using System;
using System.Media;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.MonitorSimulationManager.Simulation;
using Constants = WindLDR.Globals.Constants;
namespace MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Loads the whole ladder program into the simulated PLC while it is being constructed, so a
    /// new instance is ready to run as soon as the constructor returns. simPLC and programEditor
    /// are not declared in this class, so they come from SimulationManager.
    /// </summary>
    public class LADSimulationManager : SimulationManager
    {
        /// <summary>
        /// The same object as programEditor, seen as ILadder so the builder can walk AllPrograms;
        /// SimScript also receives this reference.
        /// </summary>
        private ILadder ladder;
        public LADSimulationManager(CommonInterfaces.IProgramEditor programEditor, int programID)
            : base(programEditor, programID)
        {
            // The cast throws InvalidCastException if the editor does not implement ILadder. It
            // must come before ImplementProgram, which reads ladder.
            ladder = (ILadder)programEditor;
            // In C# the base constructor finishes before this body runs, so ImplementProgram
            // builds on whatever the base has set up; each new manager therefore builds the
            // program once.
            ImplementProgram();
        }
        #region Implement Program
        /// <summary>
        /// Builds the simulated program from the converted mnemonics of every program's rungs, in
        /// order: each command's coil type is the PLC's for it, and each instruction takes the rows
        /// its Implement method reports. A command with no simulated instruction is passed over.
        /// </summary>
        private void ImplementProgram()
        {
            // Called before any AddInstruction below, so every instruction of this build is added
            // after the simulated PLC has been prepared.
            this.simPLC.PrepareForDownload();
            IPlc plc = programEditor.GetPlc();
            // Programs, rungs and mnemonic rows are visited in their stored order and instructions
            // are appended in that same order, so the simulated sequence follows the mnemonic
            // listing.
            foreach (IProgram program in ladder.AllPrograms)
            {
                for (int rungIndex = 0; rungIndex < program.GetRungCount(); rungIndex++)
                {
                    // Each rung has its own mnemonic list and every builder counts its row offsets
                    // from the command row within this list, so an instruction's operand rows are
                    // read from the same rung as its command.
                    IMnemonicList mnemonicList = program.GetRung(rungIndex).GetMnemonicList();
                    // The loop has no increment clause; index moves by the row count the builder
                    // reports, so operand rows a builder has used are skipped and not dispatched
                    // as commands.
                    for (int index = 0; index < mnemonicList.GetMnemonicCount(); )
                    {
                        // The coil type comes from the PLC model's mapping of the command text.
                        // Any row reached here is dispatched, including one whose command has no
                        // builder, which yields 0 below.
                        int coilType = plc.GetCoilTypeFromMnemonicCommand(mnemonicList.GetMnemonic(index).MnemonicCommand);
                        // Math.Max keeps the walk moving when a builder returns 0. Example: a Move
                        // without repeat at index 5 returns 3, so index becomes 8; an unmatched
                        // command at 8 returns 0 and index becomes 9.
                        index += Math.Max(1, ImplementInstruction(mnemonicList, coilType, index));
                    }
                }
            }
            // The timers' presets written to the timer/counter table are taken into the simulated PLC's presets.
            this.simPLC.ClearTimCntChanges();
        }

        /// <summary>
        /// Hands one instruction to the Implement method of its coil type; returns the rows used.
        /// </summary>
        private int ImplementInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // Coil types are grouped by the builder that knows their row layout, and several
            // builders switch on the coil type again to pick the simulated class. Reported sizes
            // run from one row (contacts, coils, AND LOD group, box elements, SOT) to counts read
            // from the list itself (TXD/RXD, NSET, week table, XYFS, weekly timer).
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.Load:
                case (int)Constants.CoilTypes.And:
                case (int)Constants.CoilTypes.Or:
                case (int)Constants.CoilTypes.LoadNot:
                case (int)Constants.CoilTypes.AndNot:
                case (int)Constants.CoilTypes.OrNot:
                case (int)Constants.CoilTypes.Out:
                case (int)Constants.CoilTypes.OutN:
                case (int)Constants.CoilTypes.Set:
                case (int)Constants.CoilTypes.Reset:
                case (int)Constants.CoilTypes.Label:
                    return ImplementLODTypeInstructions(a_mnemonicList.GetMnemonic(a_Index), a_CoilType);
                case (int)Constants.CoilTypes.AndLoad:
                case (int)Constants.CoilTypes.OrLoad:
                case (int)Constants.CoilTypes.BitPush:
                case (int)Constants.CoilTypes.BitRead:
                case (int)Constants.CoilTypes.BitPop:
                    return ImplementANDLOD(a_CoilType);
                case (int)Constants.CoilTypes.Nop:
                case (int)Constants.CoilTypes.LabelReturn:
                case (int)Constants.CoilTypes.MasterControlSet:
                case (int)Constants.CoilTypes.MasterControlReset:
                case (int)Constants.CoilTypes.Jump:
                case (int)Constants.CoilTypes.JumpEnd:
                case (int)Constants.CoilTypes.End:
                    return ImplementBoxElements(a_mnemonicList.GetMnemonic(a_Index), a_CoilType);
                case (int)Constants.CoilTypes.Timer100Msec:
                case (int)Constants.CoilTypes.Timer10Msec:
                case (int)Constants.CoilTypes.Timer1Msec:
                case (int)Constants.CoilTypes.Timer1Sec:
                case (int)Constants.CoilTypes.CounterAdding:
                case (int)Constants.CoilTypes.CounterDualPulse:
                case (int)Constants.CoilTypes.CounterUpDown:
                case (int)Constants.CoilTypes.Timer100MSecOffDelay:
                case (int)Constants.CoilTypes.Timer1MSecOffDelay:
                case (int)Constants.CoilTypes.Timer1SecOffDelay:
                case (int)Constants.CoilTypes.Timer10MSecOffDelay:
                    return ImplementTimerCounter(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.CounterAddingDoubleWord:
                case (int)Constants.CoilTypes.CounterDualPulseDoubleWord:
                case (int)Constants.CoilTypes.CounterUpDownDoubleWord:
                    return ImplementDoubleWordCounter(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.SotUp:
                case (int)Constants.CoilTypes.SotDown:
                    return ImplementSOT(a_CoilType);
                case (int)Constants.CoilTypes.LabelJump:
                case (int)Constants.CoilTypes.LabelCall:
                case (int)Constants.CoilTypes.ALT:
                case (int)Constants.CoilTypes.DI:
                case (int)Constants.CoilTypes.EI:
                case (int)Constants.CoilTypes.TTIM:
                    return ImplementAdvancedBranchingInstructions(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.ShiftRegisterForward:
                case (int)Constants.CoilTypes.ShiftRegisterReverse:
                    return ImplementShiftRegister(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.CounterEqual:
                case (int)Constants.CoilTypes.CounterGreaterThan:
                case (int)Constants.CoilTypes.TimerEqual:
                case (int)Constants.CoilTypes.TimerGreaterThan:
                case (int)Constants.CoilTypes.DataRegisterEqual:
                case (int)Constants.CoilTypes.DataRegisterGreaterThan:
                    return ImplementComparision(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.CompareEqual:
                case (int)Constants.CoilTypes.CompareEqualNot:
                case (int)Constants.CoilTypes.CompareLessThan:
                case (int)Constants.CoilTypes.CompareGreaterThan:
                case (int)Constants.CoilTypes.CompareLessThanOrEqual:
                case (int)Constants.CoilTypes.CompareGreaterThanOrEqual:
                case (int)Constants.CoilTypes.FC5ACompareEqual:
                case (int)Constants.CoilTypes.FC5ACompareEqualNot:
                case (int)Constants.CoilTypes.FC5ACompareLessThan:
                case (int)Constants.CoilTypes.FC5ACompareGreaterThan:
                case (int)Constants.CoilTypes.FC5ACompareLessThanOrEqual:
                case (int)Constants.CoilTypes.FC5ACompareGreaterThanOrEqual:
                    return ImplementDataComparison(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.IntervalCompare:
                    return ImplementIntervalComparison(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Increment:
                case (int)Constants.CoilTypes.Decrement:
                    return ImplementIncDec(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Negate:
                    return ImplementNeg(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Add:
                case (int)Constants.CoilTypes.Subtract:
                    return ImplementBinaryAddSubtract(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Multiply:
                    return ImplementBinaryMultiply(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Divide:
                    return ImplementBinaryDivide(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.ShiftLeft:
                case (int)Constants.CoilTypes.ShiftRight:
                case (int)Constants.CoilTypes.RotateLeft:
                case (int)Constants.CoilTypes.RotateRight:
                case (int)Constants.CoilTypes.RotateLeftWithCarry:
                case (int)Constants.CoilTypes.RotateRightWithCarry:
                case (int)Constants.CoilTypes.BcdLeftShift:
                case (int)Constants.CoilTypes.BCDLSMS:
                case (int)Constants.CoilTypes.HexToBcd:
                case (int)Constants.CoilTypes.BcdToHex:
                case (int)Constants.CoilTypes.Exchange:
                case (int)Constants.CoilTypes.DataCombine:
                case (int)Constants.CoilTypes.DataDivide:
                case (int)Constants.CoilTypes.SIN:
                case (int)Constants.CoilTypes.COS:
                case (int)Constants.CoilTypes.TAN:
                case (int)Constants.CoilTypes.ASIN:
                case (int)Constants.CoilTypes.ACOS:
                case (int)Constants.CoilTypes.ATAN:
                case (int)Constants.CoilTypes.RAD:
                case (int)Constants.CoilTypes.DEG:
                case (int)Constants.CoilTypes.LogE:
                case (int)Constants.CoilTypes.Log10:
                case (int)Constants.CoilTypes.EXP:
                case (int)Constants.CoilTypes.DECO:
                case (int)Constants.CoilTypes.Root:
                case (int)Constants.CoilTypes.LoadCompareEqual:
                case (int)Constants.CoilTypes.LoadCompareNotEqual:
                case (int)Constants.CoilTypes.LoadCompareLessThan:
                case (int)Constants.CoilTypes.LoadCompareGreaterThanOrEqual:
                case (int)Constants.CoilTypes.LoadCompareLessThanOrEqual:
                case (int)Constants.CoilTypes.LoadCompareGreaterThan:
                case (int)Constants.CoilTypes.HTOS:
                case (int)Constants.CoilTypes.STOH:
                    return ImplementTwoInputElements(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.POW:
                case (int)Constants.CoilTypes.BCNT:
                case (int)Constants.CoilTypes.BlockMove:
                case (int)Constants.CoilTypes.WSFT:
                case (int)Constants.CoilTypes.RNDM:
                    return ImplementThreeInputElements(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.AndWord:
                case (int)Constants.CoilTypes.OrWord:
                case (int)Constants.CoilTypes.XorWord:
                    return ImplementBooleanComputation(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Move:
                case (int)Constants.CoilTypes.MoveNot:
                case (int)Constants.CoilTypes.Swap:
                case (int)Constants.CoilTypes.TCCST:
                    return ImplementMove(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.MoveIndirect:
                case (int)Constants.CoilTypes.MoveIndirectNot:
                    return ImplementMoveIndirect(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.HexToAscii:
                case (int)Constants.CoilTypes.AsciiToHex:
                case (int)Constants.CoilTypes.BcdToAscii:
                case (int)Constants.CoilTypes.AsciiToBcd:
                    return ImplementHTOA(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.NDataSet:
                    return ImplementNDataSet(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.NDataRepeatSet:
                    return ImplementNDataRepeatSet(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.IndirectBitMove:
                case (int)Constants.CoilTypes.IndirectBitMoveNot:
                case (int)Constants.CoilTypes.IndirectBitMove_MS:
                case (int)Constants.CoilTypes.IndirectBitMoveNot_MS:
                    return ImplementIndirectBitMove(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.WeekCompare:
                case (int)Constants.CoilTypes.WeekTimer:
                    return ImplementWeekCompareAndWeekTimer(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.WeekTable:
                    return ImplementWeekTable(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.WeeklyTimer:
                    return ImplementWeeklyTimer(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.ENCO:
                    return ImplementEncodeInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.XYFS:
                    return ImplementXYFSInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.CVXTY:
                case (int)Constants.CoilTypes.CVYTX:
                    return ImplementXYConversionInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.Average:
                    return ImplementAverageTypeInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.DTIM:
                case (int)Constants.CoilTypes.DTMH:
                case (int)Constants.CoilTypes.DTMS:
                case (int)Constants.CoilTypes.DTML:
                case (int)Constants.CoilTypes.FC5ASFTL:
                case (int)Constants.CoilTypes.FC5ASFTR:
                case (int)Constants.CoilTypes.Hour:
                case (int)Constants.CoilTypes.NDataSearch:
                    return ImplementDualTimerTypeInstructions(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.CVDT:
                    return ImplementConvertDataTypeInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.DJNZ:
                    return ImplementDJNZInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.TADD:
                case (int)Constants.CoilTypes.TSUB:
                    return ImplementTADD_TSUBInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.TXD:
                case (int)Constants.CoilTypes.RXD:
                case (int)Constants.CoilTypes.ETXD:
                case (int)Constants.CoilTypes.ERXD:
                    return ImplementTXD_RXDInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.FIFOF:
                case (int)Constants.CoilTypes.FC5AFirstInFirstOutFormat:
                    return ImplementFIFOFInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.FIEX:
                case (int)Constants.CoilTypes.FOEX:
                case (int)Constants.CoilTypes.FC5AFirstInExecution:
                case (int)Constants.CoilTypes.FC5AFirstOutExecution:
                    return ImplementFIEXInstruction(a_mnemonicList, a_CoilType, a_Index);
                case (int)Constants.CoilTypes.SCRPT:
                    return ImplementScriptInstruction(a_mnemonicList, a_CoilType, a_Index);
            }
            // A coil type with no case reaches this line and adds nothing; the caller still
            // advances one row.
            return 0;
        }
        #endregion
        #region Implement Instructions
        #region NO instruction
        /// <summary>
        /// Contacts, coils and labels take their one operand from the command row itself and use
        /// only that row.
        /// </summary>
        private int ImplementLODTypeInstructions(IMnemonic a_Mnemonic, int a_CoilType)
        {
            MonitorOperand l_Operand = new MonitorOperand(a_Mnemonic.Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_Operand);
            InstructionImpl l_Instr = null;

            // Load, And, Or and their Not forms share SimLOD, and Out, OutN, Set and Reset share
            // SimOUT. Each receives the coil type inside the Parameter together with the operand.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.Load:
                case (int)Constants.CoilTypes.And:
                case (int)Constants.CoilTypes.Or:
                case (int)Constants.CoilTypes.LoadNot:
                case (int)Constants.CoilTypes.AndNot:
                case (int)Constants.CoilTypes.OrNot:
                    l_Instr = new SimLOD(l_Param);
                    break;
                case (int)Constants.CoilTypes.Out:
                case (int)Constants.CoilTypes.OutN:
                case (int)Constants.CoilTypes.Set:
                case (int)Constants.CoilTypes.Reset:
                    l_Instr = new SimOUT(l_Param);
                    break;
                case (int)Constants.CoilTypes.Label:
                    l_Instr = new SimLabel(l_Param);
                    break;
            }

            // Every coil type that ImplementInstruction sends here has a case, so 1 is returned
            // for them. The 0 path is reached only by a coil type outside the switch.
            if (l_Instr != null)
            {
                this.simPLC.AddInstruction(l_Instr);
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// To implement FIEX
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_commandIndex"></param>
        /// <returns></returns>
        private int ImplementFIEXInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_commandIndex)
        {
            // The Parameter starts with only the coil type; the data type and the single operand
            // are added after it.
            Parameter l_param = new Parameter(a_CoilType);
            IMnemonic l_Mnemonic = a_mnemonicList.GetMnemonic(a_commandIndex);
            // The data type is derived from the command text, so the word and non-word spellings
            // of a command can yield different types.
            l_param.DataType = GetDataTypeFromMnemonic(l_Mnemonic.MnemonicCommand);

            int l_FormatOption = 0;
            // Only the FIEX(W) and FOEX(W) spellings take a format option, parsed from the command
            // row's operand. For any other command, or for text that does not parse, TryParse
            // leaves the option at 0.
            if (l_Mnemonic.MnemonicCommand.Equals("FIEX(W)") ||
                l_Mnemonic.MnemonicCommand.Equals("FOEX(W)"))
            {
                int.TryParse(l_Mnemonic.Operand, out l_FormatOption);
            }

            // The one operand sits on the row after the command. The instruction therefore spans
            // two rows, which is the 2 returned below.
            string l_Operand = a_mnemonicList.GetMnemonic(a_commandIndex + 1).Operand;
            l_param.Add(new MonitorOperand(l_Operand));
            SimFirstInFirstOutExecution l_Instr = new SimFirstInFirstOutExecution(l_param);
            l_Instr.FormatOption = l_FormatOption;
            this.simPLC.AddInstruction(l_Instr);

            return 2;
        }
        /// <summary>
        /// To implement TADD and TSUB instruction
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_commandIndex"></param>
        /// <returns></returns>
		private int ImplementTADD_TSUBInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_commandIndex)
        {
            // TADD and TSUB share SimTimeAddSub, which receives the coil type in the Parameter
            // along with four operands.
            Parameter l_param = new Parameter(a_CoilType);
            IMnemonic l_Mnemonic = a_mnemonicList.GetMnemonic(a_commandIndex);
            l_param.DataType = GetDataTypeFromMnemonic(l_Mnemonic.MnemonicCommand);

            int l_FormatOption = 0;
            // The loop starts at offset 0, so the command row's own operand is the first of the
            // four operands and the next three rows supply the rest. Those four rows are the span
            // reported by the return value.
            for (int l_number = 0; l_number < 4; l_number++)
            {
                string l_Operand = a_mnemonicList.GetMnemonic(a_commandIndex + l_number).Operand;
                l_param.Add(new MonitorOperand(l_Operand));
            }
            SimTimeAddSub l_Instr = new SimTimeAddSub(l_param);
            // The format option stays 0 here, because no row is parsed for it, unlike FIEX and
            // FIFOF.
            l_Instr.FormatOption = l_FormatOption;
            this.simPLC.AddInstruction(l_Instr);

            return 4;
        }
        /// <summary>
        /// To implement the TXD and RXD instruction
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_commandIndex"></param>
        /// <returns></returns>
        private int ImplementTXD_RXDInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_commandIndex)
        {
            // TXD, RXD, ETXD and ERXD share one layout. The command row holds the port, row 1 the
            // data byte count plus packed settings in its machine code, rows 2 and 3 the two
            // monitor operands, and rows 4 onward one data block each.
            IMnemonic l_Mnemoic = null;
            UserCommunicationParam l_PortParam = new UserCommunicationParam();
            Parameter l_Param = new Parameter(a_CoilType);
            l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex);
            l_Param.DataType = GetDataTypeFromMnemonic(l_Mnemoic.MnemonicCommand);

            l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex);
            // The port operand is stored minus one: "1" gives PortNo 0 and "2" gives 1. Text that
            // does not parse also gives PortNo 0.
            string l_PortNo = l_Mnemoic.Operand;
            int l_PortNumber = 0;
            if (int.TryParse(l_PortNo, out l_PortNumber))
            {
                l_PortParam.PortNo = l_PortNumber - 1;
            }
            else
            {
                l_PortParam.PortNo = 0;
            }
            byte l_BccMnemonicArg1;
            // The byte holding the BCC settings is found in a different place by PLC type.
            // FC5A-series PLCs keep it as machine-code byte 3 of the command row; others keep it
            // as byte 0 of the next row.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_SERIES)
            {
                l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex);
                l_BccMnemonicArg1 = l_Mnemoic.GetMachineCode(3);
            }
            else
            {
                l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 1);
                l_BccMnemonicArg1 = l_Mnemoic.GetMachineCode(0);
            }

            // The byte is split into bit fields. Bit 0 sets BccAdd, bits 1 to 4 give BccStart (0
            // to 15), bit 5 sets BccModbus and bit 6 sets BccTwocomp; bit 7 is not read. Example:
            // 0x23 gives BccAdd true, BccStart 1, BccModbus true and BccTwocomp false.
            l_PortParam.BccAdd = (l_BccMnemonicArg1 & (0x01)) != 0;
            l_PortParam.BccStart = (l_BccMnemonicArg1 & 0x1E) >> 1;
            l_PortParam.BccModbus = ((l_BccMnemonicArg1 & 0x20) >> 5) != 0;
            l_PortParam.BccTwocomp = ((l_BccMnemonicArg1 & 0x40) >> 6) != 0;


            int l_DataBytes = 0;
            // The row after the command carries the data byte count as operand text. If the text
            // does not parse, DataBytes is 0.
            l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 1);
            int.TryParse(l_Mnemoic.Operand, out l_DataBytes);
            l_PortParam.DataBytes = l_DataBytes;

            // Rows two and three after the command give the instruction's two monitor operands, in
            // that order.
            l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 2);
            string l_Operand = l_Mnemoic.Operand;
            l_Param.Add(new MonitorOperand(l_Operand));


            l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 3);
            l_Operand = l_Mnemoic.Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            int l_NoDataBlocks;
            // The data block count is also read from row one's machine code, at byte 1 on
            // FC5A-series PLCs and at byte 2 otherwise. Only the FC5A branch registers the port
            // through SetTxdRxdForOpenNet.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_SERIES)
            {
                l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 1);
                l_NoDataBlocks = l_Mnemoic.GetMachineCode(1);

                simPLC.SetTxdRxdForOpenNet(l_PortParam.PortNo);
            }
            else
            {
                l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 1);
                l_NoDataBlocks = l_Mnemoic.GetMachineCode(2);
            }

            l_PortParam.NoDataBlocks = l_NoDataBlocks;
            // Each data block is one row, starting four rows after the command. All of a block
            // row's machine-code bytes are appended to Data in order, so Data holds the blocks'
            // bytes joined end to end.
            for (int i = 0; i < l_NoDataBlocks; i++)
            {
                // The loop stops early if the rung's list ends before the stated number of blocks.
                // The returned row count still includes every one of the NoDataBlocks rows.
                if (a_mnemonicList.GetMnemonicCount() <= a_commandIndex + 4 + i)
                {
                    break;
                }

                l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 4 + i);

                for (int MncIdx = 0; MncIdx < l_Mnemoic.MachineCodeBytes; MncIdx++)
                {
                    l_Mnemoic = a_mnemonicList.GetMnemonic(a_commandIndex + 4 + i);
                    l_PortParam.Data.Add(l_Mnemoic.GetMachineCode(MncIdx));
                }
            }

            InstructionImpl l_Instr = null;
            // TXD and ETXD become SimTransmit, and RXD and ERXD become SimReceive. Both take the
            // same Parameter and the same port settings built above.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.TXD:
                case (int)Constants.CoilTypes.ETXD:
                    l_Instr = new SimTransmit(l_Param, l_PortParam);
                    break;

                case (int)Constants.CoilTypes.RXD:
                case (int)Constants.CoilTypes.ERXD:
                    l_Instr = new SimReceive(l_Param, l_PortParam);
                    break;
            }

            // The row count returned after this covers the command row, the three fixed rows and
            // one row per block. Example: three data blocks span rows 0 to 6 and return 7.
            this.simPLC.AddInstruction(l_Instr);

            //return number of parameters
            return 4 + l_NoDataBlocks;
        }
        /// <summary>
        /// To implement FIFO(F) instruction
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_commandIndex"></param>
        /// <returns></returns>
        private int ImplementFIFOFInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_commandIndex)
        {
            // FIFOF and its FC5A form share one layout: the command row, then four operand rows.
            Parameter l_param = new Parameter(a_CoilType);
            IMnemonic l_Mnemonic = a_mnemonicList.GetMnemonic(a_commandIndex);
            l_param.DataType = GetDataTypeFromMnemonic(l_Mnemonic.MnemonicCommand);

            int l_FormatOption = 0;
            // Only the FIFOF(W) spelling parses a format option from the command row's operand.
            // Any other command text, or text that does not parse, leaves the option at 0.
            if (l_Mnemonic.MnemonicCommand.Equals("FIFOF(W)"))
            {
                int.TryParse(l_Mnemonic.Operand, out l_FormatOption);
            }

            // Offsets 1 to 4 give the four operands, so with the command row the instruction spans
            // the five rows returned below.
            for (int l_number = 1; l_number < 5; l_number++)
            {
                string l_Operand = a_mnemonicList.GetMnemonic(a_commandIndex + l_number).Operand;
                l_param.Add(new MonitorOperand(l_Operand));
            }

            SimFirstInFirstOutFormat l_Instr = new SimFirstInFirstOutFormat(l_param);
            l_Instr.FormatOption = l_FormatOption;
            this.simPLC.AddInstruction(l_Instr);

            return 5;
        }

        /// <summary>
        /// To implement advanced branching instructoin
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_Index"></param>
        /// <returns></returns>
        private int ImplementAdvancedBranchingInstructions(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // Label jump, label call, ALT, DI, EI and TTIM all take one operand, from the row
            // after the command, so every case here spans two rows.
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_Operand);
            InstructionImpl l_Instr = null;

            // DI and EI both become SimEnableDisableInterrupt, and each receives its own coil type
            // inside the Parameter.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.LabelJump:
                    l_Instr = new SimLJMP(l_Param);
                    break;
                case (int)Constants.CoilTypes.LabelCall:
                    l_Instr = new SimLCAL(l_Param);
                    break;
                case (int)Constants.CoilTypes.ALT:
                    l_Instr = new SimAlternateOutput(l_Param);
                    break;
                case (int)Constants.CoilTypes.DI:
                case (int)Constants.CoilTypes.EI:
                    l_Instr = new SimEnableDisableInterrupt(l_Param);
                    break;
                case (int)Constants.CoilTypes.TTIM:
                    l_Instr = new SimTeachingTimer(l_Param);
                    break;
            }

            // All six coil types dispatched here have a case, so 2 is returned for them. The 0
            // path is reached only by a type outside the switch.
            if (l_Instr != null)
            {
                this.simPLC.AddInstruction(l_Instr);
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// To implement NOP, LRET and FEND
        /// </summary>
        /// <param name="a_Mnemonic"></param>
        /// <param name="a_CoilType"></param>
        /// <returns></returns>
        private int ImplementBoxElements(IMnemonic a_Mnemonic, int a_CoilType)
        {
            // These commands carry no operand, so the Parameter holds only the coil type and one
            // row is used.
            Parameter l_Param = new Parameter(a_CoilType);
            InstructionImpl l_Instr = null;
            // NOP and LRET get their own classes. Every other type sent here (master control set
            // and reset, jump, jump end and end) falls to default and becomes SimFlowControl,
            // which gets the coil type through the Parameter.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.Nop:
                    l_Instr = new SimNOP(l_Param);
                    break;

                case (int)Constants.CoilTypes.LabelReturn:
                    l_Instr = new SimLRET(l_Param);
                    break;
                default:
                    l_Instr = new SimFlowControl(l_Param);
                    break;
            }
            this.simPLC.AddInstruction(l_Instr);

            return 1;
        }

        /// <summary>
        /// SOT up and down take no operand. The Parameter holds only the coil type, and one row is
        /// used.
        /// </summary>
        private int ImplementSOT(int a_CoilType)
        {
            InstructionImpl l_Instr;
            l_Instr = new SimSOT(new Parameter(a_CoilType));
            this.simPLC.AddInstruction(l_Instr);

            return 1;
        }
        /// <summary>
        /// AND LOD, OR LOD and the bit push, read and pop commands take no operand. All five share
        /// SimANDLOD, which gets only the coil type, and each uses one row.
        /// </summary>
        private int ImplementANDLOD(int a_CoilType)
        {
            InstructionImpl l_Instr;
            l_Instr = new SimANDLOD(new Parameter(a_CoilType));
            this.simPLC.AddInstruction(l_Instr);

            return 1;
        }
        /// <summary>
        /// Word timers and counters span two rows. The command row's operand names the timer or
        /// counter, and the next row holds its preset.
        /// </summary>
        private int ImplementTimerCounter(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // The post-increment reads the operand at a_Index and then moves on, so the preset
            // comes from a_Index + 1.
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            MonitorOperand l_Preset = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_Operand);
            BasicInstructionImpl l_Instr = null;
            EnumOperandTypes l_operandType = EnumOperandTypes.Counter;

            // The four on-delay timers, and any type without a case, fall to default and become
            // SimTimer with TimerPreset table entries. The three counters keep the Counter operand
            // type set above, and the four off-delay timers become SimOffDelayTimer with
            // TimerPreset entries.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.Timer100Msec:
                case (int)Constants.CoilTypes.Timer10Msec:
                case (int)Constants.CoilTypes.Timer1Msec:
                case (int)Constants.CoilTypes.Timer1Sec:
                default:
                    l_Instr = new SimTimer(l_Param);
                    l_operandType = EnumOperandTypes.TimerPreset;
                    break;
                case (int)Constants.CoilTypes.CounterAdding:
                    l_Instr = new SimCounter(l_Param);
                    break;
                case (int)Constants.CoilTypes.CounterDualPulse:
                    l_Instr = new SimDualPulseCounter(l_Param);
                    break;
                case (int)Constants.CoilTypes.CounterUpDown:
                    l_Instr = new SimUpDownCounter(l_Param);
                    break;
                case (int)Constants.CoilTypes.Timer100MSecOffDelay:
                case (int)Constants.CoilTypes.Timer1MSecOffDelay:
                case (int)Constants.CoilTypes.Timer1SecOffDelay:
                case (int)Constants.CoilTypes.Timer10MSecOffDelay:
                    l_Instr = new SimOffDelayTimer(l_Param);
                    l_operandType = EnumOperandTypes.TimerPreset;
                    break;
            }
            // The preset operand must be attached before the table write, because the KnOperand
            // branch reads it back through Preset[0].
            l_Instr.AddPresetOperand(l_Preset);
            a_Index--;
            // A KnOperand preset is recorded by its allocation number as InstructionConstant; any
            // other preset is recorded as its 16-bit integer constant as Constant. Either entry is
            // keyed by the operand type chosen above and by the timer or counter's allocation
            // number.
            if (l_Preset.OperandType == EnumOperandTypes.KnOperand)
            {
                this.simPLC.WriteTimCntTableData(l_operandType, (short)l_Operand.AllocationNumber, (ushort)l_Instr.Preset[0].AllocationNumber, EnumTimerCounterType.InstructionConstant, a_CoilType);
            }
            else
            {
                this.simPLC.WriteTimCntTableData(l_operandType, (short)l_Operand.AllocationNumber, l_Preset.Get16bitBinaryConstantData(EnumDataTypes.Integer), EnumTimerCounterType.Constant, a_CoilType);
            }
            this.simPLC.AddInstruction(l_Instr);

            return 2;
        }
        /// <summary>
        /// Double-word counters use the same two-row layout as ImplementTimerCounter: the operand
        /// comes from the command row and the preset from the next row. Every table entry is keyed
        /// as Counter.
        /// </summary>
        private int ImplementDoubleWordCounter(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            MonitorOperand l_Preset = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_Operand);
            BasicInstructionImpl l_Instr = null;

            // A type with no case falls back to SimDoubleWordCounter, the same class used for the
            // adding counter.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.CounterAddingDoubleWord:
                    l_Instr = new SimDoubleWordCounter(l_Param);
                    break;
                case (int)Constants.CoilTypes.CounterDualPulseDoubleWord:
                    l_Instr = new SimDoubleWordDualPulseCounter(l_Param);
                    break;
                case (int)Constants.CoilTypes.CounterUpDownDoubleWord:
                    l_Instr = new SimDoubleWordUpDownCounter(l_Param);
                    break;
                default:
                    l_Instr = new SimDoubleWordCounter(l_Param);
                    break;
            }
            l_Instr.AddPresetOperand(l_Preset);
            // A KnOperand preset is recorded by allocation number, as in the word case. A constant
            // preset is read as a 32-bit value and written through WriteTimCntTable32BitData, so
            // presets above the 16-bit range are kept.
            if (l_Preset.OperandType == EnumOperandTypes.KnOperand)
            {
                this.simPLC.WriteTimCntTableData(EnumOperandTypes.Counter, (short)l_Operand.AllocationNumber, (ushort)l_Instr.Preset[0].AllocationNumber, EnumTimerCounterType.InstructionConstant, a_CoilType);
            }
            else
            {
                uint l_PresetValue = l_Preset.Get32bitBinaryConstantData(EnumDataTypes.Integer);
                this.simPLC.WriteTimCntTable32BitData(EnumOperandTypes.Counter, (short)l_Operand.AllocationNumber, l_PresetValue, EnumTimerCounterType.Constant, a_CoilType);

            }
            this.simPLC.AddInstruction(l_Instr);

            return 2;
        }
        #endregion

        #region Comparison Instructions
        /// <summary>
        /// Counter, timer and data register comparisons span two rows. The command row's operand
        /// becomes the Parameter's operand, and the next row's operand is attached as the preset it
        /// is compared against.
        /// </summary>
        private int ImplementComparision(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            string l_Operand1 = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            string l_Operand2 = a_mnemonicList.GetMnemonic(a_Index).Operand;
            BasicInstructionImpl l_Instr = null;

            l_Instr = new SimComparison(new Parameter(a_CoilType, new MonitorOperand(l_Operand1)));

            MonitorOperand l_Operand = new MonitorOperand(l_Operand2);
            l_Instr.AddPresetOperand(l_Operand);

            this.simPLC.AddInstruction(l_Instr);
            return 2;
        }
        /// <summary>
        /// The layout is the command row, with the data type and the operator text as its operand,
        /// then three operand rows. A fifth row holding the repeat count is present only when an
        /// operand row is marked for repeat.
        /// </summary>
        private int ImplementDataComparison(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 4;
            // The data type is taken from the command row's own GetDataType, not from the command
            // text as the Interval and Move builders do.
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            string l_Operator = a_mnemonicList.GetMnemonic(a_Index).Operand;
            Parameter l_Param = new Parameter(a_CoilType, l_DataType, l_Operand1);

            // RepeatMode is set only on FC5A or FT1A PLCs, and only when the operator text equals
            // the localized string for IDS_OR. Every other case clears it.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (l_Operator.Equals(XMLResourceManager.Default.GetMLString("IDS_OR")))
                {
                    l_Param.RepeatMode = true;
                }
                else
                {
                    l_Param.RepeatMode = false;
                }
            }
            else
            {
                l_Param.RepeatMode = false;
            }
            //Set the repeat flag
            if (a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar != '-')
            {
                // Any repeat character other than '-' marks an operand as repeated here, whereas
                // the Boolean, Move and indirect builders test for 'R'.
                l_Param.m_RepS1 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 2).RepeatChar != '-')
            {
                l_Param.m_RepS2 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 3).RepeatChar != '-')
            {
                l_Param.m_RepD1 = true;
            }

            //Set the repeat count
            if (l_Param.m_RepS1 || l_Param.m_RepS2 || l_Param.m_RepD1)
            {
                // int.Parse throws FormatException if the count row's operand is not a number.
                // Example: only the second operand marked with count "3" gives m_RepCnt 3 and 5
                // rows; nothing marked gives m_RepCnt 1 and 4 rows.
                int l_RepeatCount = int.Parse(a_mnemonicList.GetMnemonic(a_Index + 4).Operand);
                l_Param.m_RepCnt = l_RepeatCount;
                l_NoOfParam++;
            }
            else
            {
                l_Param.m_RepCnt = 1;
            }
            // Skipping two rows puts a_Index on rows two and three after the command, which are
            // added below through AddOperands. Row one is already held in the Parameter.
            a_Index += 2;

            //Add the monitor operands (D1)
            SimCMPE l_simCMPEInstruction = new SimCMPE(l_Param);
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_simCMPEInstruction.AddOperands(l_Operand);
            //Add the monitor operands (D2)
            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            l_simCMPEInstruction.AddOperands(l_Operand);

            this.simPLC.AddInstruction(l_simCMPEInstruction);
            return l_NoOfParam;
        }
        private int ImplementIntervalComparison(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // Interval compare spans five rows: the command row gives the data type and the next
            // four rows give the operands in order. No repeat flags or counts are read.
            Parameter l_simICMPGEParam = new Parameter();

            EnumDataTypes l_DataType;
            // The post-increment leaves a_Index on the first operand row, and each later read
            // moves it one row further.
            string l_Instruction = a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand;
            l_DataType = GetDataTypeFromMnemonic(l_Instruction);

            l_simICMPGEParam.DataType = l_DataType;
            l_simICMPGEParam.CoilType = a_CoilType;
            string l_MoniOperand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            MonitorOperand l_Param = new MonitorOperand(l_MoniOperand);
            l_simICMPGEParam.Add(l_Param);

            l_MoniOperand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param = new MonitorOperand(l_MoniOperand);
            l_simICMPGEParam.Add(l_Param);

            l_MoniOperand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param = new MonitorOperand(l_MoniOperand);
            l_simICMPGEParam.Add(l_Param);

            l_MoniOperand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param = new MonitorOperand(l_MoniOperand);
            l_simICMPGEParam.Add(l_Param);

            SimICMPGE l_simSimICMPGEInstruction = new SimICMPGE(l_simICMPGEParam);

            this.simPLC.AddInstruction(l_simSimICMPGEInstruction);
            return 5;
        }
        #endregion

        #region Arithmetic Instructions
        /// <summary>
        /// INC and DEC span two rows. The data type comes from the command row, and the single
        /// operand comes from the row after it.
        /// </summary>
        private int ImplementIncDec(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 2;
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            InstructionImpl l_simInstruction = new SimIncDec(new Parameter(a_CoilType, l_DataType, l_Operand));
            this.simPLC.AddInstruction(l_simInstruction);

            return l_NoOfParam;
        }
        /// <summary>
        /// NEG uses the same two-row layout as INC and DEC, with SimNeg in place of SimIncDec.
        /// </summary>
        private int ImplementNeg(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 2;
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            InstructionImpl l_simInstruction = new SimNeg(new Parameter(a_CoilType, l_DataType, l_Operand));
            this.simPLC.AddInstruction(l_simInstruction);

            return l_NoOfParam;
        }
        /// <summary>
        /// ADD and SUB use the same layout as the data comparison: a command row, three operand
        /// rows, and a count row only when an operand row is marked for repeat.
        /// </summary>
        private int ImplementBinaryAddSubtract(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 4;
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_DataType, l_Operand);
            // A repeat character other than '-' marks the operand; the three flags go straight
            // into the Parameter fields.
            if (a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar != '-')
            {
                l_Param.m_RepS1 = true;
            }
            if (a_mnemonicList.GetMnemonic(a_Index + 2).RepeatChar != '-')
            {
                l_Param.m_RepS2 = true;
            }
            if (a_mnemonicList.GetMnemonic(a_Index + 3).RepeatChar != '-')
            {
                l_Param.m_RepD1 = true;
            }
            //Set the repeat count
            if (l_Param.m_RepS1 || l_Param.m_RepS2 || l_Param.m_RepD1)
            {
                // A non-numeric count throws FormatException. Example: the destination row marked
                // with count "4" gives m_RepCnt 4 and a span of 5 rows.
                int l_RepeatCount = int.Parse(a_mnemonicList.GetMnemonic(a_Index + 4).Operand);
                l_Param.m_RepCnt = l_RepeatCount;
                l_NoOfParam++;
            }
            else
            {
                l_Param.m_RepCnt = 1;
            }
            // Rows two and three after the command are added through AddOperands; row one is the
            // operand given to the Parameter's constructor.
            a_Index += 2;
            SimADDSUB l_simADDSUBInstruction = new SimADDSUB(l_Param);
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_simADDSUBInstruction.AddOperands(l_Operand1);
            MonitorOperand l_Operand2 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            l_simADDSUBInstruction.AddOperands(l_Operand2);

            this.simPLC.AddInstruction(l_simADDSUBInstruction);
            return l_NoOfParam;
        }
        /// <summary>
        /// MUL repeats the ADD/SUB layout and repeat rules exactly, building SimMUL; a marked
        /// operand makes it span five rows instead of four.
        /// </summary>
        private int ImplementBinaryMultiply(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 4;
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            Parameter l_Param = new Parameter(a_CoilType, l_DataType, l_Operand);
            // As in ADD/SUB, any repeat character other than '-' sets the flag.
            if (a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar != '-')
            {
                l_Param.m_RepS1 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 2).RepeatChar != '-')
            {
                l_Param.m_RepS2 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 3).RepeatChar != '-')
            {
                l_Param.m_RepD1 = true;
            }

            //Set the repeat count
            if (l_Param.m_RepS1 || l_Param.m_RepS2 || l_Param.m_RepD1)
            {
                int l_RepeatCount = int.Parse(a_mnemonicList.GetMnemonic(a_Index + 4).Operand);
                l_Param.m_RepCnt = l_RepeatCount;
                l_NoOfParam++;
            }
            else
            {
                l_Param.m_RepCnt = 1;
            }
            a_Index += 2;
            SimMUL l_simMULInstruction = new SimMUL(l_Param);
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_simMULInstruction.AddOperands(l_Operand1);
            MonitorOperand l_Operand2 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            l_simMULInstruction.AddOperands(l_Operand2);

            this.simPLC.AddInstruction(l_simMULInstruction);
            return l_NoOfParam;
        }
        /// <summary>
        /// DIV repeats the ADD/SUB layout and repeat rules, building SimDIV. The count row, when
        /// present, is stored in m_RepCnt and is not added as an operand.
        /// </summary>
        private int ImplementBinaryDivide(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfParam = 4;
            EnumDataTypes l_DataType = a_mnemonicList.GetMnemonic(a_Index).GetDataType();
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            Parameter l_param = new Parameter(a_CoilType, l_DataType, l_Operand);
            if (a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar != '-')
            {
                l_param.m_RepS1 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 2).RepeatChar != '-')
            {
                l_param.m_RepS2 = true;
            }

            if (a_mnemonicList.GetMnemonic(a_Index + 3).RepeatChar != '-')
            {
                l_param.m_RepD1 = true;
            }

            //Set the repeat count
            if (l_param.m_RepS1 || l_param.m_RepS2 || l_param.m_RepD1)
            {
                int l_RepeatCount = int.Parse(a_mnemonicList.GetMnemonic(a_Index + 4).Operand);
                l_param.m_RepCnt = l_RepeatCount;
                l_NoOfParam++;
            }
            else
            {
                l_param.m_RepCnt = 1;
            }
            a_Index += 2;
            SimDIV l_simDIVInstruction = new SimDIV(l_param);
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_simDIVInstruction.AddOperands(l_Operand1);
            MonitorOperand l_Operand2 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
            l_simDIVInstruction.AddOperands(l_Operand2);

            this.simPLC.AddInstruction(l_simDIVInstruction);
            return l_NoOfParam;
        }
        #endregion

        #region Two Input Instructions
        /// <summary>
        /// Shift registers span two rows. The command row's operand is the register operand, and
        /// the next row's operand is attached as the preset.
        /// </summary>
        private int ImplementShiftRegister(IMnemonicList a_mnemonicList, int a_CoilType, int mnemonicIndex)
        {
            // The post-increment reads the command row and leaves mnemonicIndex on the preset row
            // read next.
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(mnemonicIndex++).Operand);
            string l_Preset = a_mnemonicList.GetMnemonic(mnemonicIndex).Operand;
            Parameter l_Param = new Parameter(a_CoilType, l_Operand);
            BasicInstructionImpl l_Instr = new SimShiftRegister(l_Param);
            l_Operand = new MonitorOperand(l_Preset);
            l_Instr.AddPresetOperand(l_Operand);
            this.simPLC.AddInstruction(l_Instr);

            return 2;
        }
        /// <summary>
        /// Two-input instructions span three rows: the command row gives the data type, and the
        /// next two rows give the operands.
        /// </summary>
        private int ImplementTwoInputElements(IMnemonicList a_mnemonicList, int a_CoilType, int mnemonicIndex)
        {
            Parameter l_TwoInputParameter = new Parameter();
            l_TwoInputParameter.CoilType = a_CoilType;
            l_TwoInputParameter.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand);
            // The assignment inside the call moves mnemonicIndex to the first operand row, so the
            // read at mnemonicIndex + 1 is the second operand row.
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(mnemonicIndex = mnemonicIndex + 1).Operand);
            l_TwoInputParameter.Add(l_Operand1);
            MonitorOperand l_Operand2 = new MonitorOperand(a_mnemonicList.GetMnemonic(mnemonicIndex + 1).Operand);
            l_TwoInputParameter.Add(l_Operand2);
            InstructionImpl l_Instr = null;
            // RotateRightWithCarry has no case label of its own. It reaches default with any other
            // unlisted type and becomes SimShiftAndRotate, like the other shifts and rotates.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.ShiftLeft:
                case (int)Constants.CoilTypes.RotateLeft:
                case (int)Constants.CoilTypes.RotateRight:
                case (int)Constants.CoilTypes.ShiftRight:
                case (int)Constants.CoilTypes.RotateLeftWithCarry:
                default:
                    l_Instr = new SimShiftAndRotate(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.BcdLeftShift:
                case (int)Constants.CoilTypes.BCDLSMS:
                    l_Instr = new SimBCDLS(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.HexToBcd:
                case (int)Constants.CoilTypes.BcdToHex:
                    l_Instr = new SimHTOB_BTOH(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.Exchange:
                    l_Instr = new SimXCHG(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.DataCombine:
                case (int)Constants.CoilTypes.DataDivide:
                    l_Instr = new SimDTCB_DTDV(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.SIN:
                case (int)Constants.CoilTypes.COS:
                case (int)Constants.CoilTypes.TAN:
                case (int)Constants.CoilTypes.ASIN:
                case (int)Constants.CoilTypes.ACOS:
                case (int)Constants.CoilTypes.ATAN:
                case (int)Constants.CoilTypes.RAD:
                case (int)Constants.CoilTypes.DEG:
                    l_Instr = new SimTrigonometricFunctions(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.LogE:
                case (int)Constants.CoilTypes.Log10:
                case (int)Constants.CoilTypes.EXP:
                    l_Instr = new SimLogarithm(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.DECO:
                    l_Instr = new SimDecode(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.Root:
                    l_Instr = new SimRoot(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.LoadCompareEqual:
                case (int)Constants.CoilTypes.LoadCompareNotEqual:
                case (int)Constants.CoilTypes.LoadCompareLessThan:
                case (int)Constants.CoilTypes.LoadCompareGreaterThanOrEqual:
                case (int)Constants.CoilTypes.LoadCompareLessThanOrEqual:
                case (int)Constants.CoilTypes.LoadCompareGreaterThan:
                    l_Instr = new SimLoadCompare(l_TwoInputParameter);
                    break;
                case (int)Constants.CoilTypes.HTOS:
                case (int)Constants.CoilTypes.STOH:
                    l_Instr = new SimHtosStoh(l_TwoInputParameter);
                    break;
            }

            this.simPLC.AddInstruction(l_Instr);

            return 3;
        }
        /// <summary>
        /// Three-input instructions span four rows: the command row gives the data type, and the
        /// next three rows give the operands in order.
        /// </summary>
        private int ImplementThreeInputElements(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_ThreeInputParameter = new Parameter();
            l_ThreeInputParameter.CoilType = a_CoilType;
            l_ThreeInputParameter.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand);
            string l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_ThreeInputParameter.Add(new MonitorOperand(l_Operand));
            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_ThreeInputParameter.Add(new MonitorOperand(l_Operand));
            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_ThreeInputParameter.Add(new MonitorOperand(l_Operand));
            InstructionImpl l_Instr = null;
            // Each of the five types sent here has a case. Each class receives the same
            // three-operand Parameter.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.POW:
                    l_Instr = new SimPower(l_ThreeInputParameter);
                    break;
                case (int)Constants.CoilTypes.BCNT:
                    l_Instr = new SimBitCount(l_ThreeInputParameter);
                    break;
                case (int)Constants.CoilTypes.BlockMove:
                    l_Instr = new SimBlockMove(l_ThreeInputParameter);
                    break;
                case (int)Constants.CoilTypes.WSFT:
                    l_Instr = new SimWSFT(l_ThreeInputParameter);
                    break;
                case (int)Constants.CoilTypes.RNDM:
                    l_Instr = new SimRNDM(l_ThreeInputParameter);
                    break;
            }

            this.simPLC.AddInstruction(l_Instr);

            return 4;
        }
        #endregion

        #region Boolean Computation
        /// <summary>
        /// AND, OR and XOR word instructions span a command row and three operand rows, plus a
        /// fifth row when any operand row is marked 'R'.
        /// </summary>
        private int ImplementBooleanComputation(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            bool l_RepS1 = false;
            bool l_RepS2 = false;
            bool l_RepD1 = false;
            int l_NoOfParam = 4;
            Parameter l_Param = new Parameter();

            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand);

            IMnemonic l_Mnemonic = a_mnemonicList.GetMnemonic(a_Index++);
            MonitorOperand l_Operand = new MonitorOperand(l_Mnemonic.Operand);
            l_Param.Add(l_Operand);
            // Only 'R' counts as a repeat mark here; any other character leaves the flag false.
            if (l_Mnemonic.RepeatChar == 'R')
            {
                l_RepS1 = true;
            }

            l_Mnemonic = a_mnemonicList.GetMnemonic(a_Index++);
            l_Operand = new MonitorOperand(l_Mnemonic.Operand);
            l_Param.Add(l_Operand);
            if (l_Mnemonic.RepeatChar == 'R')
            {
                l_RepS2 = true;
            }

            l_Mnemonic = a_mnemonicList.GetMnemonic(a_Index++);
            l_Operand = new MonitorOperand(l_Mnemonic.Operand);
            l_Param.Add(l_Operand);
            if (l_Mnemonic.RepeatChar == 'R')
            {
                l_RepD1 = true;
            }

            // The count row's operand is added as a fourth Parameter operand and not stored in
            // m_RepCnt. Example: the first source marked 'R' gives four operands and 5 rows.
            if (l_RepS1 || l_RepS2 || l_RepD1)
            {
                MonitorOperand l_OpernadCout = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index).Operand);
                l_Param.Add(l_OpernadCout);
                l_NoOfParam++;

            }

            // The flags are set by position, after construction, in operand order: 0 for the first
            // source, 1 for the second, 2 for the destination.
            SimBooleanComputation l_Icmp = new SimBooleanComputation(l_Param);
            l_Icmp.SetRepeatFlag(0, l_RepS1);
            l_Icmp.SetRepeatFlag(1, l_RepS2);
            l_Icmp.SetRepeatFlag(2, l_RepD1);
            this.simPLC.AddInstruction(l_Icmp);

            return l_NoOfParam;
        }
        #endregion

        #region Move instructions
        /// <summary>
        /// Move-type instructions span a command row and two operand rows, plus a fourth row when
        /// either operand row is marked 'R'.
        /// </summary>
        private int ImplementMove(IMnemonicList mnemonicList, int coilType, int index)
        {
            bool repS1 = false;
            bool repS2 = false;
            int noOfParam = 3;
            Parameter moveParameter = new Parameter();
            moveParameter.CoilType = coilType;
            moveParameter.DataType = GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
            IMnemonic currentMnemonic = mnemonicList.GetMnemonic(index++);
            MonitorOperand monitorOpernad= new MonitorOperand(currentMnemonic.Operand);
            moveParameter.Add(monitorOpernad);
            if (currentMnemonic.RepeatChar == 'R')
            {
                repS1 = true;
            }

            currentMnemonic = mnemonicList.GetMnemonic(index++);
            monitorOpernad = new MonitorOperand(currentMnemonic.Operand);
            moveParameter.Add(monitorOpernad);
            if (currentMnemonic.RepeatChar == 'R')
            {
                repS2 = true;
            }

            // The count row's operand becomes a third Parameter operand, as in the Boolean
            // builder, and m_RepCnt is not set here.
            if (repS1 || repS2)
            {
                MonitorOperand l_RepeatCount = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
                moveParameter.Add(l_RepeatCount);
                noOfParam++;

            }

            InstructionImpl moveInstruction = null;
            // Move, MoveNot and any unlisted type become SimMove. Each class then gets its two
            // repeat flags at positions 0 and 1, after construction.
            switch (coilType)
            {
                case (int)Constants.CoilTypes.Move:
                case (int)Constants.CoilTypes.MoveNot:
                default:
                    moveInstruction = new SimMove(moveParameter);
                    ((SimMove)moveInstruction).SetRepeatFlag(0, repS1);
                    ((SimMove)moveInstruction).SetRepeatFlag(1, repS2);
                    break;
                case (int)Constants.CoilTypes.Swap:
                    moveInstruction = new SimSwap(moveParameter);
                    ((SimSwap)moveInstruction).SetRepeatFlag(0, repS1);
                    ((SimSwap)moveInstruction).SetRepeatFlag(1, repS2);
                    break;
                case (int)Constants.CoilTypes.TCCST:
                    moveInstruction = new SimTCCST(moveParameter);
                    ((SimTCCST)moveInstruction).SetRepeatFlag(0, repS1);
                    ((SimTCCST)moveInstruction).SetRepeatFlag(1, repS2);
                    break;
            }

            this.simPLC.AddInstruction(moveInstruction);

            return noOfParam;
        }
        /// <summary>
        /// Indirect moves read four operand rows after the command. Only rows one and three can
        /// carry an 'R' mark, which sets flags 0 and 1, and a sixth row holds the count when either
        /// is marked.
        /// </summary>
        private int ImplementMoveIndirect(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            bool l_RepS1 = false;
            bool l_RepS2 = false;
            int l_NoOfparam = 5;

            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand);

            IMnemonic l_Mnmonic = a_mnemonicList.GetMnemonic(a_Index++);
            MonitorOperand l_Operand = new MonitorOperand(l_Mnmonic.Operand);
            l_Param.Add(l_Operand);
            if (l_Mnmonic.RepeatChar == 'R')
            {
                l_RepS1 = true;
            }

            // Row two is added without a repeat check, and row four below is handled the same way.
            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand);

            l_Mnmonic = a_mnemonicList.GetMnemonic(a_Index++);
            l_Operand = new MonitorOperand(l_Mnmonic.Operand);
            l_Param.Add(l_Operand);
            if (l_Mnmonic.RepeatChar == 'R')
            {
                l_RepS2 = true;
            }

            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand);

            // Convert.ToInt32 throws FormatException on non-numeric text and gives 0 for a null
            // string. Example: row one marked with count "2" gives m_RepCnt 2 and 6 rows; no marks
            // give m_RepCnt 1 and 5 rows.
            if (l_RepS1 | l_RepS2)
            {
                string l_StrRepCnt = a_mnemonicList.GetMnemonic(a_Index).Operand;
                l_Param.m_RepCnt = Convert.ToInt32(l_StrRepCnt);
                l_NoOfparam++;
            }
            else
            {
                l_Param.m_RepCnt = 1;
            }

            SimIMove imoveInstruction = new SimIMove(l_Param);
            imoveInstruction.SetRepeatFlag(0, l_RepS1);
            imoveInstruction.SetRepeatFlag(1, l_RepS2);

            this.simPLC.AddInstruction(imoveInstruction);
            return l_NoOfparam;
        }
        #endregion

        #region HTOA Instruction
        /// <summary>
        /// Hex, BCD and ASCII conversions span four rows: the command row gives the data type, and
        /// three operand rows follow. No repeat marks are read.
        /// </summary>
        private int ImplementHTOA(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand);
            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand);
            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand);
            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand);
            SimHTOA_ATOH l_HTOAInstruction = new SimHTOA_ATOH(l_Param);

            this.simPLC.AddInstruction(l_HTOAInstruction);
            return 4;
        }
        #endregion

        #region nDataSet and nDataRepeatSet
        /// <summary>
        /// Rows after the command are split into data rows and one destination row. A row counts as
        /// data while the row two places after the command row plus the data count has an empty
        /// command. Example: command at 0, empty-command rows 1 to 3, a command at 4: rows 1 and 2
        /// are data, row 3 is the destination, and 4 is returned.
        /// </summary>
        private int ImplementNDataSet(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand);
            int l_datacount = 0;
            // The loop also ends when that look-ahead row would be past the list. With rows 1 to 3
            // last in the list, it stops after two data rows, giving the same split as the
            // example.
            while (a_mnemonicList.GetMnemonicCount() > (a_Index + 1 + l_datacount + 1))
            {
                if (!a_mnemonicList.GetMnemonic(a_Index + 1 + l_datacount + 1).MnemonicCommand.Equals(string.Empty))
                {
                    break;
                }
                string l_Operand = a_mnemonicList.GetMnemonic(a_Index + 1 + l_datacount).Operand;
                l_Param.Add(new MonitorOperand(l_Operand));
                l_datacount++;
            }
            // The row right after the last data row is the destination. With no data rows it is
            // row 1, and the method returns 2.
            string l_Destination = a_mnemonicList.GetMnemonic(a_Index + 1 + l_datacount).Operand;
            l_Param.Add(new MonitorOperand(l_Destination));
            // m_RepCnt holds the number of data rows. The Parameter holds the data operands first
            // and the destination last.
            l_Param.m_RepCnt = l_datacount;
            SimNSet l_nDataSet = new SimNSet(l_Param);

            this.simPLC.AddInstruction(l_nDataSet);
            return l_datacount + 2;
        }
        /// <summary>
        /// The repeat-set form has a fixed layout: the command row, then three operand rows, giving
        /// 4 rows.
        /// </summary>
        private int ImplementNDataRepeatSet(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand);

            MonitorOperand l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 1).Operand);
            l_Param.Add(l_Operand);

            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 2).Operand);
            l_Param.Add(l_Operand);

            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 3).Operand);
            l_Param.Add(l_Operand);

            SimNDataRepeatSet l_nDataSet = new SimNDataRepeatSet(l_Param);
            this.simPLC.AddInstruction(l_nDataSet);

            return 4;
        }
        #endregion

        #region Addditional Instruction
        /// <summary>
        /// Indirect bit moves read four operand rows after the command. Rows one and three can be
        /// marked 'R', and a sixth row holds the count when either is marked.
        /// </summary>
        private int ImplementIndirectBitMove(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_NoOfparam = 5;

            bool l_RepS1 = false;
            bool l_RepD1 = false;
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand);

            // Each mark is written both to the Parameter field and to a local, and the locals
            // decide below whether the count row is read.
            string l_Operand1 = a_mnemonicList.GetMnemonic(a_Index + 1).Operand;
            // A row marked 'R' sets the repeat flag for that operand.
            l_Param.m_RepS1 = l_RepS1 = a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar == 'R';
            MonitorOperand l_Operand = new MonitorOperand(l_Operand1);
            l_Param.Add(l_Operand);

            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 2).Operand);
            l_Param.Add(l_Operand);

            string l_Operand2 = a_mnemonicList.GetMnemonic(a_Index + 3).Operand;
            l_Param.m_RepD1 = l_RepD1 = a_mnemonicList.GetMnemonic(a_Index + 3).RepeatChar == 'R';
            l_Operand = new MonitorOperand(l_Operand2);
            l_Param.Add(l_Operand);

            l_Operand = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index + 4).Operand);
            l_Param.Add(l_Operand);

            // The count is parsed into m_RepCnt and also added as a fifth operand. int.Parse
            // throws FormatException on non-numeric text.
            if (l_RepS1 | l_RepD1)
            {
                string l_StrRepCnt = a_mnemonicList.GetMnemonic(a_Index + 5).Operand;
                l_Param.m_RepCnt = int.Parse(l_StrRepCnt);

                l_Operand = new MonitorOperand(l_StrRepCnt);
                l_Param.Add(l_Operand);
                l_NoOfparam++;

            }
            else
            {
                l_Param.m_RepCnt = 1;
            }

            InstructionImpl l_SimInstruction = null;
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.BlockMove:
                    break;
                case (int)Constants.CoilTypes.IndirectBitMove:
                case (int)Constants.CoilTypes.IndirectBitMoveNot:
                case (int)Constants.CoilTypes.IndirectBitMove_MS:
                case (int)Constants.CoilTypes.IndirectBitMoveNot_MS:
                    l_SimInstruction = new SimIBMV(l_Param);
                    break;
                default:
                    break;
            }
            this.simPLC.AddInstruction(l_SimInstruction);

            return l_NoOfparam;
        }
        /// <summary>
        /// Week compare and week timer span five rows: the command row carries an option, and the
        /// next four rows give the operands.
        /// </summary>
        private int ImplementWeekCompareAndWeekTimer(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            int l_option = 0;
            // For WKTIM the option is the number in the command row's operand; Convert.ToInt32
            // throws on text that is not a number.
            if (a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand.Equals("WKTIM"))
            {
                l_option = Convert.ToInt32(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            }
            else if (a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand.Equals("WKCMP"))
            {
                // For WKCMP the option is 1 when the operand is "OFF" and 0 otherwise. Each
                // branch's post-increment is what moves past the command row.
                if (a_mnemonicList.GetMnemonic(a_Index++).Operand.Equals("OFF"))
                {
                    l_option = 1;
                }
            }

            // The four operand reads advance a_Index one row each, in operand order.
            MonitorOperand l_Operand1 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand1);

            MonitorOperand l_Operand2 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand2);

            MonitorOperand l_Operand3 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand3);

            MonitorOperand l_Operand4 = new MonitorOperand(a_mnemonicList.GetMnemonic(a_Index++).Operand);
            l_Param.Add(l_Operand4);

            InstructionImpl l_SimInstruction = null;
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.WeekCompare:
                    l_SimInstruction = new SimWeekCompare(l_Param);
                    (l_SimInstruction as SimWeekCompare).Option = l_option;
                    break;
                case (int)Constants.CoilTypes.WeekTimer:
                    l_SimInstruction = new SimWeekTimer(l_Param);
                    (l_SimInstruction as SimWeekTimer).Option = l_option;
                    break;
            }

            this.simPLC.AddInstruction(l_SimInstruction);

            return 5;
        }
        /// <summary>
        /// A week table takes every consecutive row with an empty command after the command row,
        /// stopping at the first row with a command or at the end of the list.
        /// </summary>
        private int ImplementWeekTable(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            int l_RptCnt = 0;
            int l_mnemonicCount = a_mnemonicList.GetMnemonicCount();

            // The scan stays inside the list, so a table at the end of a rung counts only the rows
            // that exist.
            while (a_Index + 1 + l_RptCnt < l_mnemonicCount)
            {
                if (a_mnemonicList.GetMnemonic(a_Index + 1 + l_RptCnt).MnemonicCommand.Equals(string.Empty))
                {
                    l_RptCnt++;
                }
                else
                {
                    break;
                }
            }
            // At most the first 50 counted rows become operands; rows past 50 are not added.
            for (int i = 0; i < l_RptCnt; i++)
            {
                if (i >= 50)
                {
                    break;
                }
                string l_Operand = a_mnemonicList.GetMnemonic(a_Index + 1 + i).Operand;
                l_Param.Add(new MonitorOperand(l_Operand));
            }

            InstructionImpl l_SimInstruction = new SimWeekTable(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);

            // The return counts all scanned rows, including any past 50, so they are skipped too.
            // Example: 60 empty-command rows give 50 operands and 61 rows.
            return 1 + l_RptCnt;
        }
        #endregion

        /// <summary>
        /// The command row's own operand is read first and then two more rows, so three operands
        /// span three rows. No data type is set.
        /// </summary>
        private int ImplementEncodeInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            string l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));
            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));
            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            InstructionImpl l_SimInstruction = new SimEncode(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);
            return 3;
        }

        /// <summary>
        /// XYFS reads one operand from the row after the command, then takes the following run of
        /// empty-command rows as operand pairs.
        /// </summary>
        private int ImplementXYFSInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index).MnemonicCommand);

            string l_Operand = a_mnemonicList.GetMnemonic(a_Index + 1).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            int l_mnemonicCount = a_mnemonicList.GetMnemonicCount();

            int l_RptCnt = 0;
            // The run starts two rows after the command and ends at a row with a command or at the
            // end of the list.
            while (a_Index + 2 + l_RptCnt < l_mnemonicCount)
            {
                if (a_mnemonicList.GetMnemonic(a_Index + 2 + l_RptCnt).MnemonicCommand.Equals(string.Empty))
                {
                    l_RptCnt++;
                }
                else
                {
                    break;
                }
            }

            // Operands are added two at a time. Example: a run of 4 rows adds rows 2 and 3, then 4
            // and 5, giving five operands in all.
            for (int i = 0; i < l_RptCnt; i += 2)
            {
                l_Operand = a_mnemonicList.GetMnemonic(a_Index + 2 + i).Operand;
                l_Param.Add(new MonitorOperand(l_Operand));

                l_Operand = a_mnemonicList.GetMnemonic(a_Index + 2 + (i + 1)).Operand;
                l_Param.Add(new MonitorOperand(l_Operand));
            }

            InstructionImpl l_SimInstruction = new SimXYFormatSet(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);
            // The span is the command row, the first operand row and the whole run; a run of 4
            // gives 6.
            return 2 + l_RptCnt;
        }

        /// <summary>
        /// XY conversion spans four rows: the command row gives the data type, and three operand
        /// rows follow.
        /// </summary>
        private int ImplementXYConversionInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_mnemonicIndex)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_mnemonicIndex++).MnemonicCommand);

            string l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            InstructionImpl l_SimInstruction = new SimXYConversion(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);
            return 4;
        }

        /// <summary>
        /// Average spans six rows: the command row gives the data type, and five operand rows
        /// follow in order.
        /// </summary>
        private int ImplementAverageTypeInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_mnemonicIndex)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_mnemonicIndex++).MnemonicCommand);

            string l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_mnemonicIndex++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            InstructionImpl l_SimInstruction = new SimAverage(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);
            return 6;
        }

        /// <summary>
        /// To implement DTMR and DTMRF
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_Index"></param>
        /// <returns></returns>
        private int ImplementDualTimerTypeInstructions(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // These instructions share a five-row layout: the command row gives the data type, and
            // four operand rows follow. The switch below picks the class.
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;
            l_Param.DataType = GetDataTypeFromMnemonic(a_mnemonicList.GetMnemonic(a_Index++).MnemonicCommand);

            string l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            l_Operand = a_mnemonicList.GetMnemonic(a_Index++).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            InstructionImpl l_SimInstruction = null;

            // The four dual-timer types share SimDualTimer, the two FC5A shift types share
            // SimFC5AShiftAndRotate, and Hour and N data search each have their own class.
            switch (a_CoilType)
            {
                case (int)Constants.CoilTypes.DTIM:
                case (int)Constants.CoilTypes.DTMH:
                case (int)Constants.CoilTypes.DTMS:
                case (int)Constants.CoilTypes.DTML:
                    l_SimInstruction = new SimDualTimer(l_Param);
                    break;
                case (int)Constants.CoilTypes.FC5ASFTL:
                case (int)Constants.CoilTypes.FC5ASFTR:
                    l_SimInstruction = new SimFC5AShiftAndRotate(l_Param);
                    break;
                case (int)Constants.CoilTypes.Hour:
                    l_SimInstruction = new SimHour(l_Param);
                    break;
                case (int)Constants.CoilTypes.NDataSearch:
                    l_SimInstruction = new SimNDataSearch(l_Param);
                    break;
            }

            this.simPLC.AddInstruction(l_SimInstruction);
            return 5;
        }

        /// <summary>
        /// CVDT spans three rows, or four when either operand row is marked 'R'.
        /// </summary>
        private int ImplementConvertDataTypeInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_noOfParams = 3;

            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            // The command row's operand must have at least four characters. Its first character
            // selects the source data type and its fourth the target type; a shorter string throws
            // IndexOutOfRangeException.
            string l_dataType = a_mnemonicList.GetMnemonic(a_Index).Operand;
            l_Param.DataType = GetDataTypeFromCharacter(l_dataType[0]);
            EnumDataTypes l_ConvertDataType = GetDataTypeFromCharacter(l_dataType[3]);

            l_dataType = a_mnemonicList.GetMnemonic(a_Index + 1).Operand;
            l_Param.Add(new MonitorOperand(l_dataType));
            // A row marked 'R' sets the repeat flag for that operand.
            l_Param.m_RepS1 = a_mnemonicList.GetMnemonic(a_Index + 1).RepeatChar == 'R';

            l_dataType = a_mnemonicList.GetMnemonic(a_Index + 2).Operand;
            l_Param.Add(new MonitorOperand(l_dataType));
            l_Param.m_RepD1 = a_mnemonicList.GetMnemonic(a_Index + 2).RepeatChar == 'R';

            // The count from row three goes into m_RepCnt only and is not added as an operand.
            // Convert.ToInt32 throws on non-numeric text.
            if (l_Param.m_RepS1 || l_Param.m_RepD1)
            {
                l_Param.m_RepCnt = Convert.ToInt32(a_mnemonicList.GetMnemonic(a_Index + 3).Operand);
                l_noOfParams++;
            }
            else
            {
                l_Param.m_RepCnt = 1;
            }

            SimConvertDataType l_sim = new SimConvertDataType(l_Param);
            l_sim.ConvertToDataType = l_ConvertDataType;
            this.simPLC.AddInstruction(l_sim);

            return l_noOfParams;
        }

        /// <summary>
        /// To implement DJNZ instruction
        /// </summary>
        /// <param name="a_mnemonicList"></param>
        /// <param name="a_CoilType"></param>
        /// <param name="a_Index"></param>
        /// <returns></returns>
        private int ImplementDJNZInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            // DJNZ spans three rows, with operands from rows one and two after the command. The
            // command row's operand is not read, and no data type is set.
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            string l_argument = a_mnemonicList.GetMnemonic(a_Index + 1).Operand;
            l_Param.Add(new MonitorOperand(l_argument));

            l_argument = a_mnemonicList.GetMnemonic(a_Index + 2).Operand;
            l_Param.Add(new MonitorOperand(l_argument));

            SimDJNZ l_sim = new SimDJNZ(l_Param);
            this.simPLC.AddInstruction(l_sim);

            return 3;
        }

        /// <summary>
        /// Adds no instruction. Returns 1 plus the number of consecutive empty-command rows after
        /// the command row, stopping at the end of the list.
        /// </summary>
        private int ImplementDummyInstructions(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            int l_Offset = 0;

            int l_mnemonicCount = a_mnemonicList.GetMnemonicCount();

            // The scan ends at the first row with a command, so the result covers exactly the
            // command row and its run.
            while (a_Index + 1 + l_Offset < l_mnemonicCount)
            {
                //Break this loop when all nulls are read
                if (a_mnemonicList.GetMnemonic(a_Index + 1 + l_Offset).MnemonicCommand.Equals(string.Empty))
                {
                    l_Offset++;
                }
                else
                {
                    break;
                }
            }
            return 1 + l_Offset;
        }

        /// <summary>
        /// Weekly timers take every consecutive empty-command row after the command row as
        /// operands, like the week table but without the 50-row cap.
        /// </summary>
        private int ImplementWeeklyTimer(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            int l_RptCnt = 0;
            
            int l_mnemonicCount = a_mnemonicList.GetMnemonicCount();

            while (a_Index + 1 + l_RptCnt < l_mnemonicCount)
            {
                if (a_mnemonicList.GetMnemonic(a_Index + 1 + l_RptCnt).MnemonicCommand.Equals(string.Empty))
                {
                    l_RptCnt++;
                }
                else
                {
                    break;
                }
            }
            // Every counted row becomes an operand, and the return of 1 plus the count covers the
            // command row and its run.
            for (int i = 0; i < l_RptCnt; i++)
            {
                string l_Operand = a_mnemonicList.GetMnemonic(a_Index + 1 + i).Operand;
                l_Param.Add(new MonitorOperand(l_Operand));
            }

            InstructionImpl l_SimInstruction = new SimWeeklyTimer(l_Param);

            this.simPLC.AddInstruction(l_SimInstruction);

            return 1 + l_RptCnt;
        }
        
        /// <summary>
        /// Script instructions span three rows: row one's operand and row two's operand, held in
        /// l_firstLocalReg, become the two operands.
        /// </summary>
        private int ImplementScriptInstruction(IMnemonicList a_mnemonicList, int a_CoilType, int a_Index)
        {
            Parameter l_Param = new Parameter();
            l_Param.CoilType = a_CoilType;

            string l_Operand = a_mnemonicList.GetMnemonic(a_Index + 1).Operand;
            l_Param.Add(new MonitorOperand(l_Operand));

            string l_firstLocalReg = a_mnemonicList.GetMnemonic(a_Index + 2).Operand;
            l_Param.Add(new MonitorOperand(l_firstLocalReg));

            // Besides the Parameter, SimScript receives the ladder reference kept by this manager.
            SimScript l_simScript = new SimScript(l_Param, ladder);
            this.simPLC.AddInstruction(l_simScript);

            return 3;
        }
        #endregion
    }
}
