/*
 * Handles the calendar part's properties dialog. It reacts to changes of font, calendar type, date
 * style, week style, time format and text boxes by rearranging controls on the format and general
 * tab pages and by writing choices into newPartLabelCDC. The font handler decides which size
 * controls appear and resets the style and size combos, and SetFormatPageInformation runs that
 * handler once to lay out the page from stored data. The calendar type, date style, week style and
 * time handlers refresh lblExampleString through GetTotalExmaple after updating their controls.
 * Several methods detach event subscriptions while they write to controls and reattach them
 * afterwards, so those writes do not re-enter the handlers.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Text;
using System.Windows.Forms;

using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.CDC;
using WindLDR.Globals.Enums;
using WindOINV3.Common.MultiOIType;

//Version 7.28_14 :Convert NV3 to NV4
namespace WindOINV3.DialogEventHandlers
{
    internal partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler 
    {
        /// <summary>
        /// Runs when the font combo changes and also when SetFormatPageInformation calls it
        /// directly. It stores the font index and its derived font type, then switches the size
        /// controls to suit the font: magnification combos or a numeric size box. It re-checks text
        /// lengths, and for non-outline OI types it resets the style and size combos to their first
        /// item.
        /// </summary>
        protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception is logged and swallowed, so a failure here leaves the dialog open with
            // the layout only partly updated.
            try
            {
                // FontIndex is set first because the next line derives FontType from it, and
                // SetFontInfo reads the combo's current item.
                newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;
                newPartLabelCDC.FontType = Helper.GetCalendarFontTypeByFontIndex(newPartLabelCDC.FontIndex);
                
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);

                // When outline fonts are off, the combo index alone picks the layout: indexes 1 to
                // 4 take one layout, 8 and 9 another, and 0 or any other index falls to the
                // default.
                if(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() == false)
                {
                    switch (formatPropertiesTabPage.FontCmbBx.SelectedIndex)
                    {
                        // Indexes 1 to 4 show the magnification combos and an enabled size combo
                        // and style combo, and they hide the numeric size box.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            formatPropertiesTabPage.lblMagnification.Visible = true;
                            formatPropertiesTabPage.lblMagnificationH.Visible = true;
                            formatPropertiesTabPage.magnificationHcmbBx.Visible = true;
                            formatPropertiesTabPage.magnificationWcmbBx.Visible = true;
                            formatPropertiesTabPage.SizeCmbEx.Enabled = true;
                            formatPropertiesTabPage.SizeCmbEx.Visible = true;
                            formatPropertiesTabPage.lblSize.Visible = true;
                            formatPropertiesTabPage.lblSize.Enabled = true;
                            formatPropertiesTabPage.lblStyle.Enabled = true;
                            formatPropertiesTabPage.StyleCmdEx.Enabled = true;

                            formatPropertiesTabPage.SizeIntegerInput.Visible = false;
                            formatPropertiesTabPage.labelSizeForNumUpDown.Visible = false;

                            break;
                        // Indexes 8 and 9 swap the magnification combos for the numeric size box.
                        // The box and its label are moved first onto the spots where the width
                        // combo and the magnification label sat, so they appear in the same place.
                        case 8:
                        case 9:
                            formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                            formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;

                            formatPropertiesTabPage.lblMagnification.Visible = false;
                            formatPropertiesTabPage.lblMagnificationH.Visible = false;
                            formatPropertiesTabPage.magnificationHcmbBx.Visible = false;
                            formatPropertiesTabPage.magnificationWcmbBx.Visible = false;
                            formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                            formatPropertiesTabPage.SizeCmbEx.Visible = false;
                            formatPropertiesTabPage.lblSize.Visible = false;
                            formatPropertiesTabPage.StyleCmdEx.Enabled = false;

                            formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                            formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                            
                            formatPropertiesTabPage.lblStyle.Enabled = false;
                            break;
                        // Index 0 and unlisted indexes match the first layout, except that the
                        // size combo and its label are shown but disabled. The numeric box is
                        // still moved into place while hidden, so a later switch to index 8 or 9
                        // finds it positioned.
                        case 0:
                        default:
                            formatPropertiesTabPage.lblMagnification.Visible = true;
                            formatPropertiesTabPage.lblMagnificationH.Visible = true;
                            formatPropertiesTabPage.magnificationHcmbBx.Visible = true;
                            formatPropertiesTabPage.magnificationWcmbBx.Visible = true;
                            formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                            formatPropertiesTabPage.SizeCmbEx.Visible = true; 
                            formatPropertiesTabPage.lblSize.Visible = true;
                            formatPropertiesTabPage.lblSize.Enabled = false;
                            formatPropertiesTabPage.StyleCmdEx.Enabled = true;

                            formatPropertiesTabPage.SizeIntegerInput.Visible = false;
                            formatPropertiesTabPage.labelSizeForNumUpDown.Visible = false;
                            
                            formatPropertiesTabPage.lblStyle.Enabled = true;

                            formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                            formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;


                            break;
                    }
                }
                else
                {
                    // When outline fonts are on, every font gets the numeric size box in place of
                    // the magnification and size combos. The style combo and its label are hidden
                    // as well.
                    formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location; //"Size"
                    formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;//"1x1-8x8"
                    formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                    formatPropertiesTabPage.lblMagnification.Visible = false;
                    formatPropertiesTabPage.lblMagnificationH.Visible = false;
                    formatPropertiesTabPage.magnificationHcmbBx.Visible = false;
                    formatPropertiesTabPage.magnificationWcmbBx.Visible = false;
                    formatPropertiesTabPage.SizeCmbEx.Visible = false;
                    formatPropertiesTabPage.lblSize.Visible = false;
                    formatPropertiesTabPage.StyleCmdEx.Visible = false;
                    formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                    formatPropertiesTabPage.lblStyle.Visible = false;

                    // The numeric size box accepts values up to 512 in the outline-font layout.
                    // The non-outline branches leave MaxValue as they find it.
                    formatPropertiesTabPage.SizeIntegerInput.MaxValue = 512;
                    
                }
                // Runs after the font change because the allowed text length is measured in bytes
                // of an encoding that Text_Changed chooses by font index, so existing texts may
                // now be over the limit.
                CheckAllTextBoxOverLimitLength();

                // The style and size combos are only reset for non-outline OI types. In the
                // outline case they stay hidden and keep their selection.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() == false)
                {
                    // if style combobox has items
                    if (formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
                    {
                        // Setting SelectedIndex to 0 on an empty ComboBox throws
                        // ArgumentOutOfRangeException, so the item count is checked first.
                        formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
                    }

                    // if size combobox has items
                    if (formatPropertiesTabPage.SizeCmbEx.Items.Count > 0)
                    {
                        formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 0;
                    }

                    // The style combo and its label end up visible in every non-outline layout,
                    // including indexes 8 and 9, where the switch above left the combo disabled.
                    formatPropertiesTabPage.StyleCmdEx.Visible = true;
                    formatPropertiesTabPage.lblStyle.Visible = true;
                }

            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
            
        }

        /// <summary>
        /// Fills the format page from the stored part data. The font index is prepared before the
        /// base call, and the size and style are restored after the font handler, because that
        /// handler resets both combos to index 0.
        /// </summary>
        public override void SetFormatPageInformation()
        {
            //Version 7.28_14 :Convert NV3 to NV4: Begin
            newPartLabelCDC.FontIndex = initialPartLabelCDC.FontIndex == -1 ? 0 : initialPartLabelCDC.FontIndex;
            // The base class fills the common format controls after FontIndex has been set. A
            // stored index of -1 has been mapped to 0, so the font combo never receives -1.
            base.SetFormatPageInformation();
            
            formatPropertiesTabPage.chkWithUnit.Checked = newPartLabelCDC.WithUnit == eCheckState.E_CHECKED;
            // A ComboBox does not raise SelectedIndexChanged when the index is set to the value it
            // already has. The handler is therefore called directly so the layout is always
            // applied.
            formatPropertiesTabPage.FontCmbBx.SelectedIndex = newPartLabelCDC.FontIndex;
            FontCmbBxSelectedIndexChanged(formatPropertiesTabPage.FontCmbBx, new EventArgs());

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() == false)
            {
                // Restores the stored size index, overriding the reset to 0 that the font handler
                // just made.
                formatPropertiesTabPage.SizeCmbEx.SelectedIndex = newPartLabelCDC.FontSizeIndex;
                // The text style is taken from calendarCDC_Original just before
                // SetStyleCmbBxSelection, so the style selection made next starts from the
                // original part's style rather than from the first item the font handler picked.
                newPartLabelCDC.TextStyle = calendarCDC_Original.TextStyle;
                SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
            }

            //Version 7.28_14 :Convert NV3 to NV4: End
        }

        /// <summary>
        /// Reduces the format tab to font, horizontal alignment and text color. It hides every
        /// control first and then re-shows only those, so any control not named here stays hidden.
        /// </summary>
        private void EnableDisableControlsOfFormatTab()
        {
            // Only direct children of formatPropertiesTabPage are hidden. Controls nested inside
            // containers are hidden only through their parent.
            foreach (Control ctrl in formatPropertiesTabPage.Controls)
            {
                ctrl.Visible = false;
             }

            formatPropertiesTabPage.FontCmbBx.Visible = true;
            formatPropertiesTabPage.FontCmbBx.Enabled = true;
            formatPropertiesTabPage.lblFont.Visible = true;
            formatPropertiesTabPage.lblFont.Enabled = true;

            formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = true;
            formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = true;
            formatPropertiesTabPage.lblAligntext.Visible = true;
            formatPropertiesTabPage.lblAligntextHorizontal.Enabled = true;

            formatPropertiesTabPage.customClrPkrTextColorF.Visible = true;
            formatPropertiesTabPage.customClrPkrTextColorF.Enabled = true;
            formatPropertiesTabPage.lbltextColor.Visible = true;
            formatPropertiesTabPage.lbltextColor.Enabled = true;

            // The text ID input is disabled but not made visible, so it stays hidden after the
            // loop above.
            formatPropertiesTabPage.TextIdIntegerInput.Enabled = false;
            //Version 7.28_14 :Convert NV3 to NV4: Begin
            formatPropertiesTabPage.lblAligntext.Location = formatPropertiesTabPage.lblAligntextVertical.Location;
            // The alignment controls are moved to the place of the vertical alignment controls,
            // which remain hidden.
            formatPropertiesTabPage.AlignTextHorizantalCmbX.Location = formatPropertiesTabPage.AlignTextVerticalCmbX.Location;
            // The text color label and picker are placed 25 pixels below the moved alignment
            // controls. For example, a label at (10, 60) puts the color label at (10, 85).
            formatPropertiesTabPage.lbltextColor.Location = new System.Drawing.Point(formatPropertiesTabPage.lblAligntext.Location.X, formatPropertiesTabPage.lblAligntext.Location.Y+25);
            formatPropertiesTabPage.customClrPkrTextColorF.Location = new System.Drawing.Point(formatPropertiesTabPage.AlignTextHorizantalCmbX.Location.X, formatPropertiesTabPage.AlignTextHorizantalCmbX.Location.Y+25);
            //Version 7.28_14 :Convert NV3 to NV4: End
        }

        /// <summary>
        /// Saves the part name on every keystroke of the name box rather than when the dialog
        /// closes.
        /// </summary>
        private void PartNameText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SavePartName(calendarPropertiesGeneralTabPage.txtPartName);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
            
        }

        /// <summary>
        /// Reacts to a change of calendar type. It resets time, clock, separator, device, date and
        /// week settings only when the selection moves into or out of CALENDERTYPE_YEAR_MONTH_DATE.
        /// A switch between two other types keeps the current settings.
        /// </summary>
        private void CalendarTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The time combo's handler is detached while its SelectedIndex is set below, so
                // CbTime_SelectedIndexChanged does not run part-way through the reset. It is
                // reattached at the end of the try block.
                calendarPropertiesGeneralTabPage.cbTime.SelectedIndexChanged -= new EventHandler(this.CbTime_SelectedIndexChanged);
                // The combo index is cast straight to CalendarType, so the order of the combo
                // items must match the enum values.
                CalendarType selectedCalendarType = (CalendarType)((ComboBox)sender).SelectedIndex;

                // Leaving the year-month-date type, for example for any other type, refills the
                // time list and selects clock index 0 and time index 4. It sets the hour and
                // minute separators to ":", clears the second separator and applies the h2m2
                // separator layout.
                if (lastSelectedCalendarType == CalendarType.CALENDERTYPE_YEAR_MONTH_DATE && selectedCalendarType != CalendarType.CALENDERTYPE_YEAR_MONTH_DATE)
                {
                    FillTime();
                    
                    // Clock index 0 is the "12hr" default according to the existing comment.
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex = 0; //"12hr" : Default clock type is "12hr";
                    calendarPropertiesGeneralTabPage.cbTime.SelectedIndex = 4; // Default time is "Hr:Min";
                    calendarPropertiesGeneralTabPage.txtHourTime.Text = ":";
                    calendarPropertiesGeneralTabPage.txtMinuteTime.Text = ":";
                    calendarPropertiesGeneralTabPage.txtSecondTime.Text = string.Empty;
                    SetTimeSeparatorEnableDisable(CalenderTime.h2m2);
                    SetDefalutDevice();

                    SetDateSettingsDefault();
                    SetWeekSettingsDefault();
                }
                else if (lastSelectedCalendarType != CalendarType.CALENDERTYPE_YEAR_MONTH_DATE && selectedCalendarType == CalendarType.CALENDERTYPE_YEAR_MONTH_DATE)
                {
                    // Entering the year-month-date type refills the time list, selects clock index
                    // 7 and time index 0, and enables the separator panel. It also sets day, hour
                    // and minute separators to ":" and applies the YEAR_MONTH_DATE_HOUR_MINUTE
                    // separator layout.
                    FillTime();
                    

                    //ensure 24hr is selected and text boxes are enabled
                    calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex = 7; // Default Clock-type is "24Hr";
                    calendarPropertiesGeneralTabPage.PanelTs.Enabled = true;
                    
                    calendarPropertiesGeneralTabPage.cbTime.SelectedIndex = 0; // Default Time is "Year/Month/Date:Hr:Min";
                    calendarPropertiesGeneralTabPage.txtDayTime.Text = ":";
                    calendarPropertiesGeneralTabPage.txtHourTime.Text = ":";
                    calendarPropertiesGeneralTabPage.txtMinuteTime.Text = ":";
                    calendarPropertiesGeneralTabPage.txtSecondTime.Text = string.Empty;
                    SetTimeSeparatorEnableDisable(CalenderTime.YEAR_MONTH_DATE_HOUR_MINUTE);
                    SetDefalutDevice();

                    SetDateSettingsDefault();
                    SetWeekSettingsDefault();
                }

                // Runs for every type change, including those that skip both reset branches.
                CalendarTypeChanged();

                // The new type is recorded only after the reset and CalendarTypeChanged, so that
                // the next change is compared against this selection.
                lastSelectedCalendarType = (CalendarType)((ComboBox)sender).SelectedIndex;

                // Reattaches the time handler detached at the start, so each pass keeps exactly
                // one subscription.
                calendarPropertiesGeneralTabPage.cbTime.SelectedIndexChanged += new EventHandler(this.CbTime_SelectedIndexChanged);

                
                // The example is rebuilt after all defaults are in place. It uses the clock combo
                // index cast to ClockType together with the newly selected calendar type.
                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex, selectedCalendarType);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        //Version 7.28_14 :Convert NV3 to NV4: Begin
        private void CbDsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The date-style index is cast to CalendarMonth, so the combo items must follow
                // the enum order.
                CalendarMonth flag = (CalendarMonth)calendarPropertiesGeneralTabPage.cbDsType.SelectedIndex;

                // Month text box handlers are detached around SetMonthGroupTextInfo, so that any
                // text it writes into the month boxes does not pass through Text_Changed
                // filtering.
                UnSubscribMonthTxtChangeEvent();
                SetMonthGroupTextInfo(flag);
                SubscribMonthTxtChangeEvent();

                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex,
                      (CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        //Version 7.28_14 :Convert NV3 to NV4: Begin
        private void CbWsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the date-style handler, applied to the seven weekday boxes and
                // WeekFormat.
                WeekFormat selectdWeekFor = (WeekFormat)calendarPropertiesGeneralTabPage.cbWsType.SelectedIndex;
                UnSubscribWeekTxtChangeEvent();
                SetWeekGroupTextInfo(selectdWeekFor);
                SubscribWeekTxtChangeEvent();

                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex,
                 (CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Removing with a new EventHandler works because delegates compare equal by target and
        /// method, and removing a handler that is not attached does nothing. Calls must stay paired
        /// with SubscribWeekTxtChangeEvent, since subscribing twice would run Text_Changed twice
        /// per edit.
        /// </summary>
        private void UnSubscribWeekTxtChangeEvent()
        {
            calendarPropertiesGeneralTabPage.txtSun.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMon.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtTues.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtWed.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtThur.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtFri.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtSat.TextChanged -= new EventHandler(this.Text_Changed);
        }

        /// <summary>
        /// Adds Text_Changed to each weekday box. Each call adds one more subscription, so it
        /// should follow a matching unsubscribe.
        /// </summary>
        private void SubscribWeekTxtChangeEvent()
        {
            calendarPropertiesGeneralTabPage.txtSun.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMon.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtTues.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtWed.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtThur.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtFri.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtSat.TextChanged += new EventHandler(this.Text_Changed);
        }

        /// <summary>
        /// Month counterpart of UnSubscribWeekTxtChangeEvent, covering all twelve month text boxes.
        /// </summary>
        private void UnSubscribMonthTxtChangeEvent()
        {
            calendarPropertiesGeneralTabPage.txtJan.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtFeb.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMar.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtApri.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMay.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtJune.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtJuly.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtAug.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtSep.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtOct.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtNov.TextChanged -= new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtDec.TextChanged -= new EventHandler(this.Text_Changed);
        }

        /// <summary>
        /// Month counterpart of SubscribWeekTxtChangeEvent. It must be balanced with
        /// UnSubscribMonthTxtChangeEvent in the same way.
        /// </summary>
        private void SubscribMonthTxtChangeEvent()
        {
            calendarPropertiesGeneralTabPage.txtJan.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtFeb.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMar.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtApri.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtMay.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtJune.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtJuly.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtAug.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtSep.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtOct.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtNov.TextChanged += new EventHandler(this.Text_Changed);
            calendarPropertiesGeneralTabPage.txtDec.TextChanged += new EventHandler(this.Text_Changed);
        }
        //Version 7.28_14 :Convert NV3 to NV4: End

        //Version 7.28_14 :Convert NV3 to NV4: End

        private void CbTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The calendar type is read as a raw combo index, because the time list maps onto
                // CalenderTime differently when that index is 3.
                int calender_type = calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex;
                CalenderTime currentSeletedTime = (CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex;

                if (calender_type == 3)
                {
                    // With calendar type index 3, the time index is shifted by 6 through enum
                    // arithmetic on the underlying value. For example, time index 2 becomes
                    // CalenderTime value 8.
                    currentSeletedTime = (CalenderTime)calendarPropertiesGeneralTabPage.cbTime.SelectedIndex + 6;
                }

                // Updates the separator panels before the example text is rebuilt, so the example
                // reflects the new format.
                SetTimeSeparatorEnableDisable(currentSeletedTime);

                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex,
                 (CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enables or disables the seconds panel, the DD panel and the AM/PM separator boxes
        /// according to which fields the chosen time format contains. CalenderTime values not
        /// listed in the switch leave all three unchanged.
        /// </summary>
        private void SetTimeSeparatorEnableDisable(CalenderTime selectedTime)
        {
            switch (selectedTime)
            {
                // Formats without minutes, such as hour only or date only, disable both panels and
                // the AM/PM boxes.
                case CalenderTime.HOUR://Hr
                case CalenderTime.YEAR_MONTH_DATE:
                case CalenderTime.YEAR_MONTH:
                case CalenderTime.MONTH_DATE:
                case CalenderTime.DATE:
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = false;
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = false;
                    SetAMPMGroupEnableOrDisable(false);
                    break;

                // Formats that include an hour but no AM/PM enable only the seconds panel.
                case CalenderTime.DAY_HOUR_MINUTES://Day/Hr:Min
                case CalenderTime.MONTH_DATE_HOUR_MINUTES://Month/Date-Hr:Min
                case CalenderTime.DATE_HOUR_MINUTES://Date-Hr:Min
                case CalenderTime.MONTH_DATE_HOUR:
                case CalenderTime.DATE_HOUR:
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = true;
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = false;
                    SetAMPMGroupEnableOrDisable(false);
                    break;
                // Only the full year-month-date-hour-minute format enables both the DD panel and
                // the seconds panel.
                case CalenderTime.YEAR_MONTH_DATE_HOUR_MINUTE:
                    SetAMPMGroupEnableOrDisable(false);
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = true;
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = true;
                    break;
                // Minutes and seconds enable the DD panel but not the seconds panel.
                case CalenderTime.MINUTES_SECONDS://Min:Sec
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = false;
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = true;
                    SetAMPMGroupEnableOrDisable(false);
                    break;
                // Hour-minute formats, with or without seconds, enable the AM/PM boxes and the
                // seconds panel.
                case CalenderTime.h2m2://Hr:Min
                case CalenderTime.h2m2s2://Hr:Min:Sec
                    SetAMPMGroupEnableOrDisable(true);
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = true;
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = false;
                    break;
                // Formats ending in AM/PM enable only the AM/PM boxes.
                case CalenderTime.HOUR_MERIDIEM://Hr-AM/PM
                case CalenderTime.HOUR_MINUTES_MERIDIEM:
                    SetAMPMGroupEnableOrDisable(true);
                    calendarPropertiesGeneralTabPage.panelSecond.Enabled = false;
                    calendarPropertiesGeneralTabPage.panelDD.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Sets Enabled on both AM/PM separator boxes and their labels together, so the four
        /// controls always share one state.
        /// </summary>
        private void SetAMPMGroupEnableOrDisable(bool isenabled)
        {
            calendarPropertiesGeneralTabPage.txtAmseparator.Enabled = isenabled;
            calendarPropertiesGeneralTabPage.lblAmSymble.Enabled = isenabled;
            calendarPropertiesGeneralTabPage.txtPmseparator.Enabled = isenabled;
            calendarPropertiesGeneralTabPage.lblPmSymble.Enabled = isenabled;
        }

        /// <summary>
        /// Shows or hides the same four AM/PM controls that SetAMPMGroupEnableOrDisable enables.
        /// </summary>
        private void SetAMPMGroupVisible(bool isvisible)
        {
            calendarPropertiesGeneralTabPage.txtAmseparator.Visible = isvisible;
            calendarPropertiesGeneralTabPage.lblAmSymble.Visible = isvisible;
            calendarPropertiesGeneralTabPage.txtPmseparator.Visible = isvisible;
            calendarPropertiesGeneralTabPage.lblPmSymble.Visible = isvisible;
        }


        #region Text Changed Events


        /// <summary>
        /// Rebuilds the example string when a text box loses focus, from the current clock and
        /// calendar type indexes.
        /// </summary>
        private void Text_LostFocus(object sender, EventArgs e)
        {
            try
            {
                calendarPropertiesGeneralTabPage.lblExampleString.Text = GetTotalExmaple((ClockType)calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex,
                 (CalendarType)calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Filters the text of a separator, month or weekday box after each edit. It drops
        /// disallowed characters for the seven-segment font, or trims the text to the byte limit of
        /// the font's encoding for other fonts, then writes the result back and restores the caret.
        /// The handler detaches itself first, so writing txt.Text does not call it again.
        /// </summary>
        private void Text_Changed(object sender, EventArgs e)
        {       
            //Version 7.28_14 :Convert NV3 to NV4: Begin
            try
            {
                ((TextBox)sender).TextChanged -= new System.EventHandler(this.Text_Changed);
                TextBox txt = sender as TextBox;
                int LengthDif = 0;
                int caretPos = 0;
                String tmpTxt = string.Empty;

                // With the seven-segment font, each character is checked against
                // sevenSegmentValidString and kept only when IsInvalidCharacter returns false. No
                // byte limit is applied in this branch.
                if (formatPropertiesTabPage.FontCmbBx.SelectedItem.ToString() == sevenSegment)
                {
                    for (int i = 0; i < txt.TextLength; i++)
                    {
                        if (!WNVHelperFunction.IsInvalidCharacter(txt.Text[i],sevenSegmentValidString))
                        {
                            tmpTxt += txt.Text[i].ToString();
                        }
                    }
                }
                else
                {
                    // For other fonts, the encoding is chosen by font index, and the text's byte
                    // count in that encoding is compared with limitLength.
                    Encoding bigEdian = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguageForCalendar(formatPropertiesTabPage.FontCmbBx.SelectedIndex));

                    if (bigEdian.GetByteCount(txt.Text) > limitLength)
                    {
                        // CutLimitString shortens the text only when it is over the limit.
                        // Otherwise the text is kept unchanged.
                        tmpTxt = CutLimitString(bigEdian,  txt.Text);
                    }
                    else
                    {
                        tmpTxt = txt.Text;
                    }
                }

                // The box is rewritten only when filtering changed the text and the result fits
                // MaxLength. Otherwise the typed text stays as it is.
                if (tmpTxt != txt.Text && tmpTxt.Length <= txt.MaxLength)
                {
                    // The caret is moved back by the number of removed characters, so typing "12X"
                    // at the end with X dropped gives LengthDif 1 and the caret goes from 3 to 2,
                    // right after "12". If the removed characters lie after the caret the result
                    // would be negative, so it is kept at zero or above.
                    LengthDif = txt.Text.Length - tmpTxt.Length;
                    caretPos = Math.Max(0, txt.SelectionStart - LengthDif);
                    // Assigning Text moves the caret to the start, so the caret position computed
                    // above is applied right after.
                    txt.Text = tmpTxt;
                    txt.SelectionStart = caretPos;
                }

                ((TextBox)sender).TextChanged += new System.EventHandler(this.Text_Changed);
               
            }
            catch (Exception exc)
            {
                // On an exception the handler is not reattached to this box, because the
                // re-subscription line is skipped.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
            //Version 7.28_14 :Convert NV3 to NV4: End

        }
        #endregion
    }
}
