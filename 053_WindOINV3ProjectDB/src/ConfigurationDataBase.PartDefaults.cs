/*
 * Copies default part properties between the NV4PREFERENCES.INI profile and the shared
 * WindOINV4OptionsCDC.Instance options. GetColorMonoObjectDefaultPreFromIni builds two
 * DefaultPropertiesContainerCDC sets, one from color-LCD sections and one from mono-LCD sections,
 * by calling a loader for each part type, and then publishes both. For parts stored under both an
 * old-named section and a _V0203 section, GetDefaultFromIniAccordingObject picks a section by
 * testing the old section's IMAGE value. SetPartsDefaultPreFromIni goes the other way: it empties
 * an existing section, refills it from a part's properties, default size and chart fonts, and then
 * removes the old-named section for the types that have one.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using System.Drawing;
using QRCodeDisplayCDC = WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC;
using System.Globalization;

namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// This class has been wrote for Preference Ini file utilities.
    /// </summary>
    public partial class ConfigurationDataBase
    {
        /// <summary>
        /// Writes the ON-state (switch) colors and pattern of a part into a section's key/value
        /// map. The part must be a PartImageCDC or the cast throws, and Dictionary.Add throws if
        /// any of these three keys is already present.
        /// </summary>
        private void SetDisplayButtonKeyValue(Dictionary<string, string> keyvalue, PartLabelCDC displayCDC)
        {
            // ColorTranslator.ToHtml gives a known color's name or a #RRGGBB string, so Color.Red
            // is written as "Red" and an RGB of 1,2,3 as "#010203"; alpha is not kept.
            keyvalue.Add("BUTTON_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)displayCDC).OnOrSwitchForeColor));
            keyvalue.Add("BUTTON_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)displayCDC).OnOrSwitchBackColor));
            // The pattern enum is stored as its integer value, not its name.
            keyvalue.Add("BUTTON_PATTERN", ((int)((PartImageCDC)displayCDC).OnOrSwitchPattern).ToString());
        }

        /// <summary>
        /// Rewrites one existing section of NV4PREFERENCES.INI from a part's current defaults.
        /// iscolor selects the color-LCD or mono-LCD size and chart-font tables, and partType
        /// selects which keys are written.
        /// </summary>
        private void SetPartsDefaultPreFromIni(string section, PartLabelCDC partCDC, bool iscolor, string partType)
        {
            var sizeDic = iscolor ? WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic : WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic;
            var fontDic = iscolor ? WindOINV4OptionsCDC.Instance.ChartFontColorDic : WindOINV4OptionsCDC.Instance.ChartFontMonoDic;
            Section tSection = null;
            // A section that is not already in the loaded profile is left alone; this method never
            // creates one.
            if (!Configuration.Default.Profiles["NV4PREFERENCES.INI"].Sections.TryGetValue(section, out tSection))
            {
                return;
            }

            // Clearing first means the section holds only the keys written below, and it is needed
            // because Add throws on a key that already exists.
            tSection.KeyValueItem.Clear();
            var keyValueDic = tSection.KeyValueItem;

            // Each branch casts partCDC to the class its keys need, so partType must match the
            // part's real type or the cast throws.
            switch (partType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    // The same six button types share one layout: image ID, OFF and ON colors and
                    // patterns, flash flag and font.
                    keyValueDic.Add("IMAGE", ((PartImageCDC)partCDC).OFFImageID.ToString());
                    keyValueDic.Add("OFF_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeForeColor));
                    keyValueDic.Add("OFF_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeBackColor));
                    keyValueDic.Add("OFF_PATTERN", ((int)((PartImageCDC)partCDC).OffOrFlangePattern).ToString());
                    keyValueDic.Add("ON_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OnOrSwitchForeColor));
                    keyValueDic.Add("ON_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OnOrSwitchBackColor));
                    keyValueDic.Add("ON_PATTERN", ((int)((PartImageCDC)partCDC).OnOrSwitchPattern).ToString());
                    // Only E_UNCHECKED writes "0"; any other check state writes "1".
                    keyValueDic.Add("ON_FLASH", ((PartImageCDC)partCDC).IsBlink == eCheckState.E_UNCHECKED? "0": "1");
                    // FONT is read through PartDataCDC, so these parts must also derive from it.
                    keyValueDic.Add("FONT", ((PartDataCDC)partCDC).FontName); break;
                case "KEYPAD":
                    SetKeypadKeyValue(keyValueDic, partCDC); break;
                case "PILOTLAMP":
                    SetPilotLampKeyValue(keyValueDic, partCDC); break;
                case "SELECTORSWITCH":
                    SetSelectSwitchKeyValue(keyValueDic, partCDC); break;
                case "POTENTIOMETER":
                    SetPotentiometerKeyValue(keyValueDic, partCDC); break;
                case "MULTISTATELAMP":
                    // The multi-state lamp helper takes the specific MultiStateLampCDC type, so
                    // the cast happens here before the call.
                    SetMultiStateKeyValue(keyValueDic, (MultiStateLampCDC)partCDC); break;
                case "NUMERICALINPUT":
                case "NUMERICALDISPLAY":
                case "CHARACTERINPUT":
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "CALENDAR":
                    // Flange keys come from the shared helper; only these six input and display
                    // types add FONT afterwards.
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    keyValueDic.Add("FONT", ((PartDataCDC)partCDC).FontName); break;
                case "VIDEODISPLAY":
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    // Video display writes flange and button keys but no FONT.
                    SetDisplayButtonKeyValue(keyValueDic, partCDC);
                    break;
                case "ALARMLOGDISPLAY":
                    // The three log and list displays each put a LINE_COLOR_ONOFF flag and
                    // LINE_COLOR ahead of the shared keys; the two log displays also add FONT, the
                    // alarm list does not.
                    keyValueDic.Add("LINE_COLOR_ONOFF", ((AlarmLogDisplayCDC)partCDC).ChkLineColor == eCheckState.E_UNCHECKED ? "0" : "1");
                    keyValueDic.Add("LINE_COLOR", ColorTranslator.ToHtml(((AlarmLogDisplayCDC)partCDC).LineColor));
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    SetDisplayButtonKeyValue(keyValueDic, partCDC);
                    keyValueDic.Add("FONT", ((PartDataCDC)partCDC).FontName);
                    break;
                case "ALARMLISTDISPLAY":
                    // On AlarmListDisplayCDC, LineColor is the check state and ClrlineColor is the
                    // color, the reverse of the property names on the other two displays.
                    keyValueDic.Add("LINE_COLOR_ONOFF", ((AlarmListDisplayCDC)partCDC).LineColor == eCheckState.E_UNCHECKED ? "0" : "1");
                    keyValueDic.Add("LINE_COLOR", ColorTranslator.ToHtml(((AlarmListDisplayCDC)partCDC).ClrlineColor));
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    SetDisplayButtonKeyValue(keyValueDic, partCDC);
                    break;
                case "DATALOGDISPLAY":
                    keyValueDic.Add("LINE_COLOR_ONOFF", ((DataLogDisplayCDC)partCDC).UseLineColor == eCheckState.E_UNCHECKED ? "0" : "1");
                    keyValueDic.Add("LINE_COLOR", ColorTranslator.ToHtml(((DataLogDisplayCDC)partCDC).LineColor));
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    SetDisplayButtonKeyValue(keyValueDic, partCDC);
                    keyValueDic.Add("FONT", ((PartDataCDC)partCDC).FontName);
                    break;
                case "LINECHART":
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    SetDisplayButtonKeyValue(keyValueDic, partCDC);

                    // Chart fonts come from the color or mono font table, not from the part; only
                    // Item1 of each stored tuple is written, and a missing key makes the indexer
                    // throw KeyNotFoundException.
                    keyValueDic.Add("SCALE_FONT", fontDic["LINE_SCALE_FONT"].Item1);
                    keyValueDic.Add("LABEL_FONT", fontDic["LINE_LABEL_FONT"].Item1);
                    keyValueDic.Add("DATE_AND_TIME_DATA_FONT", fontDic["LINE_SCALE_STAMP_FONT"].Item1);
                    keyValueDic.Add("DATE_TIME_CURSOR_FONT", fontDic["LINE_DATE_TIME_CURSOR_FONT"].Item1);
                    break;
                case "METER":
                    // For a meter, the needle color is taken from KnobColor.
                    keyValueDic.Add("NEEDLE_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).KnobColor));
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    break;
                case "BARCHART":
                    SetDisplayFlangeKeyValue(keyValueDic, partCDC);
                    keyValueDic.Add("SPACE_BETWEEN_BARS", ((BarChartCDC)partCDC).SpaceBetweenBars.ToString());
                    keyValueDic.Add("SCALE_FONT", fontDic["BAR_SCALE_FONT"].Item1);
                    keyValueDic.Add("LABEL_FONT", fontDic["BAR_LABEL_FONT"].Item1);
                    break;
                case "PIECHART":
                    // A pie chart stores its image and OFF colors under FLANGE_* names and gets no
                    // shared flange helper call.
                    keyValueDic.Add("IMAGE", ((PartImageCDC)partCDC).OFFImageID.ToString());
                    keyValueDic.Add("FLANGE_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeForeColor));
                    keyValueDic.Add("FLANGE_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeBackColor));
                    keyValueDic.Add("FLANGE_PATTERN", ((int)((PartImageCDC)partCDC).OffOrFlangePattern).ToString());
                    break;
                case "QRCODEDISPLAY":
                    keyValueDic.Add("OFF_FOREGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeForeColor));
                    keyValueDic.Add("OFF_BACKGROUND_COLOR", ColorTranslator.ToHtml(((PartImageCDC)partCDC).OffOrFlangeBackColor));
                    // The margin switch is written as an integer string via Convert.ToInt32; the
                    // margin size is written as is.
                    keyValueDic.Add("QRCODE_ADD_MARGION", Convert.ToInt32(((QRCodeDisplayCDC)partCDC).IfUseMargin).ToString());
                    keyValueDic.Add("QRCODE_MARGION", ((QRCodeDisplayCDC)partCDC).Margin.ToString());
                    break;
                // Unlisted part types write no type-specific keys but still reach the size lookup
                // below.
                default: break;
            }

            // Every call, whatever partType, needs an entry in the chosen size table; a missing
            // one throws KeyNotFoundException after the section has already been cleared and
            // partly refilled.
            keyValueDic.Add("WIDTH", sizeDic[partType].Width.ToString());
            keyValueDic.Add("HEIGHT", sizeDic[partType].Height.ToString());

            // Stays empty for types that have no old-named section, so nothing is removed for
            // them.
            string key = string.Empty;
            //this is for migration tool old mode use,when enter new fw tool,new ini file will lose those information,actually
            //it's no problem for users because of these values always save in sgp file
            //0.2.3 version added a new mode
            switch (partType)
            {
                // Only these five types have an old-named section; its name is picked by the same
                // color or mono flag as the tables above.
                case "CALENDAR":
                    key = iscolor ? "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR" : "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR";
                    break;
                case "MESSAGEDISPLAY":
                    key = iscolor ? "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY" : "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY";
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    key = iscolor ? "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY" : "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY";
                    break;
                case "DATALOGDISPLAY":
                    key = iscolor ? "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY" : "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY";
                    break;
                case "LINECHART":
                    key = iscolor ? "NV4OPTIONS_DEFAULT_COLORLCD_LINECHART" : "NV4OPTIONS_DEFAULT_MONOLCD_LINECHART";
                    break;
                default: break;
            }

            // The loaders read the old-named section only while its IMAGE value is non-empty, so
            // removing that section sends later loads to the _V0203 section this method fills.
            if (!string.IsNullOrEmpty(key))
            {
                ConfigurationDataBase.Default.RemoveSection("NV4PREFERENCES.INI", key);
            }
        }

        /// <summary>
        /// Geets the color object default value from the ini. 
        /// </summary>
        public void GetColorMonoObjectDefaultPreFromIni()
        {
            // Both chart-font tables are emptied before loading so entries from an earlier load do
            // not remain; SetPartsDefaultPreFromIni indexes these tables, so the loaders below
            // must fill them again.
            WindOINV4OptionsCDC.Instance.ChartFontColorDic.Clear();
            WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Clear();
            // A new container is filled completely before being assigned, so the published color
            // set is never a half-loaded one.
            DefaultPropertiesContainerCDC container = new DefaultPropertiesContainerCDC("ANY_OITYPE");
            //0.2.3 version added 0.2.3, but for some session exist both,the new added session will follow the old one
            //narration:if old setting exist always user the old setting,otherwise will follow the latest setting
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BITBUTTON", container.BitButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_WORDBUTTON", container.WordButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_GOTOSCREENBUTTON", container.GotoButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PRINTBUTTON", container.PrintButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYBUTTON", container.KeyButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTIBUTTON", container.MultiButtonObjectCDC);

            GetKeypadDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_KEYPAD", container.KeypadCDC);
            // The trailing true marks color-LCD loading for loaders that take the flag; the mono
            // block passes false.
            GetSelectSwitchDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_SELECTORSWITCH", container.SelectorSwitchCDCList, true);
            GetPotentiometerDefaultPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_POTENTIOMETER", container.PotentiometerCDCList, true);
            GetPilotLampPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PILOTLAMP", container.PilotLampCDC, true);
            GetMultiStateLampPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_MULTISTATELAMP", container.MultiStateLampCDC, true);

            //0.2.3 and later
            GetNumInputPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALINPUT", container.NumericalInputCDC);
            GetChrInputPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_CHARACTERINPUT", container.CharacterInputCDC);
            GetVideoDisplayPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_VIDEODISPLAY", container.VideoDisplayCDC);
            // These four types, message display, message switching display, data log and calendar,
            // go through the old-or-new section choice; line chart makes the same kind of choice
            // in its own loader.
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY_V0203", container.MessageDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY_V0203", container.MessageSwitchingDisplayCDC);
            GetAlarmListDisplayPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLISTDISPLAY", container.AlarmListDisplayCDC);
            GetAlarmLogDisplayPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_ALARMLOGDISPLAY", container.AlarmLogDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY", "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY_V0203", container.DataLogDisplayCDC);
            GetNumDisplayPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALDISPLAY", container.NumericalDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR", "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR_V0203", container.CalendarCDC);
            GetQRCodeDisplayPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_QRCODEDISPLAY", container.QRCodeDisplayCDC);
            GetBarChartPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_BARCHART", container.BarChartCDC);
            GetDefaultSettingFromLineChart("NV4OPTIONS_DEFAULT_COLORLCD_LINECHART", "NV4OPTIONS_DEFAULT_COLORLCD_LINECHART_V0203", container.LineChartCDC, true);
            GetPieChartPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_PIECHART", container.PieChartCDC);
            GetMeterPreFromIni("NV4OPTIONS_DEFAULT_COLORLCD_METER", container.MeterCDC, true);
            // Replaces the published color defaults with the freshly loaded set.
            WindOINV4OptionsCDC.Instance.ColorObjectProperties = container;


            // The mono set uses the same loaders with MONOLCD section names, but calls no video
            // display or QR code loader, so those parts keep the values the new container starts
            // with.
            DefaultPropertiesContainerCDC container1 = new DefaultPropertiesContainerCDC("ANY_OITYPE");
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BITBUTTON", container1.BitButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_WORDBUTTON", container1.WordButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_GOTOSCREENBUTTON", container1.GotoButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PRINTBUTTON", container1.PrintButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYBUTTON", container1.KeyButtonObjectCDC);
            GetButtonDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTIBUTTON", container1.MultiButtonObjectCDC);

            GetKeypadDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_KEYPAD", container1.KeypadCDC);
            GetSelectSwitchDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_SELECTORSWITCH", container1.SelectorSwitchCDCList, false);
            GetPotentiometerDefaultPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_POTENTIOMETER", container1.PotentiometerCDCList, false);
            GetPilotLampPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PILOTLAMP", container1.PilotLampCDC, false);
            GetMultiStateLampPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_MULTISTATELAMP", container1.MultiStateLampCDC, false);

            GetNumInputPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALINPUT", container1.NumericalInputCDC);
            GetChrInputPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_CHARACTERINPUT", container1.CharacterInputCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY_V0203", container1.MessageDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY_V0203", container1.MessageSwitchingDisplayCDC);
            GetAlarmListDisplayPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLISTDISPLAY", container1.AlarmListDisplayCDC);
            GetAlarmLogDisplayPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_ALARMLOGDISPLAY", container1.AlarmLogDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY", "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY_V0203", container1.DataLogDisplayCDC);
            GetNumDisplayPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALDISPLAY", container1.NumericalDisplayCDC);
            GetDefaultFromIniAccordingObject("NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR", "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR_V0203", container1.CalendarCDC);
            GetBarChartPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_BARCHART", container1.BarChartCDC);
            GetDefaultSettingFromLineChart("NV4OPTIONS_DEFAULT_MONOLCD_LINECHART", "NV4OPTIONS_DEFAULT_MONOLCD_LINECHART_V0203", container1.LineChartCDC, false);
            GetPieChartPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_PIECHART", container1.PieChartCDC);
            GetMeterPreFromIni("NV4OPTIONS_DEFAULT_MONOLCD_METER", container1.MeterCDC, false);
            // Replaces the published mono defaults with the freshly loaded set.
            WindOINV4OptionsCDC.Instance.MonoObjectProperties = container1;
        }

        /// <summary>
        /// Loads a part's defaults from sessionOld when that section still has a non-empty IMAGE
        /// value, and otherwise from sessionNew.
        /// </summary>
        private void GetDefaultFromIniAccordingObject(string sessionOld, string sessionNew, PartLabelCDC partLabelCDC)
        {
            if (IsUseObjectDefaultOldVersionIniImage(sessionOld))
            {
                // The old section is read by the same reader as the new one; only the image IDs
                // are changed afterwards.
                GetPartsDefaultFromIni(sessionOld, partLabelCDC);

                string image = string.Empty;
                // The old image ID's leading digits are replaced: calendar gets prefix 16 and both
                // message displays get 17, and data log gets none, so its IDs stay as read.
                switch (sessionOld)
                {
                    case "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR":
                    case "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR":
                        image = 16.ToString();break;
                    case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY":
                    case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY":
                    case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY":
                    case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY":
                        image = 17.ToString(); break;
                    default: break;
                }

                PartImageCDC partImageCDC = (PartImageCDC)partLabelCDC;
                // IDs with two or fewer decimal digits are left as read, since no leading digits
                // remain to replace.
                if (partImageCDC.OFFImageID.ToString().Length > 2 && !string.IsNullOrEmpty(image))
                {
                    // Worked case: a calendar with OFFImageID 1203 keeps suffix "03", so "16"+"03"
                    // parses to 1603.
                    string suffix = partImageCDC.OFFImageID.ToString().Substring(partImageCDC.OFFImageID.ToString().Length - 2);
                    partImageCDC.OFFImageID = Convert.ToUInt16(image + suffix,CultureInfo.InvariantCulture);
                    // ON and OFF images are set to the same rewritten ID, so whatever ON image the
                    // old section held is replaced.
                    partImageCDC.ONImageID = partImageCDC.OFFImageID;
                }
            }
            else
            {
                // No rewrite is done on this path; the _V0203 section is read as stored.
                GetPartsDefaultFromIni(sessionNew, partLabelCDC);
            }
        }

        /// <summary>
        /// Routes a section name to its type's reader; an old name and its _V0203 name go to the
        /// same reader, so the caller's choice only changes which section is read.
        /// </summary>
        private void GetPartsDefaultFromIni(string session, PartLabelCDC partLabelCDC)
        {
            switch (session)
            {
                case "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR":
                case "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR_V0203":
                case "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR":
                case "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR_V0203":
                    GetCalendarPreFromIni(session, partLabelCDC); break;
                case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY":
                case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY":
                case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY":
                case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY":
                case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY_V0203":
                case "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY_V0203":
                case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY_V0203":
                case "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY_V0203":
                    GetMessageDisplayPreFromIni(session, partLabelCDC); break;
                case "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY":
                case "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY":
                case "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY_V0203":
                case "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY_V0203":
                    GetDataLogDisplayPreFromIni(session, partLabelCDC); break;
                // Any other section name is ignored and the part is left unchanged.
                default: break;
            }
        }

        /// <summary>
        /// Decides whether a type's old-named section is still in use, judged only by its IMAGE
        /// key.
        /// </summary>
        private bool IsUseObjectDefaultOldVersionIniImage(string sessionOld)
        { 
            // A missing section or key yields the string.Empty default, so a missing IMAGE key, or
            // an IMAGE value that is empty, sends the caller to the new section.
            return !string.IsNullOrEmpty(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", sessionOld, "IMAGE", string.Empty));
        }
    }
}
