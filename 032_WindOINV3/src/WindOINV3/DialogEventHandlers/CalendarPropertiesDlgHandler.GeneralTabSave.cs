/*
 * Copies the General tab's control values into calendarCDC_LocalCopy, validates the whole
 * properties dialog when OK is pressed, and registers alarm-tab device addresses as display
 * symbols. SaveDataOnGeneralTabPage first stores the calendar type and device option. It then
 * turns the clock type into an enable condition through Helper.GetGroupEnableCondition. For each
 * of the time, date and week groups, it either copies the user's entries through
 * SaveClockTimeSettings, SaveDateSettings and SaveWeekSettings or writes fixed values through the
 * matching AsDefault helper. OnBtnOkClick runs its checks in sequence and uses m_ValidateChild as
 * the shared pass flag that gates most later checks and the final writes. Combo SelectedIndex
 * values are cast straight to enums, so each combo's item order must match its enum's order.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV4.TagManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Data;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.DeviceCommunication;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region MessageBox Handles
        /// <summary>
        /// Fills calendarCDC_LocalCopy in a fixed order: first the part name, calendar type and
        /// device option, then the clock type and its enable condition, then the fields for the
        /// chosen type. The example string is computed last, after every other field has been
        /// written.
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            calendarCDC_LocalCopy.PartName = calendarPropertiesGeneralTabPage.txtPartName.Text;
            // The combo index is cast directly, so the item order of cbCalendarType must follow
            // CalendarType. OnBtnOkClick tests the same raw indexes, 0 and 3, when it validates
            // the device box.
            calendarCDC_LocalCopy.CalendarType = (CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex;
            switch (calendarCDC_LocalCopy.CalendarType)
            {
                // The device address is read and stored only while chkUseDevice is ticked. When
                // the box is unticked, the stored address becomes an empty string.
                case CalendarType.AlarmFirstRtc:
                    calendarCDC_LocalCopy.UseValueInDeviceChk = calendarPropertiesGeneralTabPage.chkUseDevice.Checked;
                    calendarCDC_LocalCopy.UseValueInDeviceText = calendarPropertiesGeneralTabPage.chkUseDevice.Checked ? GetDeviceAddressForCDCValues(calendarPropertiesGeneralTabPage.txtUseDevice) : string.Empty;
                    break;

                // These two types keep no device value. The flag and the stored address are
                // cleared, and so is the text box itself, so the control no longer shows an
                // address.
                case CalendarType.EvenTimeOnly:
                case CalendarType.NormalRtcCoution:
                    calendarCDC_LocalCopy.UseValueInDeviceChk = false;
                    calendarPropertiesGeneralTabPage.txtUseDevice.Text = string.Empty;
                    calendarCDC_LocalCopy.UseValueInDeviceText = string.Empty;
                    break;

                // The flag is forced to false, but the address is still read from txtUseDevice
                // without looking at chkUseDevice.
                case CalendarType.ElapsedTimeCounter:
                    calendarCDC_LocalCopy.UseValueInDeviceChk = false;
                    calendarCDC_LocalCopy.UseValueInDeviceText = GetDeviceAddressForCDCValues(calendarPropertiesGeneralTabPage.txtUseDevice);
                    break;
            }
            calendarCDC_LocalCopy.ClockType = (ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex;
            // The enable condition is derived from the clock type stored just above, so ClockType
            // must be assigned before this call. The second switch uses it to pick which groups
            // keep user values.
            calendarCDC_LocalCopy.ClockEnableCondition = Helper.GetGroupEnableCondition(calendarCDC_LocalCopy.ClockType);
            switch (calendarCDC_LocalCopy.CalendarType)
            {
                case CalendarType.AlarmFirstRtc:
                case CalendarType.NormalRtcCoution:
                    // Every listed condition makes exactly three save calls and covers time, date
                    // and week once each. A group that the condition names gets the control
                    // values, and every other group gets its default. For example, TimeDate copies
                    // time and date from the controls and resets the week format from the UI
                    // language. A condition missing from this switch leaves all three groups as
                    // they were.
                    switch (calendarCDC_LocalCopy.ClockEnableCondition)
                    {
                        case TDWEnabled.AllEnabled:
                            SaveClockTimeSettings();
                            SaveDateSettings();
                            SaveWeekSettings();
                            break;

                        case TDWEnabled.Date:
                            SaveTimeFormatAsDefault();
                            SaveDateSettings();
                            SaveWeekSettingAsDefault();
                            break;

                        case TDWEnabled.Time:
                            SaveClockTimeSettings();
                            SaveWeekSettingAsDefault();
                            SaveDateSettingAsDefault();
                            break;

                        case TDWEnabled.Week:
                            SaveWeekSettings();
                            SaveTimeFormatAsDefault();
                            SaveDateSettingAsDefault();
                            break;

                        case TDWEnabled.DW:
                            SaveWeekSettings();
                            SaveDateSettings();
                            SaveTimeFormatAsDefault();
                            break;

                        case TDWEnabled.TimeDate:
                            SaveClockTimeSettings();
                            SaveDateSettings();
                            SaveWeekSettingAsDefault();
                            break;

                        case TDWEnabled.TimeWeek:
                            SaveClockTimeSettings();
                            SaveWeekSettings();
                            SaveDateSettingAsDefault();
                            break;
                    }
                    break;

                case CalendarType.ElapsedTimeCounter:
                    // The cbTime list for this type is offset by 6 from CalenderTime. Index 0
                    // becomes value 6 and index 2 becomes 8, so this combo must list only these
                    // formats, in enum order.
                    int index = calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;
                    calendarCDC_LocalCopy.Time = (CalenderTime)(index + 6);
                    calendarCDC_LocalCopy.Hourseparator = calendarPropertiesGeneralTabPage.txtHourTime.Text;
                    calendarCDC_LocalCopy.Minuteseparator = calendarPropertiesGeneralTabPage.txtMinuteTime.Text;
                    // Only formats _6YouTT, _7YouTTT, _8YouD, _9YouD and _10YouD take the second
                    // separator from txtSecondTime. Any other format stores ":".
                    if (calendarCDC_LocalCopy.Time == CalenderTime._6YouTT || calendarCDC_LocalCopy.Time == CalenderTime._7YouTTT || calendarCDC_LocalCopy.Time == CalenderTime._8YouD
                        || calendarCDC_LocalCopy.Time == CalenderTime._9YouD || calendarCDC_LocalCopy.Time == CalenderTime._10YouD)
                    {
                        calendarCDC_LocalCopy.Secondseparator = calendarPropertiesGeneralTabPage.txtSecondTime.Text;
                    }
                    else
                    {
                        calendarCDC_LocalCopy.Secondseparator = ":";
                    }

                    // The day separator is read from txtDayTime only for _11YoulDay and _6YouTT,
                    // which are cbTime indexes 5 and 0 after the offset. Every other format stores
                    // ":".
                    if (calendarCDC_LocalCopy.Time == CalenderTime._11YoulDay || calendarCDC_LocalCopy.Time == CalenderTime._6YouTT)
                    {
                        calendarCDC_LocalCopy.ElapsedDaySeprator = calendarPropertiesGeneralTabPage.txtDayTime.Text;
                    }
                    else
                    {
                        calendarCDC_LocalCopy.ElapsedDaySeprator = ":";
                    }
                    break;
                case CalendarType.EvenTimeOnly:
                    // This type copies the time, date, month and week formats straight from their
                    // combos with no offset. No separator, month-name or day-name fields are read
                    // here.
                    calendarCDC_LocalCopy.Time = (CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;
                    calendarCDC_LocalCopy.Date = (DateDisplayFormat)calendarPropertiesGeneralTabPage.cbDate.SelectedIndex;
                    calendarCDC_LocalCopy.Month = (CalendarMonth)calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex;
                    calendarCDC_LocalCopy.WeekFormat = (WeekFormat)calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex;
                    break;
            }
            // Written last, so it is produced after every other field of the local copy has been
            // set.
            calendarCDC_LocalCopy.TotalExampleString = GetTotalExmaple(calendarCDC_LocalCopy.ClockType, calendarCDC_LocalCopy.CalendarType, true);
        }
        /// <summary>
        /// Resets the date group to format _0YYMMDD and month style _010101. It sets "/" as the
        /// year and month separators, leaves the day separator empty and blanks the custom month
        /// names.
        /// </summary>
        private void SaveDateSettingAsDefault()
        {
            calendarCDC_LocalCopy.Date = DateDisplayFormat._0YYMMDD;
            calendarCDC_LocalCopy.Month = CalendarMonth._010101;
            calendarCDC_LocalCopy.YearSeparator = "/";
            calendarCDC_LocalCopy.MonthSeparator = "/";
            calendarCDC_LocalCopy.DaySeparator = string.Empty;
            calendarCDC_LocalCopy.January = string.Empty;
            calendarCDC_LocalCopy.February = string.Empty;
            calendarCDC_LocalCopy.March = string.Empty;
            calendarCDC_LocalCopy.April = string.Empty;
            calendarCDC_LocalCopy.May = string.Empty;
            calendarCDC_LocalCopy.March = string.Empty;
            calendarCDC_LocalCopy.July = string.Empty;
            calendarCDC_LocalCopy.June = string.Empty;
            calendarCDC_LocalCopy.August = string.Empty;
            calendarCDC_LocalCopy.September = string.Empty;
            calendarCDC_LocalCopy.October = string.Empty;
            calendarCDC_LocalCopy.November = string.Empty;
            calendarCDC_LocalCopy.December = string.Empty;
        }
        private void SaveWeekSettingAsDefault()
        {
            // The default week format depends on the UI language. string.Equals here is ordinal
            // and case-sensitive, so a language other than exactly "English", "Japanese" or
            // "Chinese" leaves WeekFormat with its previous value.
            WindLDR.Globals.WindLDROptions.WindLDROptionsData data = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
            if(string.Equals(data.SelectedLanguage,"English"))
            {
                calendarCDC_LocalCopy.WeekFormat = CDC.WeekFormat._1_SUN;
            }
            else if(string.Equals(data.SelectedLanguage, "Japanese"))
            {
                calendarCDC_LocalCopy.WeekFormat = CDC.WeekFormat._0_YK;
            }
            else if(string.Equals(data.SelectedLanguage, "Chinese"))
            {
                calendarCDC_LocalCopy.WeekFormat = CDC.WeekFormat._3_KK;
            }
            // The custom day names are blanked whatever the language.
            calendarCDC_LocalCopy.Sunday = string.Empty;
            calendarCDC_LocalCopy.Monday = string.Empty;
            calendarCDC_LocalCopy.Tuesday = string.Empty;
            calendarCDC_LocalCopy.Wednesday = string.Empty;
            calendarCDC_LocalCopy.Thursday = string.Empty;
            calendarCDC_LocalCopy.Friday = string.Empty;
            calendarCDC_LocalCopy.Saturday = string.Empty;
        }
        /// <summary>
        /// Resets the time group to format _4YouDTH with ":" hour and minute separators and no
        /// second separator. The AM and PM labels become "AM" and "PM".
        /// </summary>
        private void SaveTimeFormatAsDefault()
        {
            calendarCDC_LocalCopy.Time = CalenderTime._4YouDTH;
            calendarCDC_LocalCopy.Hourseparator = ":";
            calendarCDC_LocalCopy.Minuteseparator = ":";
            calendarCDC_LocalCopy.Secondseparator = string.Empty;
            calendarCDC_LocalCopy.Am = "AM";
            calendarCDC_LocalCopy.Pm = "PM";
        }
        private void SaveClockTimeSettings()
        {
            // The index is cast without an offset. This differs from the elapsed-counter branch,
            // where the same combo is shifted by 6.
            calendarCDC_LocalCopy.Time = (CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;
            calendarCDC_LocalCopy.Hourseparator = calendarPropertiesGeneralTabPage.txtHourTime.Text;
            calendarCDC_LocalCopy.Minuteseparator = calendarPropertiesGeneralTabPage.txtMinuteTime.Text;
            // Set to "/" on every call, whichever time format is chosen.
            calendarCDC_LocalCopy.ElapsedDaySeprator = "/";
            // cbTime indexes 3, 4 and 5 are the only ones that read txtSecondTime. For any other
            // index the second separator is stored empty.
            if (calendarPropertiesGeneralTabPage.cbTime.SelectedIndex == 3 || calendarPropertiesGeneralTabPage.cbTime.SelectedIndex == 4 ||
                calendarPropertiesGeneralTabPage.cbTime.SelectedIndex == 5)
            {
                calendarCDC_LocalCopy.Secondseparator = calendarPropertiesGeneralTabPage.txtSecondTime.Text;
            }
            else
            {
                calendarCDC_LocalCopy.Secondseparator = string.Empty;
            }
            // The AM and PM labels are copied only when Helper.IsTTSelected reports them for this
            // type, time and clock. Otherwise Am and Pm keep the values they had before.
            if (Helper.IsTTSelected(calendarCDC_LocalCopy.CalendarType, calendarCDC_LocalCopy.Time, calendarCDC_LocalCopy.ClockType))
            {
                calendarCDC_LocalCopy.Am = calendarPropertiesGeneralTabPage.txtAmseparator.Text;
                calendarCDC_LocalCopy.Pm = calendarPropertiesGeneralTabPage.txtPmseparator.Text;
            }
        }
        private void SaveDateSettings()
        {
            calendarCDC_LocalCopy.Date = (DateDisplayFormat)calendarPropertiesGeneralTabPage.cbDate.SelectedIndex;
            // The month style is cast from cbDsType in the same way as the date format. The
            // separators are saved next, before the month names.
            calendarCDC_LocalCopy.Month = (CalendarMonth)calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex;
            SaveDateSeprator();
            // Only month style index 3 reads the twelve month-name boxes. With any other style the
            // stored names are left unchanged.
            if (calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex == 3)
            {
                calendarCDC_LocalCopy.January = calendarPropertiesGeneralTabPage.txtJan.Text;
                calendarCDC_LocalCopy.February = calendarPropertiesGeneralTabPage.txtFeb.Text;
                calendarCDC_LocalCopy.March = calendarPropertiesGeneralTabPage.txtMar.Text;
                calendarCDC_LocalCopy.April = calendarPropertiesGeneralTabPage.txtApri.Text;
                calendarCDC_LocalCopy.May = calendarPropertiesGeneralTabPage.txtMay.Text;
                calendarCDC_LocalCopy.June = calendarPropertiesGeneralTabPage.txtJune.Text;
                calendarCDC_LocalCopy.July = calendarPropertiesGeneralTabPage.txtJuly.Text;
                calendarCDC_LocalCopy.August = calendarPropertiesGeneralTabPage.txtAug.Text;
                calendarCDC_LocalCopy.September = calendarPropertiesGeneralTabPage.txtSep.Text;
                calendarCDC_LocalCopy.October = calendarPropertiesGeneralTabPage.txtOct.Text;
                calendarCDC_LocalCopy.November = calendarPropertiesGeneralTabPage.txtNov.Text;
                calendarCDC_LocalCopy.December = calendarPropertiesGeneralTabPage.txtDec.Text;
            }
        }
        private void SaveWeekSettings()
        {
            calendarCDC_LocalCopy.WeekFormat = (WeekFormat)calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex;
            // Only week style index 4 reads the seven day-name boxes. Other week formats leave the
            // stored names unchanged.
            if (calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex == 4)
            {
                calendarCDC_LocalCopy.Sunday = calendarPropertiesGeneralTabPage.txtSun.Text;
                calendarCDC_LocalCopy.Monday = calendarPropertiesGeneralTabPage.txtMon.Text;
                calendarCDC_LocalCopy.Tuesday = calendarPropertiesGeneralTabPage.txtTues.Text;
                calendarCDC_LocalCopy.Wednesday = calendarPropertiesGeneralTabPage.txtWed.Text;
                calendarCDC_LocalCopy.Thursday = calendarPropertiesGeneralTabPage.txtThur.Text;
                calendarCDC_LocalCopy.Friday = calendarPropertiesGeneralTabPage.txtFri.Text;
                calendarCDC_LocalCopy.Saturday = calendarPropertiesGeneralTabPage.txtSat.Text;
            }
        }
        /// <summary>
        /// Passes each alarm-tab device box that is enabled to
        /// WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice. A disabled box is skipped even
        /// if it still holds text. The order is fixed: report device, then the on and off boxes for
        /// year, month, day, day of week, hour, minute and second.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            if (calendarPropertiesAlarmTabPage.reportDeviceText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.reportDeviceText.Text);
            }
            if (calendarPropertiesAlarmTabPage.yearOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.yearOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.yearOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.yearOffTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.monthOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.monthOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.monthOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.monthOffTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.dayOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.dayOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.dayOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.dayOffTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.hourOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.hourOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.hourOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.hourOffTimeText.Text);
            }

            if (calendarPropertiesAlarmTabPage.minuteOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.minuteOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.minuteOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.minuteOffTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.secondOnTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.secondOnTimeText.Text);
            }
            if (calendarPropertiesAlarmTabPage.secondOffTimeText.Enabled)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(calendarPropertiesAlarmTabPage.secondOffTimeText.Text);
            }

            // Trigger-condition devices are added only when the part is in Trigger mode.
            if (this.calendarCDC_LocalCopy.CurrentMode == eCurrentMode.Trigger)
            {
                CheckAndAddTrigerConditionDevices();
            }
        }
        #endregion

        #region Validation Functions
        /// <summary>
        /// Returns true at once unless the format font is the seven-segment entry given by
        /// Helper.Get7SegIndexOfCalendar and cbCalendarType is not index 1. The three checks below
        /// run one after another, so a single call shows at most one message.
        /// </summary>
        private bool ValidationForGeneralTxt7Segment()
        {
            bool isValidInput = true;
            int widthCalendarIndex = Helper.Get7SegIndexOfCalendar();
            if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == widthCalendarIndex && calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex != 1)
            {
                // Clock type indexes 0, 1, 4, 6, 8 and 9 fail with the week error string. The
                // check then returns to the General tab and focuses cbClockType.
                if (calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 1 || calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 0
                    || calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 9 ||
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 8 || calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 4
                    || calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex == 6)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEVEN_SEGMENT_WEEK_ERROR"), errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    calendarPropertiesGeneralTabPage.cbClockType.Focus();
                    isValidInput = false;
                }
                // Runs only if the clock type passed. An enabled month style other than index 0
                // fails with the date error string.
                if (isValidInput && calendarPropertiesGeneralTabPage.cbDsType.Enabled && calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex != 0)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEVEN_SEGMENT_DATE_ERROR"), errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    calendarPropertiesGeneralTabPage.cbDsType.Focus();
                    isValidInput = false;
                }
                // Each separator box is tested in a fixed order: day, hour, minute, second, AM,
                // PM, year, month, day date. The first box that IsInvalidCharactorInputted rejects
                // gets focus, and then one shared character-error message is shown.
                if (isValidInput)
                {
                    bool isvalid = true;
                    if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtDayTime))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtDayTime.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtHourTime))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtHourTime.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtMinuteTime))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtMinuteTime.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtSecondTime))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtSecondTime.Focus();
                    }
                    else if (IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtAmseparator))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtAmseparator.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtPmseparator))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtPmseparator.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtYearDate))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtYearDate.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtMonthDate))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtMonthDate.Focus();
                    }
                    else if (isvalid && IsInvalidCharactorInputted(calendarPropertiesGeneralTabPage.txtDayDate))
                    {
                        isvalid = false;
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtDayDate.Focus();
                    }
                    if (!isvalid)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEVEN_SEGMENT_VALIDCHARACTOR_ERROR"), errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValidInput = false;
                    }
                }
            }
            return isValidInput;
        }
        /// <summary>
        /// A disabled box never counts as invalid, and neither does an empty enabled box. The scan
        /// stops at the first character that WNVHelperFunction.IsInvalidCharacter flags against
        /// sevenSegmentValidString.
        /// </summary>
        private bool IsInvalidCharactorInputted(TextBox txtBox)
        {
            bool isInvalid = false;
            string str = txtBox.Text;
            if (txtBox.Enabled)
            {
                foreach (char chr in str)
                {
                    if (WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.IsInvalidCharacter(chr, sevenSegmentValidString))
                    {
                        isInvalid = true;
                        break;
                    }
                }
            }
            return isInvalid;
        }
        #endregion

        #region Overrides Functions
        /// <summary>
        /// m_ValidateChild starts true and any check may clear it. Most later checks run only while
        /// it is still true, so the user is taken to the first failure found.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            this.m_ValidateChild = true;
            // The device box is checked against raw calendar type indexes. Index 0 checks
            // txtUseDevice only while chkUseDevice is ticked, and index 3 checks it always. Both
            // use the "WORD_R_RW" argument, and a failure focuses the box on the General tab.
            if (calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 0)
            {
                if (calendarPropertiesGeneralTabPage.chkUseDevice.Checked)
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesGeneralTabPage.txtUseDevice, "WORD_R_RW", null, null, false))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        calendarPropertiesGeneralTabPage.txtUseDevice.Focus();
                        m_ValidateChild = false;
                    }
                }
            }
            else if (calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 3)
            {
                if (!ValidateSelectedDeviceNameForInvalidCase(calendarPropertiesGeneralTabPage.txtUseDevice, "WORD_R_RW", null, null, false))
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    calendarPropertiesGeneralTabPage.txtUseDevice.Focus();
                    m_ValidateChild = false;
                }
            }
            if (this.m_ValidateChild)
            {
                // Replaces the flag with the seven-segment result, which is true when the font is
                // not seven-segment.
                m_ValidateChild = ValidationForGeneralTxt7Segment();
            }

            // The On/Off picture check applies only when the image type is not Word and the
            // Picture option is chosen.
            if (m_ValidateChild && this.newPartLabelCDC.ImageType != eImageType.Word &&
               viewPropertiesTabPage.rdoPicture.Checked && !ValidateOnOffPictureSelection())
            {
                this.m_ValidateChild = false;
            }

            // When the font changes with a device, an empty trigger device shows errorEmptyDevice
            // on the Format tab. A non-empty device is checked with the same "WORD_R_RW" argument
            // as the General tab device.
            if (this.m_ValidateChild && formatPropertiesTabPage.chkChangeFontWith.Checked)
            {
                if (string.IsNullOrEmpty(formatPropertiesTabPage.txtTriggerDevice.Text))
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                    formatPropertiesTabPage.txtTriggerDevice.Focus();
                    MessageBox.Show(errorEmptyDevice, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_ValidateChild = false;
                }
                else if (!ValidateSelectedDeviceNameForInvalidCase(formatPropertiesTabPage.txtTriggerDevice, "WORD_R_RW", null, null, false))
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                    formatPropertiesTabPage.txtTriggerDevice.Focus();
                    m_ValidateChild = false;
                }
            }
            if (this.m_ValidateChild)
            {
                m_ValidateChild = ValidationForColorAndBlink();
            }
            if (this.m_ValidateChild)
            {
                ValidateViewTab();
            }

            if (m_ValidateChild)
            {
                // ptEnd is inclusive. With X 10 and width 50, the right edge is 10 + 50 - 1 = 59,
                // and the bottom edge follows the same rule from Y and height.
                newPartLabelCDC.ptStart = new System.Drawing.Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                newPartLabelCDC.ptEnd = new System.Drawing.Point((viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value) - 1, (viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value) - 1);
            }
            // These two calls run whether or not validation passed.
            UpdateCommentTabDataInCDC();
            ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

            if (this.m_ValidateChild)
            {
                // The hide flag and the format, font and option data are written after the trigger
                // tab has been validated. The visibility condition is also started only if
                // m_ValidateChild is still true after that validation and the entity type allows
                // visibility conditions.
                ValidateTriggerConditionTab();
                // eCheckState mirrors the notShowCalendar checkbox: E_CHECKED when ticked,
                // E_UNCHECKED otherwise.
                calendarCDC_LocalCopy.NotShowCalendar = triggerConditionPropertiesTabPage.notShowCalendar.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                if (this.m_ValidateChild && WindOINV4.TagManager.NV3HelperFunctions.IsVisibilityConditionApply(newPartLabelCDC.EntityType))
                {
                    this.InitVisibleTriggerCondition();
                }
                // These three writes run inside the outer pass check but do not test the flag
                // again after ValidateTriggerConditionTab.
                UpdateFormatTabDataInCDC();
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
                base.UpdateOptionTabDataInCDC();
            }
        }
        #endregion
    }
}
