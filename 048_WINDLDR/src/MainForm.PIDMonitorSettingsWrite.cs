/*
 * Saves the PID and PIDD monitor display preferences into the "Monitor" section of the WindLDR INI
 * file, loads and saves script editor formatting under "SCRIPTINICONSTANTS", and wires the docked
 * tool windows to the form. The monitor writers take their values from singleton preference
 * objects and write through the windLDRIniFile field. Each top-level writer calls its grid helper
 * partway through. The script reader and writer use an INI file passed in instead, and work on the
 * shared setting object exposed by ScriptFormatOptions. Stored values survive only while reader
 * and writer use identical section and key strings.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.IO.Compression;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;

using Microsoft.Win32;

using OutputWindow = System.Diagnostics.TraceListener;
using System.Security;


using WindOINV4.WCFNetNamedPipeService;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Properties

        /// <summary>
        /// Returns the configuration manager singleton's script format object on every access. The
        /// methods below assign members through this getter, which compiles only for a reference
        /// type, so each assignment changes the one shared setting object that other code reads.
        /// </summary>
        public static WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions ScriptFormatOptions
        {
            get
            {
                return WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.ScriptFormatSetting;
            }
        }


        #endregion

        #region WindOIN Preferences Settings

        /// <summary>
        /// Writes the PID monitor chart preferences from the singleton instance into the "Monitor"
        /// section. Booleans go out through ToString as "True" or "False". Colours go out as their
        /// 32-bit ARGB integer: opaque red (alpha 255, red 255) is stored as -65536, because the
        /// alpha byte sets the sign bit. The grid column flags are written by the helper between
        /// the min/max values and the plot count and interval.
        /// </summary>
        private void WritePIDMonitorSettingsPreferencesToINI()
        {
            WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences pidmonitorsettingsPreferencesdata = WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance;

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVChart", pidmonitorsettingsPreferencesdata.PIDMonitorPVChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDMonitorPVColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPChart", pidmonitorsettingsPreferencesdata.PIDMonitorSPChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDMonitorSPColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVChart", pidmonitorsettingsPreferencesdata.PIDMonitorMVChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDMonitorMVColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmChart", pidmonitorsettingsPreferencesdata.PIDMonitorHighAlarmChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDMonitorHighAlarmColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmChart", pidmonitorsettingsPreferencesdata.PIDMonitorLowAlarmChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDMonitorLowAlarmColor.ToArgb()));
            // Key spellings such as AutoScalling are stored as they stand, so code that reads the
            // setting back must look it up with the identical string.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAutoScalling", pidmonitorsettingsPreferencesdata.PIDMonitorAutoScalling.ToString());
            // MaximumValue and MinimumValue use plain ToString, which for a numeric type follows
            // the current culture. The script font size further down pins the invariant culture
            // instead.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMaximumValue", pidmonitorsettingsPreferencesdata.PIDMonitorMaximumValue.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMinimumValue", pidmonitorsettingsPreferencesdata.PIDMonitorMinimumValue.ToString());
            // Grid flags go to the same section, taken from the same preferences instance, so they
            // are saved together with the chart settings.
            WritePIDMonitorSettingGridValuesToINI(pidmonitorsettingsPreferencesdata);
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorNumberOfPlot", pidmonitorsettingsPreferencesdata.PIDMonitorNumberOfPlot.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorInterval", pidmonitorsettingsPreferencesdata.PIDMonitorInterval.ToString());
        }

        /// <summary>
        /// Writes one "Visible" flag per PID monitor grid row, each as "True" or "False" under
        /// "Monitor". The only caller shown passes the PID preferences singleton.
        /// </summary>
        private void WritePIDMonitorSettingGridValuesToINI(WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata)
        {
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorPVVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorOperatingStatusVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorOperatingStatusVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSamplingPeriodVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorSamplingPeriodVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorControlModeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorControlModeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorSPVisible.ToString());
            // These keys are shorter than the property names: PIDMonitorPVisible holds the
            // proportional band flag and PIDMonitorIVisible holds the integral time flag. A loader
            // must map these keys back to those properties.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorProportionalBandVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorIVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorIntegralTimeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorDVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorDVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorDerivativeGainVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorDerivativeGainVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorARWVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorARWVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorATBiasVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorATBiasVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVUpperLimitVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVUpperLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVLowerLimitVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVLowerLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVRateOfChangeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVRateOfChangeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorManualMVVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorManualMVVisible.ToString());
            // The percent sign is a literal part of the key "PIDMonitorMV%Visible", and reading
            // the flag back needs exactly the same string.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMV%Visible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVPercentageVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVAnalogVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVAnalogVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPOffsetVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorPOffsetVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorControlPeriodVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorControlPeriodVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorControlActionVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorControlActionVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAutoManualModeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAutoManualModeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVLimitEnableVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVLimitEnableVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmOutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmOutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmOutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmOutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorControlOutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorControlOutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorATExecutionVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorATExecutionVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorATCompleteOutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorATCompleteOutputVisible.ToString());
            // Alarms 3 to 6 each get type, value, hysteresis and delay time flags in that order.
            // Their four output flags follow as a separate block after alarm 6.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3TypeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3TypeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3ValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3ValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3HysteresisVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3HysteresisVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3DelayTimeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3DelayTimeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4TypeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4TypeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4ValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4ValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4HysteresisVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4HysteresisVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4DelayTimeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4DelayTimeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5TypeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5TypeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5ValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5ValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5HysteresisVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5HysteresisVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5DelayTimeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5DelayTimeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6TypeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6TypeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6ValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6ValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6HysteresisVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6HysteresisVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6DelayTimeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6DelayTimeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6OutputVisible.ToString());
        }

        /// <summary>
        /// Follows the same pattern as the PID writer for the PIDD monitor, with no alarm chart
        /// lines but with a dead band area chart flag and colour. Every key carries the
        /// "PIDDMonitor" prefix, which keeps it apart from the PID keys in the shared "Monitor"
        /// section. For example, PIDMonitorPVChart and PIDDMonitorPVChart are separate entries.
        /// </summary>
        private void WritePIDDMonitorSettingsPreferencesToINI()
        {
            WindLDR.Global.PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences pidmonitorsettingsPreferencesdata = WindLDR.Global.PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences.Instance;

            // As in the PID writer, chart flags are stored as "True" or "False" and colours as
            // ARGB integers.
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVChart", pidmonitorsettingsPreferencesdata.PIDDMonitorPVChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDDMonitorPVColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPChart", pidmonitorsettingsPreferencesdata.PIDDMonitorSPChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDDMonitorSPColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVChart", pidmonitorsettingsPreferencesdata.PIDDMonitorMVChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDDMonitorMVColor.ToArgb()));
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorAutoScalling", pidmonitorsettingsPreferencesdata.PIDDMonitorAutoScalling.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMaximumValue", pidmonitorsettingsPreferencesdata.PIDDMonitorMaximumValue.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMinimumValue", pidmonitorsettingsPreferencesdata.PIDDMonitorMinimumValue.ToString());
            // The dead band area chart flag and colour are stored under the keys
            // PIDDMonitorSTDeadBand and PIDDMonitorSTDeadBandColor, not under names that match the
            // properties.
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSTDeadBand", pidmonitorsettingsPreferencesdata.PIDDMonitorDeadBandAreaChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSTDeadBandColor", Convert.ToString(pidmonitorsettingsPreferencesdata.PIDDMonitorDeadBandAreaColor.ToArgb()));

            WritePIDDMonitorSettingGridValuesToINI(pidmonitorsettingsPreferencesdata);
            // Plot count and interval are written after the grid flags, in the same place as in
            // the PID writer.
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorNumberOfPlot", pidmonitorsettingsPreferencesdata.PIDDMonitorNumberOfPlot.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorInterval", pidmonitorsettingsPreferencesdata.PIDDMonitorInterval.ToString());
        }

        /// <summary>
        /// Writes one visibility flag per PIDD monitor grid row as "True" or "False". The caller
        /// passes the PIDD preferences singleton.
        /// </summary>
        private void WritePIDDMonitorSettingGridValuesToINI(WindLDR.Global.PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences PIDDMonitorSettingsPreferencesdata)
        {
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorRSPVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorRSPVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKpVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKdVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKdVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKiVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorManualModeOutputVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeOutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorOutputMVVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorOutputMVVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVLowerRangeVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVLowerRangeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVUpperRangeVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVUpperRangeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPLowLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPLowLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPHighLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPHighLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVHighLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVHighLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVLowLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVLowLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorStatusVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorStatusVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPMinimumValueVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPMinimumValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSPMaximumValueVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSPMaximumValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPIDInihibitOutputVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDInihibitOutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorInputDeviationVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorInputDeviationVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorControlActionVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorControlActionVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorManualModeSelectVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeSelectVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorAutoModeSelectVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoModeSelectVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorCascadeModeSelectVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorCascadeModeSelectVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorManualModeActiveVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorManualModeActiveVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorAutoModeActiveVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoModeActiveVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorCascadeModeActiveVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorCascadeModeActiveVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPVTrackingModeVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPVTrackingModeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKpDependentVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpDependentVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorDerivativeVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorDerivativeDecayVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeDecayVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPIDInhibitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDInhibitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorControlPeriodVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorControlPeriodVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVAnalogValueVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVAnalogValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorPIDControlInhibitMonitorVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorPIDControlInhibitMonitorVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorDerivativeActionExecutionMonitorVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorDerivativeActionExecutionMonitorVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorMVDigitalValueVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorMVDigitalValueVisible.ToString());
            // PIDDMonitorSTDeadBandVisible is a grid row flag, separate from the
            // PIDDMonitorSTDeadBand chart flag that the caller writes.
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSTDeadBandVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTDeadBandVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSTUpdateCycleVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTUpdateCycleVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKpLowLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpLowLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKpHighLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKpHighLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKiLowLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiLowLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorKiHighLimitVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorKiHighLimitVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSTCycleVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorSTCycleVisible.ToString());
            // The last three keys use the SelfTuning (and SelfTunig) spelling, while the values
            // come from the AutoTuning properties. Any loader has to match the stored key text,
            // not the property names.
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorEnableSelfTuningVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorEnableAutoTuningVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSelfTunigGainChangedVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoTunigGainChangedVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDDMonitorSelfTuningInProgressVisible", PIDDMonitorSettingsPreferencesdata.PIDDMonitorAutoTuningInProgressVisible.ToString());
        }

        /// <summary>
        /// Loads script formatting from the INI file passed in. The parameter hides the
        /// windLDRIniFile field, so every read goes to whichever file the caller supplies. Each
        /// read passes the current value as the default argument. The result is assigned back
        /// either to the shared ScriptFormatOptions object or to the script editor dialog's static
        /// size fields.
        /// </summary>
        private void ReadScriptFormatSettingData(WindLDR.Globals.INIFileHandler.INIFile windLDRIniFile)
        {
            ScriptFormatOptions.ScriptFont = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptFont", ScriptFormatOptions.ScriptFont);
            ScriptFormatOptions.MaxCharsPerLineInScript = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "MaxCharsPerLineInScript", ScriptFormatOptions.MaxCharsPerLineInScript);
            // Colours are read as ARGB integers and rebuilt with Color.FromArgb, the reverse of
            // ToArgb in the writer. The default is the current colour's integer; a stored
            // -16777216, for example, gives opaque black.
            ScriptFormatOptions.ScriptCommentColor = System.Drawing.Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptCommentColor", (ScriptFormatOptions.ScriptCommentColor.ToArgb())));
            ScriptFormatOptions.ScriptDeviceColor = System.Drawing.Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptDeviceColor", (ScriptFormatOptions.ScriptDeviceColor.ToArgb())));
            // The size is read back as a float under the invariant culture, so a fractional size
            // is kept. A value that does not parse keeps the current size.
            float size;
            if (float.TryParse(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptFontSize", ScriptFormatOptions.ScriptFontSize.ToString(CultureInfo.InvariantCulture)), NumberStyles.Float, CultureInfo.InvariantCulture, out size))
                ScriptFormatOptions.ScriptFontSize = size;
            ScriptFormatOptions.ScriptKeywordColor = System.Drawing.Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptKeywordColor", (ScriptFormatOptions.ScriptKeywordColor.ToArgb())));
            ScriptFormatOptions.ScriptTabIndent = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptTabIndent", ScriptFormatOptions.ScriptTabIndent);
            ScriptFormatOptions.ScriptMaxLines = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptMaxLines", ScriptFormatOptions.ScriptMaxLines);
            // The result goes through Convert.ToInt32 before it is stored in the dialog's static
            // height. The width on the next line uses the key scriptEditorFormWeidth, spelled
            // exactly as the writer spells it.
            WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformHeight = Convert.ToInt32(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "scriptEditorFormHeight", WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformHeight));
            WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformWidth = Convert.ToInt32(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "scriptEditorFormWeidth", WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformWidth));
        }

        /// <summary>
        /// Saves the same script settings under "SCRIPTINICONSTANTS" in the file passed in. The key
        /// strings match ReadScriptFormatSettingData one for one, so each value saved here is found
        /// again on load.
        /// </summary>
        private void WriteScriptFormatSettings(WindLDR.Globals.INIFileHandler.INIFile windLDRIniFile)
        {
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptFont", (ScriptFormatOptions.ScriptFont));
            // MaxCharsPerLineInScript, ScriptMaxLines and ScriptTabIndent are stored with plain
            // ToString. They are read back through ReadValue with the current value as the
            // default.
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "MaxCharsPerLineInScript", (ScriptFormatOptions.MaxCharsPerLineInScript.ToString()));
            // Colours are stored as Convert.ToString of the ARGB integer, which the reader turns
            // back into a colour with Color.FromArgb.
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptCommentColor", Convert.ToString(ScriptFormatOptions.ScriptCommentColor.ToArgb()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptDeviceColor", Convert.ToString(ScriptFormatOptions.ScriptDeviceColor.ToArgb()));
            // Written under the invariant culture, as the reader above parses it.
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptFontSize", (ScriptFormatOptions.ScriptFontSize).ToString(CultureInfo.InvariantCulture));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptKeywordColor", Convert.ToString(ScriptFormatOptions.ScriptKeywordColor.ToArgb()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptMaxLines", (ScriptFormatOptions.ScriptMaxLines.ToString()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptTabIndent", (ScriptFormatOptions.ScriptTabIndent.ToString()));
            // The editor dialog's size lives in static fields, so the values saved here are the
            // ones currently held for all editor dialogs, not for one instance.
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "scriptEditorFormHeight", (WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformHeight.ToString()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "scriptEditorFormWeidth", (WindLDR.ScriptManager.Dialogs.ScriptEditorDialog.scriptEditorformWidth.ToString()));
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Takes the ToolBarService singleton, hands this form to each tool window through Prepare,
        /// then subscribes to selection changes. The window fields must already be assigned, since
        /// the fields declared here have no initializer. Each call adds one more handler to
        /// OnElementSelectionChange, so calling it twice would run
        /// toolBarService_OnElementSelectionChange twice per change.
        /// </summary>
        private void InitToolBarSerivce()
        {
            // The fully qualified WINDLDR.ToolBarService names the type explicitly. The instance
            // is kept in the toolBarService field for later use by the form.
            toolBarService = WINDLDR.ToolBarService.Instance;
            toolboxWindow.Prepare(this);
            projectWindow.Prepare(this);
            infoWindow.Prepare(this);
            // nv3InfoWindow is prepared only when WNVManager.Default.IsWNV4 is true; in every
            // other case Prepare is not called on it.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                nv3InfoWindow.Prepare(this);
            }
            tagCommentEditorWindow.Prepare(this);
            crossReferenceWindow.Prepare(this);
            userDefinedMacroSheet.Prepare(this);

            ToolBarService.OnElementSelectionChange += new EventHandler(toolBarService_OnElementSelectionChange);
        }
        #endregion

    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.IniSettings.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.ServiceModel;
    using System.Windows.Forms;
    using WindLDR.Globals;
    using WindLDR.Globals.INIFileHandler;
    using DevComponents.DotNetBar;
    using System.Linq;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV3.ProjectDB;
    using WindOINV3.Common;
    using WindOINV4.MonitorManager;
    using WindLDR.ScriptManager.Dialogs;
    using WindLDR.ScriptManager.ConfigurationManager;
    using WindLDR.Global.PIDMonitorSettingsPreferences;
    using System.Security.Principal;

    partial class MainForm
    {
        /// <summary>
        /// Instance of ToolBarService to handle all operations related to toolbox
        /// </summary>
        private ToolBarService toolBarService;

        //Hendle WindLDR.ini file
        private INIFile windLDRIniFile;

        /// <summary>
        /// Cross reference tool window, prepared with this form in InitToolBarSerivce.
        /// </summary>
        private CrossReferenceWindow crossReferenceWindow;

        /// <summary>
        /// Unlike the other window fields here, this one is public. It is prepared in
        /// InitToolBarSerivce like the others.
        /// </summary>
        public TagCommentEditorWindow tagCommentEditorWindow;

        /// <summary>
        /// Second info window, prepared in InitToolBarSerivce only when IsWNV4 is true.
        /// </summary>
        private InfoWindow nv3InfoWindow;

        /// <summary>
        /// Empties the sub-item lists of the Save As and Open buttons, leaving both with no
        /// drop-down entries until items are added again.
        /// </summary>
        private void CreateWnv3AppMenu()
        {
            btnSaveAs.SubItems.Clear();
            btnOpen.SubItems.Clear();
        }
    }
}
