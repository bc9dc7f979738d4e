using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimNOP : InstructionImpl
    {
        private const int MAX_NEST_FC3A = 10;
        private const int MAX_NEST_FC4A = 4;
        public SimNOP()
        {
        }

        public SimNOP(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// NOP has no data effect. It only resets the watchdog timer.
        /// </summary>
        public override void Execute(SimPLC a_SimPLC)
        {
            //Need to reset the Watch dog timer because of NOP execution
            //3A/4a PLCs will not detect watch dog time error be it becuase of 
            //jump, loop or branch to NOP execution
            a_SimPLC.ResetWatchDogTimer();
        }
    }
}
