using FBCommonInterfaces;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Truth table block: the states of the inputs form an index, and the matching bit of the
    /// configured table gives the output.
    /// </summary>
    public class SimTRUTHFunctionBlock : InstructionImpl
    {

        public SimTRUTHFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            byte[] truthTableConfiguration = ((TruthTable)functionBlock).Binaryparameters;

            // First, build the truth table.  
            // The "truthTable" is the list of allowed states
            // that causes a condition of true. The value
            // is a ushort where the bit number is the truth
            // table input number and 0 is the least significant bit.
            //
            // For a 2 input, For example:  "1100" is the truth table.
            // The rules are
            //  A = 0, B = 0:  Table input number is 0, and table bit 0 is 0, so this input is false.
            //  A = 1, B = 0:  Table input number is 1, and table bit 1 is 0, so this input is false.
            //  A = 0, B = 1:  Table input number is 2, and table bit 2 is 1, so this input is true.
            //  A = 1, B = 1:  Table input number is 3, and table bit 3 is 1, so this input is true.
            //  (so the output follows B)


            ushort truthTable = 0;
            // Each nonzero configuration byte sets one table bit. Bytes beyond 16 would be shifted
            // out of the ushort and lost.
            for (int i = 0; i < truthTableConfiguration.Length; i++)
            {
                if (truthTableConfiguration[i] != 0)
                {
                    truthTable |= (ushort)(1 << i);
                }
            }

            // Now, build the input word.  For input word 1, input bit 0 is
            // the first input, etc.  A "1" input value causes the
            // bit to be set in the input word.  Any value seen
            // by this function block will be converted to a true/false,
            // even though it is "bit" word on the PLC side.
            ushort inputWord = 0;
            int inputBitNumber = 0;
            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                // The first input becomes bit 0. With inputs A=1 and B=1 the word is 3, so table
                // bit 3 decides the output.
                int bitValue = (GetStateOfSourceConnector(simPLC, inputConnector, false)) ? 1 : 0;
                inputWord |= (ushort)(bitValue << inputBitNumber);
                inputBitNumber++;
            }

            // Keep only the lower 4 bits of the input, in case
            // there are some stray bits set in places we don't
            // intend.
            inputWord &= (1 << 4) - 1;

            // Now check that bit.
            ushort result = (ushort)((1 << inputWord) & truthTable);

            // The output is true when the selected table bit is set.
            SetOneBitValue(result != 0, simPLC, functionBlock);
        }
    }
}
