/*
 * Loads display preferences for two PID monitor views from the "Monitor" section of the
 * application's INI file into two singleton preference objects. It also holds a startup error
 * helper and a call that passes instructions on to the toolbox. For each view, a top-level loader
 * reads chart flags, chart colours and the vertical scale settings. It then calls its grid helper
 * for the per-row visibility flags, and then reads the plot count and the interval. The PIDD
 * loader ends with a dead-band chart flag and colour. Every read goes through the shared
 * windLDRIniFile field and is written straight into the singleton rather than returned. No
 * conversion is wrapped in a catch, so one malformed value stops its loader there, and the fields
 * read before it stay updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.WCFNetNamedPipeService;
using Enums = WindLDR.Globals.Enums;
using PIDMonitorSettingsPreferences = WindLDR.Global.PIDMonitorSettingsPreferences;
using PIDDMonitorSettingsPreferences = WindLDR.Global.PIDDMonitorSettingsPreferences;
namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Methods
        /// <summary>
        /// Reports that the application-information file cannot be used. It shows a modal error
        /// box, then decides whether the process should exit based on which application launched
        /// it. Whatever the outcome, the method returns normally to its caller.
        /// </summary>
        void ShowErrorMessageForApplicationInfo()
        {
            // GetMLString takes a resource key and fallback text. string.Format then fills {0}
            // with the current application-info file name, so a name such as App.ini gives a
            // message beginning "App.ini is corrupted or does not exist." A translated string
            // without {0} drops the file name. A translated string with {1} or a higher index
            // makes string.Format throw FormatException, because only one argument is supplied.
            MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support.")
                                                            , GlobalFunctions.CurrentWindLDRAppliInfoFileName)
                                , GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The three inequalities are joined with &&, so the exit branch runs only when the
            // invoker matches none of the three listed values. If it matches any one of them, the
            // application keeps running after the box is dismissed.
            if (GlobalFunctions.ApplicationInvoker != Enums.TALVINIAApplications.WindOINV4_NV &&
              GlobalFunctions.ApplicationInvoker != Enums.TALVINIAApplications.WindOINV4_Simulator &&
              GlobalFunctions.ApplicationInvoker != Enums.TALVINIAApplications.WindOINV4_Validation)
            {
                // Application.Exit asks the message loops to stop and the forms to close, and then
                // returns. Any code the caller runs after this method still executes before the
                // process ends.
                Application.Exit();
            }
        }
        #endregion

        #region DeviceMonitorSettings
        /// <summary>
        /// Despite the name, this reads from the INI file and writes into the PID monitor
        /// singleton. The order is: chart flags and colours, then auto-scaling and the scale range,
        /// then the grid visibility flags through the helper, and finally the plot count and
        /// interval. If any conversion throws, the keys after it are never read, and the properties
        /// read so far keep their new values.
        /// </summary>
        private void LoadPIDMonitorSettingsPreferencesToINI()
        {
            // Instance is a shared object, so these assignments change preferences seen by any
            // other code that reads the same singleton. Nothing is copied or returned.
            PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata = PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance;
            // Boolean keys are read as text with a "True" or "False" default. Convert.ToBoolean
            // accepts those two words in any letter case, with surrounding whitespace. Any other
            // text, such as "1" or "yes", throws FormatException.
            string val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVChart", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorPVChart = Convert.ToBoolean(val);
            // The colour is read through the int overload of ReadValue, with the singleton's
            // current colour passed as the default. The stored value is a packed 32-bit ARGB
            // integer: opaque red is 0xFFFF0000, which is stored as -65536. Color.FromArgb keeps
            // the alpha byte, so a stored value with alpha 0 yields a fully transparent colour.
            PIDMonitorSettingsPreferencesdata.PIDMonitorPVColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVColor", PIDMonitorSettingsPreferencesdata.PIDMonitorPVColor.ToArgb()));

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPChart", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorSPChart = Convert.ToBoolean(val);
            PIDMonitorSettingsPreferencesdata.PIDMonitorSPColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPColor", PIDMonitorSettingsPreferencesdata.PIDMonitorSPColor.ToArgb()));

            // Only the PV and SP chart flags default to True. The MV chart flag and both alarm
            // chart flags default to False, so an INI file without these keys enables just the PV
            // and SP charts.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVChart", "False");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVChart = Convert.ToBoolean(val);
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVColor", PIDMonitorSettingsPreferencesdata.PIDMonitorMVColor.ToArgb()));

            // The high and low alarm charts each have a flag and a colour read in the same pattern
            // as PV, SP and MV. Both default to hidden.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmChart", "False");
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmChart = Convert.ToBoolean(val);
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmColor", PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmColor.ToArgb()));

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmChart", "False");
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmChart = Convert.ToBoolean(val);
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmColor", PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmColor.ToArgb()));
            
            // Key strings are matched character for character. This key must therefore stay
            // exactly as written here for existing INI entries to be found.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAutoScalling", "False");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAutoScalling = Convert.ToBoolean(val);

            // The scale defaults to a maximum of 400 and a minimum of 0. Convert.ToInt32 throws
            // FormatException for text such as "400.5" or an empty string. It throws
            // OverflowException for numbers beyond the Int32 range, such as 3000000000.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMaximumValue", "400");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMaximumValue = Convert.ToInt32(val);

            // Both bounds are stored exactly as read. Nothing in this method compares the minimum
            // with the maximum.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMinimumValue", "0");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMinimumValue = Convert.ToInt32(val);

            // The grid flags are loaded between the scale range and the plot settings. If the
            // helper throws, the plot count and interval below keep their previous values.
            LoadPIDMonitorSettingGridValuesFromINI(PIDMonitorSettingsPreferencesdata);

            // The plot count defaults to 10000 and the interval to 100. Both are parsed with
            // Convert.ToInt32, so they follow the same FormatException and OverflowException rules
            // as the scale range.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorNumberOfPlot", "10000");
            PIDMonitorSettingsPreferencesdata.PIDMonitorNumberOfPlot = Convert.ToInt32(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorInterval", "100");
            PIDMonitorSettingsPreferencesdata.PIDMonitorInterval = Convert.ToInt32(val);
        }  
        /// <summary>
        /// Receives the singleton from its caller rather than fetching Instance itself, and fills
        /// the grid row visibility flags in three regions. Every key here defaults to "True", so
        /// with an INI file lacking all of them every row is shown.
        /// </summary>
        private void LoadPIDMonitorSettingGridValuesFromINI(PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata)
        {
            #region PIDPV
            // The first region covers the current-value rows. Each key maps one-to-one onto a
            // property with the same name after the "PIDMonitor" prefix.
            string val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorPVVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorOperatingStatusVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorOperatingStatusVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSamplingPeriodVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorSamplingPeriodVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlModeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlModeVisible = Convert.ToBoolean(val);
            #endregion

            #region PIDParameters
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorSPVisible = Convert.ToBoolean(val);

            // From here on, key names and property names diverge. "PIDMonitorPVisible" fills
            // ProportionalBandVisible, and "PIDMonitorIVisible" fills IntegralTimeVisible. These
            // lines are the only link between each key and its property, so renaming a property
            // does not change what the file stores.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorProportionalBandVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorIVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorIntegralTimeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorDVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorDVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorDerivativeGainVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorDerivativeGainVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorARWVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorARWVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATBiasVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATBiasVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVUpperLimitVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVUpperLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVLowerLimitVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVLowerLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVRateOfChangeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVRateOfChangeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorManualMVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorManualMVVisible = Convert.ToBoolean(val);

            // The key contains a literal '%' character and feeds MVPercentageVisible. The percent
            // sign is part of the key text, not a format token.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMV%Visible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVPercentageVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVAnalogVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVAnalogVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPOffsetVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorPOffsetVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlPeriodVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlPeriodVisible = Convert.ToBoolean(val);
            #endregion

            #region PIDMonitor
            // This region holds the status and alarm rows. Alarms 3 to 6 each get four flags
            // (type, value, hysteresis, delay time), and their output flags are read separately at
            // the end of the region.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlActionVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlActionVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAutoManualModeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAutoManualModeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVLimitEnableVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVLimitEnableVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATExecutionVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATExecutionVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATCompleteOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATCompleteOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3TypeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3ValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3HysteresisVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3DelayTimeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4TypeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4ValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4HysteresisVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4DelayTimeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5TypeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5ValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5HysteresisVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5DelayTimeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6TypeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6ValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6HysteresisVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6DelayTimeVisible = Convert.ToBoolean(val);

            // The output flags for alarms 3 to 6 come after all four alarms' settings. Each key is
            // independent, so reordering these reads changes nothing except which properties are
            // left untouched when a conversion throws.
            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3OutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4OutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5OutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6OutputVisible = Convert.ToBoolean(val);
            #endregion
        }
        /// <summary>
        /// Loads the PIDD monitor singleton the same way as the PID loader. It has no alarm charts,
        /// and it reads a self-tuning dead-band chart flag and colour last, after the plot count
        /// and interval.
        /// </summary>
        private void LoadPIDDMonitorSettingsPreferencesToINI()
        {
            // This is a separate singleton from the PID one. Both loaders use the "Monitor"
            // section, but every key here starts with "PIDDMonitor", so the two views never read
            // each other's entries.
            PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences PIDDMonitorSettingsPreferencesdata = PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences.Instance;
            string val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVChart", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVChart = Convert.ToBoolean(val);
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVColor", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVColor.ToArgb()));

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPChart", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPChart = Convert.ToBoolean(val);
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPColor", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPColor.ToArgb()));

            // As in the PID loader, the MV chart defaults to off while PV and SP default to on.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVChart", "False");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVChart = Convert.ToBoolean(val);
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVColor", PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVColor.ToArgb()));
            
            // The auto-scaling and scale range defaults match the PID loader: off, 400 and 0.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorAutoScalling", "False");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoScalling = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMaximumValue", "400");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMaximumValue = Convert.ToInt32(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMinimumValue", "0");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMinimumValue = Convert.ToInt32(val);

            // Grid visibility is again loaded between the scale range and the plot settings. A
            // throw inside the helper leaves the plot count, interval and dead-band settings
            // unread.
            LoadPIDDMonitorSettingGridValuesFromINI(PIDDMonitorSettingsPreferencesdata);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorNumberOfPlot", "10000");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorNumberOfPlot = Convert.ToInt32(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorInterval", "100");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorInterval = Convert.ToInt32(val);

            //Self Tuning
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSTDeadBand", "True");
            // The preceding read uses key "PIDDMonitorSTDeadBand" (default "True") for
            // DeadBandAreaChart. The colour comes from key "PIDDMonitorSTDeadBandColor", with the
            // current DeadBandAreaColor as its default.
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorDeadBandAreaChart = Convert.ToBoolean(val);
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorDeadBandAreaColor = Color.FromArgb(windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSTDeadBandColor", PIDDMonitorSettingsPreferencesdata.PIDDMonitorDeadBandAreaColor.ToArgb()));
        }

        /// <summary>
        /// Fills the PIDD grid visibility flags in three regions, with every key defaulting to
        /// "True". The singleton is passed in, so the caller decides which instance is updated.
        /// </summary>
        private void LoadPIDDMonitorSettingGridValuesFromINI(PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences PIDDMonitorSettingsPreferencesdata)
        {
            #region PIDPV
            // The first region covers the values, gains, ranges, limits and status rows. Key and
            // property names match after the "PIDDMonitor" prefix.
            string val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorRSPVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorRSPVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKpVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKiVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKdVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKdVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorManualModeOutputVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorOutputMVVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorOutputMVVisible = Convert.ToBoolean(val);
			
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVUpperRangeVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVUpperRangeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVLowerRangeVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVLowerRangeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPHighLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPHighLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPLowLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPLowLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVHighLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVHighLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVLowLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVLowLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorStatusVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorStatusVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPMinimumValueVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPMinimumValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSPMaximumValueVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPMaximumValueVisible = Convert.ToBoolean(val);
            #endregion

            #region PIDMonitor
            // PIDInihibitOutputVisible and PIDInhibitVisible read from different keys and set
            // different properties. The key text must match exactly as written.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPIDInihibitOutputVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDInihibitOutputVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorInputDeviationVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorInputDeviationVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorControlActionVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorControlActionVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorManualModeSelectVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeSelectVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorAutoModeSelectVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoModeSelectVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorCascadeModeSelectVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorCascadeModeSelectVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorManualModeActiveVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeActiveVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorAutoModeActiveVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoModeActiveVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorCascadeModeActiveVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorCascadeModeActiveVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPVTrackingModeVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVTrackingModeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKpDependentVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpDependentVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorDerivativeVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorDerivativeDecayVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeDecayVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPIDInhibitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDInhibitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorControlPeriodVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorControlPeriodVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVAnalogValueVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVAnalogValueVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorPIDControlInhibitMonitorVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDControlInhibitMonitorVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorDerivativeActionExecutionMonitorVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeActionExecutionMonitorVisible = Convert.ToBoolean(val);
            #endregion
            #region	 PIDMonitor		
            // The third region is also labelled PIDMonitor. It continues with the MV digital value
            // and the self-tuning rows.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorMVDigitalValueVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVDigitalValueVisible = Convert.ToBoolean(val);

            // This key sets the grid row flag STDeadBandVisible. It is separate from
            // "PIDDMonitorSTDeadBand", which the other loader reads into the dead-band chart flag.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSTDeadBandVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTDeadBandVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSTUpdateCycleVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTUpdateCycleVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKpLowLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpLowLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKpHighLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpHighLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKiLowLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiLowLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorKiHighLimitVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiHighLimitVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSTCycleVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTCycleVisible = Convert.ToBoolean(val);

            // The keys here say SelfTuning (one spelled "SelfTunig"), while the properties they
            // fill say AutoTuning. These three lines are the only place where the pairing is
            // defined.
            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorEnableSelfTuningVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorEnableAutoTuningVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSelfTunigGainChangedVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoTunigGainChangedVisible = Convert.ToBoolean(val);

            val = windLDRIniFile.ReadValue("Monitor", "PIDDMonitorSelfTuningInProgressVisible", "True");
            PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoTuningInProgressVisible = Convert.ToBoolean(val);
            #endregion
        }

        /// <summary>
        /// Passes the caller's list straight to the instruction toolbox window. No null or empty
        /// check is made here, so the toolbox receives exactly what was given.
        /// </summary>
        public void AddRecentlyUsedInstructionToToolBox(List<string> RecentlyUsedInstructions)
        {
            InstructionToolboxWindow.SetRecentlyUsedInstructions(RecentlyUsedInstructions);
        }
        #endregion
    }
}
