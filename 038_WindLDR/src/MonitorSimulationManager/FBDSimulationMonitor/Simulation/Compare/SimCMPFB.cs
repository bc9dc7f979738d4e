using System;
using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare
{
    /// <summary>
    /// To executes the simulation of compare block.
    /// </summary>
    public class SimCMPFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {
        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="a_Parameter">simulation parameter</param>
        public SimCMPFunctionBlock(SimulationParameter a_Parameter, FunctionBlock block) : base(a_Parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// To execute the logic.
        /// </summary>
        /// <param name="a_SimPLC">simple plc</param>
        public override void Execute(SimulationPLC a_SimPLC)
        {
            var input = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);

            /* To get the value from the option of cmp function block */
            var optionBinaryvalues = ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)functionBlock).GetBinaryDataForTypeOptionAndBlockNumber();

            // The second byte of the option data gives the data type used to read both sources.
            byte datatype = optionBinaryvalues[1];

            /* To get runtimedatatype from the option binary value */
            var runtimedatatype = GetDataTypeFromOptionValue(datatype);

            /* To get the soure1 from the preset values */
            var source1 = GetOperandValue(a_SimPLC, GetOperandStruct(functionBlock, 1), runtimedatatype);

            /* To get the soure2 from the preset values */
            var source2 = GetOperandValue(a_SimPLC, GetOperandStruct(functionBlock, 2), runtimedatatype);

            string mode = ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)functionBlock).OperatorMode;

            bool output = false;

            // The output is off whenever the input is off, whatever the sources hold.
            if (!input)
            {
                output = false;
            }
            else
            {
                switch (mode)
                {
                    // An unknown operator string is treated as equality.
                    case "=":
                    default:
                        output = source1 == source2;

                        break;
                    case "<>":
                        output = source1 != source2;

                        break;
                    case "<":
                        output = source1 < source2;

                        break;
                    case ">":
                        output = source1 > source2;

                        break;
                    case "<=":
                        output = source1 <= source2;

                        break;
                    case ">=":
                        output = source1 >= source2;

                        break;
                }
            }

            /* to set the one bit value into the user data based on the output. */
            SetOneBitValue(output, a_SimPLC, functionBlock);
        }
    }

    /// <summary>
    /// To execute the simulation of Ranged Comparison
    /// </summary>
    public class SimRCMPFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {
        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="a_Parameter">simulation parameter</param>
        public SimRCMPFunctionBlock(SimulationParameter a_Parameter, FunctionBlock block)
            : base(a_Parameter)
        {
            functionBlock = block;
        }
    }
}
