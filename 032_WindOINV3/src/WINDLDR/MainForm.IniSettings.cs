/*
 * Saves the main form's user settings to the INI file in windLDRIniFile and loads them back: PID
 * monitor display options go under the "Monitor" section and script editor formatting under
 * "SCRIPTINICONSTANTS". Each writer has a matching reader, and the two must use the same section
 * and key strings, because the key string, not the property name, links a saved value to its
 * property on reload. PID values come from the shared PIDMonitorSettingsPreferences instance.
 * Script values pass through the static ScriptFormatOptions property into the shared setting
 * object held by ConfigManager. The form is also a WCF service with a single instance, concurrent
 * calls and no synchronization context, so service calls are not marshaled onto the UI thread.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.gui;
using WindLDR.Globals;
using WindLDR.Globals.INIFileHandler;
using WindLDR.WindLDRLocalize;
using WINDOINAppLauncher;
using WINDOINAppLauncher.Classes;
using WindLDR.CrossReference;
using WindLDR.Error_Management;
using WindLDR.ToolBoxHandler;
using DevComponents.DotNetBar;
using System.Linq;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV4.MonitorManager;
using ScriptHeaderSettings = WindLDR.ScriptManager.Header.ScriptHeaderSettings;
using WindLDR.ScriptManager.Dialogs;
using Com.Pelnetor.Caching;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using System.Security.Principal;

namespace WINDLDR
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Data Member
        /// <summary>
        /// Instance of ToolBarService to handle all operations related to toolbox
        /// </summary>
        private ToolBarService toolBarService;

        //Hendle WindLDR.ini file
        private INIFile windLDRIniFile;

        /// <summary>
        /// The Open button, private to this form. CreateWnv3AppMenu empties its sub-items.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        /// <summary>
        /// The Save As button is public, unlike btnOpen. CreateWnv3AppMenu clears its sub-items
        /// along with btnOpen's.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnSaveAs;

        /// <summary>
        /// InitToolBarSerivce passes this form to each of these three windows through Prepare, so
        /// all three must be created before that method runs.
        /// </summary>
        private CrossReferenceWindow crossReferenceWindow;
        /// <summary>
        /// Public, so code outside this form can reach the tag comment editor window directly.
        /// </summary>
        public TagCommentEditorWindow tagCommentEditorWindow;
        private InfoWindow nv3InfoWindow;

        #endregion
        #region Properities
        /// <summary>
        /// Gets toolbarService object
        /// </summary>
        public ToolBarService ToolBarService { get { return toolBarService; } }

        // This instance variable is used in static method extensions.
        public static MainForm Instance { get; private set; }

        #endregion
        #region Private Method
        /// <summary>
        /// Copies each grid column visibility flag from the Monitor section into the given object,
        /// with one key per property and "True" passed as the default value. The list of keys must
        /// match WritePIDMonitorSettingGridValuesToINI exactly, because each flag is found only by
        /// its key string. Adding a column means adding one line to this method and one to the
        /// writer.
        /// </summary>
        private void LoadPIDMonitorSettingGridValuesFromINI(PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata)
        {
            // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
            // white space. Any other text, such as "1" or "yes", throws FormatException, and the
            // properties after that key are then not read at all.
            string st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorPVVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorOperatingStatusVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorOperatingStatusVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmValueVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmValueVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSamplingPeriodVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorSamplingPeriodVisible = Convert.ToBoolean(st);

            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlModeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlModeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorSPVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorSPVisible = Convert.ToBoolean(st);
            // The key names here are not always the property names. "PIDMonitorPVisible" feeds
            // ProportionalBand and "PIDMonitorIVisible" feeds IntegralTime, and
            // "PIDMonitorPVisible" differs by one letter from "PIDMonitorPVVisible". The writer
            // uses the same strings, so renaming a property must leave its key unchanged, or saved
            // choices stop loading.
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorProportionalBandVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorIVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorIntegralTimeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorDVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorDVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorDerivativeGainVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorDerivativeGainVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorARWVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorARWVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATBiasVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATBiasVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVUpperLimitVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVUpperLimitVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVLowerLimitVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVLowerLimitVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVRateOfChangeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVRateOfChangeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorManualMVVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorManualMVVisible = Convert.ToBoolean(st);
            // This key contains a literal % sign, and the writer uses the identical string. The
            // two must change together.
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMV%Visible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVPercentageVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVAnalogVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVAnalogVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorPOffsetVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorPOffsetVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlPeriodVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlPeriodVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlActionVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlActionVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAutoManualModeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAutoManualModeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorMVLimitEnableVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorMVLimitEnableVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorHighAlarmOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmOutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorLowAlarmOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmOutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorControlOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorControlOutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATExecutionVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATExecutionVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorATCompleteOutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorATCompleteOutputVisible = Convert.ToBoolean(st);
            // The Alarm 3 to 6 output flags are read after all the type, value, hysteresis and
            // delay flags rather than next to their alarm. That order has no effect, because each
            // value is looked up by its key and not by its position in the file.
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3TypeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3ValueVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3HysteresisVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3DelayTimeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4TypeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4ValueVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4HysteresisVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4DelayTimeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5TypeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5ValueVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5HysteresisVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5DelayTimeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6TypeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6TypeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6ValueVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6ValueVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6HysteresisVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6HysteresisVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6DelayTimeVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6DelayTimeVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm3OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3OutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm4OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4OutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm5OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5OutputVisible = Convert.ToBoolean(st);
            st = windLDRIniFile.ReadValue("Monitor", "PIDMonitorAlarm6OutputVisible", "True");
            PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6OutputVisible = Convert.ToBoolean(st);
        }

        /// <summary>
        /// Clears the sub-items of the Save As and Open buttons and adds none back, so after this
        /// call neither button has any dropdown entries.
        /// </summary>
        private void CreateWnv3AppMenu()
        {
            btnSaveAs.SubItems.Clear();
            btnOpen.SubItems.Clear();
        }

        /// <summary>
        /// Returns ConfigManager's shared ScriptFormatSetting on every access. The setters below
        /// assign members of the returned value, so it is a reference type, and each assignment
        /// changes the one shared object that every reader of
        /// ConfigManager.Instance.ScriptFormatSetting sees.
        /// </summary>
        public static WindLDR.ScriptManager.ScriptFormat.ScriptFormatOptions ScriptFormatOptions
        {
            get
            {
                return ConfigManager.Instance.ScriptFormatSetting;
            }
        }

        /// <summary>
        /// Saves the shared PIDMonitorSettingsPreferences instance to the Monitor section. It
        /// writes chart flags and colors for each series, then auto scaling and the maximum and
        /// minimum values, then the grid visibility flags through
        /// WritePIDMonitorSettingGridValuesToINI, then the plot count and the interval.
        /// </summary>
        private void WritePIDMonitorSettingsPreferencesToINI()
        {
            PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata = PIDMonitorSettingsPreferences.Instance;
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVChart", PIDMonitorSettingsPreferencesdata.PIDMonitorPVChart.ToString());
            // Colors are stored as their signed 32-bit ARGB integer in decimal. For example,
            // opaque red is 0xFFFF0000 and is written as "-65536". Color.FromArgb(-65536) gives
            // back the same ARGB value, but not the named color, so it does not compare equal to
            // Color.Red.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVColor", Convert.ToString(PIDMonitorSettingsPreferencesdata.PIDMonitorPVColor.ToArgb()));

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPChart", PIDMonitorSettingsPreferencesdata.PIDMonitorSPChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPColor", Convert.ToString(PIDMonitorSettingsPreferencesdata.PIDMonitorSPColor.ToArgb()));

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVChart", PIDMonitorSettingsPreferencesdata.PIDMonitorMVChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVColor", Convert.ToString(PIDMonitorSettingsPreferencesdata.PIDMonitorMVColor.ToArgb()));

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmChart", PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmColor", Convert.ToString(PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmColor.ToArgb()));

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmChart", PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmChart.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmColor", Convert.ToString(PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmColor.ToArgb()));
            // Boolean flags written with ToString come out as "True" or "False", which is the form
            // that Convert.ToBoolean parses back.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAutoScalling", PIDMonitorSettingsPreferencesdata.PIDMonitorAutoScalling.ToString());

            // The parameterless ToString is used for these values, so for numeric types the format
            // follows the current culture. This differs from the script font size, which is
            // written under the invariant culture.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMaximumValue", PIDMonitorSettingsPreferencesdata.PIDMonitorMaximumValue.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMinimumValue", PIDMonitorSettingsPreferencesdata.PIDMonitorMinimumValue.ToString());

            // The grid flags are written in the middle of this sequence. Where they land in the
            // file has no effect, because every value is read back by section and key.
            WritePIDMonitorSettingGridValuesToINI(PIDMonitorSettingsPreferencesdata);

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorNumberOfPlot", PIDMonitorSettingsPreferencesdata.PIDMonitorNumberOfPlot.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorInterval", PIDMonitorSettingsPreferencesdata.PIDMonitorInterval.ToString());
        }
        /// <summary>
        /// Writes every grid visibility flag under the same key that
        /// LoadPIDMonitorSettingGridValuesFromINI reads. Each flag is a bool, so it is always
        /// written as "True" or "False", which Convert.ToBoolean in the reader parses without
        /// error.
        /// </summary>
        private void WritePIDMonitorSettingGridValuesToINI(PIDMonitorSettingsPreferences PIDMonitorSettingsPreferencesdata)
        {

            //// PID Monitor Tag To Monitor

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorPVVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorPVVisible.ToString());

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorMVVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorMVVisible.ToString());

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorOperatingStatusVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorOperatingStatusVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorHighAlarmValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorHighAlarmValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorLowAlarmValueVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorLowAlarmValueVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSamplingPeriodVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorSamplingPeriodVisible.ToString());

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorControlModeVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorControlModeVisible.ToString());

            windLDRIniFile.WriteValue("Monitor", "PIDMonitorSPVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorSPVisible.ToString());

            // As in the reader, the short keys "PIDMonitorPVisible" and "PIDMonitorIVisible" carry
            // the proportional band and integral time flags, not flags for properties with those
            // names.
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
            // The % in this key must match the reader's key character for character, or this flag
            // is not found on reload.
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
            // These four output flags come after the Alarm 3 to 6 setting flags, in the same order
            // the reader uses. Because lookups are by key, matching the order is not required.
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm3OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm3OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm4OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm4OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm5OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm5OutputVisible.ToString());
            windLDRIniFile.WriteValue("Monitor", "PIDMonitorAlarm6OutputVisible", PIDMonitorSettingsPreferencesdata.PIDMonitorAlarm6OutputVisible.ToString());
        }

        /// <summary>
        /// Loads script editor formatting from SCRIPTINICONSTANTS into the shared
        /// ScriptFormatOptions object and into ScriptEditorDialog's static size fields. Each read
        /// passes the current value as the default, so a key missing from the file keeps what is
        /// already set. The parameter hides the windLDRIniFile field, so the file passed in is the
        /// one that is read.
        /// </summary>
        private void ReadScriptFormatSettingData(INIFile windLDRIniFile)
        {

            // The typed default decides which ReadValue overload is used. The font name is read as
            // a string, and counts such as MaxCharsPerLineInScript are read with their numeric
            // current value as the default.
            ScriptFormatOptions.ScriptFont = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptFont", ScriptFormatOptions.ScriptFont);
            ScriptFormatOptions.MaxCharsPerLineInScript = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "MaxCharsPerLineInScript", ScriptFormatOptions.MaxCharsPerLineInScript);
            // Colors are read back through their ARGB integer. The current color's ToArgb is the
            // default, and Color.FromArgb rebuilds the color from whatever integer is returned, so
            // a saved "-65536" becomes opaque red.
            ScriptFormatOptions.ScriptCommentColor = Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptCommentColor", ScriptFormatOptions.ScriptCommentColor.ToArgb()));
            ScriptFormatOptions.ScriptDeviceColor = Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptDeviceColor", ScriptFormatOptions.ScriptDeviceColor.ToArgb()));
            // The font size is a float and is read back as a float under the invariant culture,
            // so a fractional point size is kept on reload.
            float fontSize;
            // A value that does not parse keeps the current size.
            if (float.TryParse(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptFontSize", ScriptFormatOptions.ScriptFontSize.ToString(CultureInfo.InvariantCulture)), NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize))
                ScriptFormatOptions.ScriptFontSize = fontSize;
            ScriptFormatOptions.ScriptKeywordColor = Color.FromArgb(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptKeywordColor", ScriptFormatOptions.ScriptKeywordColor.ToArgb()));
            // ScriptTabIndent is read before ScriptMaxLines here, while the writer saves them in
            // the opposite order. This is harmless, because each value is found by key.
            ScriptFormatOptions.ScriptTabIndent = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptTabIndent", ScriptFormatOptions.ScriptTabIndent);
            ScriptFormatOptions.ScriptMaxLines = windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "ScriptMaxLines", ScriptFormatOptions.ScriptMaxLines);
            // The height and width are static fields on ScriptEditorDialog, so reading them here
            // sets them for the whole type rather than for one open dialog. The width key is
            // spelled "scriptEditorFormWeidth", exactly as WriteScriptFormatSettings writes it.
            // Changing the spelling in one place only makes the saved width stop loading.
            ScriptEditorDialog.scriptEditorformHeight = Convert.ToInt32(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "scriptEditorFormHeight", ScriptEditorDialog.scriptEditorformHeight));
            ScriptEditorDialog.scriptEditorformWidth = Convert.ToInt32(windLDRIniFile.ReadValue("SCRIPTINICONSTANTS", "scriptEditorFormWeidth", ScriptEditorDialog.scriptEditorformWidth));

        }


        /// <summary>
        /// Writes the same keys that ReadScriptFormatSettingData reads. The values come from the
        /// shared ScriptFormatOptions object and from ScriptEditorDialog's static size fields.
        /// Colors are stored as ARGB integers, and the other numbers through ToString. Like the
        /// reader, it uses the file passed in, not the windLDRIniFile field.
        /// </summary>
        private void WriteScriptFormatSettings(INIFile windLDRIniFile)
        {
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptFont", ScriptFormatOptions.ScriptFont);
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "MaxCharsPerLineInScript", ScriptFormatOptions.MaxCharsPerLineInScript.ToString());
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptCommentColor", Convert.ToString(ScriptFormatOptions.ScriptCommentColor.ToArgb()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptDeviceColor", Convert.ToString(ScriptFormatOptions.ScriptDeviceColor.ToArgb()));
            // This is written with float.ToString() under the invariant culture. The reader parses
            // it as a float.
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptFontSize", ScriptFormatOptions.ScriptFontSize.ToString(CultureInfo.InvariantCulture));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptKeywordColor", Convert.ToString(ScriptFormatOptions.ScriptKeywordColor.ToArgb()));
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptMaxLines", ScriptFormatOptions.ScriptMaxLines.ToString());
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "ScriptTabIndent", ScriptFormatOptions.ScriptTabIndent.ToString());
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "scriptEditorFormHeight", ScriptEditorDialog.scriptEditorformHeight.ToString());
            windLDRIniFile.WriteValue("SCRIPTINICONSTANTS", "scriptEditorFormWeidth", ScriptEditorDialog.scriptEditorformWidth.ToString());
        }
        /// <summary>
        /// Initializes ToolBarService which is used for all Toolbox operations. Normally
        /// it is single in existance
        /// </summary>
        private void InitToolBarSerivce()
        {
            // ToolBarService.Instance is a shared instance, so this form and any other holder of
            // it work on the same service object. The ToolBarService property returns this field.
            toolBarService = ToolBarService.Instance;

            // Each window receives this form through Prepare. The three window fields must already
            // be assigned when this method runs, or the first unassigned one throws
            // NullReferenceException and the windows after it are not prepared.
            nv3InfoWindow.Prepare(this);
            tagCommentEditorWindow.Prepare(this);
            crossReferenceWindow.Prepare(this);
        }

        #endregion

    }
}
