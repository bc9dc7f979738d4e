/*
 * Provides a millisecond interval timer built on the performance counter, together with a small
 * bounded list of dates. The timer records a counter reading at each reset and compares the
 * milliseconds elapsed since then with its preset. It starts reset and enabled, and SetPreset
 * restarts the interval. WeekTableData keeps at most 50 UInt16 dates and ignores additions beyond
 * that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.APIS; 

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// the class to provide timer functionality
    /// </summary>
    /// <remarks>
    /// The elapsed time is measured with the performance counter since the last reset.
    /// </remarks>
    public class Timer
    {
        #region members
        long m_PerformanceCntBefore;
        long m_Freq;
        Int32 m_Preset;                     // preset time interval. The unit is msec.
        Boolean m_Enabled;                  // Whether the timer is enabled.
        #endregion

        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public Timer(Int32 a_iPreset)
        {
            m_Preset = a_iPreset;

            API.QueryPerformanceFrequency(out m_Freq);
            Reset();//  Reset the timer.
            Enable();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Reset the timer.
        /// </summary>
        public void Reset()
        {
            API.QueryPerformanceCounter(out m_PerformanceCntBefore);
        }

        /// <summary>
        /// See if the preset time has passed since the reset.
        /// </summary>
        public bool IsTimeUp()
        {
            // A disabled timer never reports time up, but Enable does not reset, so after
            // re-enabling, the elapsed time still counts from the last Reset.
            if (m_Enabled == false)
                return false;

            long performanceCntNow;
            API.QueryPerformanceCounter(out performanceCntNow);

            // Ticks since reset divided by ticks per second, times 1000: for example, 2,500,000
            // ticks at 10,000,000 per second is 250 ms.
            double passedTime = (double)(performanceCntNow - m_PerformanceCntBefore) / (double)m_Freq * 1000.0;

            Boolean retValue;
            // A strict comparison: with a preset of 250, exactly 250.0 ms is not yet up.
            if (m_Preset < passedTime)
                retValue = true;
            else
                retValue = false;
            return retValue;
        }

        public Int32 GetPreset()
        {
            return m_Preset;
        }

        public void SetPreset(Int32 nValue)
        {
            m_Preset = nValue;
            Reset();
        }

        public bool IsEnabled()
        {
            return m_Enabled;
        }

        public void Enable()
        {
            m_Enabled = true;
        }

        public void Disable()
        {
            m_Enabled = false;
        }
        #endregion
    }

    public class WeekTableData
    {
        #region Private Members
        private List<UInt16> table;
        /// <summary>
        /// Dates added beyond this count are dropped silently, and duplicates are not filtered, so
        /// a repeated date uses up a slot.
        /// </summary>
        static private int MAX_DAYS = 50;
        #endregion

        #region Constructor
        public WeekTableData()
        {
            this.table = new List<ushort>();
        }
        #endregion

        #region Public Methods
        public bool IsDateInTable(UInt16 date)
        {
            foreach (ushort i in table)
            {
                if (i == date)
                    return true;
            }
            return false;
        }

        public void AddNewDate(UInt16 date)
        {
            if(this.table.Count < MAX_DAYS)
            {
                this.table.Add(date);
            }
        }

        public void Initialize()
        {
            this.table.Clear();
        }

        public bool IsDateRegistered()
        {
            // True once any date is stored; Initialize empties the list, which makes this false
            // again.
            return this.table.Count == 0 ? false : true;
        }
        #endregion
    }
}
