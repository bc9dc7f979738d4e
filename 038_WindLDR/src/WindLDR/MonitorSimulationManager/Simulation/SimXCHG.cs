/*
 * Swaps the values of two operands while the logic result is on, leaving the stack as it was.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Summary description for SimXCHG.
    /// </summary>
    class SimXCHG : InstructionImpl
    {
        public SimXCHG()
        {

        }

        public SimXCHG(Parameter a_Parameter) : base(a_Parameter)
        {

        }

        public override void Execute(SimPLC a_SimPLC)
        {
            // This runs on every scan the result is on, so a steady input swaps the values back
            // and forth each scan.
            if (!a_SimPLC.GetCalcRegister().Top())
                return;

            MonitorOperand DestinationOperand = m_Parameter.GetOperand(0);
            MonitorOperand SourceOperand = m_Parameter.GetOperand(1);

            // Both values are read before either is written, so neither is lost. Word swaps 16
            // bits and Float swaps the raw 32 bits. Any other data type does nothing.
            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                    {
                        ushort DestinationValue = Get16BitValue(DestinationOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Timer);
                        ushort SourceValue = Get16BitValue(SourceOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Timer);
                        Set16BitValue(DestinationOperand, SourceValue, a_SimPLC, EnumOperandTypes.Keep);
                        Set16BitValue(SourceOperand, DestinationValue, a_SimPLC, EnumOperandTypes.Keep);
                    }
                    break;
                case EnumDataTypes.Float:
                    uint DestinationValue32 = Get32BitValue(DestinationOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Timer);
                    uint SourceValue32 = Get32BitValue(SourceOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Timer);
                    Set32BitValue(DestinationOperand, SourceValue32, a_SimPLC, EnumOperandTypes.Keep);
                    Set32BitValue(SourceOperand, DestinationValue32, a_SimPLC, EnumOperandTypes.Keep);
                    break;
            }
        }
    }
}
