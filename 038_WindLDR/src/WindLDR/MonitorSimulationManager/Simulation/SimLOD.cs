/*
 * Simulates the basic contact instructions. Execute reads the operand's bit with GetOneBitValue
 * and inverts it for the NOT forms. By coil type, it passes the bit to LOD, AND or OR on the calc
 * register; for example, LOAD NOT on an off contact loads true.
 */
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

        public override void Execute(SimPLC a_SimPLC)
        {
            bool isContactOn = GetOneBitValue(a_SimPLC);

            // Any other coil type reads the bit but leaves the calc register unchanged.
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.Load: // LOAD
                    a_SimPLC.GetCalcRegister().LOD(isContactOn);
                    break;

                case WindLDR.Globals.Constants.CoilTypes.LoadNot: // LOAD NOT
                    a_SimPLC.GetCalcRegister().LOD(!isContactOn);
                    break;

                case WindLDR.Globals.Constants.CoilTypes.And: // AND
                    a_SimPLC.GetCalcRegister().AND(isContactOn);
                    break;

                case WindLDR.Globals.Constants.CoilTypes.AndNot: // AND NOT
                    a_SimPLC.GetCalcRegister().AND(!isContactOn);
                    break;

                case WindLDR.Globals.Constants.CoilTypes.Or: // OR
                    a_SimPLC.GetCalcRegister().OR(isContactOn);
                    break;

                case WindLDR.Globals.Constants.CoilTypes.OrNot: // OR NOT
                    a_SimPLC.GetCalcRegister().OR(!isContactOn);
                    break;
            }

        }
    }
}
