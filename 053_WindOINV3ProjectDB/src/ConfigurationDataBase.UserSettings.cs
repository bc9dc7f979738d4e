/*
 * Reads and writes editor preferences kept in the NV4PREFERENCES.INI profile of
 * Configuration.Default. The first group fills keypad, selector switch and potentiometer parts
 * from an INI section, using typed readers that fall back on a given default when a value cannot
 * be converted. A second group builds per-object default sizes for the colour and mono LCD tables;
 * some objects read an older section name if it exists and a _V0203 section otherwise. The rest
 * are USERSETTINGS getters and their setters, saving and restoring dialog geometry under
 * PREFERENCES with an on-screen check, and reading the PN value from a Project.dat profile that is
 * loaded and unloaded on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// Query the information stored in INI
    /// </summary>
    public partial class ConfigurationDataBase
    {
        #region PreferencesOptions

        #region Keypad Default Settings
        /// <summary>
        /// Fills the keypadCDC passed in, in place, rather than creating a new part. The casts to
        /// PartImageCDC and PartDataCDC throw InvalidCastException unless the object derives from
        /// both. The ON image is copied from the OFF image, so a keypad shows one image in both
        /// states. The IMAGE value is cast to ushort, so outside a checked build a stored 70000
        /// wraps to 4464 (70000 - 65536). The font falls back on NvDefaultLanguageFont when the INI
        /// name is unknown, so SetDefaultFontByNVLang should already have run.
        /// </summary>
        private void GetKeypadDefaultPreFromIni(string section, PartLabelCDC keypadCDC)
        {
            ((PartImageCDC)keypadCDC).OFFImageID = (ushort)GetIntValueFromPreIni(section, "IMAGE", 6001);
            ((PartImageCDC)keypadCDC).ONImageID = ((PartImageCDC)keypadCDC).OFFImageID;
            ((PartImageCDC)keypadCDC).OffOrFlangeForeColor = GetColorFromPreIni(section, "BUTTON_FOREGROUND_COLOR", "#CCCCCC");
            ((PartImageCDC)keypadCDC).OffOrFlangeBackColor = GetColorFromPreIni(section, "BUTTON_BACKGROUND_COLOR", "#FFFFFF");
            ((PartImageCDC)keypadCDC).OffOrFlangePattern = GetPatternFromPreIni(section, "BUTTON_PATTERN", (int)ePattern.E_FORE100);

            ((PartDataCDC)keypadCDC).FontName = GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            // Runs after FontName is assigned, so it receives the part with the font name resolved
            // just above.
            SetOptionsDefaultFont(keypadCDC);
        }
        #endregion

        #region Selector Switch Default Settings
        /// <summary>
        /// Builds a new SelectorSwitchCDC from the section and makes it the only entry of the list
        /// passed in. iscolor only chooses the KNOB_COLOR fallback. When true, a missing knob
        /// colour becomes "#FF0000", otherwise "#FFFFFF". Every other key uses a fixed default.
        /// Flange and switch patterns default to E_NONE, with "#000000" backgrounds.
        /// </summary>
        private void GetSelectSwitchDefaultPreFromIni(string section, List<PartLabelCDC> selectswitchCDCList, bool iscolor = true)
        {
            string colortemp;
            if (iscolor)
            {
                //Default ForeColor is "#FF0000"
                colortemp = "#FF0000";
            }
            else
            {
                //Default ForeColor is "#FFFFFF"
                colortemp = "#FFFFFF";
            }
            // A fresh instance is used, so earlier entries in the list are never modified, only
            // dropped.
            SelectorSwitchCDC selectswitchCDC = new SelectorSwitchCDC();

            ((PartImageCDC)selectswitchCDC).OFFImageID = (ushort)GetIntValueFromPreIni(section, "IMAGE", 5001);
            ((PartImageCDC)selectswitchCDC).ONImageID = ((PartImageCDC)selectswitchCDC).OFFImageID;
            ((PartImageCDC)selectswitchCDC).KnobColor = GetColorFromPreIni(section, "KNOB_COLOR", colortemp);
            ((PartImageCDC)selectswitchCDC).OffOrFlangeForeColor = GetColorFromPreIni(section, "FLANGE_FOREGROUND_COLOR", "#CCCCCC");
            ((PartImageCDC)selectswitchCDC).OffOrFlangeBackColor = GetColorFromPreIni(section, "FLANGE_BACKGROUND_COLOR", "#000000");
            ((PartImageCDC)selectswitchCDC).OffOrFlangePattern = GetPatternFromPreIni(section, "FLANGE_PATTERN", (int)ePattern.E_NONE);
            ((PartImageCDC)selectswitchCDC).OnOrSwitchForeColor = GetColorFromPreIni(section, "SWITCH_FOREGROUND_COLOR", "#CCCCCC");
            ((PartImageCDC)selectswitchCDC).OnOrSwitchBackColor = GetColorFromPreIni(section, "SWITCH_BACKGROUND_COLOR", "#000000");
            ((PartImageCDC)selectswitchCDC).OnOrSwitchPattern = GetPatternFromPreIni(section, "SWITCH_PATTERN", (int)ePattern.E_NONE);

            ((PartDataCDC)selectswitchCDC).FontName = GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            SetOptionsDefaultFont(selectswitchCDC);
            // Clear followed by Add leaves the list with exactly one element whatever it held
            // before. Callers that kept a reference to an old element still have it, but the list
            // no longer does.
            selectswitchCDCList.Clear();
            selectswitchCDCList.Add(selectswitchCDC);
        }
        #endregion

        #region Potentiometer(Knob) Default Settings
        /// <summary>
        /// Same shape as the selector switch method. A new PotentiometerCDC replaces the list
        /// contents, and iscolor picks the SLIDER_COLOR fallback ("#FF0000" when true, "#000000"
        /// otherwise). Unlike the keypad and selector switch, no FONT key is read and
        /// SetOptionsDefaultFont is not called for this part.
        /// </summary>
        private void GetPotentiometerDefaultPreFromIni(string section, List<PartLabelCDC> potentiometerCDCList, bool iscolor = true)
        {
            string colortemp;
            if (iscolor)
            {
                //Default ForeColor is "#FF0000"
                colortemp = "#FF0000";
            }
            else
            {
                //Default ForeColor is "#000000"
                colortemp = "#000000";
            }

            // Flange and switch patterns here default to E_FORE100 with white backgrounds, while
            // the selector switch defaults to E_NONE on black. The PLATE_COLOR key is read only
            // for this part.
            PotentiometerCDC potentiometerCDC = new PotentiometerCDC();
            ((PartImageCDC)potentiometerCDC).OFFImageID = (ushort)GetIntValueFromPreIni(section, "IMAGE", 5205);
            ((PartImageCDC)potentiometerCDC).ONImageID = ((PartImageCDC)potentiometerCDC).OFFImageID;
            ((PartImageCDC)potentiometerCDC).SliderColor = GetColorFromPreIni(section, "SLIDER_COLOR", colortemp);
            ((PartImageCDC)potentiometerCDC).PlateColor = GetColorFromPreIni(section, "PLATE_COLOR", "#FFFFFF");
            ((PartImageCDC)potentiometerCDC).OffOrFlangeForeColor = GetColorFromPreIni(section, "FLANGE_FOREGROUND_COLOR", "#CCCCCC");
            ((PartImageCDC)potentiometerCDC).OffOrFlangeBackColor = GetColorFromPreIni(section, "FLANGE_BACKGROUND_COLOR", "#FFFFFF");
            ((PartImageCDC)potentiometerCDC).OffOrFlangePattern = GetPatternFromPreIni(section, "FLANGE_PATTERN", (int)ePattern.E_FORE100);
            ((PartImageCDC)potentiometerCDC).OnOrSwitchForeColor = GetColorFromPreIni(section, "SWITCH_FOREGROUND_COLOR", "#CCCCCC");    
            ((PartImageCDC)potentiometerCDC).OnOrSwitchBackColor = GetColorFromPreIni(section, "SWITCH_BACKGROUND_COLOR", "#FFFFFF");   
            ((PartImageCDC)potentiometerCDC).OnOrSwitchPattern = GetPatternFromPreIni(section, "SWITCH_PATTERN", (int)ePattern.E_FORE100);
            potentiometerCDCList.Clear();
            potentiometerCDCList.Add(potentiometerCDC);
        }
        #endregion

        #region The Language set default font name
        /// <summary>
        /// Maps the selected UI language to a font group name stored in NvDefaultLanguageFont. The
        /// part default readers use that name as their font fallback. Matching is exact and
        /// case-sensitive. Any other language, or a different spelling such as "english", leaves
        /// the previous NvDefaultLanguageFont unchanged.
        /// </summary>
        public void SetDefaultFontByNVLang()
        {
            if (WindLDROptionsData.Instance.SelectedLanguage == "Chinese")
            {
                WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont = "Simplified Chinese";
            }
            else if (WindLDROptionsData.Instance.SelectedLanguage == "Japanese")
            {
                WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont = "Japanese";
            }
            else if (WindLDROptionsData.Instance.SelectedLanguage == "English")
            {
                WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont = "Western";
            }
        }
        #endregion

        #region Object default size
        /// <summary>
        /// Fills two caller-owned dictionaries keyed by object type name, 27 entries for colour LCD
        /// and 25 for mono LCD. Dictionary.Add throws ArgumentException on a duplicate key, so both
        /// dictionaries must start without these keys; calling this twice on the same instances
        /// throws. The mono table has no VIDEODISPLAY or QRCODEDISPLAY entry, so an indexer lookup
        /// of those in it throws KeyNotFoundException.
        /// </summary>
        public void GetAllObjectDefaultSizeFromIni(Dictionary<string, Size> defaultSizeDic, Dictionary<string, Size> defaultSizeMonoDic)
        {
            #region defaultSizeDic
            // Each entry reads WIDTH and HEIGHT from its own section. The two numbers are the
            // fallback width and height, for example 61 x 61 for a bit button.
            defaultSizeDic.Add("BITBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BITBUTTON", 61, 61));
            defaultSizeDic.Add("WORDBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_WORDBUTTON", 61, 61));
            defaultSizeDic.Add("GOTOSCREENBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_GOTOSCREENBUTTON", 61, 61));
            defaultSizeDic.Add("KEYBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYBUTTON", 61, 61));
            defaultSizeDic.Add("PRINTBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PRINTBUTTON", 61, 61));
            defaultSizeDic.Add("MULTIBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTIBUTTON", 61, 61));
            defaultSizeDic.Add("KEYPAD", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYPAD", 161, 161));
            defaultSizeDic.Add("SELECTORSWITCH", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_SELECTORSWITCH", 121, 161));
            defaultSizeDic.Add("POTENTIOMETER", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_POTENTIOMETER", 121, 81));
            defaultSizeDic.Add("PILOTLAMP", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PILOTLAMP", 61, 61));
            defaultSizeDic.Add("MULTISTATELAMP", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTISTATELAMP", 61, 61));
            defaultSizeDic.Add("NUMERICALINPUT", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALINPUT", 161, 41));
            defaultSizeDic.Add("CHARACTERINPUT", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_CHARACTERINPUT", 181, 41));
            defaultSizeDic.Add("PICTUREDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PICTUREDISPLAY", 144, 61));
            defaultSizeDic.Add("VIDEODISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_VIDEODISPLAY", 427, 398));
            // The four-argument overload prefers the first (older) section if it exists in the
            // profile and otherwise reads the _V0203 section.
            defaultSizeDic.Add("MESSAGEDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY_V0203", 181, 41));
            defaultSizeDic.Add("MESSAGESWITCHINGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY_V0203", 181, 41));
            defaultSizeDic.Add("ALARMLISTDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLISTDISPLAY", 241, 141));
            defaultSizeDic.Add("ALARMLOGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLOGDISPLAY", 301, 141));
            defaultSizeDic.Add("DATALOGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY_V0203", 315, 241));
            defaultSizeDic.Add("NUMERICALDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALDISPLAY", 161, 41));
            defaultSizeDic.Add("CALENDAR", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR", "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR_V0203", 261, 41));
            defaultSizeDic.Add("BARCHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BARCHART", 181, 181));
            // LINECHART reads only the _V0203 section, unlike the message, data log and calendar
            // entries that also check an older name.
            defaultSizeDic.Add("LINECHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_LINECHART_V0203", 321, 241));
            defaultSizeDic.Add("PIECHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PIECHART", 181, 181));
            defaultSizeDic.Add("METER", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_METER", 241, 201));
            defaultSizeDic.Add("QRCODEDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_COLORLCD_QRCODEDISPLAY", 59, 59));
            #endregion

            #region defaultSizeMonoDic
            defaultSizeMonoDic.Add("BITBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BITBUTTON", 61, 61));
            defaultSizeMonoDic.Add("WORDBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_WORDBUTTON", 61, 61));
            defaultSizeMonoDic.Add("GOTOSCREENBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_GOTOSCREENBUTTON", 61, 61));
            defaultSizeMonoDic.Add("KEYBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYBUTTON", 61, 61));
            defaultSizeMonoDic.Add("PRINTBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PRINTBUTTON", 61, 61));
            defaultSizeMonoDic.Add("MULTIBUTTON", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTIBUTTON", 61, 61));
            defaultSizeMonoDic.Add("KEYPAD", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYPAD", 161, 161));
            defaultSizeMonoDic.Add("SELECTORSWITCH", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_SELECTORSWITCH", 121, 161));
            defaultSizeMonoDic.Add("POTENTIOMETER", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_POTENTIOMETER", 121, 81));
            defaultSizeMonoDic.Add("PILOTLAMP", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PILOTLAMP", 61, 61));
            defaultSizeMonoDic.Add("MULTISTATELAMP", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTISTATELAMP", 61, 61));
            defaultSizeMonoDic.Add("NUMERICALINPUT", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALINPUT", 161, 41));
            defaultSizeMonoDic.Add("CHARACTERINPUT", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_CHARACTERINPUT", 181, 41));
            defaultSizeMonoDic.Add("PICTUREDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PICTUREDISPLAY", 144, 61));
            defaultSizeMonoDic.Add("MESSAGEDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY_V0203", 181, 41));
            defaultSizeMonoDic.Add("MESSAGESWITCHINGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY_V0203", 181, 41));
            defaultSizeMonoDic.Add("ALARMLISTDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLISTDISPLAY", 241, 141));
            defaultSizeMonoDic.Add("ALARMLOGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLOGDISPLAY", 301, 141));
            defaultSizeMonoDic.Add("DATALOGDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY_V0203", 315, 241));
            defaultSizeMonoDic.Add("NUMERICALDISPLAY", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALDISPLAY", 161, 41));
            defaultSizeMonoDic.Add("CALENDAR", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR", "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR_V0203", 261, 41));
            defaultSizeMonoDic.Add("BARCHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BARCHART", 181, 181));
            defaultSizeMonoDic.Add("LINECHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_LINECHART_V0203", 321, 241));
            defaultSizeMonoDic.Add("PIECHART", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PIECHART", 181, 181));
            defaultSizeMonoDic.Add("METER", GetDefaultSizeFromIni("NV4OPTIONS_DEFAULT_MONOLCD_METER", 241, 201));
            #endregion
        }

        /// <summary>
        /// Picks which section to read by exact, case-sensitive key match against the profile's
        /// sections. Only oldSection is tested. If it is absent, newSection is used whether or not
        /// it exists, and the two-argument overload then decides the result, with
        /// defwidth/defheight as the fallback on any exception.
        /// </summary>
        private Size GetDefaultSizeFromIni(string oldSection, string newSection, int defwidth, int defheight)
        {
            string sectionKeyStr = "NV4PREFERENCES.INI";
            Configuration configbasedata = Configuration.Default;
            string destSectionName;
            if (configbasedata.Profiles[sectionKeyStr].Sections.Any((KeyValuePair<string, Section> s) => s.Key == oldSection))
            {
                destSectionName = oldSection;
            }
            else
            {
                destSectionName = newSection;
            }

            return GetDefaultSizeFromIni(destSectionName, defwidth, defheight);
        }

        /// <summary>
        /// Width and height are read in separate try blocks, so a failing WIDTH does not discard a
        /// valid HEIGHT. For KEYPAD, a throwing WIDTH read with HEIGHT=200 gives Size(161, 200).
        /// </summary>
        private Size GetDefaultSizeFromIni(string section, int defwidth, int defheight)
        {
            int width;
            try
            {
                width = GetValueForIniFile("NV4PREFERENCES.INI", section, "WIDTH", defwidth);

            }
            catch
            {
                width = defwidth;
            }
            int height;
            try
            {
                height = GetValueForIniFile("NV4PREFERENCES.INI", section, "HEIGHT", defheight);
            }
            catch
            {
                height = defheight;
            }
            return new Size(width, height);
        }
        #endregion

        #region Get some default configuration from NV4PREFERENCES.INI

        /// <summary>
        /// The default is passed to GetValue as text, so a missing key comes back as defvalue's
        /// string and converts back to defvalue. Convert.ToInt32 throws FormatException for
        /// non-numeric text and OverflowException beyond the int range, and both return defvalue. A
        /// null value converts to 0 without throwing, so it yields 0, not defvalue.
        /// </summary>
        public int GetIntValueFromPreIni(string section, string key, int defvalue)
        {
            try
            {
                return Convert.ToInt32(Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetValue(section, key, defvalue.ToString()));
            }
            catch
            {
                return defvalue;
            }
        }

        /// <summary>
        /// Same conversion and fallback as GetIntValueFromPreIni. The integer is cast to ePattern
        /// without a range check, so a number that matches no member still comes back as an
        /// ePattern value.
        /// </summary>
        public ePattern GetPatternFromPreIni(string section, string key, int defvalue)
        {
            int getvalue;
            try
            {
                getvalue = Convert.ToInt32(Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetValue(section, key, defvalue.ToString()));
            }
            catch
            {
                getvalue = defvalue;
            }
            return (ePattern)getvalue;
        }

        /// <summary>
        /// No conversion happens here, so nothing is caught. The name is accepted only if
        /// FontInformationsOptions has it as a key. defvalue itself is returned without that check.
        /// </summary>
        public string GetFontnameFromPreIni(string section, string key, string defvalue)
        {
            string getvalue = WindOINV3.ConfigurationManager.Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetValue(section, key, defvalue);
            //To be compatible with HG1 Series.
            //When NV4PREFERENCES.INI is configured as HG1-905,if not deal
            //with this in code, then the new part's default font will be
            //set to "(None)".
            if (!FontInformationsOptions.ContainsKey(getvalue))
                getvalue = defvalue;
            return getvalue;
        }

        /// <summary>
        /// Uses the same integer read and fallback as the other helpers. Only 0 maps to
        /// E_UNCHECKED; any other number, including -1 or 2, maps to E_CHECKED.
        /// </summary>
        public eCheckState GetCheckStateFromPreIni(string section, string key, int defvalue)
        {
            int getvalue;
            try
            {
                getvalue = Convert.ToInt32(Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetValue(section, key, defvalue.ToString()));
            }
            catch
            {
                getvalue = defvalue;
            }
            if (getvalue == 0)
                return eCheckState.E_UNCHECKED;
            else
                return eCheckState.E_CHECKED;
        }

        /// <summary>
        /// Zero gives false and every other integer gives true. For example "2" gives true, and
        /// text that fails to convert yields defvalue, so with defvalue 1 it also gives true.
        /// </summary>
        public bool GetboolFromPreIni(string section, string key, int defvalue)
        {
            int getvalue;
            try
            {
                getvalue = Convert.ToInt32(Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetValue(section, key, defvalue.ToString()));
            }
            catch
            {
                getvalue = defvalue;
            }
            if (getvalue == 0)
                return false;
            else
                return true;
        }
        #endregion

        #region USERSETTINGS
        /// <summary>
        /// Get User Settings value: AutomaticSaveDuration 
        /// </summary>
        /// <returns>Time Interval</returns>
        public int GetAutomaticSaveDuration()
        {
            // Reads through the int overload of GetValueForIniFile with 5 as the default.
            // SaveAutomaticSaveDuration writes the same key.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "AutomaticSaveDuration", 5);
        }
        /// <summary>
        /// Get User Settings value: Max_Files
        /// </summary>
        /// <returns>Numbers of backup files</returns>
        public int GetBackupFilesNumber()
        {
            // Default is 500. SaveBackupFilesNumber writes the same Max_Files key as text, which
            // must be numeric for this int read.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "Max_Files", 500);
        }
        /// <summary>
        /// Get User Settings value: PropertySettingMode 
        /// </summary>
        /// <returns>Property Setting Mode(Foreground,BorderForeground,BackHatchPattern,CheckIn,CheckOut)</returns>
        public bool QueryPropertySettingMode()
        {
            // Read as a string with an empty default, and only the exact text "0" gives false. A
            // missing key, an empty value, " 0" or "00" all give true.
            string result = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "PropertySettingMode", string.Empty);
            if (result == "0")
                return false;
            else
                return true;
        }
        /// <summary>
        /// Query3SeriesCompatible for "TextForPreviousV203FnsCompatible"
        /// </summary>
        /// <returns></returns>
        public bool QueryPreviousVersionFnsCompatible()
        {
            // Same rule as the property setting mode: only the exact string "0" turns the option
            // off, and a missing key leaves it on.
            string getvalue = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "PreviousVersionFnsCompatible", string.Empty);
            if (getvalue == "0")
                return false;
            else
                return true;
        }
        public bool QueryHG1BCompatible()
        {
            // Only the exact string "0" returns false, so a missing HG1BCompatible key counts as
            // enabled.
            string getvalue = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "HG1BCompatible", string.Empty);
            if (getvalue == "0")
                return false;
            else
                return true;
        }

        /// <summary>
        /// Query EnableIncrementAddress
        /// </summary>
        /// <returns></returns>
        public bool QueryUserSettingsEnableIncrementAddress()
        {
            // Uses the int overload with default 0, so a missing key gives false and any non-zero
            // number gives true. This differs from the string checks above, where a missing key
            // gives true.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableIncrementAddress", 0) != 0;
        }
        /// <summary>
        /// Query IncrementAddress
        /// </summary>
        /// <returns></returns>
        public int QueryUserSettingsIncrementAddress()
        {
            // Returns the stored increment as an int, 0 when the key is missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "IncrementAddress", 0);
        }
        /// <summary>
        /// Query EnableIncrementBitNumber
        /// </summary>
        /// <returns></returns>
        public bool QueryUserSettingsEnableIncrementBitNumber()
        {
            // Any non-zero value enables it, and a missing key gives false through the default 0.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableIncrementBitNumber", 0) != 0;
        }
        /// <summary>
        /// Query IncrementBitNumber
        /// </summary>
        /// <returns></returns>
        public int QueryUserSettingsIncrementBitNumber()
        {
            // Returns the stored bit-number increment as an int, 0 when the key is missing.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "IncrementBitNumber", 0);
        }
        /// <summary>
        /// Query TextAutoResize
        /// </summary>
        /// <returns></returns>
        public bool QueryUserSettingsTextAutoResize()
        {
            // Non-zero enables automatic text resizing, and a missing key gives false.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "TextAutoResize", 0) != 0;
        }
        /// <summary>
        /// Query NotationMode
        /// </summary>
        /// <returns></returns>
        public eNotationMode QueryUserSettingsNotationMode()
        {
            // The stored integer is cast to eNotationMode without validation, so an out-of-range
            // number produces an undefined enum value instead of an error.
            return (eNotationMode)(Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "NotationMode", 0));
        }

        /// <summary>
        /// Auto switch the input mode between English input and Off currently for Keypad and Character input object
        /// </summary>
        /// <returns></returns>
        public eAutoChangeIME QueryUserSettingsEnableImeToDeviceSettings()
        {
            // The fallback member is used only when the stored string is null or empty. A missing
            // key returns the text "1", which Enum.Parse reads as the numeric value 1. Enum.Parse
            // accepts member names or numeric text. Unknown text throws ArgumentException, which
            // is not caught here. A number with no matching member parses into an undefined value.
            eAutoChangeIME defaultMode = eAutoChangeIME.FollowDeviceSettings;
            string imeMode = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "EnableImeToDeviceSettings", "1");
            if (!string.IsNullOrEmpty(imeMode))
            {
                defaultMode = (eAutoChangeIME)Enum.Parse(typeof(eAutoChangeIME), imeMode);
            }
            return defaultMode;
        }

        /// <summary>
        /// Get Default file location
        /// </summary>
        /// <param name="defaultFileLocation"></param>
        /// <returns></returns>
        public string GetDefaultSaveLocation(string defaultFileLocation)
        {
            // The caller's default is passed both to the INI read and to the empty check below. A
            // key that exists with an empty value also yields defaultFileLocation.
            string defaultSaveLocation = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "DefaultSaveLocation", defaultFileLocation);

            if (string.IsNullOrEmpty(defaultSaveLocation))
            {
                defaultSaveLocation = defaultFileLocation;
            }
            return defaultSaveLocation;
        }

        /// <summary>
        /// Get Backup file location
        /// </summary>
        /// <param name="defaultBackupLocation"></param>
        /// <returns></returns>
        public string GetBackupLocation(string defaultBackupLocation)
        {
            // Same pattern as the save location: a missing or empty BackupLocation value returns
            // the caller's defaultBackupLocation.
            string backupLocation = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "BackupLocation", defaultBackupLocation);

            if (string.IsNullOrEmpty(backupLocation))
            {
                backupLocation = defaultBackupLocation;
            }
            return backupLocation;
        }

        /// <summary>
        /// If to show the image name
        /// </summary>
        public bool GetShowImageNameCheckStatus()
        {
            // Only the exact string "1" counts as shown. "true", " 1" or a missing key (default
            // "0") all return false.
            string thumnailState = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ShowImageName", "0");
            return "1".Equals(thumnailState);
        }

        /// <summary>
        /// SaveShowImageNameCheckStatus
        /// </summary>
        /// <param name="showImageName"></param>
        public void SaveShowImageNameCheckStatus(string showImageName)
        {
            // Writes the string as given without validation. It should be "1" or "0" to match how
            // GetShowImageNameCheckStatus reads it back.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ShowImageName", showImageName);
        }

        /// <summary>
        /// Get zoom factor
        /// </summary>
        /// <returns></returns>
        public eZoomFactor GetZoomFactor()
        {
            // The default is the member name "zf50", so a missing key parses to eZoomFactor.zf50.
            // A stored value that is neither a member name nor a number makes Enum.Parse throw
            // ArgumentException, which is not caught here.
            string defaultZoomFactorString = Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ThumbNailZoomFactor", eZoomFactor.zf50.ToString());
            return (eZoomFactor)Enum.Parse(typeof(eZoomFactor), defaultZoomFactorString);
        }

        /// <summary>
        /// Save zoom factor
        /// </summary>
        /// <param name="zoomFactor"></param>
        /// <returns></returns>
        public void SaveZoomFactor(string zoomFactor)
        {
            // Pass a member name such as eZoomFactor.zf50.ToString() so GetZoomFactor can parse it
            // back.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ThumbNailZoomFactor", zoomFactor);
        }

        /// <summary>
        /// Get ObjectListDisplayItems
        /// </summary>
        /// <returns></returns>
        public string GetObjectListDisplayItems()
        {
            // Returns the raw stored text, or an empty string when the key is missing. Any parsing
            // of the items is left to the caller.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ObjectListDisplayItems", string.Empty);
        }
        /// <summary>
        /// Save ObjectListDisplayItems
        /// </summary>
        /// <returns></returns>
        public void SaveObjectListItems(string objectListItems)
        {
            // Stores the text unchanged under the key that GetObjectListDisplayItems reads.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ObjectListDisplayItems", objectListItems);
        }
        /// <summary>
        /// Save if to do the automatic save
        /// </summary>
        public void SaveAutomaticSave(string automaticSave)
        {
            // Stores the flag text unchanged under the AutomaticSave key.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "AutomaticSave", automaticSave);
        }
        /// <summary>
        /// Save automatic save duration time
        /// </summary>
        public void SaveAutomaticSaveDuration(string automaticSaveDuration)
        {
            // Writes the key read by GetAutomaticSaveDuration. Non-numeric text is stored as is.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "AutomaticSaveDuration", automaticSaveDuration);
        }
        /// <summary>
        /// Save default save location
        /// </summary>
        public void SaveDefaultSaveLocation(string defaultSaveLocation)
        {
            // Writes the key read by GetDefaultSaveLocation. An empty string makes that getter
            // return its caller's default.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "DefaultSaveLocation", defaultSaveLocation);
        }
        /// <summary>
        /// Save backup location
        /// </summary>
        public void SaveBackupLocation(string backupLocation)
        {
            // Writes the key read by GetBackupLocation. An empty string makes that getter return
            // its caller's default.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "BackupLocation", backupLocation);
        }
        /// <summary>
        /// Save backup files number
        /// </summary>
        public void SaveBackupFilesNumber(string backupFilesNumber)
        {
            // Shares the Max_Files key with GetBackupFilesNumber, which reads it back as an int.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "Max_Files", backupFilesNumber);
        }
        /// <summary>
        /// Save if to do the backup
        /// </summary>
        public void SaveBackup(string backup)
        {
            // Stores the flag text unchanged under the Backup key.
            Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "Backup", backup);
        }
        /// <summary>
        /// Get dialog position and size
        /// </summary>
        /// <param name="position"></param>
        /// <param name="size"></param>
        /// <param name="keyName"></param>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public bool GetDialogPositionAndSize(out Point position, out Size size, string keyName, string profileName = "NV4PREFERENCES.INI")
        {
            // Reads "X,Y,W,H" from the PREFERENCES section, the format written by
            // SetDialogPositionAndSize. It returns true only if there are exactly four values, the
            // width and height are positive, and the top-left point lies on some screen. Right and
            // bottom edges count as inside. On one 1920x1080 screen at 0,0, "100,50,400,300"
            // returns true with size 400x300. "2500,50,400,300" returns false with position
            // (2500,50) still set and size empty. Only the corner is tested, so the rest of the
            // dialog may extend off-screen.
            bool dontChangeDefaultPointSize = false;
            position = new Point();
            size = new Size();
            int[] locationAndSizes = Default.GetIntArrayFromIni("PREFERENCES", keyName, profileName);
            // The length check comes first, so the indexing below never goes past a short array.
            if (locationAndSizes.Length == 4 && locationAndSizes[2] > 0 && locationAndSizes[3] > 0)
            {
                position = new Point(locationAndSizes[0], locationAndSizes[1]);
                int screenX = 0, screenX1 = 0, screenY = 0, screenY1 = 0;
                foreach (Screen screen in Screen.AllScreens)
                {
                    screenX = screen.Bounds.X;
                    screenX1 = screenX + screen.Bounds.Width;
                    screenY = screen.Bounds.Y;
                    screenY1 = screenY + screen.Bounds.Height;
                    // The first screen that contains the point wins, and the loop stops there.
                    if ((position.X >= screenX && position.X <= screenX1) && (position.Y >= screenY && position.Y <= screenY1))
                    {
                        size = new Size(locationAndSizes[2], locationAndSizes[3]);
                        dontChangeDefaultPointSize = true;
                        break;
                    }
                }
            }
            return dontChangeDefaultPointSize;
        }
        /// <summary>
        /// Set Dialog Position And Size
        /// </summary>
        /// <param name="position"></param>
        /// <param name="size"></param>
        /// <param name="key"></param>
        /// <param name="profileName"></param>
        public void SetDialogPositionAndSize(Point position, Size size, string key, string profileName = "NV4PREFERENCES.INI")
        {
            // Writes only when the named profile is already loaded; otherwise the call does
            // nothing and saves nothing.
            if (WindOINV3.ConfigurationManager.Configuration.Default.Profiles.ContainsKey(profileName))
            {
                // Produces the comma-separated form that GetDialogPositionAndSize expects, for
                // example "100,50,400,300".
                string value = $"{position.X},{position.Y},{size.Width},{size.Height}";
                SetValueForIniFile(profileName, "PREFERENCES", key, value);
            }
        }
        /// <summary>
        /// Get PN value in Project.dat file
        /// </summary>
        /// <param name="temporaryFolderPath"></param>
        /// <returns></returns>
        public string GetPNFromProjectDat(string temporaryFolderPath)
        {
            // Loads Project.dat from the given folder as a temporary profile, reads PRJ/PN, then
            // unloads the profile again. An empty string is returned when the PRJ section or the
            // PN key is missing.
            string pnvalue = string.Empty;
            string fileFullName = $"{temporaryFolderPath}{Path.DirectorySeparatorChar}Project.dat";
            //Can't change default ini file name to actually name, because it will affect archive restore process.
            //Change it at out usage point.
            if (Configuration.Default.Profiles.Keys.Contains("Project.dat"))
            {
                // Any profile already registered as "Project.dat" is removed first, so the lookup
                // below reads the file from temporaryFolderPath.
                Configuration.RemoveProfileFromProfileName("Project.dat");
            }
            Configuration.AddProfile(fileFullName);

            // Both the section and the key are checked before indexing, so a file without them
            // returns the empty string instead of failing on a missing key.
            if (Configuration.Default.Profiles["Project.dat"].Sections.Keys.Contains("PRJ") &&
                        Configuration.Default.Profiles["Project.dat"].Sections["PRJ"].KeyValueItem.Keys.Contains("PN"))
            {
                pnvalue = Configuration.Default.Profiles["Project.dat"].Sections["PRJ"].KeyValueItem["PN"];
            }
            // Removed by full path after the read, whether or not PN was found, so the temporary
            // profile does not stay registered.
            Configuration.RemoveProfileFromPath(fileFullName);

            return pnvalue;
        }
        /// <summary>
        /// Get Paint Picture Memory
        /// </summary>
        /// <returns></returns>
        public long GetPaintPictureMemory()
        {
            // Read as an int with default 500 and widened to long on return.
            return Default.GetValueForIniFile("NV4PREFERENCES.INI", "MEMORY", "PAINT_PICTURE_MEMORY", 500);
        }
        /// <summary>
        /// Refresh Ini Data
        /// </summary>
        /// <param name="fileName"></param>
        public void RefreshIniForSimulatorSettings(string fileName)
        {
            // Write comes before Refresh so values changed in memory reach the file before the
            // profile is refreshed.
            WindOINV3.ConfigurationManager.Configuration.Default.Profiles[fileName].Write();
            WindOINV3.ConfigurationManager.Configuration.Default.Profiles[fileName].Refresh();
        }
        /// <summary>
        /// Get Monitor64 Device Warning Value From File
        /// </summary>
        /// <returns></returns>
        public int GetMonitor64DeviceWarningValueFromFile()
        {
            // Passes the profile's Name to the static IniFile helper, which returns the warning
            // value.
            return IniFile.GetMonitor64DeviceWarningValueFromFile(Configuration.Default.Profiles["NV4PREFERENCES.INI"].Name);
        }
        #endregion

        #endregion
    }
}
