/*
 * Fills the line chart X-axis tab from LineChartCDC_LocalCopy and keeps the tab's enabled and
 * visible states in step with its checkboxes. The loading methods read the cursor settings and two
 * parallel groups of format settings: DateAndTimeDataInfoCDC drives the dateAndTimeFontAndFormat
 * panel and CursorInfoCDC drives the cursorFontAndFormat panel, with stored enum values mapped to
 * combo indexes. The EnableDisable methods read only the checkboxes' current Checked values, so
 * they give correct results only after those checkboxes have been loaded. The current OI type's
 * outline-font flag decides whether each panel shows a size spin box or the magnification and
 * style controls. The line type and size combos are filled with items before their selection is
 * set.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.DialogManager.UserControls.Chart;

namespace WindOINV3.DialogEventHandlers
{
    partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region Cursor Display
        /// <summary>
        /// Loads the cursor group from LineChartCDC_LocalCopy: display, touch and position
        /// checkboxes, the position device, the two store targets, cursor line type, size and
        /// color, and the show-date-under-cursor flag. Items are added to the line combos before
        /// their SelectedIndex is set, because WinForms throws when SelectedIndex is beyond
        /// Items.Count.
        /// </summary>
        private void SetCursorDateAndTimeControls()
        {
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkDisplayCursor,
                LineChartCDC_LocalCopy.AxisData.XAxisData.ShowCursor);

            // Setting Checked from code raises CheckedChanged when the value changes. The handler
            // is detached while the stored value loads and reattached afterwards, so loading does
            // not run the code meant for a user's click.
            lineChartPropertyXAxisTabPage.chkCursorTouch.CheckedChanged -= ChkCursorTouch_CheckedChanged;
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkCursorTouch,
                LineChartCDC_LocalCopy.AxisData.XAxisData.CursorTouch);
            lineChartPropertyXAxisTabPage.chkCursorTouch.CheckedChanged += ChkCursorTouch_CheckedChanged;

            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkCursorPosition,
                LineChartCDC_LocalCopy.AxisData.XAxisData.SpecifyCursorDisplayPosition);
            // The position device text is loaded only when the stored flag leaves this box
            // checked; otherwise the text box keeps its current text.
            if (lineChartPropertyXAxisTabPage.chkCursorPosition.Checked)
            {
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtCursorDisplayPosition,
                    LineChartCDC_LocalCopy.CursorPositionControlDevice);
            }

            // The store text box and button are enabled straight from the stored state. For
            // example, E_CHECKED enables both, and any other eCheckState value disables them.
            // EnableDisableCursorControls later also requires the display-cursor box to be
            // checked.
            bool isDataLogDataCheck = (LineChartCDC_LocalCopy.IsDataLogDataCheck == eCheckState.E_CHECKED);
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkStoreNumaricalData,
                LineChartCDC_LocalCopy.IsDataLogDataCheck);
            lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Enabled = isDataLogDataCheck;
            lineChartPropertyXAxisTabPage.btnStoreNumaricalData.Enabled = isDataLogDataCheck;
            // The device text is passed in whether or not the box was just enabled, so a disabled
            // box still carries the stored device.
            UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtStoreNumaricalData,
                LineChartCDC_LocalCopy.DataLogDataDevice);

            // Same pattern as the numerical store above: only E_CHECKED enables the text box and
            // its button, and the date/time device text is loaded in either case.
            bool isDateAndTimeCheck = (LineChartCDC_LocalCopy.IsDateAndTimeCheck == eCheckState.E_CHECKED);
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData,
                LineChartCDC_LocalCopy.IsDateAndTimeCheck);
            lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Enabled = isDateAndTimeCheck;
            lineChartPropertyXAxisTabPage.btnStoreDataAndTimeData.Enabled = isDateAndTimeCheck;
            UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData,
                LineChartCDC_LocalCopy.DateAndTimeDevice);

            // Both combos are filled first so that the two Set calls after them have items to
            // select from.
            InitLineTypeComboCursorTab();
            InitLineSizeComboCursorTab();
            SetLineTypeIntoCombo();
            SetLineSizeToCombo();

            // The cursor line color is copied as is; the color picker's enabled state is set
            // separately in EnableDisableCursorControls.
            lineChartPropertyXAxisTabPage.colorPickerLineColor.SelectedColor
                = LineChartCDC_LocalCopy.CursorLineColor;

            // The handler is detached for the same reason as the cursor-touch box: the stored
            // value must load without running the change handler.
            lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.CheckedChanged -= ChkShowCursorDataAndTimeData_CheckedChanged;
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData,
                LineChartCDC_LocalCopy.ShowDateAndTimeUnderCursor);
            lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.CheckedChanged += ChkShowCursorDataAndTimeData_CheckedChanged;

            //For multi OI type
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.InitialAllComboBoxItems();
        }

        /// <summary>
        /// Loads the shared font and format settings into both panels. Each helper sets a
        /// dateAndTimeFontAndFormat control from DateAndTimeDataInfoCDC and the matching
        /// cursorFontAndFormat control from CursorInfoCDC. The switch-based helpers leave a combo's
        /// selection as it was when the stored value has no mapped index, and they need the combos
        /// to already hold their items in the expected order.
        /// </summary>
        private void SetDateAndTimeDataAndCursorControls()
        {
            SetFontStyleInCombo();
            PopulateMagnificationCmbBoxes();
            SetColorPickerControls();

            SetDisplayItemInCombo();
            SetDateTypeInCombo();
            SetYearInCombo();
            SetMonthInCombo();
            SetTimeCombo();
            SetAxisDisplayPosition();
        }

        /// <summary>
        /// Chooses which font controls the date/time stamp panel shows, then enables the stamp
        /// controls from the tick and stamp checkboxes. Because it reads the current Checked
        /// values, it must run after chkShowTicks and chkShowDateAndTimeStamp are loaded.
        /// </summary>
        private void InitialDateAndTimeControlsInXAixsTab()
        {
            // The two groups are always opposite. With outline fonts on, lblSize and numSizeValue
            // are shown and the magnification, height, width and style labels and combos are
            // hidden; with outline fonts off, it is the reverse.
            bool isOutlineFontEnable = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            //Show/hide font setting items due to multi OI Type
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.lblMagnification.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.lblHeight.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.lblWidth.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbHeight.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbWidth.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbStyle.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.lblStyle.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.lblSize.Visible = isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Visible = isOutlineFontEnable;                                                       

            // Day and Date Format
            bool isTickVisible = lineChartPropertyXAxisTabPage.chkShowTicks.Checked;
            // With ticks off, the stamp checkbox is disabled but keeps its Checked value. That is
            // why the next lines test both flags: the format panel and stamp count labels are
            // enabled only when ticks are on and the stamp box is checked.
            lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Enabled = isTickVisible;

            bool isDateAndTimeStampVisible = lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Enabled = isTickVisible && isDateAndTimeStampVisible;
            lineChartPropertyXAxisTabPage.lblStampCount.Enabled = isTickVisible && isDateAndTimeStampVisible;
            lineChartPropertyXAxisTabPage.lblStampCountValue.Enabled = isTickVisible && isDateAndTimeStampVisible;        
        }

        /// <summary>
        /// Switches the cursor label panel between size spin box and magnification and style
        /// controls, using the same outline-font rule as the date/time panel. Unlike that method it
        /// sets visibility only; the panel's enabled state is left to EnableDisableCursorControls.
        /// </summary>
        private void InitialCursorControlsInXAixsTab()
        {
            bool isOutlineFontEnable = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            //Show/hide font setting items due to multi OI Type
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.lblMagnification.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.lblHeight.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.lblWidth.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbHeight.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbWidth.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbStyle.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.lblStyle.Visible = !isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.lblSize.Visible = isOutlineFontEnable;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Visible = isOutlineFontEnable;                                      
      
        }

        /// <summary>
        /// Recomputes the enabled state of every cursor control from the current checkboxes, with
        /// chkDisplayCursor as the master switch. Every dependent control is disabled when it is
        /// unchecked, whatever the dependent boxes hold. Call it after loading and after any of
        /// these checkboxes change.
        /// </summary>
        private void EnableDisableCursorControls()
        {
            bool isDisplayCursorChk = lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked;
            bool isCursorTouchChk = lineChartPropertyXAxisTabPage.chkCursorTouch.Checked;
            bool isSpecifyCursorDisplayPositionChk = lineChartPropertyXAxisTabPage.chkCursorPosition.Checked;

            lineChartPropertyXAxisTabPage.chkCursorTouch.Enabled = isDisplayCursorChk;
            // The position checkbox needs both display cursor and cursor touch. The position text
            // box and button below test display cursor and the position box only, not the touch
            // box.
            lineChartPropertyXAxisTabPage.chkCursorPosition.Enabled =
                (isDisplayCursorChk && isCursorTouchChk);

            lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Enabled = 
                (isDisplayCursorChk && isSpecifyCursorDisplayPositionChk);
            lineChartPropertyXAxisTabPage.btnCursorDisplayPosition.Enabled = 
                (isDisplayCursorChk && isSpecifyCursorDisplayPositionChk);
            lineChartPropertyXAxisTabPage.lblCursorPositionData.Enabled = isDisplayCursorChk;

            // Each store option follows the same rule: its checkbox follows the master, and its
            // text box and button need the master and their own box. For example, display on with
            // store off enables the checkbox and disables the text box and button; display off
            // disables all three.
            bool isStoreNumaricalData = lineChartPropertyXAxisTabPage.chkStoreNumaricalData.Checked;
            lineChartPropertyXAxisTabPage.chkStoreNumaricalData.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Enabled = 
                (isDisplayCursorChk && isStoreNumaricalData);
            lineChartPropertyXAxisTabPage.btnStoreNumaricalData.Enabled = 
                (isDisplayCursorChk && isStoreNumaricalData);

            bool isStoreDateAndTimeChk = lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.Checked;
            lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Enabled = 
                (isDisplayCursorChk && isStoreDateAndTimeChk);
            lineChartPropertyXAxisTabPage.btnStoreDataAndTimeData.Enabled =
                (isDisplayCursorChk && isStoreDateAndTimeChk);

            lineChartPropertyXAxisTabPage.lblCursorType.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.lblLineType.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.cmbLineType.Enabled = isDisplayCursorChk;

            lineChartPropertyXAxisTabPage.lblLineSize.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.cmbLineSize.Enabled = isDisplayCursorChk;

            lineChartPropertyXAxisTabPage.lblLineColor.Enabled = isDisplayCursorChk;
            lineChartPropertyXAxisTabPage.colorPickerLineColor.Enabled = isDisplayCursorChk;

            // The cursor label panel needs both display cursor and show-date-under-cursor checked;
            // the show checkbox itself needs only the master.
            lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.Enabled = isDisplayCursorChk;
            bool isShowDateAndTimeUnderCursorChk =
                lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.Checked;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.Enabled =
                (isDisplayCursorChk && isShowDateAndTimeUnderCursorChk);
        }

        /// <summary>
        /// All six center-data controls, including the date and time labels, text box and button,
        /// follow the single display-data-at-center checkbox, so they are always all on or all off
        /// together.
        /// </summary>
        private void EnableDisableDisplayDataAtCenterControls()
        {
            bool isDisplayDataAtCenterChk = lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter.Checked;

            lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter.Enabled = isDisplayDataAtCenterChk;
            lineChartPropertyXAxisTabPage.btnDisplayDataAtCenter.Enabled = isDisplayDataAtCenterChk;

            lineChartPropertyXAxisTabPage.lblDateTimeAtCenter.Enabled = isDisplayDataAtCenterChk;
            lineChartPropertyXAxisTabPage.txtDateTimeAtCenter.Enabled = isDisplayDataAtCenterChk;
            lineChartPropertyXAxisTabPage.btnDateTimeAtCenter.Enabled = isDisplayDataAtCenterChk;
            lineChartPropertyXAxisTabPage.lblToDateTimeAtCenter.Enabled = isDisplayDataAtCenterChk;          
        }

        /// <summary>
        /// Major division controls need only ticks. Minor division controls need ticks and no
        /// visible date/time stamp.
        /// </summary>
        private void EnableDisableDivisionControls()
        {
            bool isTickVisible = lineChartPropertyXAxisTabPage.chkShowTicks.Checked;
            bool isDateAndTimeStampVisible = lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked;
            // When the general tab's chart type combo has index 2, the stamp is treated as not
            // shown whatever its checkbox holds. Example: ticks on and stamp checked gives enabled
            // minor controls with index 2 and disabled ones with any other index.
            if(lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 2)
            {
                isDateAndTimeStampVisible = false;
            }
            lineChartPropertyXAxisTabPage.xLblMajorDiv.Enabled = isTickVisible;
            lineChartPropertyXAxisTabPage.xNumMajorDiv.Enabled = isTickVisible;

            lineChartPropertyXAxisTabPage.xlblMinorDiv.Enabled = isTickVisible && !isDateAndTimeStampVisible ;
            lineChartPropertyXAxisTabPage.xNumMinorDiv.Enabled = isTickVisible && !isDateAndTimeStampVisible;
        }

        /// <summary>
        /// Maps the stored month format to the month combo in each panel: MONTH_MONTH__MM to 0 and
        /// MONTH_MON__MMM to 1. MONTH_NONE and unlisted values leave the selection unchanged, so
        /// the combo items must appear in that order.
        /// </summary>
        private void SetMonthInCombo()
        {
            eMonth month = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Month;
            switch (month)
            {
                case eMonth.MONTH_NONE:
                    break;
                case eMonth.MONTH_MONTH__MM:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbMonth.SelectedIndex = 0;
                    break;
                case eMonth.MONTH_MON__MMM:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbMonth.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            // The cursor panel is mapped from CursorInfoCDC on its own; a value in one settings
            // group never changes the other panel.
            month = LineChartCDC_LocalCopy.CursorInfoCDC.Month;
            switch (month)
            {
                case eMonth.MONTH_NONE:
                    break;
                case eMonth.MONTH_MONTH__MM:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbMonth.SelectedIndex = 0;
                    break;
                case eMonth.MONTH_MON__MMM:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbMonth.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the stored time format to each panel's time combo: E_TIME_HH_MM_SS to 0,
        /// TIME_TIME_AM_H_M_S to 1 and E_TIME_HH_MM to 2. TIME_NONE and unlisted values leave the
        /// current selection.
        /// </summary>
        private void SetTimeCombo()
        {
            eTime time = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Time;
            switch (time)
            {
                case eTime.TIME_NONE:
                    break;
                case eTime.E_TIME_HH_MM_SS:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbTime.SelectedIndex = 0;
                    break;
                case eTime.TIME_TIME_AM_H_M_S:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbTime.SelectedIndex = 1;
                    break;
                case eTime.E_TIME_HH_MM:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbTime.SelectedIndex = 2;
                    break;
                default:
                    break;
            }

            // The same three-way mapping is repeated for the cursor panel from CursorInfoCDC.
            time = LineChartCDC_LocalCopy.CursorInfoCDC.Time;
            switch (time)
            {
                case eTime.TIME_NONE:
                    break;
                case eTime.E_TIME_HH_MM_SS:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbTime.SelectedIndex = 0;
                    break;
                case eTime.TIME_TIME_AM_H_M_S:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbTime.SelectedIndex = 1;
                    break;
                case eTime.E_TIME_HH_MM:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbTime.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the display position for each panel: AXIS_DISPLAY_POSITION_UP to 0 and
        /// AXIS_DISPLAY_POSITION_DOWN to 1. Any other value leaves the combo as it was.
        /// </summary>
        private void SetAxisDisplayPosition()
        {
            eAxisDisplayPosition position = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DisplayPosition;
            switch (position)
            {
                case eAxisDisplayPosition.AXIS_DISPLAY_POSITION_UP:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayPosition.SelectedIndex = 0;
                    break;
                case eAxisDisplayPosition.AXIS_DISPLAY_POSITION_DOWN:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayPosition.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            position = LineChartCDC_LocalCopy.CursorInfoCDC.DisplayPosition;
            switch (position)
            {
                case eAxisDisplayPosition.AXIS_DISPLAY_POSITION_UP:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayPosition.SelectedIndex = 0;
                    break;
                case eAxisDisplayPosition.AXIS_DISPLAY_POSITION_DOWN:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayPosition.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the year format for each panel: YEAR_YEAR__YY to 0 and YEAR_YEAR__YYYY to 1.
        /// YEAR_NONE and unlisted values set no index.
        /// </summary>
        private void SetYearInCombo()
        {
            eYear year = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Year;
            switch (year)
            {
                case eYear.YEAR_NONE:
                    break;
                case eYear.YEAR_YEAR__YY:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbYear.SelectedIndex = 0;
                    break;
                case eYear.YEAR_YEAR__YYYY:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbYear.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            year = LineChartCDC_LocalCopy.CursorInfoCDC.Year;
            switch (year)
            {
                case eYear.YEAR_NONE:
                    break;
                case eYear.YEAR_YEAR__YY:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbYear.SelectedIndex = 0;
                    break;
                case eYear.YEAR_YEAR__YYYY:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbYear.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the date type for each panel. DATE_TYPE_YEAR__M_D through DATE_TYPE_YYYY__M_DAY go
        /// to indexes 0 to 4 in the order listed, which must match the combo's item order;
        /// DATE_TYPE_NONE sets nothing.
        /// </summary>
        private void SetDateTypeInCombo()
        {
            eDateType dateType = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateType;
            switch (dateType)
            {
                case eDateType.DATE_TYPE_NONE:
                    break;
                case eDateType.DATE_TYPE_YEAR__M_D:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex = 0;
                    break;
                case eDateType.DATE_TYPE_YEAR__M_DAY:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex = 1;
                    break;
                case eDateType.DATE_TYPE_YEAR__MM_DD:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex = 2;
                    break;
                case eDateType.DATE_TYPE_YYYY__M_D:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex = 3;
                    break;
                case eDateType.DATE_TYPE_YYYY__M_DAY:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex = 4;
                    break;
                case eDateType.DATE_TYPE_YYYY__MM_DD:
                    break;
                default:
                    break;
            }

            dateType = LineChartCDC_LocalCopy.CursorInfoCDC.DateType;
            switch (dateType)
            {
                case eDateType.DATE_TYPE_NONE:
                    break;
                case eDateType.DATE_TYPE_YEAR__M_D:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex = 0;
                    break;
                case eDateType.DATE_TYPE_YEAR__M_DAY:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex = 1;
                    break;
                case eDateType.DATE_TYPE_YEAR__MM_DD:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex = 2;
                    break;
                case eDateType.DATE_TYPE_YYYY__M_D:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex = 3;
                    break;
                case eDateType.DATE_TYPE_YYYY__M_DAY:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex = 4;
                    break;
                case eDateType.DATE_TYPE_YYYY__MM_DD:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the display item for each panel: CLOCK_TYPE_TREND_DATE_TIME to 0, E_DATE_TREND to 1
        /// and E_TIME_TREND to 2. CLOCK_TYPE_TREND_NONE and unlisted values keep the current
        /// selection.
        /// </summary>
        private void SetDisplayItemInCombo()
        {
            eClockTypeTrend clockType = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.ClockType;
            switch (clockType)
            {
                case eClockTypeTrend.CLOCK_TYPE_TREND_NONE:
                    break;
                case eClockTypeTrend.CLOCK_TYPE_TREND_DATE_TIME:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayItem.SelectedIndex = 0;
                    break;
                case eClockTypeTrend.E_DATE_TREND:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayItem.SelectedIndex = 1;
                    break;
                case eClockTypeTrend.E_TIME_TREND:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayItem.SelectedIndex = 2;
                    break;
                default:
                    break;
            }

            clockType = LineChartCDC_LocalCopy.CursorInfoCDC.ClockType;
            switch (clockType)
            {
                case eClockTypeTrend.CLOCK_TYPE_TREND_NONE:
                    break;
                case eClockTypeTrend.CLOCK_TYPE_TREND_DATE_TIME:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayItem.SelectedIndex = 0;
                    break;
                case eClockTypeTrend.E_DATE_TREND:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayItem.SelectedIndex = 1;
                    break;
                case eClockTypeTrend.E_TIME_TREND:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayItem.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the range and value of each panel's size spin box from the current OI type. With
        /// outline fonts the range is 8 to 512 and the value is OutlineFontSize; without them the
        /// range is 8 to 128 and the value is DateFontWidth.
        /// </summary>
        private void SetInputFontSize()
        {
            bool isOutlineFontEnable = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            //Set Min / Max value depends on multi OI Type
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Minimum = new decimal(8);
            // Minimum and Maximum are set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside its range. For example, a stored
            // outline size of 300 is accepted only because Maximum is raised to 512 first.
            if (isOutlineFontEnable)
            {
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Maximum = new decimal(512);
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Value = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.OutlineFontSize;
            }
            else
            {
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Maximum = new decimal(128);
                // DateFontWidth is cast to int, and the result must lie between 8 and 128 to be
                // accepted as the spin box value.
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Value = (int)LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontWidth;
            }

            // The cursor spin box repeats the same order and ranges, using CursorInfoCDC's sizes.
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Minimum = new decimal(8);
            if (isOutlineFontEnable)
            {
                lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Maximum = new decimal(512);
                lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Value = LineChartCDC_LocalCopy.CursorInfoCDC.OutlineFontSize;
            }
            else
            {
                lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Maximum = new decimal(128);
                lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Value = (int)LineChartCDC_LocalCopy.CursorInfoCDC.DateFontWidth;
            }
        }

        /// <summary>
        /// Makes four SetMagnification calls: width and height for the date/time panel, then width
        /// and height for the cursor panel, each pairing a stored magnification with its combo.
        /// </summary>
        private void PopulateMagnificationCmbBoxes()
        {
            SetMagnification(LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateWidthMagnification,
                        lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbWidth);
            SetMagnification(LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateHeightMagnification,
                        lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbHeight);

            SetMagnification(LineChartCDC_LocalCopy.CursorInfoCDC.DateWidthMagnification,
                        lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbWidth);
            SetMagnification(LineChartCDC_LocalCopy.CursorInfoCDC.DateHeightMagnification,
                        lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbHeight);
        }

        /// <summary>
        /// The date/time panel gets only a text color, while the cursor panel gets both text and
        /// background colors from CursorInfoCDC.
        /// </summary>
        private void SetColorPickerControls()
        {
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.colorTextColor.SelectedColor 
                = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.TextColor;

            lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorTextColor.SelectedColor
                = LineChartCDC_LocalCopy.CursorInfoCDC.TextColor;
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorBackColor.SelectedColor
                = LineChartCDC_LocalCopy.CursorInfoCDC.BackGroundColor;
        }

        /// <summary>
        /// Maps the stored text style for each panel: TEXT_STYLE_NORMAL to 0 and TEXT_STYLE_REVERSE
        /// to 1. Other values leave the style combo unchanged.
        /// </summary>
        private void SetFontStyleInCombo()
        {
            eTextStyle style = LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateTextStyle;
            switch (style)
            {
                case eTextStyle.TEXT_STYLE_NORMAL:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbStyle.SelectedIndex = 0;
                    break;
                case eTextStyle.TEXT_STYLE_REVERSE:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbStyle.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            style = LineChartCDC_LocalCopy.CursorInfoCDC.DateTextStyle;
            switch (style)
            {
                case eTextStyle.TEXT_STYLE_NORMAL:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbStyle.SelectedIndex = 0;
                    break;
                case eTextStyle.TEXT_STYLE_REVERSE:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbStyle.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts each panel's stored font type to int and picks a font combo index. 34 maps to
        /// 1, 1 and 50 map to 0, and 66 and 73 use Helper.Get7SegIndexOfNumInputNumDisplay. Any
        /// other value falls back to 0, so unlike the other helpers this one always sets a
        /// selection.
        /// </summary>
        private void SetFontIntoCombo()
        {
            int font = (int)LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType;
            switch (font)
            {
                case 34:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex = 1;
                    break;
                case 1:
                case 50:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex = 0;
                    break;
                case 66:
                case 73:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex = Helper.Get7SegIndexOfNumInputNumDisplay();
                    break;
                default:
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex = 0;
                    break;
            }

            font = (int)LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType;
            switch (font)
            {
                case 34:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex = 1;
                    break;
                case 1:
                case 50:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex = 0;
                    break;
                case 66:
                case 73:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex = Helper.Get7SegIndexOfNumInputNumDisplay();
                    break;
                default:
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex = 0;
                    break;
            }
        }
        #endregion  Cursor Display

        #region Cursor Line Section
        /// <summary>
        /// Appends four size entries (one, two, three and five dot) at indexes 0 to 3, the
        /// positions SetLineSizeToCombo selects. Add appends to any existing items, so the combo
        /// must start empty for those indexes to line up.
        /// </summary>
        private void InitLineSizeComboCursorTab()
        {
            lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(oneDot);
            lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(twoDot);
            lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(threeDot);
            lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(fiveDot);
        }
        
        /// <summary>
        /// Selects the size entry: E_1DOT gives 0, E_2DOT 1, E_3DOT 2 and E_5DOT 3. Any other
        /// eLineSize leaves the selection unchanged.
        /// </summary>
        private void SetLineSizeToCombo()
        {
            eLineSize size = LineChartCDC_LocalCopy.LineSize;
            switch (size)
            {
                case eLineSize.E_1DOT:
                    lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndex = 0;
                    break;
                case eLineSize.E_2DOT:
                    lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndex = 1;
                    break;
                case eLineSize.E_3DOT:
                    lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndex = 2;
                    break;
                case eLineSize.E_5DOT:
                    lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndex = 3;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends six line type entries at indexes 0 to 5: solid, dot, dash, long dash, long dash
        /// dot and long dash dot dot. As with the size combo, the indexes hold only if the combo
        /// starts empty.
        /// </summary>
        private void InitLineTypeComboCursorTab()
        {
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(solid);
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(dot);
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(dash);
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDash);
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDashDot);
            lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDashDotDot);
        }

        #endregion
    }
}
