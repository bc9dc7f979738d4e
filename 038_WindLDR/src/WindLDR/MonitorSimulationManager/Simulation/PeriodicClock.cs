/*
 * Simulates periodic clock relays with the performance counter: the constructor records a starting
 * count and the counter frequency, and each GetClockState call measures the time since
 * construction to report whether the chosen period is in its true or false half.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.APIS;



namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Represents a periodic counter.
    /// </summary>
    public class PeriodicClock
    {
        private long m_PerformanceCntBefore;
        private long m_Freq;

        /// <summary>
        /// This is constructor
        /// </summary>
        public PeriodicClock()
        {
            API.QueryPerformanceCounter(out m_PerformanceCntBefore);
            API.QueryPerformanceFrequency(out m_Freq);
        }

        /// <summary>
        /// get periodic clock status
        /// </summary>
        /// <param name="clockType">type of periodic clock</param>
        /// <returns></returns>
        public bool GetClockState(EnumClock clockType)
        {
            long m_Current;
            API.QueryPerformanceCounter(out m_Current);
            // Dividing the count difference by the frequency gives seconds, and multiplying by
            // 1000000 gives microseconds.
            double durationTime = (double)(m_Current - m_PerformanceCntBefore) / m_Freq * 1000000;
            int msec = 1;
            switch (clockType)
            {
                case EnumClock.Clock1S:
                    // Each value is a half-period in microseconds. Clock types not listed keep 1,
                    // so their state flips every microsecond.
                    msec = 500000;
                    break;
                case EnumClock.Clock100Msec:
                    msec = 50000;
                    break;
                case EnumClock.Clock10Msec:
                    msec = 5000;
                    break;
            }
            //Check the periodic time 
            if (((int)(durationTime / msec) % 2) != 1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
