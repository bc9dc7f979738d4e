using System;
using System.Linq;

namespace MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer
{
    /// <summary>
    ///class representing the Days of week
    /// </summary>
   public class DaysOfWeek
    {
        /// <summary>
        /// Tab control index on which time is shown
        /// </summary>
        public int TabIndex { get; set; }
        /// <summary>
        /// ON state is set to True
        /// </summary>
        public bool IsStartON { get; set; }
        /// <summary>
        /// To indicate ON time is greater than OFF time
        /// </summary>
        public bool IsONTimeGreater { get; set; }
        /// <summary>
        /// 1 for Monday,2 for Tuesday etc..
        /// </summary>
        public double DayIndex { get; set; }
        /// <summary>
        /// index of present day, If current day is Friday,then its 5
        /// </summary>
        public int CurrentDayIndex { get; set; }
        /// <summary>
        ///Time in minutes that must be started from current date
        /// </summary>
        public double TotalMins{ get; set; }
        /// <summary>
        /// Time in seconds
        /// </summary>
        public double TotalSec { get; set; }
        /// <summary>
        ///Setting time at which ON should be started
        /// </summary>
        public TimeSpan ON_OFF_SettingTime { get; set; }

        /// <summary>
        /// Parameterless constructor. Every property keeps its default (zero, false, TimeSpan.Zero)
        /// until a caller sets it.
        /// </summary>
        public DaysOfWeek()
        {

        }
    }
}
