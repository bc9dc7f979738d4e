/*
 * Fills and lays out the calendar General tab: month and weekday name boxes, the time-format and
 * day-of-week combo boxes, time separator panels, the AM/PM group and the Basic/Advanced button
 * caption. For each preset format, the month and week methods load localized strings from
 * XMLResourceManager and disable the matching panel. For the user-defined format they enable the
 * panel and, when asked, copy the names held in calendarCDC_LocalCopy. FillTime chooses its list
 * from the calendar type combo's selected index. ShowAMPMControls then reads the selected indices
 * of the calendar type, time and clock type combos, so it acts on whatever those combos hold when
 * it runs.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Global;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Methods

        /// <summary>
        /// Puts month names into the twelve month text boxes for the given month format. NONE, HALF
        /// and FULL each load their own resource set, whose keys end in _NO, _HALF or _FULL. SET
        /// instead unlocks the panel for editing. isFromCDC only matters for SET, where it decides
        /// whether the stored custom names replace the current box contents.
        /// </summary>
        private void SetMonthGroupTextInfo(CalendarMonth month, bool isFromCDC = false)
        {
            // Month formats other than the four handled here match no case, so the panel state and
            // every text box stay as they were.
            switch (month)
            {
                case CalendarMonth.NONE:                    
                    // The panel is disabled so the preset names shown below cannot be edited.
                    calendarPropertiesGeneralTabPage.panelMonthGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtJan.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JAN_NO");
                    calendarPropertiesGeneralTabPage.txtFeb.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FEB_NO");
                    calendarPropertiesGeneralTabPage.txtMar.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MARCH_NO");
                    calendarPropertiesGeneralTabPage.txtApri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_APRIL_NO");
                    calendarPropertiesGeneralTabPage.txtMay.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MAY_NO");
                    calendarPropertiesGeneralTabPage.txtJune.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JUNE_NO");
                    calendarPropertiesGeneralTabPage.txtJuly.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JULY_NO");
                    calendarPropertiesGeneralTabPage.txtAug.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AUGUST_NO");
                    calendarPropertiesGeneralTabPage.txtSep.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEPTEMBER_NO");
                    calendarPropertiesGeneralTabPage.txtOct.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_OCTOBER_NO");
                    calendarPropertiesGeneralTabPage.txtNov.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_NOVEMBER_NO");
                    calendarPropertiesGeneralTabPage.txtDec.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_DECEMBER_NO");
                    break;
                // Same pattern as NONE, but with the resource keys ending in _HALF.
                case CalendarMonth.HALF:                    
                    calendarPropertiesGeneralTabPage.panelMonthGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtJan.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JAN_HALF");
                    calendarPropertiesGeneralTabPage.txtFeb.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FEB_HALF");
                    calendarPropertiesGeneralTabPage.txtMar.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MARCH_HALF");
                    calendarPropertiesGeneralTabPage.txtApri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_APRIL_HALF");
                    calendarPropertiesGeneralTabPage.txtMay.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MAY_HALF");
                    calendarPropertiesGeneralTabPage.txtJune.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JUNE_HALF");
                    calendarPropertiesGeneralTabPage.txtJuly.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JULY_HALF");
                    calendarPropertiesGeneralTabPage.txtAug.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AUGUST_HALF");
                    calendarPropertiesGeneralTabPage.txtSep.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEPTEMBER_HALF");
                    calendarPropertiesGeneralTabPage.txtOct.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_OCTOBER_HALF");
                    calendarPropertiesGeneralTabPage.txtNov.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_NOVEMBER_HALF");
                    calendarPropertiesGeneralTabPage.txtDec.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_DECEMBER_HALF");
                    break;
                // Same pattern again, with the resource keys ending in _FULL.
                case CalendarMonth.FULL:                    
                    calendarPropertiesGeneralTabPage.panelMonthGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtJan.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JAN_FULL");
                    calendarPropertiesGeneralTabPage.txtFeb.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FEB_FULL");
                    calendarPropertiesGeneralTabPage.txtMar.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MARCH_FULL");
                    calendarPropertiesGeneralTabPage.txtApri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_APRIL_FULL");
                    calendarPropertiesGeneralTabPage.txtMay.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MAY_FULL");
                    calendarPropertiesGeneralTabPage.txtJune.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JUNE_FULL");
                    calendarPropertiesGeneralTabPage.txtJuly.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_JULY_FULL");
                    calendarPropertiesGeneralTabPage.txtAug.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_AUGUST_FULL");
                    calendarPropertiesGeneralTabPage.txtSep.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SEPTEMBER_FULL");
                    calendarPropertiesGeneralTabPage.txtOct.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_OCTOBER_FULL");
                    calendarPropertiesGeneralTabPage.txtNov.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_NOVEMBER_FULL");
                    calendarPropertiesGeneralTabPage.txtDec.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_DECEMBER_FULL");
                    break;
                // Only this case enables the month panel, because only the user-defined format
                // takes typed-in names.
                case CalendarMonth.SET:                                                            
                    calendarPropertiesGeneralTabPage.panelMonthGp.Enabled = true;
                    // When isFromCDC is false the text boxes are left untouched. After switching
                    // from FULL to SET, the box still holds the FULL month names as an editable
                    // starting point.
                    if (isFromCDC)
                    {
                        // Copies the twelve custom month strings from the local CDC copy, one
                        // property per box, in calendar order.
                        calendarPropertiesGeneralTabPage.txtJan.Text = calendarCDC_LocalCopy.January;
                        calendarPropertiesGeneralTabPage.txtFeb.Text = calendarCDC_LocalCopy.February;
                        calendarPropertiesGeneralTabPage.txtMar.Text = calendarCDC_LocalCopy.March;
                        calendarPropertiesGeneralTabPage.txtApri.Text = calendarCDC_LocalCopy.April;
                        calendarPropertiesGeneralTabPage.txtMay.Text = calendarCDC_LocalCopy.May;
                        calendarPropertiesGeneralTabPage.txtJune.Text = calendarCDC_LocalCopy.June;
                        calendarPropertiesGeneralTabPage.txtJuly.Text = calendarCDC_LocalCopy.July;
                        calendarPropertiesGeneralTabPage.txtAug.Text = calendarCDC_LocalCopy.August;
                        calendarPropertiesGeneralTabPage.txtSep.Text = calendarCDC_LocalCopy.September;
                        calendarPropertiesGeneralTabPage.txtOct.Text = calendarCDC_LocalCopy.October;
                        calendarPropertiesGeneralTabPage.txtNov.Text = calendarCDC_LocalCopy.November;
                        calendarPropertiesGeneralTabPage.txtDec.Text = calendarCDC_LocalCopy.December;
                    }
                    break;
            }
        }

        /// <summary>
        /// Works like SetMonthGroupTextInfo for the seven weekday boxes, but with five formats.
        /// NONE, HALF, FULL and PHON load fixed resource sets with the suffixes _TXT_JAP,
        /// _TXT_HALF, _TXT_FULL and _TXT_CHI. USER enables the panel and can restore the stored
        /// custom names.
        /// </summary>
        private void SetWeekGroupTextInfo(WeekFormat weekFormat, bool isFromCDC = false)
        {
            // Any WeekFormat value not listed below changes nothing.
            switch (weekFormat)
            {
                case WeekFormat.NONE:                    
                    // Each preset case disables the week panel first, so the names it loads stay
                    // read-only.
                    calendarPropertiesGeneralTabPage.panelWeekGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtMon.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtSun.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtTues.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtWed.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtThur.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtFri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_JAP");
                    calendarPropertiesGeneralTabPage.txtSat.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_JAP");
                    break;
                // Resource keys for this format end in _TXT_HALF.
                case WeekFormat.HALF:
                    
                    calendarPropertiesGeneralTabPage.panelWeekGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtMon.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtSun.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtTues.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtWed.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtThur.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtFri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_HALF");
                    calendarPropertiesGeneralTabPage.txtSat.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_HALF");
                    break;
                // Resource keys for this format end in _TXT_FULL.
                case WeekFormat.FULL:
                    
                    calendarPropertiesGeneralTabPage.panelWeekGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtMon.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtSun.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtTues.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtWed.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtThur.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtFri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_FULL");
                    calendarPropertiesGeneralTabPage.txtSat.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_FULL");
                    break;
                // PHON loads the resource keys ending in _TXT_CHI.
                case WeekFormat.PHON:
                    calendarPropertiesGeneralTabPage.panelWeekGp.Enabled = false;
                    calendarPropertiesGeneralTabPage.txtMon.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_MONDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtSun.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SUNDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtTues.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_TUESDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtWed.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_WEDNESDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtThur.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_THURSDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtFri.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_FRIDAY_TXT_CHI");
                    calendarPropertiesGeneralTabPage.txtSat.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_GENERAL_SATURDAY_TXT_CHI");
                    break;
                // The only week case that enables the panel for user editing.
                case WeekFormat.USER:
                    
                    calendarPropertiesGeneralTabPage.panelWeekGp.Enabled = true;
                    // Without isFromCDC, the boxes keep the weekday names from the previously
                    // applied format.
                    if (isFromCDC)
                    {
                        // Copies the seven custom weekday strings from the local CDC copy. The
                        // Sunday box is filled second, matching the box order used in the preset
                        // cases.
                        calendarPropertiesGeneralTabPage.txtMon.Text = calendarCDC_LocalCopy.Monday;
                        calendarPropertiesGeneralTabPage.txtSun.Text = calendarCDC_LocalCopy.Sunday;
                        calendarPropertiesGeneralTabPage.txtTues.Text = calendarCDC_LocalCopy.Tuesday;
                        calendarPropertiesGeneralTabPage.txtWed.Text = calendarCDC_LocalCopy.Wednesday;
                        calendarPropertiesGeneralTabPage.txtThur.Text = calendarCDC_LocalCopy.Thursday;
                        calendarPropertiesGeneralTabPage.txtFri.Text = calendarCDC_LocalCopy.Friday;
                        calendarPropertiesGeneralTabPage.txtSat.Text = calendarCDC_LocalCopy.Saturday;
                    }
                    break;
            }
        }


        //Change Label Location.
        private void ChangeLocationForLabel()
        {
            // The language comes from the shared options singleton. Each branch below compares it
            // with an exact, case-sensitive match. Any other language keeps the designer layout.
            WindLDR.Globals.WindLDROptions.WindLDROptionsData wlrnv4OptionsData = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
            if (String.Equals(wlrnv4OptionsData.SelectedLanguage, "English"))
            {
                // lblExampleString sits 2 px to the right of lblClockTypeExample at the top of its
                // container. If that label's Right edge is 60, the example string is placed at
                // (62, 0).
                calendarPropertiesGeneralTabPage.lblExampleString.Location = new System.Drawing.Point(calendarPropertiesGeneralTabPage.lblClockTypeExample.Right + 2, 0);
                // Only in English is the week settings label given a fixed size of 138 x 19.
                calendarPropertiesGeneralTabPage.lblWeekSettings.Size = new System.Drawing.Size(138, 19);
            }
            else if (String.Equals(wlrnv4OptionsData.SelectedLanguage, "Japanese"))
            {
                // The clock type label is resized before the example string is positioned, because
                // Right is read afterwards. With Left 10 and width 23, Right is 33, so the example
                // string goes to (35, 0).
                calendarPropertiesGeneralTabPage.lblClockTypeExample.Size = new System.Drawing.Size(23, 19);
                calendarPropertiesGeneralTabPage.lblExampleString.Location = new System.Drawing.Point(calendarPropertiesGeneralTabPage.lblClockTypeExample.Right + 2, 0);
            }
            else if (String.Equals(wlrnv4OptionsData.SelectedLanguage, "Chinese"))
            {
                // Same resize-then-position order as the Japanese branch, for the same reason.
                calendarPropertiesGeneralTabPage.lblClockTypeExample.Size = new System.Drawing.Size(23, 19);
                calendarPropertiesGeneralTabPage.lblExampleString.Location = new System.Drawing.Point(calendarPropertiesGeneralTabPage.lblClockTypeExample.Right + 2, 0);
                // In Chinese, the time settings label is also fixed at 55 x 19.
                calendarPropertiesGeneralTabPage.lblTimeSettings.Size = new System.Drawing.Size(55, 19);
            }
        }
        

        #region Basic-Advanced

        /// <summary>
        /// The button caption names the mode the user can switch to: advancedBtnText while in basic
        /// mode, basicBtnText while in advanced mode. Any other CurrentMode value changes neither
        /// the caption nor the controls.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // The mode is read from calendarCDC_LocalCopy, so the local copy must already hold the
            // object's mode when this runs.
            if (calendarCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                // Passes false for basic mode and true for advanced mode.
                ShowHideControlsOnBasicAdvance(false);
            }
            else if (calendarCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                ShowHideControlsOnBasicAdvance(true);
            }
        }
        

        /// <summary>
        /// Called from SetCurrentModeOnUI with true for advanced mode and false for basic mode.
        /// </summary>
        private void ShowHideControlsOnBasicAdvance(bool isVisible)
        {
        }

        #endregion Basic-Advanced



        /// <summary>
        /// Rebuilds the time-format combo list from the currently selected calendar type. Elapsed
        /// time gets ten entries: five with seconds, then five without. Every other type, including
        /// no selection, gets six clock entries. Item order sets the index that ShowAMPMControls
        /// later casts to CalenderTime.
        /// </summary>
        private void FillTime()
        {
            // The list is cleared first, so repeated calls after calendar type changes do not pile
            // up duplicate entries.
            calendarPropertiesGeneralTabPage.cbTime.Items.Clear();
            // This compares a raw SelectedIndex with an enum value, so it assumes the
            // cbCalendarType items are in CalendarType order. With no selection the index is -1,
            // which takes the else branch unless an enum member equals -1.
            int selectedCalenderType = calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex;
            if (selectedCalenderType == (int)(CalendarType.APPLICATION_CLAPSED_TIME))
            {
                // Elapsed formats start with the day-based layout, followed by hour fields
                // widening from H to HHHH.
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_DD_HH_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_H_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HH_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HHH_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HHHH_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_DD_HH_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_H_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HH_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HHH_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLAPSED_TIME_HHHH_MM"));
            }
            else
            {
                // Clock formats come in pairs, without and with seconds, each offered as 24-hour,
                // AM/PM suffix and AM/PM prefix.
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_HH_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_HH_MM_TT"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_TT_HH_MM"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_HH_MM_SS"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_HH_MM_SS_TT"));
                calendarPropertiesGeneralTabPage.cbTime.Items.Add(XMLResourceManager.Default.GetMLString("CMB_TIME_TT_HH_MM_SS"));
            }

            // The drop-down height is sized to show every item without scrolling, adding one pixel
            // per item. With ItemHeight 15, ten elapsed entries give 10 * 16 = 160, and six clock
            // entries give 96.
            calendarPropertiesGeneralTabPage.cbTime.DropDownHeight = calendarPropertiesGeneralTabPage.cbTime.Items.Count *
                (calendarPropertiesGeneralTabPage.cbTime.ItemHeight + 1);
        }

        #region Time seperators

        /// <summary>
        /// Places the separator panels side by side in slots about 102 px apart. Clock types show
        /// hour, minute and second. Elapsed time puts a day panel in front and shifts the other
        /// panels one slot to the right.
        /// </summary>
        private void SetTimeSeparatorGUI(CalendarType calendarType)
        {
            switch (calendarType)
            {
                // Both clock types share one layout: hour at 0, minute at 103, second at 205, with
                // the day panel hidden.
                case CalendarType.APPLICATION_TIME:
                case CalendarType.GENERAL_TIME:
                    calendarPropertiesGeneralTabPage.panelHour.Location = new System.Drawing.Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelMinute.Location = new System.Drawing.Point(103, 0);
                    calendarPropertiesGeneralTabPage.panelSecond.Location = new System.Drawing.Point(205, 0);
                    calendarPropertiesGeneralTabPage.panelDD.Visible = false;
                    break;

                // Elapsed time puts the day panel at 0 and moves hour, minute and second to 103,
                // 205 and 307, so the row ends one slot further right.
                case CalendarType.APPLICATION_CLAPSED_TIME:
                    calendarPropertiesGeneralTabPage.panelDD.Location = new System.Drawing.Point(0, 0);
                    calendarPropertiesGeneralTabPage.panelHour.Location = new System.Drawing.Point(103, 0);
                    calendarPropertiesGeneralTabPage.panelMinute.Location = new System.Drawing.Point(205, 0);
                    calendarPropertiesGeneralTabPage.panelSecond.Location = new System.Drawing.Point(307, 0);
                    // The day panel is made visible here because the clock layout hides it.
                    // Without this line it would stay hidden after switching from a clock type.
                    calendarPropertiesGeneralTabPage.panelDD.Visible = true;
                    break;

                // Binary date and any other type leave panel positions and visibility as they
                // were.
                case CalendarType.BINARY_DATE:
                default:
                    break;
            }
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// Sets the AM/PM group's visibility from isClock, then may enable it based on the current
        /// combo selections. This method only ever enables the group. When Helper.IsTTSelected
        /// returns false, the enabled state is left as a previous call set it.
        /// </summary>
        private void ShowAMPMControls(bool isClock)
        {
            // Visibility is set before the check, so the group is shown or hidden even when the
            // enable step is skipped.
            SetAMPMGroupVisible(isClock);

            // The three combo indices are cast straight to enums, so each combo's item order must
            // match its enum. FillTime's list order is what fixes the CalenderTime mapping.
            int calendarType = calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex;
            CalenderTime calendarTime = (CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;
            ClockType clockType = (ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex;

            // The calendar type, time format and clock type together decide whether an AM/PM
            // format is chosen. Only a true result changes the enabled state.
            if (Helper.IsTTSelected((CalendarType)calendarType, calendarTime, clockType))
            {
                SetAMPMGroupEnableOrDisable(true);
            }
        }

        #endregion

        /// <summary>
        /// Fill in Day of Week Selection Combo box
        /// </summary>
        private void FillDayOfWeek()
        {
            // Cleared first so refilling does not duplicate entries. The five items follow the
            // same sequence as the five cases in SetWeekGroupTextInfo: Japanese, short English,
            // full English, Chinese and custom.
            calendarPropertiesGeneralTabPage.cbWsType.Items.Clear();
            calendarPropertiesGeneralTabPage.cbWsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DAY_OF_WEEK_JP"));
            calendarPropertiesGeneralTabPage.cbWsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DAY_OF_WEEK_EN"));
            calendarPropertiesGeneralTabPage.cbWsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DAY_OF_WEEK_EN_FULL"));
            calendarPropertiesGeneralTabPage.cbWsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DAY_OF_WEEK_CH"));
            calendarPropertiesGeneralTabPage.cbWsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DAY_OF_WEEK_CUSTOMIZE"));
        }

        #endregion Methods
    }
}
