using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulator support for the LABEL command
    /// </summary>
    class SimLabel : InstructionImpl
    {
        public SimLabel()
        {
        }

        public SimLabel(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
        }

        // Returns true if this label has the given label number
        public override bool IsLabelPresent(SimPLC simulatorPLC, int labelNumber)
        {
            MonitorOperand labelOperand = m_Parameter.GetOperand(0);
            int presentLabelNumber = Get16BitValue(labelOperand, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            return (labelNumber == presentLabelNumber);
        }
    }
}
