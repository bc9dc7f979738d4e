using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.DataClasses.Online;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulates a logic block (AND, OR, XOR, their inverses, NOT) or an output terminal of an FBD
    /// program: it reads the devices wired to its inputs and writes the result to its own device
    /// (the block's B, the output's Q or M), inverted where the block's output connector is.
    /// </summary>
    public class SimLogicFunctionBlock : InstructionImpl
    {
        public SimLogicFunctionBlock(IFunctionBlock block)
            : base(new Parameter(0, new MonitorOperand(block.OperandStructure.AllocationNumber)))
        {
            functionBlock = block;
        }

        /// <summary>
        /// The block types this instruction executes.
        /// </summary>
        public static bool IsExecuted(FBType type)
        {
            return type == FBType.AND || type == FBType.NAND || type == FBType.OR || type == FBType.NOR
                || type == FBType.XOR || type == FBType.XNOR || type == FBType.NOT || type == FBType.OUTPUT || type == FBType.InternalRelay;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            FBType type = ((IFBEntity)functionBlock).FunctionBlockType;
            if (type == FBType.OUTPUT || type == FBType.InternalRelay)
            {
                SetOneBitValue(GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false), a_SimPLC);
                return;
            }
            // Unconnected inputs take the value that leaves the result as the connected ones give it.
            bool isAnd = type == FBType.AND || type == FBType.NAND || type == FBType.NOT;
            bool result = isAnd;
            foreach (IFBConnector connector in functionBlock.InputConnectors)
            {
                bool state = GetStateOfSourceConnector(a_SimPLC, connector, isAnd);
                if (type == FBType.XOR || type == FBType.XNOR)
                {
                    result ^= state;
                }
                else
                {
                    result = isAnd ? result && state : result || state;
                }
            }
            // NAND, NOR, XNOR and NOT invert at their output connector.
            SetOneBitValue(result, a_SimPLC, functionBlock);
        }
    }
}
