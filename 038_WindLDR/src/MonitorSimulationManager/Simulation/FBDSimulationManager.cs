/*
 * Builds and holds the FBD form of a program simulation on top of SimulationManager. The
 * constructor casts the program editor to a circuit diagram and at once calls ImplementProgram.
 * That method prepares the simulated PLC, compiles the diagram into blocks and wraps each
 * supported block type in its simulated function block. It writes the block's constant timer or
 * counter presets into the PLC's timer/counter table and then adds the instruction, clearing the
 * table changes once all blocks are done. WriteTimCntTableData is a separate helper that writes a
 * block's non-constant operand values into a chosen table as time-counter data.
 */
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;

namespace MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Executes program simulation for FBD
    /// </summary>
    public class FBDSimulationManager : SimulationManager
    {
        #region Program Simulation - Instructions

        /// <summary>
        /// Function to write time counter table data on Simulation PLC
        /// </summary>
        /// <param name="simPLC"></param>
        /// <param name="functionBlock"></param>
        /// <param name="instructionImpl"></param>
        /// <param name="fbType"></param>
        /// <param name="targetTable"></param>
        /// <param name="dataType"></param>
        /// <param name="baseOffset"></param>
        /// <param name="operandNum"></param>
        private void WriteTimCntTableData(SimPLC simPLC, IFunctionBlock functionBlock, InstructionImpl instructionImpl, FBD.CommonEnumerations.FBType fbType, EnumOperandTypes targetTable, EnumDataTypes dataType, int baseOffset, int operandNum)
        {
            // Write FBD function block the time counter table
            for (int operandIndex = baseOffset; operandIndex < baseOffset + operandNum; operandIndex++)
            {
                // Covers operands baseOffset through baseOffset + operandNum - 1, and with
                // operandNum of 0 or less the body never runs. Each operand's slot is counted from
                // the block number by its position after baseOffset, not by its absolute index.
                OperandStruct operandInfo = functionBlock.GetOperandStruct(operandIndex);
                // Constants are skipped here, the reverse of ImplementProgram, which writes only
                // constant presets.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandInfo.AllocationNumber);
                int fbNumber = functionBlock.BlockNumber;

                // Write if the target operand is not constant
                if (operandType != EnumOperandTypes.Constant)
                {
                    // Write if the target operand is 16bit
                    if (dataType == EnumDataTypes.Word)
                    {
                        // The ushort cast keeps only the low 16 bits, so for example 70000 becomes
                        // 4464.
                        int value = (int)instructionImpl.GetOperandValue(simPLC, operandInfo, dataType);
                        // The (short) cast applies to fbNumber alone, and the offset is added as
                        // int. With baseOffset 2 and block number 10, operands 2, 3 and 4 land at
                        // slots 10, 11 and 12.
                        simPLC.WriteTimCntTableData(targetTable, (short)fbNumber + operandIndex - baseOffset, (ushort)value, EnumTimerCounterType.TimeCounter, (int)fbType);
                    }
                    //Write if the target operand is 32bit
                    else if (dataType == EnumDataTypes.Double)
                    {
                        // Each 32-bit value takes two slots, so the same operands land at 10, 12
                        // and 14. Unlike the preset writes in ImplementProgram, the value is
                        // passed without swapping its halves. Data types other than Word and
                        // Double write nothing.
                        uint value = (uint)instructionImpl.GetOperandValue(simPLC, operandInfo, dataType);
                        simPLC.WriteTimCntTable32BitData(targetTable, (short)fbNumber + (operandIndex - baseOffset) * 2, value, EnumTimerCounterType.TimeCounter, (int)fbType);
                    }
                }
            }
        }

        #endregion Program Simulation - Instructions

        /// <summary>
        /// The program editor cast to its diagram interface; the compiler reads it, and the script
        /// block is the only simulated block that is also given it.
        /// </summary>
        private ICircuitDiagram cirucitDiagram;
        /// <summary>
        /// Constructor for FBDSimulationManager class
        /// </summary>
        /// <param name="programEditor">IProgramEditor object</param>
        /// <param name="programID">Program ID</param>
        public FBDSimulationManager(IProgramEditor programEditor, int programID)
            : base(programEditor, programID)
        {
            // Throws InvalidCastException if the editor does not implement ICircuitDiagram. The
            // field must be set before ImplementProgram, which passes it to the compiler, so these
            // two lines cannot swap.
            cirucitDiagram = (ICircuitDiagram)programEditor;
            ImplementProgram();
        }

        /// <summary>
        /// Builds the simulated program from the circuit's blocks in the execution order the code
        /// file takes (each block after the blocks feeding it): each block is handed to its simulated
        /// function block; RCMP, STTG, plugs and sockets, which have none that executes, are passed over.
        /// </summary>
        private void ImplementProgram()
        {
            // Runs once, before the first table write or added instruction of this build.
            this.simPLC.PrepareForDownload();
            // Compile runs once, and blocks are handled and added to the simulated PLC in exactly
            // the order it yields them.
            foreach (IFunctionBlock block in new FBDCompilationDeCompilation.CodeFile.FBDCompiler(cirucitDiagram).Compile())
            {
                // A new Parameter is made for each block from the block's own allocation number,
                // and the simulated block receives it together with the block itself.
                Parameter parameter = new Parameter(0, new WindLDR.DataClasses.Online.MonitorOperand(block.OperandStructure.AllocationNumber));
                InstructionImpl instruction = null;
                // The block is cast to IFBEntity to read its type, which throws
                // InvalidCastException if it does not implement that interface. Any type without a
                // case here leaves instruction null.
                switch (((IFBEntity)block).FunctionBlockType)
                {
                    case FBD.CommonEnumerations.FBType.INPUT: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimInputFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.OUTPUT: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimOutputFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.InternalRelay: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimInternalRelayFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SPIR: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimSpecialInternalRelayFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SFRT: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimShiftRegisterFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.ANALOGINPUT: instruction = new FBDSimulationMonitor.Simulation.Terminals.SimAnalogInputFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.AND: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimANDFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.NAND: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimNANDFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.OR: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimORFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.NOR: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimNORFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.XOR: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimXORFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.XNOR: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimXNORFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.NOT: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimNOTFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SOTU: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimSOTUFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SOTD: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimSOTDFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TRUTHTABLE: instruction = new FBDSimulationMonitor.Simulation.LogicalOperators.SimTRUTHFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.CNT: instruction = new FBDSimulationMonitor.Simulation.Counter.SimCNTFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.CUD: instruction = new FBDSimulationMonitor.Simulation.Counter.SimCUDFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.HOURMETER: instruction = new FBDSimulationMonitor.Simulation.Counter.SimHOURFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.CMP: instruction = new FBDSimulationMonitor.Simulation.Compare.SimCMPFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.RSFF: instruction = new FBDSimulationMonitor.Simulation.SpecialFunctionBlock.SimRSFFFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.HSC: instruction = new FBDSimulationMonitor.Simulation.SpecialFunctionBlock.SimHSCFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.ALT: instruction = new FBDSimulationMonitor.Simulation.ConvertData.SimALTFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SFR: instruction = new FBDSimulationMonitor.Simulation.ShiftRegister.SimSFRFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.DTIM: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimDTIMFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SPULS: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimSPULSFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.RPULS: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimRPULSFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TIMCU: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMCUFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TIMD: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMDFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TIMOD: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMODFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TIMOU: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMOUFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.TIMU: instruction = new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMUFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.PULS: instruction = new FBDSimulationMonitor.Simulation.Pulse.SimPULSFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.PWM: instruction = new FBDSimulationMonitor.Simulation.Pulse.SimPWMFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.RAMP: instruction = new FBDSimulationMonitor.Simulation.Pulse.SimRAMPFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.ARAMP: instruction = new FBDSimulationMonitor.Simulation.Pulse.SimARAMPFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.ZRN: instruction = new FBDSimulationMonitor.Simulation.Pulse.SimZRNFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.SCRPT: instruction = new FBDSimulationMonitor.Simulation.Script.SimSCRPTFunctionBlock(parameter, block, cirucitDiagram); break;
                    case FBD.CommonEnumerations.FBType.DLOG: instruction = new FBDSimulationMonitor.Simulation.Logging.SimDLOGFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.DTrace: instruction = new FBDSimulationMonitor.Simulation.Logging.SimTRACEFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.YEARTIMER: instruction = new FBDSimulationMonitor.Simulation.WeekProgrammer.SimYEARFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.WEEKTIMER: instruction = new FBDSimulationMonitor.Simulation.WeekProgrammer.SimWEEKFunctionBlock(parameter, block); break;
                    case FBD.CommonEnumerations.FBType.MSG: instruction = new FBDSimulationMonitor.Simulation.Interface.SimMSGFunctionBlock(parameter, block); break;
                }
                // The skip comes before the preset writes, so a block with no simulated
                // counterpart gets neither a table entry nor an instruction.
                if (instruction == null)
                {
                    continue;
                }
                // A timer's or counter's constant presets go to its table, as a ladder timer's or counter's, which
                // the block reads back: the n-th at the block's number plus n (plus 2n for a 32-bit counter; an hour
                // meter's hour, minute and second, its operands 1-3, at its number plus 0-2, as the code file's counter
                // table holds them). A 32-bit preset goes with its words swapped: the table's double word is read (by the monitor and GetPresetValue)
                // as the word at the number the lower half, then put in order by GetDoubleWordValue, where the double
                // word write lays the words the other way.
                EnumOperandTypes device = GlobalFunctions.GetOperandTypeFromAllocationNumber(block.GetDeviceAddress());
                // The table is TimerPreset for a timer device and Counter for anything else. The
                // loop condition admits only Timer or Counter devices, so any other device writes
                // nothing and goes straight to AddInstruction.
                EnumOperandTypes table = device == EnumOperandTypes.Timer ? EnumOperandTypes.TimerPreset : EnumOperandTypes.Counter;
                // The count of ListOfSecondryOperands bounds the indexes passed to GetOperand, and
                // an empty list means no preset is written.
                for (int operandIndex = 0; (device == EnumOperandTypes.Timer || device == EnumOperandTypes.Counter) && operandIndex < block.ListOfSecondryOperands.Count; operandIndex++)
                {
                    WindLDR.DataClasses.Online.MonitorOperand preset = new WindLDR.DataClasses.Online.MonitorOperand(block.GetOperand(operandIndex).AllocationNumber);
                    // Only constants are written, so an operand that is not a constant gets no
                    // table entry here.
                    if (preset.OperandType != EnumOperandTypes.Constant)
                    {
                        continue;
                    }
                    if (block.DataType == EnumDataTypes.Double)
                    {
                        // For example, a preset of 70000 (0x00011170) is written as 0x11700001 at
                        // slot BlockNumber + 2n, so operands 0 and 1 use N and N + 2.
                        uint value = preset.Get32bitBinaryConstantData(EnumDataTypes.Integer);
                        this.simPLC.WriteTimCntTable32BitData(table, block.BlockNumber + operandIndex * 2, value << 16 | value >> 16, EnumTimerCounterType.Constant, (int)((IFBEntity)block).FunctionBlockType);
                    }
                    else
                    {
                        // Operand n goes to slot BlockNumber + n. For example, a 16-bit timer
                        // numbered 5 with a constant preset of 100 as operand 0 writes 100 at
                        // TimerPreset 5. The hour meter shift is applied only on this 16-bit path.
                        this.simPLC.WriteTimCntTableData(table, block.BlockNumber + operandIndex - (((IFBEntity)block).FunctionBlockType == FBD.CommonEnumerations.FBType.HOURMETER ? 1 : 0), preset.Get16bitBinaryConstantData(EnumDataTypes.Integer), EnumTimerCounterType.Constant, (int)((IFBEntity)block).FunctionBlockType);
                    }
                }
                // Added only after its presets are in the table, once for each block that reaches
                // this point.
                this.simPLC.AddInstruction(instruction);
            }
            // Runs once after the last block, so every preset write made during the build comes
            // before it.
            this.simPLC.ClearTimCntChanges();
        }



    }
}
