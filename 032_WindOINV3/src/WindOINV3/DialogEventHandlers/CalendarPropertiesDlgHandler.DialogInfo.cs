/*
 * Loads a calendar part's saved settings from calendarCDC_LocalCopy into the General, Alarm and
 * trigger-condition tab controls of its properties dialog. SetDialogInfo fills each combo box
 * before selecting an index cast from the matching enum. It calls the two separator helpers to
 * choose between stored separators and fixed defaults, loads the alarm on/off values, and then
 * calls the change handlers directly so dependent controls agree with the loaded values. The two
 * helpers decide by CalendarType, ClockEnableCondition and the stored date or time format, and
 * read only the local copy. Apart from one alignment write, the code only reads the local copy.
 */
using System;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.CDC;
using WindOINV3.Global;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using WindOINV3.DialogManager.UserControls;
using WindLDR.Globals.ResourceManagement;
#pragma warning disable 618

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Runs in a fixed order: every FillX call comes before the SelectedIndex it populates,
        /// because a WinForms ComboBox throws ArgumentOutOfRangeException for an index at or beyond
        /// its item count. The stored enum value becomes the index, so each Fill must add items in
        /// enum order.
        /// </summary>
        private void SetDialogInfo()
        {
            // Localized strings are applied to the whole dialog before any value is written, so
            // the loaded values and defaults below are the texts left in the controls.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            calendarPropertiesGeneralTabPage.txtPartName.Text = calendarCDC_LocalCopy.PartName;

            FillCalendarType();
            calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex = (int)calendarCDC_LocalCopy.CalendarType;
            calendarPropertiesGeneralTabPage.chkUseDevice.Checked = calendarCDC_LocalCopy.UseValueInDeviceChk;
            // The device text is loaded only for a Date calendar whose device checkbox is ticked,
            // or for any Elapsedtime calendar. Otherwise txtUseDevice keeps its current text.
            if ((calendarCDC_LocalCopy.CalendarType == CalendarType.Date && calendarPropertiesGeneralTabPage.chkUseDevice.Checked) || calendarCDC_LocalCopy.CalendarType == CalendarType.Elapsedtime)
            {
                calendarPropertiesGeneralTabPage.txtUseDevice.Text = calendarCDC_LocalCopy.UseValueInDeviceText;
                UpdateTextBoxValues(calendarPropertiesGeneralTabPage.txtUseDevice, calendarCDC_LocalCopy.UseValueInDeviceText);
            }
            // Records the type as loaded, before any change handler runs at the end of this
            // method.
            lastSelectedCalendarType = calendarCDC_LocalCopy.CalendarType;
            FillClockType();
            calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex = (int)calendarCDC_LocalCopy.ClockType;
            FillDate();
            calendarPropertiesGeneralTabPage.cbDate.SelectedIndex = (int)calendarCDC_LocalCopy.Date;
            // Reads type, enable condition and date format from the local copy, not from the
            // combos set just above.
            SetDateSeparatorTxtBox();
            SetGUIForDsPannel(calendarCDC_LocalCopy.Date);
            FillMonth();
            calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex = (int)calendarCDC_LocalCopy.Month;
            SetMonthGroupTextInfo(calendarCDC_LocalCopy.Month, true);

            FillTime();
            SetTimeSepartorTxtBox();
            // For elapsed time the stored CalenderTime value is six places past the combo index,
            // so 6 is subtracted. A stored value of 6 selects index 0 and 8 selects index 2. Other
            // types use the value directly.
            if (calendarCDC_LocalCopy.CalendarType == CalendarType.Elapsedtime)
                calendarPropertiesGeneralTabPage.cbTime.SelectedIndex = (int)calendarCDC_LocalCopy.Time - 6;
            else
                calendarPropertiesGeneralTabPage.cbTime.SelectedIndex = (int)calendarCDC_LocalCopy.Time;
            SetTimeSeparatorEnableDisable(calendarCDC_LocalCopy.Time);

            FillDayOfWeek();
            calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex = (int)calendarCDC_LocalCopy.WeekFormat;
            SetWeekGroupTextInfo(calendarCDC_LocalCopy.WeekFormat, true);
            // Stored AM/PM texts are shown only when Helper.IsTTSelected accepts this type, time
            // and clock combination. Otherwise the localized default AM and PM strings are put in
            // the boxes, and the stored texts are not shown.
            if (Helper.IsTTSelected(calendarCDC_LocalCopy.CalendarType, calendarCDC_LocalCopy.Time, calendarCDC_LocalCopy.ClockType))
            {
                calendarPropertiesGeneralTabPage.txtAmseparator.Text = calendarCDC_LocalCopy.Am;
                calendarPropertiesGeneralTabPage.txtPmseparator.Text = calendarCDC_LocalCopy.Pm;
            }
            else
            {
                calendarPropertiesGeneralTabPage.txtAmseparator.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AM_TXT");
                calendarPropertiesGeneralTabPage.txtPmseparator.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_PM_TXT");
            }
            // Called after every General-tab text has been set.
            ChangeLocationForLabel();

            // Each radio button is set by its own comparison, so a display type equal to neither
            // value leaves both unchecked.
            calendarPropertiesAlarmTabPage.valueRadioBtn.Checked = calendarCDC_LocalCopy.AlarmDisplayType == WindOINV3.CDC.eAlarmDisplayType.CONSTANT_VALUE;
            calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked = calendarCDC_LocalCopy.AlarmDisplayType == WindOINV3.CDC.eAlarmDisplayType.DVICE_ADDRESS;
            calendarPropertiesAlarmTabPage.offTimeCk.Checked = calendarCDC_LocalCopy.OffTimeCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.yearCk.Checked = calendarCDC_LocalCopy.YearCk == eCheckState.E_CHECKED;;
            // Each numeric input gets both Text and Value from the same stored number. The same
            // pairing repeats for every year, month, day, hour, minute and second input below.
            calendarPropertiesAlarmTabPage.yearOnTimeInput.Text = calendarCDC_LocalCopy.YearOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.yearOnTimeInput.Value = calendarCDC_LocalCopy.YearOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.yearOnTimeText, calendarCDC_LocalCopy.YearOnTimeText);
            calendarPropertiesAlarmTabPage.yearOffTimeInput.Text = calendarCDC_LocalCopy.YearOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.yearOffTimeInput.Value = calendarCDC_LocalCopy.YearOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.yearOffTimeText, calendarCDC_LocalCopy.YearOffTimeText);

            calendarPropertiesAlarmTabPage.monthCk.Checked = calendarCDC_LocalCopy.MonthCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.monthOnTimeInput.Text = calendarCDC_LocalCopy.MonthOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.monthOnTimeInput.Value = calendarCDC_LocalCopy.MonthOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.monthOnTimeText, calendarCDC_LocalCopy.MonthOnTimeText);
            calendarPropertiesAlarmTabPage.monthOffTimeInput.Text = calendarCDC_LocalCopy.MonthOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.monthOffTimeInput.Value = calendarCDC_LocalCopy.MonthOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.monthOffTimeText, calendarCDC_LocalCopy.MonthOffTimeText);

            calendarPropertiesAlarmTabPage.dayCk.Checked = calendarCDC_LocalCopy.DayCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.dayOnTimeInput.Text = calendarCDC_LocalCopy.DayOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.dayOnTimeInput.Value = calendarCDC_LocalCopy.DayOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.dayOnTimeText, calendarCDC_LocalCopy.DayOnTimeText);
            calendarPropertiesAlarmTabPage.dayOffTimeInput.Text = calendarCDC_LocalCopy.DayOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.dayOffTimeInput.Value = calendarCDC_LocalCopy.DayOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.dayOffTimeText, calendarCDC_LocalCopy.DayOffTimeText);

            calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked = calendarCDC_LocalCopy.DayoftheWeekCk == eCheckState.E_CHECKED;
            // Must run before the two day-of-week indexes are set, for the same index-range reason
            // as the General tab.
            FillDayoftheWeek();
            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.SelectedIndex = (int)calendarCDC_LocalCopy.DayOftheWeekOnTimeCB;
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.SelectedIndex = (int)calendarCDC_LocalCopy.DayOftheWeekOffTimeCB;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText, calendarCDC_LocalCopy.DayOftheWeekOnTimeText);
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText, calendarCDC_LocalCopy.DayOftheWeekOffTimeText);

            calendarPropertiesAlarmTabPage.hourCk.Checked = calendarCDC_LocalCopy.HourCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.hourOnTimeInput.Text = calendarCDC_LocalCopy.HourOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.hourOnTimeInput.Value = calendarCDC_LocalCopy.HourOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.hourOnTimeText, calendarCDC_LocalCopy.HourOnTimeText);
            calendarPropertiesAlarmTabPage.hourOffTimeInput.Text = calendarCDC_LocalCopy.HourOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.hourOffTimeInput.Value = calendarCDC_LocalCopy.HourOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.hourOffTimeText, calendarCDC_LocalCopy.HourOffTimeText);

            calendarPropertiesAlarmTabPage.minuteCk.Checked = calendarCDC_LocalCopy.MinuteCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.minuteOnTimeInput.Text = calendarCDC_LocalCopy.MinuteOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.minuteOnTimeInput.Value = calendarCDC_LocalCopy.MinuteOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.minuteOnTimeText, calendarCDC_LocalCopy.MinuteOnTimeText);
            calendarPropertiesAlarmTabPage.minuteOffTimeInput.Text = calendarCDC_LocalCopy.MinuteOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.minuteOffTimeInput.Value = calendarCDC_LocalCopy.MinuteOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.minuteOffTimeText, calendarCDC_LocalCopy.MinuteOffTimeText);

            calendarPropertiesAlarmTabPage.secondCk.Checked = calendarCDC_LocalCopy.SecondCk == eCheckState.E_CHECKED;
            calendarPropertiesAlarmTabPage.secondOnTimeInput.Text = calendarCDC_LocalCopy.SecondOnTimeInput.ToString();
            calendarPropertiesAlarmTabPage.secondOnTimeInput.Value = calendarCDC_LocalCopy.SecondOnTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.secondOnTimeText, calendarCDC_LocalCopy.SecondOnTimeText);
            calendarPropertiesAlarmTabPage.secondOffTimeInput.Text = calendarCDC_LocalCopy.SecondOffTimeInput.ToString();
            calendarPropertiesAlarmTabPage.secondOffTimeInput.Value = calendarCDC_LocalCopy.SecondOffTimeInput;
            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.secondOffTimeText, calendarCDC_LocalCopy.SecondOffTimeText);
            // For a Date calendar, the alarm inputs loaded above are overwritten with the current
            // local time. Every on and off pair then starts equal, and the stored numbers and
            // day-of-week indexes are not shown. Other calendar types keep the stored values.
            if (calendarCDC_LocalCopy.CalendarType == CalendarType.Date)
            {
                System.DateTime now = System.DateTime.Now;
                // Keeps only the last two decimal digits of the year. The text is built with
                // int.ToString, so a result below 10 has no leading zero.
                calendarPropertiesAlarmTabPage.yearOffTimeInput.Value = now.Year % 100;
                calendarPropertiesAlarmTabPage.yearOffTimeInput.Text = (now.Year % 100).ToString();
                calendarPropertiesAlarmTabPage.yearOnTimeInput.Value = now.Year % 100;
                calendarPropertiesAlarmTabPage.yearOnTimeInput.Text = (now.Year % 100).ToString();
                calendarPropertiesAlarmTabPage.monthOffTimeInput.Value = now.Month;
                calendarPropertiesAlarmTabPage.monthOffTimeInput.Text = now.Month.ToString();
                calendarPropertiesAlarmTabPage.monthOnTimeInput.Value = now.Month;
                calendarPropertiesAlarmTabPage.monthOnTimeInput.Text = now.Month.ToString();
                calendarPropertiesAlarmTabPage.dayOffTimeInput.Value = now.Day;
                calendarPropertiesAlarmTabPage.dayOffTimeInput.Text = now.Day.ToString();
                calendarPropertiesAlarmTabPage.dayOnTimeInput.Value = now.Day;
                calendarPropertiesAlarmTabPage.dayOnTimeInput.Text = now.Day.ToString();
                calendarPropertiesAlarmTabPage.hourOffTimeInput.Value = now.Hour;
                calendarPropertiesAlarmTabPage.hourOffTimeInput.Text = now.Hour.ToString();
                calendarPropertiesAlarmTabPage.hourOnTimeInput.Value = now.Hour;
                calendarPropertiesAlarmTabPage.hourOnTimeInput.Text = now.Hour.ToString();
                calendarPropertiesAlarmTabPage.minuteOffTimeInput.Value = now.Minute;
                calendarPropertiesAlarmTabPage.minuteOffTimeInput.Text = now.Minute.ToString();
                calendarPropertiesAlarmTabPage.minuteOnTimeInput.Value = now.Minute;
                calendarPropertiesAlarmTabPage.minuteOnTimeInput.Text = now.Minute.ToString();
                calendarPropertiesAlarmTabPage.secondOffTimeInput.Value = now.Second;
                calendarPropertiesAlarmTabPage.secondOffTimeInput.Text = now.Second.ToString();
                calendarPropertiesAlarmTabPage.secondOnTimeInput.Value = now.Second;
                calendarPropertiesAlarmTabPage.secondOnTimeInput.Text = now.Second.ToString();
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday, and that number is used
                // directly as the combo index.
                calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.SelectedIndex = (int)now.DayOfWeek;
                calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.SelectedIndex = (int)now.DayOfWeek;
            }

            UpdateTextBoxValues(calendarPropertiesAlarmTabPage.reportDeviceText, calendarCDC_LocalCopy.ReportDeviceText);

            InitFormatTab();

            // The handlers are called directly with placeholder sender and args to reapply their
            // effects to the freshly loaded controls. The date handler runs only when cbDate is
            // enabled, then the checkbox handler, the calendar-type update and the clock-type
            // handler follow in this order.
            if (calendarPropertiesGeneralTabPage.cbDate.Enabled)
                CbDate_SelectedIndexChanged(new object(), new EventArgs());
            checkedChanged(new object(), new EventArgs());
            CalendarTypeChanged();
            CbClockType_SelectedIndexChanged(new object(), new EventArgs());
            // Writes to the local copy: vertical alignment is set to centre every time the dialog
            // loads, replacing whatever was stored.
            calendarCDC_LocalCopy.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            triggerConditionPropertiesTabPage.notShowCalendar.Checked = calendarCDC_LocalCopy.NotShowCalendar == CDC.eCheckState.E_CHECKED;
            // Runs last, after all values and handler side effects are in place.
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// Fills the hour, minute, second and day separator boxes, choosing stored separators or
        /// defaults from the calendar type and time settings in the local copy.
        /// </summary>
        private void SetTimeSepartorTxtBox()
        {
            if (calendarCDC_LocalCopy.CalendarType == CalendarType.Date ||
                    calendarCDC_LocalCopy.CalendarType == CalendarType.DateClock)
            {
                // Cases that show the stored hour, minute and second separators are grouped first;
                // the second group resets the separators and the AM/PM boxes to defaults instead.
                // A ClockEnableCondition in neither list leaves all boxes unchanged.
                switch (calendarCDC_LocalCopy.ClockEnableCondition)
                {
                    case TDWEnabled.TsAndTwInSelected:
                    case TDWEnabled.TsInSlected:
                    case TDWEnabled.TsAndTtInSlected:
                    case TDWEnabled.TtInSelected:
                        calendarPropertiesGeneralTabPage.txtHourTime.Text = calendarCDC_LocalCopy.Hourseparator;
                        calendarPropertiesGeneralTabPage.txtMinuteTime.Text = calendarCDC_LocalCopy.Minuteseparator;
                        calendarPropertiesGeneralTabPage.txtSecondTime.Text = calendarCDC_LocalCopy.Secondseparator;
                        break;
                    case TDWEnabled.TwInSelected:
                    case TDWEnabled.NothingIn7SegmentSelected:
                    case TDWEnabled.TtInSLastSelected:
                        SetHMSxtDefault();
                        SetAMPMTxtDefault();
                        break;
                }
            }
            else if (calendarCDC_LocalCopy.CalendarType == CalendarType.Elapsedtime)
            {
                // Elapsed time always shows the stored hour and minute separators.
                calendarPropertiesGeneralTabPage.txtHourTime.Text = calendarCDC_LocalCopy.Hourseparator;
                calendarPropertiesGeneralTabPage.txtMinuteTime.Text = calendarCDC_LocalCopy.Minuteseparator;
                // The stored day separator is used only for these two formats; every other elapsed
                // format shows ":" in the day box.
                if (calendarCDC_LocalCopy.Time == CalenderTime.ThendDayElapsedandTimeHEnableSlots ||
                    calendarCDC_LocalCopy.Time == CalenderTime.TdendDayElapsedandTimeDEnableSlots)
                {
                    calendarPropertiesGeneralTabPage.txtDayTime.Text = calendarCDC_LocalCopy.ElapsedDaySeprator;
                }
                else
                    calendarPropertiesGeneralTabPage.txtDayTime.Text = ":";

                // Chooses the second separator by range. From ThendDay up to, but not including,
                // TdendDay the stored separator is shown. From TdendDay through four places past
                // it the box is emptied. A value below ThendDay or above TdendDay plus four leaves
                // txtSecondTime unchanged.
                if (calendarCDC_LocalCopy.Time >= CalenderTime.ThendDayElapsedandTimeHEnableSlots &&
                    calendarCDC_LocalCopy.Time < CalenderTime.TdendDayElapsedandTimeDEnableSlots)
                {
                    calendarPropertiesGeneralTabPage.txtSecondTime.Text = calendarCDC_LocalCopy.Secondseparator;
                }
                else if (calendarCDC_LocalCopy.Time >= CalenderTime.TdendDayElapsedandTimeDEnableSlots &&
                    calendarCDC_LocalCopy.Time <= CalenderTime.TdendDayElapsedandTimeDEnableSlots + 4)
                {
                    calendarPropertiesGeneralTabPage.txtSecondTime.Text = string.Empty;
                }
            }
            else
            {
                // Any calendar type other than Date, DateClock or Elapsedtime gets ":" as the day
                // separator, plus default hour, minute, second and AM/PM texts.
                calendarPropertiesGeneralTabPage.txtDayTime.Text = ":";
                SetHMSxtDefault();
                SetAMPMTxtDefault();
            }
        }

        /// <summary>
        /// Fills the year, month and day separator boxes, and only for Date or DateClock calendars.
        /// Any other type leaves them unchanged, as does an enable condition in neither case list.
        /// </summary>
        private void SetDateSeparatorTxtBox()
        {
            if (calendarCDC_LocalCopy.CalendarType == CalendarType.Date ||
                calendarCDC_LocalCopy.CalendarType == CalendarType.DateClock)
            {
                switch (calendarCDC_LocalCopy.ClockEnableCondition)
                {
                    case TDWEnabled.TsAndTwInSelected:
                    case TDWEnabled.TsAndTtInSlected:
                    case TDWEnabled.TwInSelected:
                    case TDWEnabled.TtInSLastSelected:
                        // For the two formats containing mmm the year box is forced to "/" instead
                        // of the stored year separator. The month and day boxes still get their
                        // stored separators.
                        if (calendarCDC_LocalCopy.Date == DateDisplayFormat.ddmmmyyyy ||
                            calendarCDC_LocalCopy.Date == DateDisplayFormat.mmmddyyyy)
                        {
                            calendarPropertiesGeneralTabPage.txtYearDate.Text = "/";
                        }
                        else
                        {
                            calendarPropertiesGeneralTabPage.txtYearDate.Text = calendarCDC_LocalCopy.YearSeparator;
                        }
                        calendarPropertiesGeneralTabPage.txtMonthDate.Text = calendarCDC_LocalCopy.MonthSeparator;
                        calendarPropertiesGeneralTabPage.txtDayDate.Text = calendarCDC_LocalCopy.DaySeparator;
                        break;
                    case TDWEnabled.TsInSlected:
                    case TDWEnabled.TtInSelected:
                    case TDWEnabled.NothingIn7SegmentSelected:
                        // These conditions ignore the stored separators: year and month get "/"
                        // and the day box is emptied.
                        calendarPropertiesGeneralTabPage.txtYearDate.Text = "/";
                        calendarPropertiesGeneralTabPage.txtMonthDate.Text = "/";
                        calendarPropertiesGeneralTabPage.txtDayDate.Text = string.Empty;
                        break;
                }
            }
        }
    }
}
