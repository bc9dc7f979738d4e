/*
 * Holds lower and upper S2 limits, two of them as instance fields rather than constants, plus an
 * operand list, and passes its Parameter to the InstructionImpl constructor.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.Globals;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimHTOA_ATOH : InstructionImpl
    {
		private const ushort HTOA_S2_MIN = 1;
		private const ushort HTOA_S2_MAX = 4;
		
		private const ushort BTOA_S2_MIN = 1;
        private ushort BTOA_S2_MAX = 5;
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();
        private ushort BTOA_DOUBLE_S2_MAX = 10;

        public SimHTOA_ATOH()
        {
        }
        public SimHTOA_ATOH(Parameter a_Parameter)
            :
            base(a_Parameter) 
        {
        }
    }
}
