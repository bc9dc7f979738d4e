using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;
using WindLDR.Globals.Enums;
namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    /// <summary>
    /// To perform the simulation of countup down block.
    /// </summary>
    public class SimCUDFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {
        /// <summary>
        /// To store the current state.
        /// </summary>
        bool curState;

        /// <summary>
        /// To store the previous state of the clock.
        /// </summary>
        bool clockPrevState = true;

        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="parameter">simulation parameter</param>
        public SimCUDFunctionBlock(SimulationParameter parameter, FunctionBlock block)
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
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            {
                // Treating the clock as high after M8120 keeps a clock that is already high at
                // startup from counting as an edge.
                clockPrevState = true;
            }

            int blockNumber = functionBlock.BlockNumber;
            bool reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool upClock = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool downClock = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            EnumDataTypes CounterType = functionBlock.DataType;
            long presetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, CounterType, blockNumber);

            /* To get the onvalue from the preset values */
            int indexincrement = CounterType == EnumDataTypes.Word ? 1 : 2;
            long onValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, CounterType,
                                            blockNumber + indexincrement);
            /* To get the Offvalue from the preset values */
            indexincrement = CounterType == EnumDataTypes.Word ? 2 : 4;
            long offValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, CounterType,
                                            blockNumber + indexincrement);

            /// code added on 07/04/2011 due to modification req to include a 
            /// separate operand (CUD) to store current counter value: the counter's current value (CC);
            /// a 32-bit one with its words swapped and read back as the monitor reads it, as its preset
            void SetCurrentValue(long value)
            {
                if (CounterType == EnumDataTypes.Word) simPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, blockNumber, (ushort)value);
                else simPLC.WriteDoubleWordOperand(EnumOperandTypes.CounterCurrent, blockNumber, (uint)value << 16 | (uint)value >> 16);
            }
            
            // if input is one reset counter
            if (reset == true)
            {
                // Reset loads the preset, not zero, into the count and clears the hysteresis
                // state.
                SetCurrentValue(presetValue);

                curState = false;
            }
            else
            {
                long data = CounterType == EnumDataTypes.Word ? simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber) : WindLDR.Globals.Functions.GlobalFunctions.GetDoubleWordValue((uint)(simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber) | simPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, blockNumber + 1) << 16), null);

                if (clockPrevState == false)
                {
                    if (upClock == true)
                    {
                        // With both clocks high on a rising up edge, the count goes down; it stops
                        // at zero and never goes negative.
                        if (downClock == true)
                        {
                            if (data > 0)
                            {
                                data--;

                                SetCurrentValue(data);
                            }
                        }
                        else if ((CounterType == EnumDataTypes.Word && data < 65535L) ||
                                   (CounterType == EnumDataTypes.Double && data < 4294967295L))
                        {
                            data++;

                            SetCurrentValue(data);
                        }
                    }
                }
                // The output is recomputed on every scan without reset, not only on clock edges.
                curState = HysteresisCompare(curState, onValue, offValue, data);
            }

            clockPrevState = upClock;

            SetOneBitValue(curState, simPLC);
        }

        /// <summary>
        /// This method performs the hystersis compare.
        /// </summary>
        /// <param name="state">current state</param>
        /// <param name="onThreshold">onvalue</param>
        /// <param name="offThreshold">offValue</param>
        /// <param name="value">comparision value</param>
        /// <returns>returns true if comparision is true</returns>
        bool HysteresisCompare(bool state, long onThreshold, long offThreshold, long value)
        {
            bool retValue = state;
            // When on is at least off, values between the two keep the last state; for example on
            // 10 and off 5 with value 7 leaves the state as it was.
            if (onThreshold >= offThreshold)
            {
                if (value >= onThreshold)
                {
                    retValue = true;
                }
                else if (value < offThreshold)
                {
                    retValue = false;
                }
            }
            else
            {
                // When on is below off, the output is on only inside the band from on up to but
                // not including off, with no hysteresis.
                if (onThreshold <= value && value < offThreshold)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            return retValue;
        }
    }
}
