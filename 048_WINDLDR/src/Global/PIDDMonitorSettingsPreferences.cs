/*
 * Holds the PIDD monitor's display settings in one shared object reached through Instance: which
 * trend lines are charted and in what color, the value axis and plot numbers, and which data rows
 * are visible. Any code that reads or writes these properties works on that same object, so a
 * value set in one place is seen in every other.
 */
using System.Drawing;

namespace WindLDR.Global.PIDDMonitorSettingsPreferences
{
    /// <summary>
    /// The chart and grid choices of the PIDD monitor dialog, one instance for the program;
    /// MainForm loads them from and writes them to the Monitor section of the ini file.
    /// </summary>
    public class PIDDMonitorSettingsPreferences
    {
        /// <summary>
        /// A static field initializer, so the runtime builds this object once, before the class is
        /// first used, and every read of Instance returns it.
        /// </summary>
        private static readonly PIDDMonitorSettingsPreferences instance = new PIDDMonitorSettingsPreferences();

        public static PIDDMonitorSettingsPreferences Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Until something assigns them, the chart switches are false, so no trend line is on. Only
        /// the colors have defaults: red for PV, blue for SP and green for MV.
        /// </summary>
        public bool PIDDMonitorPVChart { get; set; }
        public Color PIDDMonitorPVColor { get; set; } = Color.Red;
        public bool PIDDMonitorSPChart { get; set; }
        public Color PIDDMonitorSPColor { get; set; } = Color.Blue;
        public bool PIDDMonitorMVChart { get; set; }
        public Color PIDDMonitorMVColor { get; set; } = Color.Green;
        /// <summary>
        /// These start as plain defaults: auto-scaling is off, and the maximum, minimum, plot count
        /// and interval are all 0. For example, a fresh instance reports a range from 0 to 0.
        /// </summary>
        public bool PIDDMonitorAutoScalling { get; set; }
        public int PIDDMonitorMaximumValue { get; set; }
        public int PIDDMonitorMinimumValue { get; set; }
        public int PIDDMonitorNumberOfPlot { get; set; }
        public int PIDDMonitorInterval { get; set; }
        /// <summary>
        /// The dead band area has its own switch and color, light gray by default, apart from the
        /// three trend lines.
        /// </summary>
        public bool PIDDMonitorDeadBandAreaChart { get; set; }
        public Color PIDDMonitorDeadBandAreaColor { get; set; } = Color.LightGray;
        /// <summary>
        /// Each Visible flag from here on is an independent auto-property that starts false, so
        /// every row is hidden on a fresh instance. Nothing in the class ties these flags to one
        /// another or to the chart switches.
        /// </summary>
        public bool PIDDMonitorPVVisible { get; set; }
        public bool PIDDMonitorSPVisible { get; set; }
        public bool PIDDMonitorRSPVisible { get; set; }
        public bool PIDDMonitorKpVisible { get; set; }
        public bool PIDDMonitorKiVisible { get; set; }
        public bool PIDDMonitorKdVisible { get; set; }
        public bool PIDDMonitorManualModeOutputVisible { get; set; }
        public bool PIDDMonitorOutputMVVisible { get; set; }
        public bool PIDDMonitorPVUpperRangeVisible { get; set; }
        public bool PIDDMonitorPVLowerRangeVisible { get; set; }
        public bool PIDDMonitorSPHighLimitVisible { get; set; }
        public bool PIDDMonitorSPLowLimitVisible { get; set; }
        public bool PIDDMonitorMVHighLimitVisible { get; set; }
        public bool PIDDMonitorMVLowLimitVisible { get; set; }
        public bool PIDDMonitorStatusVisible { get; set; }
        public bool PIDDMonitorSPMinimumValueVisible { get; set; }
        public bool PIDDMonitorSPMaximumValueVisible { get; set; }
        public bool PIDDMonitorPIDInihibitOutputVisible { get; set; }
        public bool PIDDMonitorInputDeviationVisible { get; set; }
        public bool PIDDMonitorControlActionVisible { get; set; }
        public bool PIDDMonitorManualModeSelectVisible { get; set; }
        public bool PIDDMonitorAutoModeSelectVisible { get; set; }
        public bool PIDDMonitorCascadeModeSelectVisible { get; set; }
        public bool PIDDMonitorManualModeActiveVisible { get; set; }
        public bool PIDDMonitorAutoModeActiveVisible { get; set; }
        public bool PIDDMonitorCascadeModeActiveVisible { get; set; }
        public bool PIDDMonitorPVTrackingModeVisible { get; set; }
        public bool PIDDMonitorKpDependentVisible { get; set; }
        public bool PIDDMonitorDerivativeVisible { get; set; }
        public bool PIDDMonitorDerivativeDecayVisible { get; set; }
        public bool PIDDMonitorPIDInhibitVisible { get; set; }
        public bool PIDDMonitorControlPeriodVisible { get; set; }
        public bool PIDDMonitorMVAnalogValueVisible { get; set; }
        public bool PIDDMonitorPIDControlInhibitMonitorVisible { get; set; }
        public bool PIDDMonitorDerivativeActionExecutionMonitorVisible { get; set; }
        public bool PIDDMonitorMVDigitalValueVisible { get; set; }
        public bool PIDDMonitorSTDeadBandVisible { get; set; }
        public bool PIDDMonitorSTUpdateCycleVisible { get; set; }
        public bool PIDDMonitorKpLowLimitVisible { get; set; }
        public bool PIDDMonitorKpHighLimitVisible { get; set; }
        public bool PIDDMonitorKiLowLimitVisible { get; set; }
        public bool PIDDMonitorKiHighLimitVisible { get; set; }
        public bool PIDDMonitorSTCycleVisible { get; set; }
        public bool PIDDMonitorEnableAutoTuningVisible { get; set; }
        public bool PIDDMonitorAutoTunigGainChangedVisible { get; set; }
        public bool PIDDMonitorAutoTuningInProgressVisible { get; set; }
    }
}
