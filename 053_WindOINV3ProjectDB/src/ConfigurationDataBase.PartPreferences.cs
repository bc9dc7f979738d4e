/*
 * Fills a part's default appearance (image IDs, plate, flange and button colours, patterns and
 * fonts) from named preference sections, one loader per kind of part. Each loader reads values
 * through helpers that take a section name, a key and a fallback, so a missing key still yields a
 * value. The loaders share two steps: DisplayFlangePreFromIni for plate and flange values and
 * DisplayButtonPreFromIni for button values. Most finish with SetOptionsDefaultFont, which turns
 * FontName into a font index. Line and bar chart loaders put their fonts into shared colour or
 * mono dictionaries on WindOINV4OptionsCDC.Instance rather than on the part, so the part they fill
 * is not the only state they change.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common.CDC.DataDisplayCDC;

namespace WindOINV3.ProjectDB
{
    public partial class ConfigurationDataBase
    {
        /// <summary>
        /// Chooses between an old and a new line chart section of NV4PREFERENCES.INI, as found by
        /// GetSection on the profile. With only the new section present, or neither, the part is
        /// filled from sessionNew alone. With the old section present, the old section is read
        /// first and the new one is then laid over part of it. When the new section is absent in
        /// that case, the plate colour and image are reset to fixed values, while the flange,
        /// button and font values read from the old section are kept.
        /// </summary>
        private void GetDefaultSettingFromLineChart(string sessionOld, string sessionNew, PartLabelCDC partLabelCDC, bool isColor)
        {
            var hasOldPRE = Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetSection(sessionOld) != null;
            var hasNewPRE = Configuration.Default.Profiles["NV4PREFERENCES.INI"].GetSection(sessionNew) != null;

            if (hasOldPRE)
            {
                // This call adds all four line chart fonts to the colour or mono dictionary,
                // chosen by isColor, before the new section replaces only the stamp font below.
                this.GetLineChartPreFromIni(sessionOld, partLabelCDC, isColor);
                if (hasNewPRE)
                {
                    // The image from the new section replaces the old one. ONImageID is copied
                    // again because DisplayFlangePreFromIni, inside GetLineChartPreFromIni, copied
                    // the old image ID into it.
                    partLabelCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(sessionNew, "IMAGE", 0x19CC);
                    partLabelCDC.ONImageID = partLabelCDC.OFFImageID;
                    partLabelCDC.PlateColor = this.GetColorFromPreIni(sessionNew, "PLATE_COLOR", "#FFFFFF");
                    // The button colours and pattern from the new section replace those read from
                    // the old section. The flange values from the old section stay.
                    this.DisplayButtonPreFromIni(sessionNew, partLabelCDC);

                    // The DATE_AND_TIME_DATA_FONT key is stored under the LINE_SCALE_STAMP_FONT
                    // entry, as GetLineChartPreFromIni also does.
                    string fontname = this.GetFontnameFromPreIni(sessionNew, "DATE_AND_TIME_DATA_FONT", "Western");
                    var dbnameFontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                    // Here the dictionary is chosen by comparing the section name, not by isColor:
                    // only the V0203 colour section writes to the colour dictionary, and any other
                    // new section writes to the mono one. Indexer assignment replaces the entry
                    // that the earlier Add created, so this second write does not meet a duplicate
                    // key.
                    if (sessionNew == "NV4OPTIONS_DEFAULT_COLORLCD_LINECHART_V0203")
                        WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_SCALE_STAMP_FONT"] = Tuple.Create(fontname, dbnameFontIndex);
                    else
                        WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_SCALE_STAMP_FONT"] = Tuple.Create(fontname, dbnameFontIndex);
                }
                else
                {
                    // When the new section is missing, the values read from the old section are
                    // discarded for plate colour and image only. Both image IDs are set to the
                    // same fallback that the IMAGE keys use.
                    partLabelCDC.PlateColor = ColorTranslator.FromHtml("#FFFFFF");
                    partLabelCDC.OFFImageID = 0x19CC;
                    partLabelCDC.ONImageID = partLabelCDC.OFFImageID;
                    return;
                }
            }
            else
                this.GetLineChartPreFromIni(sessionNew, partLabelCDC, isColor);
        }

        /// <summary>
        /// iscolor only changes the fallback needle colour. The image, plate and flange keys are
        /// read the same way in colour and mono.
        /// </summary>
        private void GetMeterPreFromIni(string section, PartLabelCDC meterCDC, bool iscolor = true)
        {
            string knobclr = iscolor ? "#CC0000" : "#EEEEEE";


            // OFFImageID must be set before DisplayFlangePreFromIni, which copies it into
            // ONImageID.
            meterCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x608);

            this.DisplayFlangePreFromIni(section, meterCDC, "#000000");
            meterCDC.KnobColor = this.GetColorFromPreIni(section, "NEEDLE_COLOR", knobclr);
        }

        /// <summary>
        /// This loader sets the image and flange values itself instead of calling
        /// DisplayFlangePreFromIni, so PlateColor is not read from the section and keeps its
        /// earlier value.
        /// </summary>
        private void GetPieChartPreFromIni(string section, PartLabelCDC pieChartCDC)
        {
            pieChartCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x5A0);
            pieChartCDC.ONImageID = pieChartCDC.OFFImageID;

            pieChartCDC.OffOrFlangeForeColor = this.GetColorFromPreIni(section, "FLANGE_FOREGROUND_COLOR", "#CCCCCC");
            pieChartCDC.OffOrFlangeBackColor = this.GetColorFromPreIni(section, "FLANGE_BACKGROUND_COLOR", "#000000");
            pieChartCDC.OffOrFlangePattern = this.GetPatternFromPreIni(section, "FLANGE_PATTERN", 2);
        }

        /// <summary>
        /// Reads image, flange, button and four fonts for a line chart. isColor picks the target
        /// dictionary, colour or mono. Both branches read the same keys and fallbacks. Add is used,
        /// so the chosen dictionary must not already hold these four LINE_ keys, or a second load
        /// with the same isColor would meet keys already present.
        /// </summary>
        private void GetLineChartPreFromIni(string section, PartLabelCDC lineChartCDC, bool isColor)
        {
            lineChartCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x19CC);

            this.DisplayFlangePreFromIni(section, lineChartCDC, "#000000");
            this.DisplayButtonPreFromIni(section, lineChartCDC);

            string fontname;
            int fontIndex;

            if (isColor)
            {
                // Each font name is turned into an index for LINECHART_DISPLAY. The name and index
                // are stored together as a tuple, and the name is then looked up through the
                // options helper.
                fontname = this.GetFontnameFromPreIni(section, "SCALE_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("LINE_SCALE_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "DATE_AND_TIME_DATA_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("LINE_SCALE_STAMP_FONT", Tuple.Create(fontname, fontIndex));

                // Only the label font falls back to the project's default language font. The
                // scale, stamp and cursor fonts fall back to "Western".
                fontname = this.GetFontnameFromPreIni(section, "LABEL_FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("LINE_LABEL_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "DATE_TIME_CURSOR_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("LINE_DATE_TIME_CURSOR_FONT", Tuple.Create(fontname, fontIndex));
            }
            else
            {
                // The mono branch repeats the colour branch key for key. Only the target
                // dictionary differs.
                fontname = this.GetFontnameFromPreIni(section, "SCALE_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("LINE_SCALE_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "DATE_AND_TIME_DATA_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("LINE_SCALE_STAMP_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "LABEL_FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("LINE_LABEL_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "DATE_TIME_CURSOR_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.LINECHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("LINE_DATE_TIME_CURSOR_FONT", Tuple.Create(fontname, fontIndex));
            }
        }

        /// <summary>
        /// Besides the shared flange values, reads the bar spacing and two fonts. The part must be
        /// a BarChartCDC, because the as-cast result is used directly to set SpaceBetweenBars. The
        /// spacing is narrowed to short and falls back to 0.
        /// </summary>
        private void GetBarChartPreFromIni(string section, PartLabelCDC barChartCDC)
        {
            barChartCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x4b5);
            this.DisplayFlangePreFromIni(section, barChartCDC, "#000000");
            (barChartCDC as BarChartCDC).SpaceBetweenBars = (short)this.GetIntValueFromPreIni(section, "SPACE_BETWEEN_BARS", 0);
            string fontname;
            int fontIndex;
            // The colour or mono dictionary is chosen by the exact section name, not by a flag.
            // Any other section name, including a colour section with a different name, goes to
            // the mono dictionary. As with line charts, Add fails if the BAR_ keys are already in
            // the chosen dictionary.
            if (section == "NV4OPTIONS_DEFAULT_COLORLCD_BARCHART")
            {
                fontname = this.GetFontnameFromPreIni(section, "SCALE_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.BARCHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("BAR_SCALE_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "LABEL_FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.BARCHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontColorDic.Add("BAR_LABEL_FONT", Tuple.Create(fontname, fontIndex));
            }
            else
            {
                fontname = this.GetFontnameFromPreIni(section, "SCALE_FONT", "Western");
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.BARCHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("BAR_SCALE_FONT", Tuple.Create(fontname, fontIndex));

                fontname = this.GetFontnameFromPreIni(section, "LABEL_FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
                fontIndex = Helper.GetFontIndexByFontNameForOptions(eEntityType.BARCHART_DISPLAY, fontname);
                WindOINV4OptionsCDC.Instance.ChartFontMonoDic.Add("BAR_LABEL_FONT", Tuple.Create(fontname, fontIndex));
            }
        }

        /// <summary>
        /// The calendar reads the same image fallback as the numeric display and numeric input
        /// loaders. Its font falls back to the default language font, not to "Windows".
        /// </summary>
        private void GetCalendarPreFromIni(string section, PartLabelCDC calendarCDC)
        {
            calendarCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x451);
            this.DisplayFlangePreFromIni(section, calendarCDC, "#000000");

            calendarCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            // SetOptionsDefaultFont must follow the FontName assignment, because it derives
            // FontIndex from the name just read.
            this.SetOptionsDefaultFont(calendarCDC);
        }

        private void GetNumDisplayPreFromIni(string section, PartLabelCDC numericDisplayCDC)
        {
            numericDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x451);
            this.DisplayFlangePreFromIni(section, numericDisplayCDC, "#000000");

            // The "Windows" fallback matters: SetOptionsDefaultFont marks the part as using a
            // Windows font and creates its font objects only when FontName equals "Windows".
            numericDisplayCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", "Windows");
            this.SetOptionsDefaultFont(numericDisplayCDC);
        }

        /// <summary>
        /// The data log, alarm log, alarm list and video loaders pass white as the flange
        /// background fallback, where most other loaders pass black. They also read the shared
        /// button values.
        /// </summary>
        private void GetDataLogDisplayPreFromIni(string section, PartLabelCDC dataLogDisplayCDC)
        {
            dataLogDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x189d);
            this.DisplayFlangePreFromIni(section, dataLogDisplayCDC, "#FFFFFF");
            // The part must be a DataLogDisplayCDC for the two line colour assignments that
            // follow. The line colour switch falls back to 1 here, while the alarm log and alarm
            // list fall back to 0.
            this.DisplayButtonPreFromIni(section, dataLogDisplayCDC);

            (dataLogDisplayCDC as DataLogDisplayCDC).UseLineColor = this.GetCheckStateFromPreIni(section, "LINE_COLOR_ONOFF", 1);
            (dataLogDisplayCDC as DataLogDisplayCDC).LineColor = this.GetColorFromPreIni(section, "LINE_COLOR", "#666666");

            dataLogDisplayCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            this.SetOptionsDefaultFont(dataLogDisplayCDC);
        }

        private void GetAlarmLogDisplayPreFromIni(string section, PartLabelCDC alarmLogDisplayCDC)
        {
            alarmLogDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x183B);
            this.DisplayFlangePreFromIni(section, alarmLogDisplayCDC, "#FFFFFF");
            // The part must be an AlarmLogDisplayCDC, because the next two assignments use the
            // as-cast result directly.
            this.DisplayButtonPreFromIni(section, alarmLogDisplayCDC);

            (alarmLogDisplayCDC as AlarmLogDisplayCDC).ChkLineColor = this.GetCheckStateFromPreIni(section, "LINE_COLOR_ONOFF", 0);
            (alarmLogDisplayCDC as AlarmLogDisplayCDC).LineColor = this.GetColorFromPreIni(section, "LINE_COLOR", "#000000");

            alarmLogDisplayCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            this.SetOptionsDefaultFont(alarmLogDisplayCDC);
        }

        private void GetAlarmListDisplayPreFromIni(string section, PartLabelCDC alarmListDisplayCDC)
        {
            alarmListDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x17D7);
            this.DisplayFlangePreFromIni(section, alarmListDisplayCDC, "#FFFFFF");
            // The part must be an AlarmListDisplayCDC. On this type the on/off check state goes
            // into the member named LineColor and the colour goes into ClrlineColor.
            this.DisplayButtonPreFromIni(section, alarmListDisplayCDC);

            (alarmListDisplayCDC as AlarmListDisplayCDC).LineColor = this.GetCheckStateFromPreIni(section, "LINE_COLOR_ONOFF", 0);
            (alarmListDisplayCDC as AlarmListDisplayCDC).ClrlineColor = this.GetColorFromPreIni(section, "LINE_COLOR", "#000000");

            alarmListDisplayCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            this.SetOptionsDefaultFont(alarmListDisplayCDC);
        }

        /// <summary>
        /// Reads only the image and the shared flange and button values. No font is set, so
        /// SetOptionsDefaultFont is not called.
        /// </summary>
        private void GetVideoDisplayPreFromIni(string section, PartLabelCDC videoDisplayCDC)
        {
            videoDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x1969);
            this.DisplayFlangePreFromIni(section, videoDisplayCDC, "#FFFFFF");
            this.DisplayButtonPreFromIni(section, videoDisplayCDC);

        }

        private void GetMessageDisplayPreFromIni(string section, PartLabelCDC messageDisplayCDC)
        {
            messageDisplayCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x38C);
            this.DisplayFlangePreFromIni(section, messageDisplayCDC, "#000000");
            // PlateColor was set by DisplayFlangePreFromIni just above, so the view tab plate
            // colour copies the section's plate colour. This happens only for E_MESSAGEDISPLAY
            // parts.
            if (messageDisplayCDC.EntityType == eEntityType.E_MESSAGEDISPLAY)
            { messageDisplayCDC.ViewTabPlateClr = messageDisplayCDC.PlateColor; }

            messageDisplayCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont);
            this.SetOptionsDefaultFont(messageDisplayCDC);
        }

        private void GetChrInputPreFromIni(string section, PartLabelCDC characterInputCDC)
        {
            characterInputCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x38A);
            this.DisplayFlangePreFromIni(section, characterInputCDC, "#000000");

            // Only the fallback font is adjusted: when the default language font is "Simplified
            // Chinese", character input falls back to "Central European". A FONT key in the
            // section still overrides either choice.
            string defFontFaceBuffer = WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont;
            if (WindOINV4OptionsCDC.Instance.NvDefaultLanguageFont == "Simplified Chinese")
                defFontFaceBuffer = "Central European";

            characterInputCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", defFontFaceBuffer);
            this.SetOptionsDefaultFont(characterInputCDC);
        }

        private void GetNumInputPreFromIni(string section, PartLabelCDC numericalInputCDC)
        {
            numericalInputCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x451);
            this.DisplayFlangePreFromIni(section, numericalInputCDC, "#000000");

            numericalInputCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", "Windows");
            this.SetOptionsDefaultFont(numericalInputCDC);
        }

        /// <summary>
        /// Reads the button foreground, background and pattern, with fallbacks #CCCCCC, #FFFFFF and
        /// pattern 42. These are the same fallbacks the push button uses for its OFF state.
        /// </summary>
        private void DisplayButtonPreFromIni(string section, PartLabelCDC displayCDC)
        {
            displayCDC.OnOrSwitchForeColor = this.GetColorFromPreIni(section, "BUTTON_FOREGROUND_COLOR", "#CCCCCC");
            displayCDC.OnOrSwitchBackColor = this.GetColorFromPreIni(section, "BUTTON_BACKGROUND_COLOR", "#FFFFFF");
            displayCDC.OnOrSwitchPattern = this.GetPatternFromPreIni(section, "BUTTON_PATTERN", 42);
        }

        /// <summary>
        /// Copies OFFImageID into ONImageID, so callers must set OFFImageID first. It then reads
        /// the plate colour, flange foreground and flange pattern with fixed fallbacks. Only the
        /// flange background fallback comes from the caller.
        /// </summary>
        private void DisplayFlangePreFromIni(string section, PartLabelCDC displayCDC, string flangebackcolor)
        {
            displayCDC.ONImageID = displayCDC.OFFImageID;
            displayCDC.PlateColor = this.GetColorFromPreIni(section, "PLATE_COLOR", "#FFFFFF");
            displayCDC.OffOrFlangeForeColor = this.GetColorFromPreIni(section, "FLANGE_FOREGROUND_COLOR", "#CCCCCC");
            displayCDC.OffOrFlangeBackColor = this.GetColorFromPreIni(section, "FLANGE_BACKGROUND_COLOR", flangebackcolor);
            displayCDC.OffOrFlangePattern = this.GetPatternFromPreIni(section, "FLANGE_PATTERN", 2);
        }

        /// <summary>
        /// Builds one state entry per index from 0 to STATE inclusive, so STATE + 1 entries. Entry
        /// 0 comes from the OFF_ keys and entry i from the STATE(i-1)_ keys. For example, the
        /// fallback STATE of 4 gives entries 0 to 4, read from OFF, STATE0, STATE1, STATE2 and
        /// STATE3. Entries already in StateDataArray are overwritten by index and new ones are
        /// appended. Entries past the last index written are left in place.
        /// </summary>
        private void GetMultiStateLampPreFromIni(string section, MultiStateLampCDC multiStateLampCDC, bool iscolor = true)
        {
            int stateno = this.GetIntValueFromPreIni(section, "STATE", 4);

            multiStateLampCDC.NoofStates = (short)stateno;

            string state_image, state_foreclr, state_Backclr, state_flash, state_pattern;
            // A single stateData value is filled on each pass and then stored, so each field must
            // be read on every pass that stores it.
            MultiStateLampCDC.STATEDATA_STRUCT stateData = new MultiStateLampCDC.STATEDATA_STRUCT(string.Empty);
            for (int i = 0; i < stateno + 1; i++)
            {
                // The key prefix lags the index by one: for i = 3 the keys are STATE2_IMAGE,
                // STATE2_FOREGROUND_COLOR and so on. At i = 0 the prefix would be STATE-1, but
                // those keys are not read because that pass uses the OFF_ keys.
                string statename = "STATE" + (i - 1).ToString();
                state_image = statename + "_IMAGE";
                state_foreclr = statename + "_FOREGROUND_COLOR";
                state_Backclr = statename + "_BACKGROUND_COLOR";
                state_pattern = statename + "_PATTERN";
                state_flash = statename + "_FLASH";

                string fgclr, bgclr;
                // Fallback colours depend on the entry index and on iscolor. Indexes 0 to 4 each
                // have their own pair, and any higher index uses the default pair. Index 0 uses
                // the same pair in colour and mono.
                switch (i)
                {
                    case 0:
                        if (iscolor)
                        {
                            fgclr = "#CCCCCC";
                            bgclr = "#666666";
                        }
                        else
                        {
                            fgclr = "#CCCCCC";
                            bgclr = "#666666";
                        }
                        break;
                    case 1:
                        if (iscolor)
                        {
                            fgclr = "#CCFF99";
                            bgclr = "#00FF00";
                        }
                        else
                        {
                            fgclr = "#FFFFFF";
                            bgclr = "#CCCCCC";
                        }
                        break;
                    case 2:
                        if (iscolor)
                        {
                            fgclr = "#FFFF99";
                            bgclr = "#FFFF00";
                        }
                        else
                        {
                            fgclr = "#EEEEEE";
                            bgclr = "#888888";
                        }
                        break;
                    case 3:
                        if (iscolor)
                        {
                            fgclr = "#FFCC99";
                            bgclr = "#FF0000";
                        }
                        else
                        {
                            fgclr = "#AAAAAA";
                            bgclr = "#444444";
                        }
                        break;
                    case 4:
                        if (iscolor)
                        {
                            fgclr = "#CCFFFF";
                            bgclr = "#00FFFF";
                        }
                        else
                        {
                            fgclr = "#888888";
                            bgclr = "#222222";
                        }
                        break;
                    default:
                        if (iscolor)
                        {
                            fgclr = "#CCCCCC";
                            bgclr = "#666666";
                        }
                        else
                        {
                            fgclr = "#CCCCCC";
                            bgclr = "#FFFFFF";
                        }
                        break;
                }

                // Entry 0 has no flash key. Only entries from index 1 read a blink setting.
                if (i == 0)
                {
                    stateData.ImageID = (ushort)this.GetIntValueFromPreIni(section, "OFF_IMAGE", 0x744);//获取部件图片ID
                    stateData.FgColor = this.GetColorFromPreIni(section, "OFF_FOREGROUND_COLOR", fgclr);//获取状态扳手或开关前景色
                    stateData.BgColor = this.GetColorFromPreIni(section, "OFF_BACKGROUND_COLOR", bgclr);//获取状态扳手或开关背景
                    stateData.Pattern = this.GetPatternFromPreIni(section, "OFF_PATTERN", 38);
                }
                else
                {
                    stateData.ImageID = (ushort)this.GetIntValueFromPreIni(section, state_image, 0x744);//获取部件图片ID
                    stateData.FgColor = this.GetColorFromPreIni(section, state_foreclr, fgclr);//获取状态扳手或开关前景色
                    stateData.BgColor = this.GetColorFromPreIni(section, state_Backclr, bgclr);//获取状态扳手或开关背景
                    stateData.Pattern = this.GetPatternFromPreIni(section, state_pattern, 38);//获取状态扳手或开关花纹
                    stateData.IsBlink = this.GetboolFromPreIni(section, state_flash, 0);
                }


                // The Count check lets a reload reuse an existing array: an index already present
                // is replaced, and the next index is appended.
                if (multiStateLampCDC.StateDataArray.Count > i)
                    multiStateLampCDC.StateDataArray[i] = stateData;
                else
                    multiStateLampCDC.StateDataArray.Add(new MultiStateLampCDC.STATEDATA_STRUCT(stateData));
            }
            MultiStateLampCDC multiLampCDC = multiStateLampCDC as MultiStateLampCDC;
            // The part's own image and flange values are copied from entry 1, the STATE0 entry,
            // not from the OFF entry at index 0. This step needs StateDataArray to hold an index
            // 1, which the loop fills whenever STATE is at least 1.
            multiLampCDC.OFFImageID = multiLampCDC.ONImageID = multiLampCDC.StateDataArray[1].ImageID;
            multiStateLampCDC.OffOrFlangeBackColor = multiStateLampCDC.StateDataArray[1].BgColor;
            multiStateLampCDC.OffOrFlangeForeColor = multiStateLampCDC.StateDataArray[1].FgColor;
            multiStateLampCDC.OffOrFlangePattern = multiStateLampCDC.StateDataArray[1].Pattern;
            // The font falls back to "Windows", so unless the section names another font,
            // SetOptionsDefaultFont marks the lamp as using a Windows font.
            multiStateLampCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", "Windows");
            this.SetOptionsDefaultFont(multiStateLampCDC);
        }

        /// <summary>
        /// iscolor picks only the fallback colours for the off and on states. The section's keys
        /// override them either way. OFF and ON share one image, read from IMAGE.
        /// </summary>
        private void GetPilotLampPreFromIni(string section, PartLabelCDC pilotLampCDC, bool iscolor = true)
        {
            string offfgclr, offbgclr, onfgclr, onbgclr;
            if (iscolor)
            {
                offfgclr = "#66CC00";
                offbgclr = "#003300";
                onfgclr = "#CCFF99";
                onbgclr = "#00FF00";
            }
            else
            {
                offfgclr = "#CCCCCC";
                offbgclr = "#666666";
                onfgclr = "#FFFFFF";
                onbgclr = "#EEEEEE";
            }

            pilotLampCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 860);
            pilotLampCDC.ONImageID = pilotLampCDC.OFFImageID;
            pilotLampCDC.OffOrFlangeForeColor = this.GetColorFromPreIni(section, "OFF_FOREGROUND_COLOR", offfgclr);
            pilotLampCDC.OffOrFlangeBackColor = this.GetColorFromPreIni(section, "OFF_BACKGROUND_COLOR", offbgclr);
            pilotLampCDC.OffOrFlangePattern = this.GetPatternFromPreIni(section, "OFF_PATTERN", 38);
            pilotLampCDC.OnOrSwitchForeColor = this.GetColorFromPreIni(section, "ON_FOREGROUND_COLOR", onfgclr);
            pilotLampCDC.OnOrSwitchBackColor = this.GetColorFromPreIni(section, "ON_BACKGROUND_COLOR", onbgclr);
            pilotLampCDC.OnOrSwitchPattern = this.GetPatternFromPreIni(section, "ON_PATTERN", 38);

            // The NOT_DISPLAY_IMAGE check state defaults to 0, and it is stored as the check state
            // returned by the helper.
            pilotLampCDC.NotDisplayImage = this.GetCheckStateFromPreIni(section, "NOT_DISPLAY_IMAGE", 0);
            pilotLampCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", "Windows");
            this.SetOptionsDefaultFont(pilotLampCDC);
        }

        /// <summary>
        /// A push button reads separate OFF_ and ON_ colours and patterns, but shares a single
        /// image between both states. ON_FLASH, defaulting to 0, sets IsBlink.
        /// </summary>
        private void GetButtonDefaultPreFromIni(string section, PartLabelCDC buttonCDC)
        {
            buttonCDC.OFFImageID = (ushort)this.GetIntValueFromPreIni(section, "IMAGE", 0x9B);
            buttonCDC.ONImageID = buttonCDC.OFFImageID;
            buttonCDC.OffOrFlangeForeColor = this.GetColorFromPreIni(section, "OFF_FOREGROUND_COLOR", "#CCCCCC");
            buttonCDC.OffOrFlangeBackColor = this.GetColorFromPreIni(section, "OFF_BACKGROUND_COLOR", "#FFFFFF");
            buttonCDC.OffOrFlangePattern = this.GetPatternFromPreIni(section, "OFF_PATTERN", 42);
            buttonCDC.OnOrSwitchForeColor = this.GetColorFromPreIni(section, "ON_FOREGROUND_COLOR", "#666666");
            buttonCDC.OnOrSwitchBackColor = this.GetColorFromPreIni(section, "ON_BACKGROUND_COLOR", "#CCCCCC");
            buttonCDC.OnOrSwitchPattern = this.GetPatternFromPreIni(section, "ON_PATTERN", 42);
            buttonCDC.IsBlink = this.GetCheckStateFromPreIni(section, "ON_FLASH", 0);

            buttonCDC.FontName = this.GetFontnameFromPreIni(section, "FONT", "Windows");
            this.SetOptionsDefaultFont(buttonCDC);
        }

        /// <summary>
        /// No image ID or font is read for a QR code, only the two colours and the margin. The part
        /// must be a QRCodeDisplayCDC, since the as-cast result is used directly.
        /// </summary>
        private void GetQRCodeDisplayPreFromIni(string section, PartLabelCDC qrCodeCDC)
        {
            qrCodeCDC.OffOrFlangeForeColor = this.GetColorFromPreIni(section, "OFF_FOREGROUND_COLOR", "#000000");
            qrCodeCDC.OffOrFlangeBackColor = this.GetColorFromPreIni(section, "OFF_BACKGROUND_COLOR", "#FFFFFF");
            (qrCodeCDC as QRCodeDisplayCDC).IfUseMargin = (this.GetCheckStateFromPreIni(section, "QRCODE_ADD_MARGION", 0) == eCheckState.E_CHECKED);
            // QRCODE_MARGION is read only when the margin check is E_CHECKED, with fallback 8.
            // Otherwise the margin is forced to 0, even if the section holds a margin value.
            if ((qrCodeCDC as QRCodeDisplayCDC).IfUseMargin == true)
            {
                (qrCodeCDC as QRCodeDisplayCDC).Margin = this.GetIntValueFromPreIni(section, "QRCODE_MARGION", 8);
            }
            else
                (qrCodeCDC as QRCodeDisplayCDC).Margin = 0;
        }

        /// <summary>
        /// Needs EntityType and FontName set beforehand, since FontIndex is looked up from both.
        /// </summary>
        private void SetOptionsDefaultFont(PartLabelCDC optionsDefPartCDC)
        {
            optionsDefPartCDC.FontIndex = Helper.GetFontIndexByFontNameForOptions(optionsDefPartCDC.EntityType, optionsDefPartCDC.FontName);
            // Only for the exact name "Windows" does this mark the part as using a Windows font
            // and create its font objects. For any other name, IsWindowsFont and the two
            // WindowsFontCDC members are left as they were.
            if (optionsDefPartCDC.FontName == "Windows")
            {
                optionsDefPartCDC.IsWindowsFont = true;
                optionsDefPartCDC.WinFontOFFCDC = new WindowsFontCDC();
                // The ON font is the result of Clone on the fresh OFF font, so ON and OFF start
                // with the same settings as two separate objects.
                optionsDefPartCDC.WinFontONCDC = optionsDefPartCDC.WinFontOFFCDC.Clone() as WindowsFontCDC;
            }
        }
    }
}
