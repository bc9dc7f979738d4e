/*
 * Checks the Alarm tab of the calendar properties dialog and builds the example strings for a
 * calendar part. ValidationForAlarmTabPage runs a chain of checks. When one of the checks it makes
 * itself fails, it selects the Alarm tab, shows a stop message and focuses the control at fault,
 * and every later check is then skipped. GetTotalExmaple chooses a path by calendar type. Clock
 * types join GetCalendarDate, GetCalendarTime and GetWeekFormat through GetExampleString, and
 * elapsed time goes through GetElapsedDisplayAndSoFormat. The tuple builders return a preview text
 * as the first item and a format code made with CalendarConst.IDENTIFIER_STRING markers as the
 * second. All of them read the tab controls at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Global;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Cal property Tab
        /// </summary>
        private bool ValidationForAlarmTabPage()
        {
            //check validation
            bool isValidPage = true;
            // Only the Alarm and ClockAndAlarm calendar types have alarm settings to check.
            // Every other type passes this page without any checks.
            if (calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex != (int)WindOINV3.CDC.CalendarType.Alarm &&
                calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex != (int)WindOINV3.CDC.CalendarType.ClockAndAlarm)
            {
                isValidPage = true;
            }
            else
            {
                // The report device text must pass the device-name check with the "BIT_RW" kind. A
                // false result fails the page, and because every later step is guarded by
                // isValidPage, nothing else is checked or reported after this.
                if (!ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.reportDeviceText, "BIT_RW", alarmTbItem))
                {
                    isValidPage = false;
                }
                if (isValidPage)
                {
                    // At least one of the seven check boxes (year, month, day, day of week, hour,
                    // minute, second) must be ticked for the page to pass.
                    if (!calendarPropertiesAlarmTabPage.yearCk.Checked && !calendarPropertiesAlarmTabPage.dayCk.Checked && !calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked &&
                      !calendarPropertiesAlarmTabPage.hourCk.Checked && !calendarPropertiesAlarmTabPage.monthCk.Checked && !calendarPropertiesAlarmTabPage.minuteCk.Checked && !calendarPropertiesAlarmTabPage.secondCk.Checked)
                    {
                        // The Alarm tab is selected before the message is shown, so the user sees
                        // the page the message refers to. Focus then goes to the year box, the
                        // first box of the group.
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_NONE_CHECK_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.yearCk.Focus();
                        isValidPage = false;
                    }
                }

                if (isValidPage)
                {
                    // Each on/off device text box is checked with the "WORD_R_RW" kind, and only
                    // while it is enabled. The || chain short-circuits, so checking stops at the
                    // first box that fails and the boxes after it are not validated in this pass.
                    if ((calendarPropertiesAlarmTabPage.yearOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.yearOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.yearOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.yearOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.monthOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.monthOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.monthOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.monthOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.dayOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.dayOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.dayOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.dayOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.hourOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.hourOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.hourOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.hourOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.minuteOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.minuteOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.minuteOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.minuteOffTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.secondOnTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.secondOnTimeText, "WORD_R_RW", alarmTbItem)) ||
                    (calendarPropertiesAlarmTabPage.secondOffTimeText.Enabled &&
                    !ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesAlarmTabPage.secondOffTimeText, "WORD_R_RW", alarmTbItem)))
                    {
                        isValidPage = false;
                    }
                }
                // On values are compared with off values from year down to second. Each level is
                // compared only when its own pair and the pairs of every larger unit are enabled,
                // and day of week has no range check. For example, with year and month enabled, on
                // month 6 and off month 3 fails and focuses the month off input, while on 3 and
                // off 6 passes.
                if (isValidPage)
                {
                    //year
                    if (calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.yearOnTimeInput.Value > calendarPropertiesAlarmTabPage.yearOffTimeInput.Value)
                    {
                        // After the message, focus goes to the off input of the pair that failed.
                        // The same message key is used at every level.
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.yearOffTimeInput.Focus();
                        isValidPage = false;
                    }

                    // Month is compared only when the year inputs are enabled as well as the month
                    // inputs. If the year inputs are disabled, no level below year is compared at
                    // all.
                    if (isValidPage && calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Value > calendarPropertiesAlarmTabPage.monthOffTimeInput.Value)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.monthOffTimeInput.Focus();
                        isValidPage = false;
                    }

                    if (isValidPage && calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.dayOnTimeInput.Value > calendarPropertiesAlarmTabPage.dayOffTimeInput.Value)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.dayOffTimeInput.Focus();
                        isValidPage = false;
                    }

                    // Hour needs the year, month and day pairs enabled too. A disabled day pair
                    // therefore turns off the hour, minute and second comparisons.
                    if (isValidPage && calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.hourOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.hourOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.hourOnTimeInput.Value > calendarPropertiesAlarmTabPage.hourOffTimeInput.Value)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.hourOffTimeInput.Focus();
                        isValidPage = false;
                    }

                    if (isValidPage && calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.hourOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.hourOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.minuteOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.minuteOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.minuteOnTimeInput.Value > calendarPropertiesAlarmTabPage.minuteOffTimeInput.Value)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.minuteOffTimeInput.Focus();
                        isValidPage = false;
                    }

                    // Second is the last level. It needs the ten inputs of the five larger units
                    // enabled, as well as its own pair.
                    if (isValidPage && calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.hourOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.hourOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.minuteOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.minuteOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.secondOnTimeInput.Enabled && calendarPropertiesAlarmTabPage.secondOffTimeInput.Enabled &&
                       calendarPropertiesAlarmTabPage.secondOnTimeInput.Value > calendarPropertiesAlarmTabPage.secondOffTimeInput.Value)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = alarmTbItem;
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_TIME_INVALID_50"), this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        calendarPropertiesAlarmTabPage.secondOffTimeInput.Focus();
                        isValidPage = false;
                    }
                }
            }

            // True when the calendar type has no alarm, or when every check above passed.
            return isValidPage;
        }

        /// <summary>
        /// Builds the time part as a pair: a preview from the current clock and a format code from
        /// the separator texts. The cbTime index is cast straight to CalenderTime, so the combo
        /// order must match the enum order. Both strings end with a separator space, which
        /// GetExampleString relies on when it trims the joined text.
        /// </summary>
        private Tuple<string, string> GetCalendarTime()
        {
            WindOINV3.CDC.CalenderTime timeClockIndex = (WindOINV3.CDC.CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;
            string hourPad = calendarPropertiesGeneralTabPage.txtHourTime.Text;
            string minutePad = calendarPropertiesGeneralTabPage.txtMinuteTime.Text;
            string secondPad = calendarPropertiesGeneralTabPage.txtSecondTime.Text;
            string textAM = calendarPropertiesGeneralTabPage.txtAmseparator.Text;
            string textPM = calendarPropertiesGeneralTabPage.txtPmseparator.Text;
            // DateTime.Now is read once, so the hour, minute and second in the preview all come
            // from the same instant.
            DateTime now = DateTime.Now;
            string timeFormat = string.Empty;
            string timeFormatSo = string.Empty;
            int hour = now.Hour;
            string textAMPM = string.Empty;
            // hour is passed by ref and may be changed by the helper. Only the formats that show
            // the tt text use this value; the other formats read now.Hour directly.
            textAMPM = WindOINV3.CDC.Helper.GetDisplayCalendarTTWithSepartor(textAM, textPM, ref hour);

            // The code uses the full-width space when the size combo is enabled and set to index
            // 1. The preview always uses the normal space.
            string calSOCodeSpace = CalendarConst.SPACE_STRING;
            if (formatPropertiesTabPage.SizeCmbEx.Enabled && formatPropertiesTabPage.SizeCmbEx.SelectedIndex == 1)
            {
                calSOCodeSpace = CalendarConst.SPACE_FULL_STRING;
            }

            switch (timeClockIndex)
            {
                case WindOINV3.CDC.CalenderTime.h2m2:
                    // Each number is padded to two digits before GetDisplayCalendarTime adds its
                    // separator text, so 9:05 gives "09" and "05".
                    timeFormat = GetDisplayCalendarTime(hourPad, now.Hour.ToString().PadLeft(2, '0')) +
                        GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0'));
                    timeFormatSo = GetSOCalendarHourWithSepartor(hourPad) 
                        + GetSOCalendarMinuteWithSepartor(minutePad);
                    break;
                case WindOINV3.CDC.CalenderTime.h2m2tt:
                    // In the preview the tt text follows a normal space, but in the code it
                    // follows calSOCodeSpace. Either way the two strings keep the same field
                    // order.
                    timeFormat = GetDisplayCalendarTime(hourPad, hour.ToString().PadLeft(2, '0')) +
                        GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0')) + CalendarConst.SPACE_STRING + textAMPM;
                    timeFormatSo = GetSOCalendarHourWithSepartor(hourPad) + GetSOCalendarMinuteWithSepartor(minutePad)
                        + calSOCodeSpace + GetSOCalendarTTWithSeparator();
                    break;
                case WindOINV3.CDC.CalenderTime.tth2m2:
                    timeFormat = textAMPM + CalendarConst.SPACE_STRING + GetDisplayCalendarTime(hourPad,
                         hour.ToString().PadLeft(2, '0')) + GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0'));
                    // The tt-first formats put the tt code and the space ahead of the hour. This
                    // mirrors the preview built on the line above.
                    timeFormatSo = GetSOCalendarTTWithSeparator()
                        + calSOCodeSpace + GetSOCalendarHourWithSepartor(hourPad) + GetSOCalendarMinuteWithSepartor(minutePad);
                    break;
                case WindOINV3.CDC.CalenderTime.h2m2s2:
                    timeFormat = GetDisplayCalendarTime(hourPad,
                        now.Hour.ToString().PadLeft(2, '0')) + GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0'))
                        + GetDisplayCalendarTime(secondPad, now.Second.ToString().PadLeft(2, '0'));
                    timeFormatSo = GetSOCalendarHourWithSepartor(hourPad) + GetSOCalendarMinuteWithSepartor(minutePad)
                        + GetSOCalendarSecondWithSepartor(secondPad);
                    break;
                case WindOINV3.CDC.CalenderTime.h2m2s2tt:
                    timeFormat = GetDisplayCalendarTime(hourPad, hour.ToString().PadLeft(2, '0')) +
                        GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0')) + GetDisplayCalendarTime(secondPad, now.Second.ToString().PadLeft(2, '0')) + CalendarConst.SPACE_STRING + textAMPM;
                    timeFormatSo = GetSOCalendarHourWithSepartor(hourPad) + GetSOCalendarMinuteWithSepartor(minutePad) +
                        GetSOCalendarSecondWithSepartor(secondPad) + calSOCodeSpace + GetSOCalendarTTWithSeparator();
                    break;
                case WindOINV3.CDC.CalenderTime.tth2m2s2:
                    timeFormat = textAMPM + CalendarConst.SPACE_STRING + GetDisplayCalendarTime(hourPad,
                        hour.ToString().PadLeft(2, '0')) + GetDisplayCalendarTime(minutePad, now.Minute.ToString().PadLeft(2, '0')) + GetDisplayCalendarTime(secondPad, now.Second.ToString().PadLeft(2, '0'));
                    timeFormatSo = GetSOCalendarTTWithSeparator() + calSOCodeSpace + GetSOCalendarHourWithSepartor(hourPad) +
                        GetSOCalendarMinuteWithSepartor(minutePad) + GetSOCalendarSecondWithSepartor(secondPad);
                    break;
                default:
                    // An index outside the six listed formats leaves both parts empty. After the
                    // trailing space is added, the time part is then only that space.
                    timeFormat = string.Empty;
                    timeFormatSo = string.Empty;
                    break;
            }
            // The trailing space is needed because GetExampleString cuts the joined text at its
            // last space. Without it, the cut would remove real characters of the final part.
            timeFormat += CalendarConst.SPACE_STRING;
            timeFormatSo += calSOCodeSpace;
            return Tuple.Create(timeFormat, timeFormatSo);
        }

        /// <summary>
        /// Builds the date part in the same way as GetCalendarTime. The cbDate index selects the
        /// field order, and the cbDsType index selects how the month is shown. Paired cases such as
        /// ddMMyyyy and ddMMyy share one branch, so any difference between them comes only through
        /// GetYearIdentify, which receives the format and may rewrite year.
        /// </summary>
        private Tuple<string, string> GetCalendarDate()
        {
            WindOINV3.CDC.DateDisplayFormat dateFormatIndex = (WindOINV3.CDC.DateDisplayFormat)calendarPropertiesGeneralTabPage.cbDate.SelectedIndex;

            WindOINV3.CDC.CalendarMonth monthDisplayFormatIndex = (WindOINV3.CDC.CalendarMonth)calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex;
            string yearPad = calendarPropertiesGeneralTabPage.txtYearDate.Text;
            string monthPad = calendarPropertiesGeneralTabPage.txtMonthDate.Text;
            string dayPad = calendarPropertiesGeneralTabPage.txtDayDate.Text;
            string dateFormat = string.Empty;
            string dateFormatSo = string.Empty;
            DateTime now = DateTime.Now;
            string year = now.Year.ToString();
            // year and month are passed by ref and may be rewritten by the helpers. The returned
            // identifiers are the tokens written after IDENTIFIER_STRING in the code.
            string yearIdentify = GetYearIdentify(dateFormatIndex, ref year);
            string month = now.Month.ToString();
            string monthIdentify = GetMonthIdentify(monthDisplayFormatIndex, ref month);
            // Only the day is padded to two digits here, so day 5 shows as "05".
            string day = now.Day.ToString().PadLeft(2, '0');
            switch (dateFormatIndex)
            {
                case WindOINV3.CDC.DateDisplayFormat.ddMM:
                    dateFormat = day + dayPad + month + monthPad;
                    // The code repeats the field order of the preview. The day always uses the
                    // literal "D0" token, and month and year use the tokens returned above.
                    dateFormatSo = CalendarConst.IDENTIFIER_STRING + "D0" + dayPad + CalendarConst.IDENTIFIER_STRING + monthIdentify + monthPad;
                    break;
                case WindOINV3.CDC.DateDisplayFormat.ddMMyyyy:
                case WindOINV3.CDC.DateDisplayFormat.ddMMyy:
                    dateFormat = day + dayPad + month + monthPad + year + yearPad;
                    dateFormatSo = CalendarConst.IDENTIFIER_STRING + "D0" + dayPad + CalendarConst.IDENTIFIER_STRING + monthIdentify + monthPad
                        + CalendarConst.IDENTIFIER_STRING + yearIdentify + yearPad;
                    break;
                case WindOINV3.CDC.DateDisplayFormat.MMdd:
                    dateFormat = month + monthPad + day + dayPad;
                    dateFormatSo = CalendarConst.IDENTIFIER_STRING + monthIdentify + monthPad +
                        CalendarConst.IDENTIFIER_STRING + "D0" + dayPad;
                    break;
                case WindOINV3.CDC.DateDisplayFormat.MMddyyyy:
                case WindOINV3.CDC.DateDisplayFormat.MMddyy:
                    dateFormat = month + monthPad + day + dayPad + year + yearPad;
                    dateFormatSo = CalendarConst.IDENTIFIER_STRING + monthIdentify + monthPad +
                        CalendarConst.IDENTIFIER_STRING + "D0" + dayPad + CalendarConst.IDENTIFIER_STRING + yearIdentify + yearPad;
                    break;
                case WindOINV3.CDC.DateDisplayFormat.yyyyMMDD:
                case WindOINV3.CDC.DateDisplayFormat.yyMMdd:
                    // Year-first formats start with the year and its separator text, then the
                    // month, then the day, in both the preview and the code.
                    dateFormat = year + yearPad + month + monthPad + day + dayPad;
                    dateFormatSo = CalendarConst.IDENTIFIER_STRING + yearIdentify + yearPad + CalendarConst.IDENTIFIER_STRING + monthIdentify + monthPad +
                        CalendarConst.IDENTIFIER_STRING + "D0" + dayPad;
                    break;
            }
            // Unlike GetCalendarTime, there is no default branch. An unlisted index leaves both
            // strings empty, and they receive only the trailing space.
            dateFormat += CalendarConst.SPACE_STRING;
            // The space is chosen the same way as in GetCalendarTime. This way the date and time
            // codes end with the same space character that GetExampleString searches for.
            string calSOCodeSpace = CalendarConst.SPACE_STRING;
            if (formatPropertiesTabPage.SizeCmbEx.Enabled && formatPropertiesTabPage.SizeCmbEx.SelectedIndex == 1)
            {
                calSOCodeSpace = CalendarConst.SPACE_FULL_STRING;
            }
            dateFormatSo += calSOCodeSpace;
            return Tuple.Create(dateFormat, dateFormatSo);
        }

        /// <summary>
        /// With isGetSOEx false this returns the preview text; with it true it returns the format
        /// code. Clock and ClockAndAlarm build the same date, time and week combination. Other
        /// calendar types return an empty string.
        /// </summary>
        private string GetTotalExmaple(WindOINV3.CDC.ClockType clockType, WindOINV3.CDC.CalendarType calendarType, bool isGetSOEx=false)
        {
            string exam = string.Empty;
            switch (calendarType)
            {
                case WindOINV3.CDC.CalendarType.Clock:
                case WindOINV3.CDC.CalendarType.ClockAndAlarm:
                    // All three parts are built whenever the type is a clock type, even if
                    // clockType uses only some of them. GetExampleString then picks the parts it
                    // needs.
                    var date = GetCalendarDate();
                    var time = GetCalendarTime();
                    var week = GetWeekFormat();
                    if (isGetSOEx)
                    {
                        // Only the code path passes isGetSOEx to GetExampleString. That changes
                        // which space character the trim looks for.
                        exam = GetExampleString(clockType, time.Item2, date.Item2, week.Item2, isGetSOEx);
                    }
                    else
                    {
                        exam = GetExampleString(clockType, time.Item1, date.Item1, week.Item1);
                    }
                        
                    break;
                case WindOINV3.CDC.CalendarType.Elapsedtime:
                    // The cbTime index is offset by 6 before the cast, so index 0 maps to enum
                    // value 6. The elapsed formats are reached from the same time combo.
                    WindOINV3.CDC.CalenderTime timeClock = (WindOINV3.CDC.CalenderTime)(calendarPropertiesGeneralTabPage.cbTime.SelectedIndex + 6);
                    if (isGetSOEx)
                    {
                        exam = GetElapsedDisplayAndSoFormat(timeClock).Item2;
                    }
                    else
                    {
                        exam = GetElapsedDisplayAndSoFormat(timeClock).Item1;
                    }
                    break;
            }
            return exam;
        }

        /// <summary>
        /// Maps an elapsed-time format to its preview and its code. Previews use fixed sample
        /// digits instead of the clock, and codes use the literal tokens passed to the helpers.
        /// Each pair of formats differs only in whether seconds are added, and an unlisted format
        /// returns two empty strings.
        /// </summary>
        private Tuple<string, string> GetElapsedDisplayAndSoFormat(WindOINV3.CDC.CalenderTime timeClock)
        {
            string textTimeFormat = string.Empty;
            string textTimeFormatSo = string.Empty;
            switch (timeClock)
            {
                case WindOINV3.CDC.CalenderTime.LongDHMS:
                    textTimeFormat = GetElapsedDHMSTimeDisplay();
                    // The day, hour and minute code from GetDHMFormatSO is reused, and the seconds
                    // token with its separator text is added to it. This matches
                    // GetElapsedDHMSTimeDisplay on the preview side.
                    textTimeFormatSo = GetDHMFormatSO() + CalendarConst.IDENTIFIER_STRING + "s0" + calendarPropertiesGeneralTabPage.txtSecondTime.Text;
                    break;
                case WindOINV3.CDC.CalenderTime.LongDHM:
                    textTimeFormat = GetElapsedDHMTimeDisplay();
                    textTimeFormatSo = GetDHMFormatSO();
                    break;
                case WindOINV3.CDC.CalenderTime.LongHMS2:
                    // The hour sample and the hour token go together: "2" with "h0", "22" with
                    // "h1", "222" with "h2" and "2222" with "h3".
                    textTimeFormat = GetElapsedHMTimeDisplay("2");
                    textTimeFormatSo = GetElapsedHMTimeSo("h0");
                    break;
                case WindOINV3.CDC.CalenderTime.LongHMS:
                    textTimeFormat = GetElapsedHMSTimeDisplay("2");
                    textTimeFormatSo = GetElapsedHMSTimeSo("h0");
                    break;
                case WindOINV3.CDC.CalenderTime.LongHMS22:
                    textTimeFormat = GetElapsedHMTimeDisplay("22");
                    textTimeFormatSo = GetElapsedHMTimeSo("h1");
                    break;
                case WindOINV3.CDC.CalenderTime.Long2HMS:
                    textTimeFormat = GetElapsedHMSTimeDisplay("22");
                    textTimeFormatSo = GetElapsedHMSTimeSo("h1");
                    break;
                case WindOINV3.CDC.CalenderTime.LongHMS222:
                    textTimeFormat = GetElapsedHMTimeDisplay("222");
                    textTimeFormatSo = GetElapsedHMTimeSo("h2");
                    break;
                case WindOINV3.CDC.CalenderTime.Long3HMS:
                    textTimeFormat = GetElapsedHMSTimeDisplay("222");
                    textTimeFormatSo = GetElapsedHMSTimeSo("h2");
                    break;
                case WindOINV3.CDC.CalenderTime.LongHMS2222:
                    textTimeFormat = GetElapsedHMTimeDisplay("2222");
                    textTimeFormatSo = GetElapsedHMTimeSo("h3");
                    break;
                case WindOINV3.CDC.CalenderTime.Long4HMS:
                    textTimeFormat = GetElapsedHMSTimeDisplay("2222");
                    textTimeFormatSo = GetElapsedHMSTimeSo("h3");
                    break;
            }
            return Tuple.Create(textTimeFormat, textTimeFormatSo);
        }

        /// <summary>
        /// Joins the hour sample, the hour text, the fixed minute sample "33" and the minute text.
        /// For example, with hour text "h" and minute text "m", the call
        /// GetElapsedHMTimeDisplay("22") returns "22h33m".
        /// </summary>
        private string GetElapsedHMTimeDisplay(string hour)
        {
            return hour + calendarPropertiesGeneralTabPage.txtHourTime.Text + "33" + calendarPropertiesGeneralTabPage.txtMinuteTime.Text;
        }

        /// <summary>
        /// Adds the fixed seconds sample "44" and the second text, so the same inputs plus second
        /// text "s" give "22h33m44s".
        /// </summary>
        private string GetElapsedHMSTimeDisplay(string hour)
        {
            return GetElapsedHMTimeDisplay(hour) + "44" + calendarPropertiesGeneralTabPage.txtSecondTime.Text;
        }

        private string GetElapsedDHMTimeDisplay()
        {
            // The day preview starts with "11" and the day text and always uses the two-digit hour
            // sample. This matches GetDHMFormatSO, which always uses "h1".
            return "11" + calendarPropertiesGeneralTabPage.txtDayTime.Text + GetElapsedHMTimeDisplay("22");
        }

        private string GetElapsedDHMSTimeDisplay()
        {
            return "11" + calendarPropertiesGeneralTabPage.txtDayTime.Text + GetElapsedHMTimeDisplay("22") + "44" + calendarPropertiesGeneralTabPage.txtSecondTime.Text;
        }

        /// <summary>
        /// Each field in the code is IDENTIFIER_STRING, then a token, then the user's separator
        /// text. The minute token here is always "m0".
        /// </summary>
        private string GetElapsedHMTimeSo(string hour)
        {
            return CalendarConst.IDENTIFIER_STRING + hour + calendarPropertiesGeneralTabPage.txtHourTime.Text + CalendarConst.IDENTIFIER_STRING + "m0" + calendarPropertiesGeneralTabPage.txtMinuteTime.Text;
        }

        private string GetElapsedHMSTimeSo(string hour)
        {
            return GetElapsedHMTimeSo(hour) + CalendarConst.IDENTIFIER_STRING + "s0" + calendarPropertiesGeneralTabPage.txtSecondTime.Text;
        }

        private string GetDHMFormatSO()
        {
            // Starts with the day token "d0" and the day text. It then reuses the hour and minute
            // code with the "h1" hour token.
            return CalendarConst.IDENTIFIER_STRING + "d0" + calendarPropertiesGeneralTabPage.txtDayTime.Text + GetElapsedHMTimeSo("h1");
        }

        /// <summary>
        /// exam
        /// </summary>
        private string GetExampleString(WindOINV3.CDC.ClockType clockType, string time, string date, string week, bool isGetSOEx = false)
        {
            string formatTextExam = string.Empty;
            // The parts are joined in the order that clockType names. Date and time parts built
            // here already end with a space, so they join without extra spacing.
            switch (clockType)
            {
                case WindOINV3.CDC.ClockType.Date:
                    formatTextExam = date;
                    break;
                case WindOINV3.CDC.ClockType.DateAndDayOftheWeek:
                    formatTextExam = date + week;
                    break;
                case WindOINV3.CDC.ClockType.DateAndDayOftheWeekAndTime:
                    formatTextExam = date + week + time;
                    break;
                case WindOINV3.CDC.ClockType.DateAndTime:
                    formatTextExam = date + time;
                    break;
                case WindOINV3.CDC.ClockType.DayOftheWeek:
                    formatTextExam = week;
                    break;
                case WindOINV3.CDC.ClockType.DayOftheWeekAndTime:
                    formatTextExam = week + time;
                    break;
                case WindOINV3.CDC.ClockType.Time:
                    formatTextExam = time;
                    break;
                case WindOINV3.CDC.ClockType.TimeAndDate:
                    formatTextExam = time + date;
                    break;
                case WindOINV3.CDC.ClockType.TimeAndDateAndDayOftheWeek:
                    formatTextExam = time + date + week;
                    break;
                case WindOINV3.CDC.ClockType.TimeAndDayOftheWeek:
                    formatTextExam = time + week;
                    break;
                default:
                    // An unlisted clock type falls back to the time part alone.
                    formatTextExam = time;
                    break;
            }
            // When building the code with the size combo enabled at index 1, the parts end with
            // the full-width space, so that is the character searched for. The normal space is
            // used otherwise.
            char calCharSpace = CalendarConst.SPACE_CHAR;
            if (isGetSOEx && formatPropertiesTabPage.SizeCmbEx.Enabled && formatPropertiesTabPage.SizeCmbEx.SelectedIndex == 1)
            {
                calCharSpace = CalendarConst.SPACE_FULL_CHAR;
            }
            // Everything from the last space onward is cut, which removes the trailing separator
            // of the final part. For example, "05/06 09:30 " becomes "05/06 09:30".
            var lengthExample = formatTextExam.LastIndexOf(calCharSpace);
            return formatTextExam.Substring(0, lengthExample);
        }

        /// <summary>
        /// Returns the seven day-name texts from the general tab in order, from Sunday to Saturday,
        /// so index 0 holds the Sunday text and index 6 the Saturday text.
        /// </summary>
        private List<string> GetWeekListInTxt()
        {
            return new List<string>()
            {
                calendarPropertiesGeneralTabPage.txtSun.Text, this.calendarPropertiesGeneralTabPage.txtMon.Text, this.calendarPropertiesGeneralTabPage.txtTues.Text,
                this.calendarPropertiesGeneralTabPage.txtWed.Text, this.calendarPropertiesGeneralTabPage.txtThur.Text, this.calendarPropertiesGeneralTabPage.txtFri.Text, this.calendarPropertiesGeneralTabPage.txtSat.Text
            };
        }
    }
}
