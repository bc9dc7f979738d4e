/*
 * Simulates the block and branch instructions that take no operand. Execute maps the parameter's
 * coil type to one call on the PLC's calc register: AND LOAD and OR LOAD join results, and the bit
 * push, read and pop calls save, read and drop a result.
 */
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

        public override void Execute(SimPLC a_SimPLC)
        {
            // A coil type not listed here falls through without touching the calc register, so the
            // instruction then has no effect.
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.AndLoad: // AND LOAD
                    a_SimPLC.GetCalcRegister().ANDLOD();
                    break;

                case WindLDR.Globals.Constants.CoilTypes.OrLoad: // OR LOAD
                    a_SimPLC.GetCalcRegister().ORLOD();
                    break;

                case WindLDR.Globals.Constants.CoilTypes.BitPush: // Memory Push
                    a_SimPLC.GetCalcRegister().BPS();
                    break;

                case WindLDR.Globals.Constants.CoilTypes.BitRead: // Memory Read
                    a_SimPLC.GetCalcRegister().BRD();
                    break;

                case WindLDR.Globals.Constants.CoilTypes.BitPop: // Memory Pop
                    a_SimPLC.GetCalcRegister().BPP();
                    break;
            }

        }
    }
}
