using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimANDLOD : BasicInstructionImpl
    {
        public SimANDLOD()
        {
        }

        public SimANDLOD(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// These instructions only combine or save stack entries in the calc register; no operand
        /// is read.
        /// </summary>
        public override void Execute(SimPLC a_SimPLC)
        {
            switch (m_Parameter.CoilType)
            {
                case EnumFCNumberINOUT.ANDLOD: // AND LOAD
                    a_SimPLC.GetCalcRegister().ANDLOD();
                    break;

                case EnumFCNumberINOUT.ORLOD: // OR LOAD
                    a_SimPLC.GetCalcRegister().ORLOD();
                    break;

                case EnumFCNumberINOUT.BPS: // Memory Push
                    a_SimPLC.GetCalcRegister().BPS();
                    break;

                case EnumFCNumberINOUT.BRD: // Memory Read
                    a_SimPLC.GetCalcRegister().BRD();
                    break;

                case EnumFCNumberINOUT.BPP: // Memory Pop
                    a_SimPLC.GetCalcRegister().BPP();
                    break;
            }

        }
    }
}
