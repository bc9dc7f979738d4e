/*
 * Fills the calendar dialog's combo boxes with localized entries, rebuilds the Format tab's
 * layout, and keeps the General tab's text fields within a byte limit. The combo fill methods
 * clear each list before adding, so calling them again does not duplicate entries, and the order
 * of entries decides what each SelectedIndex means. InitFormatTab loads the Format tab's combos,
 * hides the controls the calendar does not use, and moves the remaining ones into new positions
 * before it subscribes events and loads page data. CheckAllTextBoxOverLimitLength measures each
 * text field in the encoding chosen by the selected font, then passes any field over limitLength
 * to GetTenBytesLimit, which calls CutLimitString. A flag passed by ref through this chain limits
 * the warning to one per check.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Global;
using DevComponents.DotNetBar;
using System.Drawing;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Adds four entries to cbDsType; their order is the index that SelectedIndex reports for
        /// each choice, so reordering them changes what a stored index selects.
        /// </summary>
        private void FillMonth()
        {
            calendarPropertiesGeneralTabPage.cbDsType.Items.Clear();
            calendarPropertiesGeneralTabPage.cbDsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_MONTH_123"));
            calendarPropertiesGeneralTabPage.cbDsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_MONTH_JAN"));
            calendarPropertiesGeneralTabPage.cbDsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_MONTH_JANFEBMAR"));
            calendarPropertiesGeneralTabPage.cbDsType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_MONTH_CUSTOMIZE"));
        }

        /// <summary>
        /// Adds the eight date layouts to cbDate, four-digit-year forms first, then two-digit-year
        /// forms, then the forms without a year; the position of each entry is its selection index.
        /// </summary>
        private void FillDate()
        {
            calendarPropertiesGeneralTabPage.cbDate.Items.Clear();
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_YYYYMMDD"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_MMDDYYYY"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_DDMMYYYY"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_YYMMDD"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_MMDDYY"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_DDMMYY"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_MMDD"));
            calendarPropertiesGeneralTabPage.cbDate.Items.Add(XMLResourceManager.Default.GetMLString("CMB_DATE_TYPE_ITEM_DDMM"));
        }


        /// <summary>
        /// CheckAllTextBoxOverLimitLength casts cbClockType.SelectedIndex straight to ClockType, so
        /// these ten entries must stay in the same order as that enum's values or the example
        /// string will describe a different layout.
        /// </summary>
        private void FillClockType()
        {
            calendarPropertiesGeneralTabPage.cbClockType.Items.Clear();
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DATEANDDAYOFTHEWEEKANDTIME"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DATEANDDAYOFTHEWEEK"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DATEANDTIME"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DATE"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_TIMEANDDATEANDDAYOFTHEWEEK"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_TIMEANDDATE"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_TIMEANDDAYOFTHEWEEK"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_TIME"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DAYOFTHEWEEKANDTIME"));
            calendarPropertiesGeneralTabPage.cbClockType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CLOCK_TYPE_ITEM_DAYOFTHEWEEK"));
        }

        /// <summary>
        /// cbCalendarType.SelectedIndex is cast straight to CalendarType when the example label is
        /// built, so the order of these four entries must match that enum.
        /// </summary>
        private void FillCalendarType()
        {
            calendarPropertiesGeneralTabPage.cbCalendarType.Items.Clear();
            calendarPropertiesGeneralTabPage.cbCalendarType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CALENDAR_TYPE_ITEM_CLOCK"));
            calendarPropertiesGeneralTabPage.cbCalendarType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CALENDAR_TYPE_ITEM_ALARM"));
            calendarPropertiesGeneralTabPage.cbCalendarType.Items.Add(XMLResourceManager.Default.GetMLString("CMB_CALENDAR_TYPE_ITEM_CLOCKALARM"));
            calendarPropertiesGeneralTabPage.cbCalendarType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CALENDAR_ELAPSED_TIME_50"));
        }

        /// <summary>
        /// Both alarm day-of-week combos are cleared first so that repeated calls replace their
        /// lists instead of appending a second week.
        /// </summary>
        private void FillDayoftheWeek()
        {
            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.Items.Clear();
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.Items.Clear();
            object[] oItems =
            {
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_SUN", "Sun")), 
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_MON", "Mon")),
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_TUE", "Tue")), 
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_WED", "Wed")), 
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_THU", "Thu")),
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_FRI", "Fri")), 
                new ComboBoxItem(string.Empty, XMLResourceManager.Default.GetMLString("CMB_CALENDAR_WEEKTYPE_TIEM_SAT", "Sat")),
            };

            // The same array, and so the same seven item objects, goes into both combos, with
            // Sunday first; index 0 means Sunday in either list.
            calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.Items.AddRange(oItems);
            calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.Items.AddRange(oItems);
        }

        //For reinitializing Fromat tab in Update Properties.
        public override void InitFormatTab()
        {
            // Enabled states are applied once here, before the combos are filled, and again near
            // the end of this method, after the font check handler has run.
            EnableDisableControlsOfFormatTab();
            // Each loader receives the tab page's control field by ref, so it can read the control
            // and also replace the reference stored in the field.
            this.LoadFontCmbBx(ref this.formatPropertiesTabPage.FontCmbBx);
            this.LoadStyleCmbBx(ref this.formatPropertiesTabPage.StyleCmdEx);
            this.LoadAlignTextVerticalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextVerticalCmbX);
            this.LoadAlignTextHorizontalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextHorizantalCmbX);
            this.LoadMagnificationCmbBoxes(ref this.formatPropertiesTabPage.magnificationWcmbBx, ref this.formatPropertiesTabPage.magnificationHcmbBx);
           

            // The calendar hides the separate alignment controls, vertical writing, the text color
            // and the change color controls, then repositions the change color block.
            SetAlignTextHorizontalVertical(false);
            formatPropertiesTabPage.chkVerticalWriting.Visible = false;
            SetTextColorVisibility(false);
            SetChangeColorControlVisibility(false);
            SetChangeColorLocation();

            // The numeric display options are hidden while the size controls stay visible, and the
            // size combo is then filled for this dialog.
            SetNumericDisplayVisibility(false);
            SetSizeControlVisibility(true);

            this.LoadSizeCombo();
            // Message data display controls are hidden and numeric data display controls are
            // shown, so the Format tab uses the numeric layout.
            SetMessageDataDisplayVisibility(false);
            SetNumericDataDisplayVisibility(true);
            // Point is a value type, so these locals hold copies of the style positions taken
            // before they are overwritten; this lets the style pair and the size pair trade places
            // without a third temporary position.
            Point  point = this.formatPropertiesTabPage.lblStyle.Location;
            Point point2 = this.formatPropertiesTabPage.StyleCmdEx.Location;
            // After these four assignments the style label and combo sit where the size controls
            // were, and the size label and combo sit where the style controls were.
            this.formatPropertiesTabPage.lblStyle.Location = this.formatPropertiesTabPage.lblSize.Location;
            this.formatPropertiesTabPage.StyleCmdEx.Location = this.formatPropertiesTabPage.SizeCmbEx.Location;
            this.formatPropertiesTabPage.lblSize.Location = point;
            this.formatPropertiesTabPage.SizeCmbEx.Location = point2;

            // The magnification row takes the row of the hidden horizontal alignment controls. The
            // main label takes that label's full position, while the H label and the two combos
            // keep their own X and take only its Y.
            formatPropertiesTabPage.lblMagnification.Location = this.formatPropertiesTabPage.lblAligntextHorizontal.Location;
            this.formatPropertiesTabPage.lblMagnificationH.Location = new Point(formatPropertiesTabPage.lblMagnificationH.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            this.formatPropertiesTabPage.magnificationHcmbBx.Location = new Point(formatPropertiesTabPage.magnificationHcmbBx.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            this.formatPropertiesTabPage.magnificationWcmbBx.Location = new Point(formatPropertiesTabPage.magnificationWcmbBx.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);

            // A single cmbAlignText, with its label, takes the spot of the vertical alignment
            // combo and label. The separate horizontal and vertical alignment controls are then
            // hidden so the two layouts do not overlap.
            formatPropertiesTabPage.cmbAlignText.Location = formatPropertiesTabPage.AlignTextVerticalCmbX.Location;
            formatPropertiesTabPage.lblAligntext.Location = formatPropertiesTabPage.lblAligntextVertical.Location;
            formatPropertiesTabPage.lblAligntext.Visible = true;
            formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = false;
            formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
            formatPropertiesTabPage.lblAligntextHorizontal.Visible = false;
            formatPropertiesTabPage.lblAligntextVertical.Visible = false;

            // Loads the single alignment combo, applies the font check box state, and refreshes
            // the enabled states that depend on both of them.
            LoadAlignTextCmbBx();
            OnCheckChangeFontWithCheckedChanged();
            EnableDisableControlsOfFormatTab();
            // Events are subscribed before SetFormatPageInformation, so the handlers are already
            // attached while it loads the page from the stored data.
            FormatTabpageSubscribeEvents();
            SetFormatPageInformation();
            // The text color picker is set from calendarCDC_LocalCopy after the page information
            // has been loaded.
            this.formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor = this.calendarCDC_LocalCopy.TextColor;

            formatPropertiesTabPage.FontCmbBx.Focus();
        }

        /// <summary>
        /// Checks each of the 28 General tab text fields against limitLength in bytes rather than
        /// characters, truncates any field that is too long, then rebuilds the example label from
        /// the corrected text.
        /// </summary>
        private void CheckAllTextBoxOverLimitLength()
        {
            // The encoding name comes from the font combo's selected index, so the same text can
            // pass under one font and fail under another. A character that takes two bytes in a
            // double-byte code page counts twice toward the limit.
            System.Text.Encoding enc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguageForCalendar(formatPropertiesTabPage.FontCmbBx.SelectedIndex));
            // A single flag is shared by reference across every field, so at most one warning box
            // appears per check however many fields are cut.
            bool isMessageShowed = false;

            // The test is strictly greater than, so a field whose text is exactly limitLength
            // bytes is kept unchanged.
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtDayTime.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtDayTime.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtDayTime.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtHourTime.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtHourTime.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtHourTime.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtMinuteTime.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtMinuteTime.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtMinuteTime.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtSecondTime.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtSecondTime.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtSecondTime.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtAmseparator.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtAmseparator.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtAmseparator.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtPmseparator.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtPmseparator.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtPmseparator.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtYearDate.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtYearDate.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtYearDate.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtMonthDate.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtMonthDate.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtMonthDate.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtDayDate.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtDayDate.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtDayDate.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtJan.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtJan.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtJan.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtFeb.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtFeb.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtFeb.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtMar.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtMar.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtMar.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtApri.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtApri.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtApri.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtMay.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtMay.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtMay.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtJune.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtJune.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtJune.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtJuly.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtJuly.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtJuly.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtAug.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtAug.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtAug.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtSep.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtSep.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtSep.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtOct.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtOct.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtOct.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtNov.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtNov.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtNov.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtDec.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtDec.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtDec.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtSun.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtSun.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtSun.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtMon.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtMon.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtMon.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtTues.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtTues.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtTues.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtWed.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtWed.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtWed.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtThur.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtThur.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtThur.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtFri.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtFri.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtFri.Text, ref isMessageShowed);
            }
            if (enc.GetByteCount(this.calendarPropertiesGeneralTabPage.txtSat.Text) > limitLength)
            {
                this.calendarPropertiesGeneralTabPage.txtSat.Text = this.GetTenBytesLimit(enc, this.calendarPropertiesGeneralTabPage.txtSat.Text, ref isMessageShowed);
            }

            // Runs whether or not any field was cut. If a combo has no selection, SelectedIndex is
            // -1 and the cast produces an enum value that has no name, without throwing.
            this.calendarPropertiesGeneralTabPage.lblExampleString.Text = this.GetTotalExmaple((ClockType)this.calendarPropertiesGeneralTabPage.cbClockType.SelectedIndex, (CalendarType)this.calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex, false);

        } 

        /// <summary>
        /// Shows the over-limit warning only when the caller's flag is still false, then sets it.
        /// The message box is modal, so the text is cut only after the user closes it. Returns the
        /// truncated text from CutLimitString.
        /// </summary>
        private string GetTenBytesLimit(Encoding enc,string text, ref bool isMessageshowed)
        {
            if (!isMessageshowed)
            {
                // The localized message is formatted with limitLength as its first argument, so
                // the warning reports the same byte limit that the check uses.
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_TEXT_ENCODING_OVER_MAX_BYTES_LIMIT_50"), this.limitLength.ToString()), this.errMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isMessageshowed = true;
            }
            return this.CutLimitString(enc, text);
        }

        /// <summary>
        /// Builds the longest prefix of text whose summed per-character byte counts stay within
        /// limitLength, and returns an empty string for empty text.
        /// </summary>
        private string CutLimitString(Encoding enc, string text)
        {
            string result = string.Empty;
            int SumTextbyteCount = 0;

            // Stops at the first character that would overflow, so later shorter characters are
            // never used to fill the space. For example, with a limit of 10 bytes, nine one-byte
            // characters followed by a two-byte character reach 11 at the tenth character, and the
            // nine-byte prefix is returned.
            foreach (char c in text)
            {
                // Each character is counted on its own, so the total is the sum of
                // single-character encodings rather than one count of the whole string.
                SumTextbyteCount = SumTextbyteCount + enc.GetByteCount(c.ToString());

                if (SumTextbyteCount > this.limitLength)
                {
                    break;
                }
                result = result + c.ToString();
            }
            return result;
        }


    }
}
