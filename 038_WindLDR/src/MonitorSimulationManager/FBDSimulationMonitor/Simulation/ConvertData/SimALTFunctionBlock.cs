using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;
using WindLDR.Globals.Enums;


namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.ConvertData
{
    /// <summary>
    /// To performs the simulation of Alternative function block
    /// </summary>
    public class SimALTFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {

        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="parameter">simulation parameter</param>
        public SimALTFunctionBlock(SimulationParameter parameter, FunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// To store the previous input.
        /// </summary>
        bool prevInput = false;

        /// <summary>
        /// To store the previous output.
        /// </summary>
        bool prevOutput = false;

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
                prevInput = false;
            }

            /* To get the Input,OnClock and OffClock from the source connectors */
            var input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0],
                                                    false);

            var onClock = GetStateOfSourceConnector(simPLC,
                                                    functionBlock.InputConnectors[1], false);

            var offClock = GetStateOfSourceConnector(simPLC,
                                                     functionBlock.InputConnectors[2], false);

            bool finalOutput = prevOutput;

            if (input && !prevInput)
            {
                bool b1Input = GetOneBitValue(new OploadOnline.MonitorOperand(functionBlock.GetDeviceAddress()), simPLC);

                // On a rising input the device bit is read and flipped, and an inverted output
                // reads it already inverted, so it is copied as it is.
                finalOutput = functionBlock.OutputConnectors[0].IsInverted ? b1Input : !b1Input;
            }

            // The on and off clocks override the toggle; when both are high, operation mode 0
            // turns the output off and any other mode turns it on.
            if (onClock && !offClock)
            {
                finalOutput = true;
            }
            else if (!onClock && offClock)
            {
                finalOutput = false;
            }
            else if (onClock)
            {
                if (offClock)
                {
                    if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.AlternateSwitch)functionBlock).OperationMode == (byte)0)
                    {
                        finalOutput = false;
                    }
                    else
                    {
                        finalOutput = true;
                    }
                }
            }

            /* TO perform the innstruction */
            SetOneBitValue(finalOutput, simPLC, functionBlock);

            prevInput = input;
            // prevOutput keeps the state for scans with no edge and no clock.
            prevOutput = finalOutput;
        }
    }
}
