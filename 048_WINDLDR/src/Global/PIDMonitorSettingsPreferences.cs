/*
 * Holds the PID monitor's display settings in one shared object reached through Instance: which
 * trend lines are charted and in what color, including high and low alarm lines, the value axis
 * and plot numbers, and which data rows are visible, down to alarms 3 to 6. Any code that reads or
 * writes these properties works on that same object, so a value set in one place is seen in every
 * other.
 */
using System.Drawing;

namespace WindLDR.Global.PIDMonitorSettingsPreferences
{
    /// <summary>
    /// The chart and grid choices of the PID monitor dialog, one instance for the program;
    /// MainForm loads them from and writes them to the Monitor section of the ini file.
    /// </summary>
    public class PIDMonitorSettingsPreferences
    {
        /// <summary>
        /// A static field initializer, so the runtime builds this object once, before the class is
        /// first used, and every read of Instance returns it.
        /// </summary>
        private static readonly PIDMonitorSettingsPreferences instance = new PIDMonitorSettingsPreferences();

        public static PIDMonitorSettingsPreferences Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The chart switches start false until assigned, so no line is on. The colors default to
        /// red for PV, blue for SP, green for MV, orange for the high alarm and purple for the low
        /// alarm.
        /// </summary>
        public bool PIDMonitorPVChart { get; set; }
        public Color PIDMonitorPVColor { get; set; } = Color.Red;
        public bool PIDMonitorSPChart { get; set; }
        public Color PIDMonitorSPColor { get; set; } = Color.Blue;
        public bool PIDMonitorMVChart { get; set; }
        public Color PIDMonitorMVColor { get; set; } = Color.Green;
        public bool PIDMonitorHighAlarmChart { get; set; }
        public Color PIDMonitorHighAlarmColor { get; set; } = Color.Orange;
        public bool PIDMonitorLowAlarmChart { get; set; }
        public Color PIDMonitorLowAlarmColor { get; set; } = Color.Purple;
        /// <summary>
        /// Auto-scaling starts off, and the maximum, minimum, plot count and interval all start at
        /// 0 until assigned. For example, a fresh instance reports a range from 0 to 0.
        /// </summary>
        public bool PIDMonitorAutoScalling { get; set; }
        public int PIDMonitorMaximumValue { get; set; }
        public int PIDMonitorMinimumValue { get; set; }
        public int PIDMonitorNumberOfPlot { get; set; }
        public int PIDMonitorInterval { get; set; }
        /// <summary>
        /// Each Visible flag from here on is an independent auto-property that starts false, so
        /// every row is hidden on a fresh instance.
        /// </summary>
        public bool PIDMonitorPVVisible { get; set; }
        public bool PIDMonitorMVVisible { get; set; }
        public bool PIDMonitorOperatingStatusVisible { get; set; }
        public bool PIDMonitorHighAlarmValueVisible { get; set; }
        public bool PIDMonitorLowAlarmValueVisible { get; set; }
        public bool PIDMonitorSamplingPeriodVisible { get; set; }
        public bool PIDMonitorControlModeVisible { get; set; }
        public bool PIDMonitorSPVisible { get; set; }
        public bool PIDMonitorProportionalBandVisible { get; set; }
        public bool PIDMonitorIntegralTimeVisible { get; set; }
        public bool PIDMonitorDVisible { get; set; }
        public bool PIDMonitorDerivativeGainVisible { get; set; }
        public bool PIDMonitorARWVisible { get; set; }
        public bool PIDMonitorATBiasVisible { get; set; }
        public bool PIDMonitorMVUpperLimitVisible { get; set; }
        public bool PIDMonitorMVLowerLimitVisible { get; set; }
        public bool PIDMonitorMVRateOfChangeVisible { get; set; }
        public bool PIDMonitorManualMVVisible { get; set; }
        public bool PIDMonitorMVPercentageVisible { get; set; }
        public bool PIDMonitorMVAnalogVisible { get; set; }
        public bool PIDMonitorPOffsetVisible { get; set; }
        public bool PIDMonitorControlPeriodVisible { get; set; }
        public bool PIDMonitorControlActionVisible { get; set; }
        public bool PIDMonitorAutoManualModeVisible { get; set; }
        public bool PIDMonitorMVLimitEnableVisible { get; set; }
        public bool PIDMonitorHighAlarmOutputVisible { get; set; }
        public bool PIDMonitorLowAlarmOutputVisible { get; set; }
        public bool PIDMonitorControlOutputVisible { get; set; }
        public bool PIDMonitorATExecutionVisible { get; set; }
        public bool PIDMonitorATCompleteOutputVisible { get; set; }
        /// <summary>
        /// Alarms 3 to 6 repeat one pattern of type, value, hysteresis and delay time flags, and
        /// their four output flags follow after the last group. No flag depends on another.
        /// </summary>
        public bool PIDMonitorAlarm3TypeVisible { get; set; }
        public bool PIDMonitorAlarm3ValueVisible { get; set; }
        public bool PIDMonitorAlarm3HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm3DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm4TypeVisible { get; set; }
        public bool PIDMonitorAlarm4ValueVisible { get; set; }
        public bool PIDMonitorAlarm4HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm4DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm5TypeVisible { get; set; }
        public bool PIDMonitorAlarm5ValueVisible { get; set; }
        public bool PIDMonitorAlarm5HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm5DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm6TypeVisible { get; set; }
        public bool PIDMonitorAlarm6ValueVisible { get; set; }
        public bool PIDMonitorAlarm6HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm6DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm3OutputVisible { get; set; }
        public bool PIDMonitorAlarm4OutputVisible { get; set; }
        public bool PIDMonitorAlarm5OutputVisible { get; set; }
        public bool PIDMonitorAlarm6OutputVisible { get; set; }
    }
}
