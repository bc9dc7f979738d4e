using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;
using WindLDR.Globals.Enums;
namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    /// <summary>
    /// To perform the simulation of counter block.
    /// </summary>
    public class SimCNTFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {
        /// <summary>
        /// To store the previous state of the clock.
        /// </summary>
        bool upclockPrevState = true;

        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="parameter">simulation parameter</param>
        public SimCNTFunctionBlock(SimulationParameter parameter, FunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// To execute the logic.
        /// </summary>
        /// <param name="simPLC">simple PLC</param>
        public override void Execute(SimulationPLC simPLC)
        {
            /* this piece of code must for previous input state.
                if the program scan has been stopped and a call seq
                has stop the plc, at the startup the first network 
                should not be by-pass or process.so we are
                maintain exclusive privilege to our counter, so 
                that counter will process correctly. */
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay,8120))
            {
                // Treating the clock as already high after M8120 keeps a clock that is high at
                // startup from counting as a rising edge.
                upclockPrevState = true;
            }

            int blockNumber = functionBlock.BlockNumber;
            bool input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool upClock = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            EnumDataTypes CounterType = functionBlock.DataType;
            long currentValue;
            long presetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, CounterType,
                                                blockNumber);

            /// code added on 07/04/2011 due to modification req to include a 
            /// separate operand (CTD) to store current counter value: the counter's current value (CC);
            /// a 32-bit one with its words swapped and read back as the monitor reads it, as its preset
            void SetCurrentValue(long value)
            {
                if (CounterType == EnumDataTypes.Word) simPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, blockNumber, (ushort)value);
                else simPLC.WriteDoubleWordOperand(EnumOperandTypes.CounterCurrent, blockNumber, (uint)value << 16 | (uint)value >> 16);
            }

            // if input is one reset counter
            if (input == true)
            {
                // Reset has priority: the count is cleared and the output turned off whatever the
                // clock does.
                SetCurrentValue(0);

                SetOneBitValue(false, simPLC);
            }
            else
            {
                currentValue = CounterType == EnumDataTypes.Word ? simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber) : WindLDR.Globals.Functions.GlobalFunctions.GetDoubleWordValue((uint)(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber) | simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber + 1) << 16), null);

                // A rising clock edge only updates the count; the output is refreshed on a later
                // scan without an edge.
                if (upclockPrevState == false && upClock != false)
                {
                    bool outputvalue = GetOneBitValue(simPLC);
                    // Counting stops at the preset and while the output is on, so the count never
                    // goes past the preset.
                    if (currentValue < presetValue &&
                        outputvalue != true)
                    {
                        currentValue++;
                    }

                    SetCurrentValue(currentValue);
                }
                else if (presetValue <= currentValue)
                {
                    SetOneBitValue(true, simPLC);
                }
                else
                {
                    SetOneBitValue(false, simPLC);
                }
            }
            upclockPrevState = upClock;
        }
    }
}
