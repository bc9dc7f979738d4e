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
                // Operand indexes run from baseOffset up to baseOffset + operandNum - 1; when
                // operandNum is zero or less, nothing is written.
                OperandStruct operandInfo = functionBlock.GetOperandStruct(operandIndex);
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandInfo.AllocationNumber);
                int fbNumber = functionBlock.BlockNumber;

                // Write if the target operand is not constant
                if (operandType != EnumOperandTypes.Constant)
                {
                    // Write if the target operand is 16bit
                    if (dataType == EnumDataTypes.Word)
                    {
                        int value = (int)instructionImpl.GetOperandValue(simPLC, operandInfo, dataType);
                        // Each 16-bit operand takes one table slot, counted from the block number;
                        // for example, block 10 with baseOffset 3 writes operand 4 to slot 11.
                        simPLC.WriteTimCntTableData(targetTable, (short)fbNumber + operandIndex - baseOffset, (ushort)value, EnumTimerCounterType.TimeCounter, (int)fbType);
                    }
                    //Write if the target operand is 32bit
                    else if (dataType == EnumDataTypes.Double)
                    {
                        uint value = (uint)instructionImpl.GetOperandValue(simPLC, operandInfo, dataType);
                        // A 32-bit value takes two slots, so the step is doubled; for block 10
                        // with baseOffset 3, operand 4 goes to slot 12 and operand 5 to slot 14.
                        simPLC.WriteTimCntTable32BitData(targetTable, (short)fbNumber + (operandIndex - baseOffset) * 2, value, EnumTimerCounterType.TimeCounter, (int)fbType);
                    }
                }
            }
        }

        #endregion Program Simulation - Instructions

        private ICircuitDiagram cirucitDiagram;
        /// <summary>
        /// Constructor for FBDSimulationManager class
        /// </summary>
        /// <param name="programEditor">IProgramEditor object</param>
        /// <param name="programID">Program ID</param>
        public FBDSimulationManager(IProgramEditor programEditor, int programID)
            : base(programEditor, programID)
        {
            // The editor passed in must also implement ICircuitDiagram, otherwise this cast throws
            // InvalidCastException.
            cirucitDiagram = (ICircuitDiagram)programEditor;
            ImplementProgram();
        }

        /// <summary>
        /// Builds the simulated program from the circuit's blocks in the execution order the code
        /// file takes (each block after the blocks feeding it): the logic blocks, the output
        /// terminals and TIMU are executed, other blocks are passed over.
        /// </summary>
        private void ImplementProgram()
        {
            this.simPLC.PrepareForDownload();
            foreach (IFunctionBlock block in new FBDCompilationDeCompilation.CodeFile.FBDCompiler(cirucitDiagram).Compile())
            {
                if (SimLogicFunctionBlock.IsExecuted(((IFBEntity)block).FunctionBlockType))
                {
                    this.simPLC.AddInstruction(new SimLogicFunctionBlock(block));
                }
                else if (((IFBEntity)block).FunctionBlockType == FBD.CommonEnumerations.FBType.TIMU)
                {
                    // Its preset goes to the timer table, as a ladder timer's, which the timer reads back.
                    this.simPLC.WriteTimCntTableData(EnumOperandTypes.TimerPreset, block.BlockNumber, new WindLDR.DataClasses.Online.MonitorOperand(block.GetOperand(0).AllocationNumber).Get16bitBinaryConstantData(EnumDataTypes.Integer), EnumTimerCounterType.Constant, (int)FBD.CommonEnumerations.FBType.TIMU);
                    this.simPLC.AddInstruction(new FBDSimulationMonitor.Simulation.DelayTimer.SimTIMUFunctionBlock(new Parameter(0, new WindLDR.DataClasses.Online.MonitorOperand(block.OperandStructure.AllocationNumber)), block));
                }
            }
            this.simPLC.ClearTimCntChanges();
        }



    }
}
