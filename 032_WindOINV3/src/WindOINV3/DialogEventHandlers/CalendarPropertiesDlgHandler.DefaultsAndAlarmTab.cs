/*
 * Keeps the calendar properties dialog's general and alarm tabs in line with the chosen calendar
 * type, clock type, date format and alarm options by setting control visibility, enabled state and
 * default values. CalendarTypeChanged is the central switch: for each calendar type index it calls
 * SwitchElapseAndClock, the Set...Default helpers, setAlarmControlEnable and SetAlarmToDefault in
 * a fixed order. The clock type and date combo handlers work out which setting panels can be used
 * and then refresh the example label through GetTotalExmaple. The year, month, day, day-of-week,
 * hour and minute checkbox handlers each enable their on-time and off-time controls from three
 * things: their own check, the value/device radio pair and the off-time check. The year handler
 * also locks out the day-of-week field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using DevComponents.DotNetBar.Controls;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Calendar Type Index Changed
        /// </summary>
        private void CalendarTypeChanged()
        {
            // Only indices 0 to 3 are handled. Any other value, including -1 when nothing is
            // selected, leaves every control as it was.
            var selectedIndex = calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    SwitchElapseAndClock(true);
                    // SwitchElapseAndClock(true) does not touch the use-device text box and
                    // button, so in this case they follow the checkbox: checked enables both,
                    // unchecked disables both.
                    calendarPropertiesGeneralTabPage.txtUseDevice.Enabled = calendarPropertiesGeneralTabPage.chkUseDevice.Checked;
                    calendarPropertiesGeneralTabPage.btnUseDevice.Enabled = calendarPropertiesGeneralTabPage.chkUseDevice.Checked;
                    SetTimeSeparatorGUI(CalendarType.Clock);
                    calendarPropertiesGeneralTabPage.panelUseDevice.Visible = true;
                    calendarPropertiesGeneralTabPage.panelUseDevice.Enabled = true;
                    // The alarm tab is disabled first and then SetAlarmToDefault clears all its
                    // checks, so this calendar type starts with no alarm field selected.
                    setAlarmControlEnable(calendarPropertiesAlarmTabPage.Controls, false);
                    SetAlarmToDefault();
                    break;
                case 1:
                    // Case 1 clears the use-device settings and hides the device, time, date, week
                    // and clock type panels, so none of those settings can be edited for this
                    // calendar type.
                    SetDefalutDevice();
                    calendarPropertiesGeneralTabPage.panelUseDevice.Visible = false;
                    calendarPropertiesGeneralTabPage.PanelTs.Visible = false;
                    calendarPropertiesGeneralTabPage.panelDs.Visible = false;
                    calendarPropertiesGeneralTabPage.panelWs.Visible = false;
                    calendarPropertiesGeneralTabPage.panelClockType.Visible = false;
                    // The alarm controls are enabled before checkedChanged is called directly with
                    // a new sender and empty event args. Whatever it recomputes therefore starts
                    // from an enabled alarm tab.
                    setAlarmControlEnable(calendarPropertiesAlarmTabPage.Controls, true);
                    checkedChanged(new object(), new EventArgs());
                    // Picture and standard view options are disabled and None is forced. The other
                    // three cases all leave picture and standard enabled: cases 0 and 3 do it
                    // through SetAlarmToDefault, and case 2 does it directly.
                    viewPropertiesTabPage.rdoPicture.Enabled = false;
                    viewPropertiesTabPage.rdoStandard.Enabled = false;
                    viewPropertiesTabPage.rdoNone.Checked = true;
                    // Clock type returns to index 0, and the time, date and week settings are
                    // reset to their defaults even though their panels are now hidden.
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex = 0;
                    SetTimeSettingsDefault();
                    SetDateSettingsDefault();
                    SetWeekSettingsDefault();
                    break;
                case 2:
                    // Case 2 shows the clock layout like case 0 but hides the use-device panel and
                    // turns the device option off. As a result, only calendar types 0 and 3 show
                    // the use-device panel.
                    SwitchElapseAndClock(true);
                    SetTimeSeparatorGUI(CalendarType.ClockWithElapsed);

                    SetDefalutDevice();
                    calendarPropertiesGeneralTabPage.panelUseDevice.Visible = false;
                    calendarPropertiesGeneralTabPage.chkUseDevice.Checked = false;
                    calendarPropertiesGeneralTabPage.txtUseDevice.Enabled = false;
                    calendarPropertiesGeneralTabPage.btnUseDevice.Enabled = false;
                    // As in case 1, the alarm tab is enabled and checkedChanged is rerun, but here
                    // the picture and standard view options stay available.
                    setAlarmControlEnable(calendarPropertiesAlarmTabPage.Controls, true);
                    checkedChanged(new object(), new EventArgs());
                    viewPropertiesTabPage.rdoPicture.Enabled = true;
                    viewPropertiesTabPage.rdoStandard.Enabled = true;
                    break;
                case 3:
                    // Case 3 switches to the elapsed-counter layout. This hides the date and week
                    // panels, disables the clock type selector, and enables the use-device text
                    // box and button without checking any checkbox.
                    SwitchElapseAndClock(false);
                    calendarPropertiesGeneralTabPage.panelUseDevice.Visible = true;
                    SetTimeSeparatorGUI(CalendarType.ElapsedTimeCounter);
                    setAlarmControlEnable(calendarPropertiesAlarmTabPage.Controls, false);
                    // Clock type is forced to index 7 while its combo box is disabled.
                    // CbClockType_SelectedIndexChanged casts this index straight to CDC.ClockType.
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex = 7;
                    calendarPropertiesGeneralTabPage.panelUseDevice.Enabled = true;
                    // Only the AM/PM, date and week settings and the alarm tab are reset here; the
                    // hour, minute and second separator texts keep their current values.
                    SetAMPMTxtDefault();
                    SetDateSettingsDefault();
                    SetWeekSettingsDefault();
                    SetAlarmToDefault();
                    break;
            }
        }

        /// <summary>
        /// Sets Time Setings Console Default Values.
        /// </summary>
        private void SetTimeSettingsDefault()
        {
            // Time format is reset to combo index 4 and the day separator to a colon. The two
            // helpers below then reset the hour, minute, second and AM/PM texts.
            calendarPropertiesGeneralTabPage.cbTime.SelectedIndex = 4;
            calendarPropertiesGeneralTabPage.txtDayTime.Text = ":";
            SetHMSxtDefault();
            SetAMPMTxtDefault();
        }

        /// <summary>
        /// Sets AM/PM default values.
        /// </summary>
        private void SetAMPMTxtDefault()
        {
            // Called directly for calendar type 3 and through SetTimeSettingsDefault for calendar
            // type 1.
            calendarPropertiesGeneralTabPage.txtAmseparator.Text = "AM";
            calendarPropertiesGeneralTabPage.txtPmseparator.Text = "PM";
        }

        /// <summary>
        /// Sets Hour,Minute and Second Default values.
        /// </summary>
        private void SetHMSxtDefault()
        {
            // Hour and minute separators become colons and the second separator is emptied. This
            // helper is only reached through SetTimeSettingsDefault.
            calendarPropertiesGeneralTabPage.txtHourTime.Text = ":";
            calendarPropertiesGeneralTabPage.txtMinuteTime.Text = ":";
            calendarPropertiesGeneralTabPage.txtSecondTime.Text = string.Empty;
        }

        /// <summary>
        /// Sets Date Settings Console Default Values.
        /// </summary>
        private void SetDateSettingsDefault()
        {
            // Date format returns to index 0, and the year, month and day panels go back to x = 0,
            // 102 and 204, the same slots SetGUIForDsPannel uses for its year-first formats.
            // panelYear.Visible is not changed here.
            calendarPropertiesGeneralTabPage.cbDate.SelectedIndex = 0;
            calendarPropertiesGeneralTabPage.panelYear.Location = new Point(0, 0);
            calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(102, 0);
            calendarPropertiesGeneralTabPage.panelDay.Location = new Point(204, 0);
            calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex = 0;
            // Year and month separators become slashes and the day separator is emptied.
            calendarPropertiesGeneralTabPage.txtYearDate.Text = "/";
            calendarPropertiesGeneralTabPage.txtMonthDate.Text = "/";
            calendarPropertiesGeneralTabPage.txtDayDate.Text = string.Empty;
        }

        /// <summary>
        /// Sets Week Settings Console Default Values.
        /// </summary>
        private void SetWeekSettingsDefault()
        {
            // Starts at 0, so any language other than the three checked below gets the same
            // week-style index as Japanese.
            int pselectedLangindex = 0;
            WindLDROptions.WindLDROptionsData wndLDROption = WindLDROptions.WindLDROptionsData.Instance;
            // string.Equals on two strings compares ordinally and is case-sensitive, so a value
            // such as "english" does not match and falls back to index 0.
            if (string.Equals(wndLDROption.SelectedLanguage, "English"))
            {
                pselectedLangindex = 1;
            }
            else if (string.Equals(wndLDROption.SelectedLanguage, "Japanese"))
            {
                pselectedLangindex = 0;
            }
            else if (string.Equals(wndLDROption.SelectedLanguage, "Chinese"))
            {
                pselectedLangindex = 3 ;
            }
            // Example: SelectedLanguage "Chinese" gives index 3, "English" gives 1, and "Japanese"
            // or an unmatched value gives 0.
            calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex = pselectedLangindex;
        }

        /// <summary>
        /// Set Devices as default.
        /// </summary>
        private void SetDefalutDevice()
        {
            // Unchecks the use-device option, empties its text and disables its text box and
            // button. A caller that wants the device editable must re-enable these controls
            // afterwards.
            calendarPropertiesGeneralTabPage.chkUseDevice.Checked = false;
            calendarPropertiesGeneralTabPage.txtUseDevice.Text = string.Empty;
            calendarPropertiesGeneralTabPage.txtUseDevice.Enabled = false;
            calendarPropertiesGeneralTabPage.btnUseDevice.Enabled = false;
        }

        /// <summary>
        /// Sets Alarm Tab initial values.
        /// </summary>
        private void SetAlarmToDefault()
        {
            // Puts the alarm tab in value mode, with the off-time check and every field check
            // cleared and the report device text emptied.
            calendarPropertiesAlarmTabPage.valueRadioBtn.Checked = true;
            calendarPropertiesAlarmTabPage.offTimeCk.Checked = false;
            calendarPropertiesAlarmTabPage.yearCk.Checked = false;
            calendarPropertiesAlarmTabPage.monthCk.Checked = false;
            calendarPropertiesAlarmTabPage.dayCk.Checked = false;
            calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked = false;
            calendarPropertiesAlarmTabPage.hourCk.Checked = false;
            calendarPropertiesAlarmTabPage.minuteCk.Checked = false;
            calendarPropertiesAlarmTabPage.secondCk.Checked = false;
            calendarPropertiesAlarmTabPage.reportDeviceText.Text = string.Empty;
            // checkedChanged runs only after all checks are cleared, so it sees the reset state.
            // The picture and standard view options, which case 1 of CalendarTypeChanged disables,
            // are then re-enabled.
            checkedChanged(new object(), new EventArgs());
            viewPropertiesTabPage.rdoPicture.Enabled = true;
            viewPropertiesTabPage.rdoStandard.Enabled = true;
        }

        /// <summary>
        /// Show Clock and Elapsed Counter GUIs.
        /// </summary>
        /// <param name="isClock">true if Clock is to be shown</param>
        private void SwitchElapseAndClock(bool isClock)
        {
            // The clock type and time setting panels are always shown. isClock decides whether the
            // clock type selector can be used and whether the date panel, week panel and
            // use-device checkbox appear; the plain use-device label appears only in elapsed mode.
            calendarPropertiesGeneralTabPage.panelClockType.Visible = true;
            calendarPropertiesGeneralTabPage.PanelTs.Visible = true;
            calendarPropertiesGeneralTabPage.cbClockType.Enabled = isClock;
            calendarPropertiesGeneralTabPage.lblClockType.Enabled = isClock;
            calendarPropertiesGeneralTabPage.panelDs.Visible = isClock;
            calendarPropertiesGeneralTabPage.panelWs.Visible = isClock;
            calendarPropertiesGeneralTabPage.chkUseDevice.Visible = isClock;
            calendarPropertiesGeneralTabPage.lblUseDevice.Visible = !isClock;
            // Both labels are first set to the clock texts and then overwritten below for elapsed
            // mode, so either mode leaves them with a known text.
            calendarPropertiesGeneralTabPage.lblHourTime.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_HH_TXTLBL");
            calendarPropertiesGeneralTabPage.lblTsillustration.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TIME_SETTING_ILL");
            if (!isClock)
            {
                calendarPropertiesGeneralTabPage.lblHourTime.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_HHHH_TXTLBL");
                calendarPropertiesGeneralTabPage.lblTsillustration.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TIME_ELAPSED_SETTING_ILL");
                // Inside this block !isClock is always true. Elapsed mode therefore enables the
                // device text box and button regardless of chkUseDevice, while clock mode leaves
                // them to the caller.
                calendarPropertiesGeneralTabPage.txtUseDevice.Enabled = !isClock;
                calendarPropertiesGeneralTabPage.btnUseDevice.Enabled = !isClock;
            }
            ShowAMPMControls(isClock);
        }

        /// <summary>
        /// Updates the control's enabled or disabled condition
        /// according to the clock type selested.
        /// </summary>
        /// <param name="sender">clockTypeComboBox</param>
        /// <param name="e">EventArgs</param>
        private void CbClockType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Panel enable states are only recomputed for calendar types 0 and 2. For types 1
                // and 3 the panels keep their previous enabled state, but the example label below
                // is still refreshed.
                if (calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 0 || calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 2)
                {
                    // The combo index is cast directly to CDC.ClockType, so the combo items must
                    // stay in the enum's order. Helper turns the clock type into a TDWEnabled
                    // value, and the switch below maps that value onto the time (PanelTs), date
                    // (panelDs) and week (panelWs) panels.
                    TDWEnabled groupEnabledCondition = CDC.Helper.GetGroupEnableCondition
                    ((CDC.ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex);

                    // ND enables only date, NW only week and NT only time. DW enables date and
                    // week, DT time and date, WT time and week, and NONE all three. Any other
                    // value disables all three panels.
                    switch (groupEnabledCondition)
                    {
                        case CDC.TDWEnabled.ND:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = false;
                            break;
                        case CDC.TDWEnabled.NW:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = true;
                            break;
                        case CDC.TDWEnabled.NT:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = false;
                            break;
                        case CDC.TDWEnabled.DW:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = true;
                            break;
                        case CDC.TDWEnabled.NONE:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = true;
                            break;
                        case CDC.TDWEnabled.DT:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = false;
                            break;
                        case CDC.TDWEnabled.WT:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = true;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = true;
                            break;
                        default:
                            calendarPropertiesGeneralTabPage.PanelTs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelDs.Enabled = false;
                            calendarPropertiesGeneralTabPage.panelWs.Enabled = false;
                            break;
                    }
                }
                // GetTotalExmaple receives both combo indices cast to their enums, plus false. The
                // example label is updated for every calendar type, not only 0 and 2.
                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((CDC.ClockType)
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex, (CDC.CalendarType)
                    calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex, false);
            }
            catch (Exception ex)
            {
                // Any exception from the casts, the helper or the label update is logged and not
                // rethrown, so the panels may be left only partly updated.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Enables or Disables alarm gui.
        /// </summary>
        /// <param name="controls">ControlCollection</param>
        /// <param name="status">true if enabled</param>
        private void setAlarmControlEnable(Control.ControlCollection controls, bool status)
        {
            // Recurses into DotNetBar GroupPanel children but never changes the GroupPanel's own
            // Enabled flag. Every other control, container or not, is set directly without
            // recursion. An empty collection changes nothing.
            foreach (Control itrControl in controls)
            {
                if (itrControl is GroupPanel)
                {
                    setAlarmControlEnable(((GroupPanel)(itrControl)).Controls, status);
                }
                else
                {
                    itrControl.Enabled = status;
                }
            }
        }

        /// <summary>
        /// Updates Date Settings as per the selected date format.
        /// </summary>
        /// <param name="sender">Date ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void CbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The date combo index is cast to DateDisplayFormat, so its items must follow that
                // enum's order. The panel layout is applied first and the example label is
                // refreshed afterwards.
                DateDisplayFormat dateFormatToDisplay = (DateDisplayFormat)calendarPropertiesGeneralTabPage.cbDate.SelectedIndex;
                SetGUIForDsPannel(dateFormatToDisplay);
                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((CDC.ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex, (CDC.CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex, false);
            }
            catch (Exception ex)
            {
                // Failures are logged the same way as in the clock type handler, so a bad index
                // leaves the previous layout and example in place.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shows or Hides Year combobox and its textbox
        /// according to the selected date format.
        /// </summary>
        /// <param name="dateFormat">The date format to display.</param>
        private void SetGUIForDsPannel(DateDisplayFormat dateFormat)
        {
            // Three fixed slots at x = 0, 102 and 204 hold the year, month and day panels in
            // display order; for example, MMddyy puts month at 0, day at 102 and year at 204.
            // Formats without a year hide panelYear and leave its location unchanged, and any
            // format not listed changes nothing.
            switch (dateFormat)
            {
                case DateDisplayFormat.yyMMdd:
                case DateDisplayFormat.yyyyMMDD:
                    calendarPropertiesGeneralTabPage.panelYear.Visible = true;
                    calendarPropertiesGeneralTabPage.panelYear.Location = new Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(102, 0);
                    calendarPropertiesGeneralTabPage.panelDay.Location = new Point(204, 0);
                    break;
                case DateDisplayFormat.MMddyy:
                case DateDisplayFormat.MMddyyyy:
                    calendarPropertiesGeneralTabPage.panelYear.Visible = true;
                    calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelDay.Location = new Point(102, 0);
                    calendarPropertiesGeneralTabPage.panelYear.Location = new Point(204, 0);
                    break;
                case DateDisplayFormat.ddMMyy:
                case DateDisplayFormat.ddMMyyyy:
                    calendarPropertiesGeneralTabPage.panelYear.Visible = true;
                    calendarPropertiesGeneralTabPage.panelDay.Location = new Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(102, 0);
                    calendarPropertiesGeneralTabPage.panelYear.Location = new Point(204, 0);
                    break;
                case DateDisplayFormat.ddMM:
                    calendarPropertiesGeneralTabPage.panelYear.Visible = false;
                    calendarPropertiesGeneralTabPage.panelDay.Location = new Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(102, 0);
                    break;
                case DateDisplayFormat.MMdd:
                    calendarPropertiesGeneralTabPage.panelYear.Visible = false;
                    calendarPropertiesGeneralTabPage.panelMonth.Location = new Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelDay.Location = new Point(102, 0);
                    break;
            }
        }

        /// <summary>
        /// Enables or Disables year group controls.
        /// </summary>
        /// <param name="sender">yearCk</param>
        /// <param name="e">EventArgs</param>
        private void yearCk_CheckedChanged(object sender, EventArgs e)
        {
            // The year controls depend on four flags: the year check, value or device mode from
            // the radio pair, and the off-time check. Example: with year checked, device mode and
            // off-time unchecked, only the on-time text and button are enabled, the value inputs
            // and off-time controls are disabled, and the off-time text is cleared.
            bool yearChk = calendarPropertiesAlarmTabPage.yearCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;
            calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled = yearChk && valueRadio;
            calendarPropertiesAlarmTabPage.yearOnTimeText.Enabled = yearChk && deviceRadio;
            calendarPropertiesAlarmTabPage.yearOnTimeBtn.Enabled = yearChk && deviceRadio;
            calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled = yearChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.yearOffTimeText.Enabled = yearChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.yearOffTimeBtn.Enabled = yearChk && deviceRadio && offTime;
            
            // A device text box is emptied whenever it ends up disabled, so a field that cannot be
            // edited never keeps a device name.
            if (!(yearChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.yearOnTimeText.Text = string.Empty;
            }
            if (!(yearChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.yearOffTimeText.Text = string.Empty;
            }
           
            // The coupling between year and day of week only applies while the year check itself
            // is enabled. When setAlarmControlEnable has disabled the tab, this block is skipped.
            if (calendarPropertiesAlarmTabPage.yearCk.Enabled)
            {
                if (yearChk)
                {
                    // Checking year disables and unchecks day of week, so this handler never
                    // leaves both fields selected. The direct call below then disables the
                    // day-of-week inputs and clears their texts to match.
                    calendarPropertiesAlarmTabPage.dayOftheWeekCk.Enabled = !yearChk;
                    calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked = false;
                    dayOftheWeekCk_CheckedChanged(sender , e);
                }
                else
                {
                    // Unchecking year re-enables the day-of-week check without changing its
                    // checked state, then refreshes its inputs. The handler being called reads
                    // only the tab controls, so the forwarded sender does not matter.
                    calendarPropertiesAlarmTabPage.dayOftheWeekCk.Enabled = !yearChk;
                    dayOftheWeekCk_CheckedChanged(sender,e);
                }
            }
        }

        /// <summary>
        /// Enable or disables use device text box and button
        /// </summary>
        /// <param name="sender">useDeviceCheckBox</param>
        /// <param name="e">EventArgs</param>
        private void ChkUseDevice_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                // One chained assignment copies the checkbox state to both the device text box and
                // its button. The device text is kept when the box is unchecked.
                calendarPropertiesGeneralTabPage.txtUseDevice.Enabled = calendarPropertiesGeneralTabPage.btnUseDevice.Enabled = calendarPropertiesGeneralTabPage.chkUseDevice.Checked ? true : false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Applies the same rule as yearCk_CheckedChanged to the month field, with no coupling to
        /// other fields: the on-time input is enabled in value mode, the on-time text and button in
        /// device mode, and the matching off-time controls only while off-time is checked.
        /// </summary>
        private void monthCk_CheckedChanged(object sender, EventArgs e)
        {
            bool monthChk = calendarPropertiesAlarmTabPage.monthCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled = monthChk && valueRadio;
            calendarPropertiesAlarmTabPage.monthOnTimeText.Enabled = monthChk && deviceRadio;
            calendarPropertiesAlarmTabPage.monthOnTimeBtn.Enabled = monthChk && deviceRadio;
            calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled = monthChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.monthOffTimeText.Enabled = monthChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.monthOffTimeBtn.Enabled = monthChk && deviceRadio && offTime;
            // Example: with month checked in value mode, only monthOnTimeInput is enabled if
            // off-time is unchecked, and both month device texts are cleared.
            if (!(monthChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.monthOnTimeText.Text = string.Empty;
            }
            if (!(monthChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.monthOffTimeText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies the same rule to the day field. Unlike the year handler, it does not change the
        /// day-of-week check.
        /// </summary>
        private void dayCk_CheckedChanged(object sender, EventArgs e)
        {
            bool dayChk = calendarPropertiesAlarmTabPage.dayCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled = dayChk && valueRadio;
            calendarPropertiesAlarmTabPage.dayOnTimeText.Enabled = dayChk && deviceRadio;
            calendarPropertiesAlarmTabPage.dayOnTimeBtn.Enabled = dayChk && deviceRadio;
            calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled = dayChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.dayOffTimeText.Enabled = dayChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.dayOffTimeBtn.Enabled = dayChk && deviceRadio && offTime;
            if (!(dayChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.dayOnTimeText.Text = string.Empty;
            }
            if (!(dayChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.dayOffTimeText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Uses combo boxes instead of value inputs for the day-of-week values. It reads state only
        /// from the alarm tab controls and ignores sender, which is why yearCk_CheckedChanged can
        /// call it with its own arguments.
        /// </summary>
        private void dayOftheWeekCk_CheckedChanged(object sender, EventArgs e)
        {
            bool dayOftheWeekChk = calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.Enabled = dayOftheWeekChk && valueRadio;
            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.Enabled = dayOftheWeekChk && deviceRadio;
            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeBtn.Enabled = dayOftheWeekChk && deviceRadio;
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.Enabled = dayOftheWeekChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.Enabled = dayOftheWeekChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeBtn.Enabled = dayOftheWeekChk && deviceRadio && offTime;
            if (!(dayOftheWeekChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.Text = string.Empty;
            }
            if (!(dayOftheWeekChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies the same rule to the hour field: its device texts are cleared whenever their
        /// controls end up disabled.
        /// </summary>
        private void hourCk_CheckedChanged(object sender, EventArgs e)
        {
            bool hourChk = calendarPropertiesAlarmTabPage.hourCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.hourOnTimeInput.Enabled = hourChk && valueRadio;
            calendarPropertiesAlarmTabPage.hourOnTimeText.Enabled = hourChk && deviceRadio;
            calendarPropertiesAlarmTabPage.hourOnTimeBtn.Enabled = hourChk && deviceRadio;
            calendarPropertiesAlarmTabPage.hourOffTimeInput.Enabled = hourChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.hourOffTimeText.Enabled = hourChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.hourOffTimeBtn.Enabled = hourChk && deviceRadio && offTime;
            if (!(hourChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.hourOnTimeText.Text = string.Empty;
            }
            if (!(hourChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.hourOffTimeText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies the same rule to the minute field. In value mode both minute device texts are
        /// always cleared, because deviceRadio is then false.
        /// </summary>
        private void minuteCk_CheckedChanged(object sender, EventArgs e)
        {
            bool minuteChk = calendarPropertiesAlarmTabPage.minuteCk.Checked;
            bool valueRadio = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool deviceRadio = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;
            bool offTime = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.minuteOnTimeInput.Enabled = minuteChk && valueRadio;
            calendarPropertiesAlarmTabPage.minuteOnTimeText.Enabled = minuteChk && deviceRadio;
            calendarPropertiesAlarmTabPage.minuteOnTimeBtn.Enabled = minuteChk && deviceRadio;
            calendarPropertiesAlarmTabPage.minuteOffTimeInput.Enabled = minuteChk && valueRadio && offTime;
            calendarPropertiesAlarmTabPage.minuteOffTimeText.Enabled = minuteChk && deviceRadio && offTime;
            calendarPropertiesAlarmTabPage.minuteOffTimeBtn.Enabled = minuteChk && deviceRadio && offTime;
            if (!(minuteChk && deviceRadio))
            {
                calendarPropertiesAlarmTabPage.minuteOnTimeText.Text = string.Empty;
            }
            if (!(minuteChk && deviceRadio && offTime))
            {
                calendarPropertiesAlarmTabPage.minuteOffTimeText.Text = string.Empty;
            }
        }
    }
}
