/*
 * Runs an output coil. It takes the top of the calc register and writes operand 0 according to
 * CoilType: 1003 writes the result and 1004 writes its inverse. 1007 writes true only when the
 * result is on, and 1008 writes false only when the result is on. Any other coil type writes
 * nothing.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;


namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimOUT : BasicInstructionImpl
	{
        public SimOUT()
            : base()
        {

        }

		public SimOUT(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			bool bResult = a_SimPLC.GetCalcRegister().Top();

			switch (m_Parameter.CoilType)
			{
				case 1003:
					SetOneBitValue(bResult, a_SimPLC);
					break;
				case 1004: SetOneBitValue(!bResult, a_SimPLC);
					break;
				case 1007: if (bResult) SetOneBitValue(true, a_SimPLC);
					break;
				case 1008: if (bResult) SetOneBitValue(false, a_SimPLC);
					break;
				default:
					break;
			}

		}
	}
}
