using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimLOD : BasicInstructionImpl
    {
        public SimLOD()
        {
        }

        public SimLOD(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// The contact state is read once, and the coil type picks load, AND or OR, with or without
        /// inversion.
        /// </summary>
        public override void Execute(SimPLC a_SimPLC)
        {
            bool isContactOn = GetOneBitValue(a_SimPLC);

            switch (m_Parameter.CoilType)
            {
                // LOD starts a new stack entry; AND and OR combine with the current top.
                case EnumFCNumberINOUT.LOD: // LOAD
                    a_SimPLC.GetCalcRegister().LOD(isContactOn);
                    break;

                case EnumFCNumberINOUT.LODN: // LOAD NOT
                    a_SimPLC.GetCalcRegister().LOD(!isContactOn);
                    break;

                case EnumFCNumberINOUT.AND: // AND
                    a_SimPLC.GetCalcRegister().AND(isContactOn);
                    break;

                case EnumFCNumberINOUT.ANI: // AND NOT
                    a_SimPLC.GetCalcRegister().AND(!isContactOn);
                    break;

                case EnumFCNumberINOUT.OR: // OR
                    a_SimPLC.GetCalcRegister().OR(isContactOn);
                    break;

                case EnumFCNumberINOUT.ORN: // OR NOT
                    a_SimPLC.GetCalcRegister().OR(!isContactOn);
                    break;
            }

        }
    }
}
