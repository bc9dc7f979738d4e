/*
 * Builds the pieces of a calendar display's preview and format string from the property dialog's
 * controls, and moves device addresses between the dialog's text boxes and the local calendar data
 * copy. Week, month, year and time helpers each return a token made of
 * CalendarConst.IDENTIFIER_STRING plus a short code such as "W2", "M1", "Y0" or "h1", and week and
 * month helpers also return the display text that goes with that code. Week and month text come
 * from the general tab's text boxes and combo boxes, and the week choice also depends on today's
 * day of week. Loading the alarm text boxes first copies every device text box into
 * calendarCDC_LocalCopy and then writes those values back to the boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrossReference;
using Globals;
using WindOINV3.CDC;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region - group different Calendar Simulation Method -
        /// <summary>
        /// Returns a pair: the week text to display and the week token, each with one trailing
        /// separator. Display text is picked from the reordered week list by the week-type combo
        /// index, and the token code "W0" to "W4" matches that index.
        /// </summary>
        private Tuple<string, string> GetWeekFormat()
        {
            DateTime sysTime = DateTime.Now;
            string sXMLWeekText = string.Empty;
            string sSOWeekText = string.Empty;
            // The day names are reordered relative to today's DayOfWeek, so the display text
            // depends on the day the dialog runs.
            List<string> oWeekList = GetWeekListInTxt();
            List<string> oNewWeekList = ChangeWeekFormat(sysTime.DayOfWeek, oWeekList);
            // A combo index outside Day0 to Day4, such as -1 when nothing is selected, matches no
            // case, so both strings stay empty and end up holding only the separators added below.
            var WdType = (WeekFormat)calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex;
            switch (WdType)
            {
                case WeekFormat.Day0:
                    {
                        sXMLWeekText = oNewWeekList[0];
                        sSOWeekText = string.Concat(CalendarConst.IDENTIFIER_STRING, "W0");
                    }
                    break;
                case WeekFormat.Day1:
                    {
                        sXMLWeekText = oNewWeekList[1];
                        sSOWeekText = string.Concat(CalendarConst.IDENTIFIER_STRING, "W1");
                    }
                    break;
                case WeekFormat.Day2:
                    {
                        sXMLWeekText = oNewWeekList[2];
                        sSOWeekText = string.Concat(CalendarConst.IDENTIFIER_STRING, "W2");
                    }
                    break;
                case WeekFormat.Day3:
                    {
                        sXMLWeekText = oNewWeekList[3];
                        sSOWeekText = string.Concat(CalendarConst.IDENTIFIER_STRING, "W3");
                    }
                    break;
                case WeekFormat.Day4:
                    {
                        sXMLWeekText = oNewWeekList[4];
                        sSOWeekText = string.Concat(CalendarConst.IDENTIFIER_STRING, "W4");
                    }
                    break;
            }
            // The display text always gets a normal space; only the token's separator can become
            // full-width.
            sXMLWeekText += CalendarConst.SPACE_STRING;
            string sFullHalfSpace = CalendarConst.SPACE_STRING;
            // A full-width space is used only when the size combo is enabled and its second entry
            // (index 1) is selected. A disabled combo keeps the normal space whatever its index.
            if (formatPropertiesTabPage.SizeCmbEx.Enabled && (formatPropertiesTabPage.SizeCmbEx.SelectedIndex == 1))
            {
                sFullHalfSpace = CalendarConst.SPACE_FULL_STRING;
            }
            sSOWeekText += sFullHalfSpace;
            // Item1 is the display week text, Item2 is the token.
            return Tuple.Create(sXMLWeekText, sSOWeekText);
        }

        /// <summary>
        /// Returns the month token "M0" to "M3" and replaces the ref month argument with the
        /// matching entry of the list from GetNewMonth. For CalendarMonth.Numbers, for example,
        /// month becomes newMonth[2] and "M2" is returned.
        /// </summary>
        private string GetMonthIdentify(CalendarMonth monthType, ref string month)
        {
            string monthIdentify = string.Empty;
            // The twelve month text boxes are added January first, so index 0 is January and index
            // 11 is December.
            List<string> reMonth = new List<string>();
            reMonth.Add(calendarPropertiesGeneralTabPage.txtJan.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtFeb.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtMar.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtApri.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtMay.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtJune.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtJuly.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtAug.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtSep.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtOct.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtNov.Text);
            reMonth.Add(calendarPropertiesGeneralTabPage.txtDec.Text);
            // The incoming value of month is read here, before the switch overwrites it.
            List<string> newMonth = GetNewMonth(month, reMonth);
            switch (monthType)
            {
                // Any unlisted month type falls back to the same result as English abbreviations,
                // "M0" with newMonth[0].
                case CalendarMonth.English_abbreviations:
                default:
                    monthIdentify = "M0";
                    month = newMonth[0];
                    break;

                case CalendarMonth.English_full_words:
                    monthIdentify = "M1";
                    month = newMonth[1];
                    break;

                case CalendarMonth.Numbers:
                    monthIdentify = "M2";
                    month = newMonth[2];
                    break;
                case CalendarMonth.Numbers0:
                    monthIdentify = "M3";
                    month = newMonth[3];
                    break;
            }
            return monthIdentify;
        }

        /// <summary>
        /// Returns "Y1" for the three Western year types and leaves yearFormat unchanged. Every
        /// other type, including unlisted values, returns "Y0" and cuts yearFormat.
        /// </summary>
        private string GetYearIdentify(DateDisplayFormat yearType, ref string yearFormat)
        {
            string yearIdentify = string.Empty;
            // タイプ
            switch (yearType)
            {
                case DateDisplayFormat.WESTERN_SINGLE_CHARACTER:
                case DateDisplayFormat.WESTERN_DOUBLE_CHARACTERS:
                case DateDisplayFormat.WESTERN_ENGLISH:
                    yearIdentify = "Y1";
                    break;

                case DateDisplayFormat.JAPAN_SINGLE_CHARACTER:
                case DateDisplayFormat.JAPAN_DOUBLE_CHARACTERS:
                case DateDisplayFormat.JAPAN_ENGLISH:
                    yearIdentify = "Y0";
                    // Drops the first two characters, so a four-character string "abcd" becomes
                    // "cd". A string shorter than two characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    yearFormat = yearFormat.Substring(2);
                    break;
                // Unlisted year types get the same handling as the Japanese types.
                default:
                    yearIdentify = "Y0";
                    yearFormat = yearFormat.Substring(2);
                    break;
            }
            return yearIdentify;
        }

        /// <summary>
        /// Hour token is the identifier, code "h1", then the separator. string.Concat treats a null
        /// separator as empty, so no separator is appended.
        /// </summary>
        private string GetSOCalendarHourWithSepartor(string hourseparator)
        {
            string soHourText = string.Empty;
            soHourText = string.Concat(CalendarConst.IDENTIFIER_STRING, "h1", hourseparator);
            return soHourText;
        }

        /// <summary>
        /// Minute token with code "m0", built the same way as the hour token.
        /// </summary>
        private string GetSOCalendarMinuteWithSepartor(string minuteseparator)
        {
            string soMinuteText = string.Empty;
            soMinuteText = string.Concat(CalendarConst.IDENTIFIER_STRING, "m0", minuteseparator);
            return soMinuteText;
        }

        /// <summary>
        /// Appends the separator to the hour, minute or second text only when it is not null. An
        /// empty separator leaves the text unchanged.
        /// </summary>
        private string GetDisplayCalendarTime(string separator, string hms)
        {
            string rehms = string.Empty;
            rehms = hms;
            if (separator != null)
            {
                rehms += separator;
            }
            return rehms;
        }

        /// <summary>
        /// Second token with code "s0", built the same way as the hour token.
        /// </summary>
        private string GetSOCalendarSecondWithSepartor(string secondseparator)
        {
            string soSecondText = string.Empty;
            soSecondText = string.Concat(CalendarConst.IDENTIFIER_STRING, "s0", secondseparator);
            return soSecondText;
        }

        /// <summary>
        /// Takes no separator: the token is only the identifier and "t0".
        /// </summary>
        private string GetSOCalendarTTWithSeparator()
        {
            string soTTText = string.Empty;
            soTTText = string.Concat(CalendarConst.IDENTIFIER_STRING, "t0");
            return soTTText;
        }
        #endregion - group different Calendar Simulation Method -
        
        /// <summary>
        /// Reads sixteen device address text boxes through base.GetDeviceAddressForCDCValues and
        /// stores each result in the matching property of calendarCDC_LocalCopy, overwriting what
        /// the copy held.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // The use-value device is the one address taken from the general tab; the other
            // fifteen come from the alarm tab.
            this.calendarCDC_LocalCopy.UseValueInDeviceText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesGeneralTabPage.txtUseDevice);
            this.calendarCDC_LocalCopy.ReportDeviceText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.reportDeviceText);
            this.calendarCDC_LocalCopy.YearOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.yearOnTimeText);
            this.calendarCDC_LocalCopy.YearOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.yearOffTimeText);
            this.calendarCDC_LocalCopy.MonthOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.monthOnTimeText);
            this.calendarCDC_LocalCopy.MonthOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.monthOffTimeText);
            this.calendarCDC_LocalCopy.DayOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.dayOnTimeText);
            this.calendarCDC_LocalCopy.DayOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.dayOffTimeText);
            this.calendarCDC_LocalCopy.DayOftheWeekOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText);
            this.calendarCDC_LocalCopy.DayOftheWeekOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText);
            this.calendarCDC_LocalCopy.HourOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.hourOnTimeText);
            this.calendarCDC_LocalCopy.HourOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.hourOffTimeText);
            this.calendarCDC_LocalCopy.MinuteOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.minuteOnTimeText);
            this.calendarCDC_LocalCopy.MinuteOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.minuteOffTimeText);
            this.calendarCDC_LocalCopy.SecondOnTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.secondOnTimeText);
            this.calendarCDC_LocalCopy.SecondOffTimeText = base.GetDeviceAddressForCDCValues(this.calendarPropertiesAlarmTabPage.secondOffTimeText);
        }

        /// <summary>
        /// Refreshes the local copy from the text boxes, then writes the fifteen alarm-tab
        /// addresses back into their boxes through base.UpdateTextBoxValues.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // Runs first so that each value written back below is the one just taken from the
            // boxes.
            this.SetDeviceAddressValuesFromTextBoxToCDC();
            // The use-value device box on the general tab is not among the boxes written back
            // here.
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.reportDeviceText, this.calendarCDC_LocalCopy.ReportDeviceText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.yearOnTimeText, this.calendarCDC_LocalCopy.YearOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.yearOffTimeText, this.calendarCDC_LocalCopy.YearOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.monthOnTimeText, this.calendarCDC_LocalCopy.MonthOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.monthOffTimeText, this.calendarCDC_LocalCopy.MonthOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.dayOnTimeText, this.calendarCDC_LocalCopy.DayOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.dayOffTimeText, this.calendarCDC_LocalCopy.DayOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText, this.calendarCDC_LocalCopy.DayOftheWeekOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText, this.calendarCDC_LocalCopy.DayOftheWeekOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.hourOnTimeText, this.calendarCDC_LocalCopy.HourOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.hourOffTimeText, this.calendarCDC_LocalCopy.HourOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.minuteOnTimeText, this.calendarCDC_LocalCopy.MinuteOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.minuteOffTimeText, this.calendarCDC_LocalCopy.MinuteOffTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.secondOnTimeText, this.calendarCDC_LocalCopy.SecondOnTimeText);
            base.UpdateTextBoxValues(this.calendarPropertiesAlarmTabPage.secondOffTimeText, this.calendarCDC_LocalCopy.SecondOffTimeText);
        }
    }
}
