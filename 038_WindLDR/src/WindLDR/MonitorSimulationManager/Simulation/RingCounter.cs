using WindLDR.Globals.APIS;  //has the  imports for the kernel32.dll

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Represents a ring counter.
    /// </summary>
    public class RingCounter
    {
        private long freq;
        private long performanceCntBefore;

        /// <summary>
        /// Constructor
        /// </summary>
        public RingCounter()
        {
            API.QueryPerformanceFrequency(out freq);
            API.QueryPerformanceCounter(out performanceCntBefore);
        }

        /// <summary>
        /// get current value from ring counter.
        /// </summary>
        /// <returns></returns>
        public ushort GetCurrentValue()
        {
            long performanceCntAfter;
            API.QueryPerformanceCounter(out performanceCntAfter);
            // Elapsed milliseconds wrap modulo 65536. For example, 70,000 ms gives 4464.
            return (ushort)((uint)((performanceCntAfter - performanceCntBefore) / (double)freq * 1000) % 65536);
        }
    }
}
