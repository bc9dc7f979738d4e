using System;
using System.Linq;

using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.Chart;
using WindOINV3.Global;
using WindOINV3.Common.CDC;
using DevComponents.DotNetBar;
using WindOINV3.Common;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// LineChartPropertiesDlgHandler Class
    /// </summary>
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Set Data type value not float
        /// </summary>
        /// <param name="selectY"></param>
        /// <param name="dataType"></param>
        private void SetValuesDataTypeNotFloat(int selectY, eDataType dataType)
        {                    
            //For verify when cancel after change data type               
            eDataType dataPrevType = this.preDataTypeLst[selectY];
            // Zero defaults are only kept when the matching TryParse fails; that failure is caught
            // by the range check below and resets the pair to 0 and 100.
            long val_min = 0, val_max = 0;
            bool result_min = true, result_max = true;
            if (dataPrevType == eDataType.E_DT_FLOAT32)
            {
                // The previous type was FLOAT, so the old bounds are held as text in the float
                // lists, not in the integer inputs. Thousands separators are stripped before
                // parsing, and a value with a decimal point fails long.TryParse, which falls
                // through to the 0/100 default.
                result_min = long.TryParse(floatMinValueDataOverLst[selectY].Replace(",", String.Empty), out val_min);
                result_max = long.TryParse(floatMaxValueDataOverLst[selectY].Replace(",", String.Empty), out val_max);                
            }
            else
            {
                // Any fractional part of the decimal input value is truncated by the cast to long.
                val_min = (long)lineChartPropertyYAxisTabPage.ipMinimum.Value;
                val_max = (long)lineChartPropertyYAxisTabPage.ipMaximum.Value;
            }
            // The new limits must be in place before the old values are checked against them, and
            // before they are written back. The input controls clamp or reject values outside
            // their Minimum and Maximum.
            SetDataOverRanges(dataType);
            // Old values are only carried over when both parse, both lie inside the new type's
            // range, and neither input is showing a lone minus sign. For example, switching from
            // 32-bit signed to 16-bit unsigned with a minimum of -5 fails the check, so both
            // bounds reset to 0 and 100.
            if (result_min && result_max
                && val_min >= lowerLimit && val_min <= upperLimit
                && val_max >= lowerLimit && val_max <= upperLimit
                && lineChartPropertyYAxisTabPage.ipMinimum.Text.Trim() != "-" && lineChartPropertyYAxisTabPage.ipMaximum.Text.Trim() != "-")
            {
                // Minimum is written before Maximum. Both were already checked against the new
                // limits, so neither assignment is clamped.
                lineChartPropertyYAxisTabPage.ipMinimum.Value = val_min;
                lineChartPropertyYAxisTabPage.ipMaximum.Value = val_max;
            }
            else
            {
                //if old value is out range => set default 
                lineChartPropertyYAxisTabPage.ipMinimum.Text = (0).ToString();
                // Setting Text rather than Value lets the control parse the default; 0 and 100 lie
                // inside every range set by SetDataOverRanges.
                lineChartPropertyYAxisTabPage.ipMaximum.Text = (100).ToString();
            }
        }

        /// <summary>
        /// Set data over ranges for Minimum and Maximum controls
        /// </summary>
        /// <param name="dataType"></param>
        private void SetDataOverRanges(eDataType dataType)
        {
            // Sets lowerLimit and upperLimit for the chosen data type and pushes them onto both
            // range inputs. For an unlisted type the previous limits are left unchanged.
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    this.upperLimit = 65535;
                    this.lowerLimit = 0;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    this.lowerLimit = 0;
                    // 4294967295 exceeds int.MaxValue, so upperLimit must be wide enough to hold
                    // it.
                    this.upperLimit = 4294967295;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    this.lowerLimit = -32768;
                    this.upperLimit = 32767;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    // The minimum of a 32-bit signed integer. The limit fields are cast to decimal
                    // below, and decimal represents this value exactly.
                    this.lowerLimit = -2147483648;
                    this.upperLimit = 2147483647;
                    break;
                case eDataType.DECIMAL_2DGIT_INT_BCD:
                    this.lowerLimit = 0;
                    this.upperLimit = 9999;
                    break;
                case eDataType.DECIMAL_3DGIT_INT_BCD_SIGNED:
                    this.lowerLimit = -999;
                    // The signed BCD types allow fewer digits below zero than above, because one
                    // digit position carries the sign. Here the range is -999 to 9999.
                    this.upperLimit = 9999;
                    break;
                case eDataType.DECIMAL_8DGIT_INT_BCD:
                    this.lowerLimit = 0;
                    this.upperLimit = 99999999;
                    break;
                case eDataType.E_DT_BCD8:
                    this.lowerLimit = -9999999;
                    this.upperLimit = 99999999;
                    break;
                // FLOAT uses the same -9999999 to 99999999 span as the signed 8-digit BCD type and
                // FLOAT_REAL.
                case eDataType.E_DT_FLOAT32: // Same to Long Real
                    this.lowerLimit = -9999999;
                    this.upperLimit = 99999999;
                    break;
                // The 4-digit BCD case shares the -999 to 9999 range of the signed 3-digit case.
                case eDataType.E_DT_BCD4:
                    this.lowerLimit = -999;
                    this.upperLimit = 9999;
                    break;
                case eDataType.FLOAT_REAL:
                    this.lowerLimit = -9999999;
                    this.upperLimit = 99999999;
                    break;
                default:
                    break;
            }
            // The Minimum and Maximum properties are assigned in the same order for both controls.
            // If the old range and the new range do not overlap, the control may reject or clamp
            // an intermediate state.
            this.lineChartPropertyYAxisTabPage.ipMinimum.Minimum = (decimal)this.lowerLimit;
            this.lineChartPropertyYAxisTabPage.ipMinimum.Maximum = (decimal)this.upperLimit;
            this.lineChartPropertyYAxisTabPage.ipMaximum.Minimum = (decimal)this.lowerLimit;
            this.lineChartPropertyYAxisTabPage.ipMaximum.Maximum = (decimal)this.upperLimit;
        }
        /// <summary>
        /// Handles the CheckedChanged event of the chkDisplayCursor controls.
        /// Enable/Disable containers for Cursor display position
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkDisplayCursor_CheckedChanged(object sender, EventArgs e)
        {
            // Errors are logged instead of rethrown, so a failing handler leaves the dialog open.
            try
            {
                //Enable/Disable Containers for Display Cursor Position
                EnableDisableCursorControls();
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Handles the CheckedChanged event of the chkCursorTouch controls.
        /// Enable/Disable containers for CursorDisplayPosition
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkCursorTouch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When cursor touch is off, the cursor position checkbox is forced on and locked.
                // This keeps an explicit display position as the only way to place the cursor.
                if (lineChartPropertyXAxisTabPage.chkCursorTouch.Checked == true)
                {
                    lineChartPropertyXAxisTabPage.chkCursorPosition.Enabled = true;
                }
                else
                {
                    lineChartPropertyXAxisTabPage.chkCursorPosition.Enabled = false;
                    // Setting Checked here raises ChkCursorPosition_CheckedChanged if the value
                    // changes, which updates SpecifyCursorDisplayPosition in the working copy.
                    lineChartPropertyXAxisTabPage.chkCursorPosition.Checked = true;
                }
                // The working copy is updated after the UI changes, so it reflects the final state
                // of chkCursorTouch.
                this.LineChartCDC_LocalCopy.AxisData.XAxisData.CursorTouch = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkCursorTouch);
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Handles the CheckedChanged event of the chkCursorDisplayPosition controls.
        /// Enable/Disable containers for CursorDisplayPosition
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkCursorPosition_CheckedChanged(object sender, EventArgs e)
        {
            // In this handler bDisable is true when the controls should be enabled, despite its
            // name.
            try
            {
                //Boolean to enable CursorDisplayPosition
                Boolean bDisable = lineChartPropertyXAxisTabPage.chkCursorPosition.Checked;

                //Enable/Disable user interface controls for cursor display position container
                lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Enabled = bDisable;
                // The button is enabled together with the text box, so a device can only be chosen
                // while a position is specified.
                lineChartPropertyXAxisTabPage.btnCursorDisplayPosition.Enabled = bDisable;
                // The flag is stored before the text is cleared. Clearing the text does not change
                // what is saved for this flag.
                this.LineChartCDC_LocalCopy.AxisData.XAxisData.SpecifyCursorDisplayPosition = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkCursorPosition);
                if (bDisable == false)
                {
                    // Unchecking discards any entered position, so a stale device cannot remain in
                    // the text box.
                    lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Text = String.Empty;
                }
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Handles the CheckedChanged event of the chkGraphDisplay controls.
        /// Enable/Disable containers for GraphDisplay
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkGraphDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state is changed here; this handler writes nothing to the working
            // copy.
            try
            {
                //Boolean variable too set enable disable
                Boolean bDisable = lineChartPropertyXAxisTabPage.chkGraphDisplay.Checked;

                //Enable/Disable user interface controls for graph display devices
                lineChartPropertyXAxisTabPage.txtControlDisplayDevice.Enabled = bDisable;
                // The device text box, the left and right scroll labels, text boxes and buttons
                // all follow the same checkbox, so they are toggled together.
                lineChartPropertyXAxisTabPage.btnControlDisplayDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.lblLeftScrollDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.txtLeftScrollDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.btnLeftScrollDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.lblRightScrollDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.txtRightScrollDevice.Enabled = bDisable;
                lineChartPropertyXAxisTabPage.btnRightScrollDevice.Enabled = bDisable;
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Enable/Disable minimum group controls
        /// </summary>
        private void EnableDisableMinCtr()
        {
            // Here the float test uses the literal index 6, while EnableDisableMaxCtr and
            // EnableDisableRangeCtr use (int)eDataType.FLOAT. This relies on combo index 6 being
            // the FLOAT entry.
            bool floatData = lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6;
            // When the value option is chosen, the value inputs are enabled and the device inputs
            // are disabled, and the reverse for the device option.
            bool minVal = lineChartPropertyYAxisTabPage.rbMinValue.Checked;

            //Enable/Disable user interface controls for Minimum goup box
            lineChartPropertyYAxisTabPage.numMinimum.Enabled = minVal;
            lineChartPropertyYAxisTabPage.txtMinValue.Enabled = minVal;
            lineChartPropertyYAxisTabPage.txtMinDevice.Enabled = !minVal;
            lineChartPropertyYAxisTabPage.btnMinDevice.Enabled = !minVal;

            // Float types use a text box and the other types use a numeric input. Only one of the
            // pair is visible at a time.
            lineChartPropertyYAxisTabPage.numMinimum.Visible = !floatData;
            lineChartPropertyYAxisTabPage.txtMinValue.Visible = floatData;
        }

        /// <summary>
        /// Enable/Disable maximum group controls
        /// </summary>
        private void EnableDisableMaxCtr()
        {
            // The data type combo index is compared directly to the enum value, so the item order
            // in the combo must match eDataType.
            bool floatData = lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex==(int)eDataType.E_DT_FLOAT32;
            // As in the minimum group, the value inputs and the device inputs are mutually
            // exclusive.
            bool maxVal = lineChartPropertyYAxisTabPage.rbMaxValue.Checked;

            //Enable/Disable user interface controls for Maximum goup box
            lineChartPropertyYAxisTabPage.numMaxValue.Enabled = maxVal;
            lineChartPropertyYAxisTabPage.txtMaxValue.Enabled = maxVal;
            lineChartPropertyYAxisTabPage.txtMaxDevice.Enabled = !maxVal;
            lineChartPropertyYAxisTabPage.btnMaxDevice.Enabled = !maxVal;

            // Only the visible value control is used for the current type, even though both
            // controls share the same enabled state.
            lineChartPropertyYAxisTabPage.numMaxValue.Visible = !floatData;
            lineChartPropertyYAxisTabPage.txtMaxValue.Visible = floatData;
        }
        /// <summary>
        /// Enable/Disable range controls
        /// </summary>
        private void EnableDisableRangeCtr()
        {
            // The combo index is treated as the eDataType value, as in EnableDisableMaxCtr.
            bool floatData = lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == (int)eDataType.E_DT_FLOAT32;
            bool minVal = lineChartPropertyYAxisTabPage.chkMinimum.Checked;
            bool maxVal = lineChartPropertyYAxisTabPage.chkMaximum.Checked;

            // The minimum and maximum range checkboxes each control their own pair of inputs
            // independently.
            lineChartPropertyYAxisTabPage.ipMinimum.Enabled = minVal;
            lineChartPropertyYAxisTabPage.ipMaximum.Enabled = maxVal;
            lineChartPropertyYAxisTabPage.txtMinimum.Enabled = minVal;
            lineChartPropertyYAxisTabPage.txtMaximum.Enabled = maxVal;

            // Integer types use the ipMinimum and ipMaximum inputs, whose limits come from
            // SetDataOverRanges. Float types use free text boxes instead.
            lineChartPropertyYAxisTabPage.ipMinimum.Visible = !floatData;
            lineChartPropertyYAxisTabPage.ipMaximum.Visible = !floatData;
            lineChartPropertyYAxisTabPage.txtMinimum.Visible = floatData;
            lineChartPropertyYAxisTabPage.txtMaximum.Visible = floatData;
        }
        /// <summary>
        /// Enable Disable Control for Add, Delete, Up and Down Button
        /// </summary>
        private void EnableDisableSettingsButton()
        {
            // The row count is captured once, so the Down test compares against the grid as it is
            // when this method is called.
            int grdCount = lineChartPropertyYAxisTabPage.grdPenLog.Rows.Count;
            // New channels can be added only while channelCount is below 20. This makes 20 the
            // most channels allowed.
            lineChartPropertyYAxisTabPage.btnAdd.Enabled = (channelCount < 20);
            // The Up, Down and Delete buttons only look at the first selected row.
            lineChartPropertyYAxisTabPage.btnDelete.Enabled = (lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows.Count > 0);

            if (lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows.Count > 0)
            {
                // The first row cannot move up, and the row at grdCount - 1 cannot move down.
                lineChartPropertyYAxisTabPage.btnUp.Enabled = (lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows[0].Index > 0);
                lineChartPropertyYAxisTabPage.btnDown.Enabled = (lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows[0].Index < grdCount - 1);
            }
            else
            {
                // With no selection, both move buttons are off.
                lineChartPropertyYAxisTabPage.btnUp.Enabled = false;
                lineChartPropertyYAxisTabPage.btnDown.Enabled = false;
            }

        }
        #region Show Tick Group Control's event handlers for Scope For Y
        /// <summary>
        /// Enable Disable ShowTick
        /// </summary>
        private void EnableDisableShowTickCtr()
        {
            // Turning ticks off also disables the tick-number checkbox and all its dependent
            // controls.
            bool showTickChecked = lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked;

            lineChartPropertyYAxisTabPage.yLblMajorDiv.Enabled = showTickChecked;
            lineChartPropertyYAxisTabPage.yNumMajorDiv.Enabled = showTickChecked;
            lineChartPropertyYAxisTabPage.ylblMinorDiv.Enabled = showTickChecked;
            lineChartPropertyYAxisTabPage.yNumMinorDiv.Enabled = showTickChecked;
            lineChartPropertyYAxisTabPage.yLblShowTickColor.Enabled = showTickChecked;
            lineChartPropertyYAxisTabPage.yShowTickLayoutPanel.Enabled = showTickChecked;

            // Tick-number controls are enabled only when both ticks and tick numbers are on.
            lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Enabled = showTickChecked;
            // This call passes the combined state, so the tick-number group never stays enabled
            // while ticks are off.
            EnableDisableShowTickNoCtr(showTickChecked && lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked);
        }

        /// <summary>
        /// Enable Disable show ticknumber control
        /// </summary>
        /// <param name="isChecked"></param>
        private void EnableDisableShowTickNoCtr(bool isChecked)
        {
            //Enable/Disable user interface controls for Show Tick Numbers goup box
            ShowHideYFloatCtr();
            // Visibility is refreshed by ShowHideYFloatCtr before the enabled states are set.
            // Digits and floating-point controls appear only for float data.
            lineChartPropertyYAxisTabPage.yLblDigits.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yIntInptDigits.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yFontLbl.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yFontCmbBx.Enabled = isChecked;
            // The style selector is usable only when the first font entry is selected. Other font
            // selections keep it disabled.
            if (lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedIndex == 0)
            {
                lineChartPropertyYAxisTabPage.yStyleLbl.Enabled = isChecked;
                lineChartPropertyYAxisTabPage.yStyleCmbBx.Enabled = isChecked;
            }
            else
            {
                lineChartPropertyYAxisTabPage.yStyleLbl.Enabled = false;
                lineChartPropertyYAxisTabPage.yStyleCmbBx.Enabled = false;
            }
            lineChartPropertyYAxisTabPage.yMagnificationWLbl.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yMagnificationHLbl.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.ySizeLbl.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.ySizeIntInpt.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yLblTicksNumColor.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yShowTickNumLayoutPanel.Enabled = isChecked;

            // Floating-point count inputs need both the tick-number group enabled and the
            // floating-point option checked.
            bool isOn = lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Checked;
            lineChartPropertyYAxisTabPage.yLblFloatingPoints.Enabled = isChecked && isOn;
            lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Enabled = isChecked && isOn;
        }

        /// <summary>
        /// Show/Hide Digits and Floating
        /// </summary>
        private void ShowHideYFloatCtr()
        {
            // The combo index is assumed to equal the eDataType value.
            bool floatData = lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == (int)eDataType.E_DT_FLOAT32;

            lineChartPropertyYAxisTabPage.yLblDigits.Visible = floatData;
            lineChartPropertyYAxisTabPage.yIntInptDigits.Visible = floatData;
            lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Visible = floatData;
            lineChartPropertyYAxisTabPage.yLblFloatingPoints.Visible = floatData;
            lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Visible = floatData;
        }
        #endregion
        #region Show Grid Group Control's event handlers for Scope For Y
        /// <summary>
        /// Enable Disable ShowGrid
        /// </summary>
        private void EnableDisableShowGridCtr()
        {
            //Enable/Disable user interface controls for Show Grid goup box
            bool isChecked = lineChartPropertyYAxisTabPage.yChkOnShowGrid.Checked;

            lineChartPropertyYAxisTabPage.yLblGridType.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yCmbBxGridType.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yLblLineType.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yCmbBxLineType.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yLblShowGridColor.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.yShowGridLayoutPanel.Enabled = isChecked;
        }
        #endregion
        #region Show Label Group Control's event handlers for Scope For Y
        /// <summary>
        /// Enable Disable ShowLabel
        /// </summary>
        private void EnableDisableShowLabelCtr()
        {
            //Enable/Disable user interface controls for Show Label goup box
            bool isChecked = lineChartPropertyYAxisTabPage.chkYAxis.Checked;

            //TextManager and Font
            lineChartPropertyYAxisTabPage.chkYUseTextManager.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.lblTextIdYAxis.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.numTextIdYAxis.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.btnTextIdYAxis.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.lblTextYAxis.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.lblColorYAxis.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.colorPickerYAxis.Enabled = isChecked;

            // With the text manager on, the text-ID inputs are shown and the free text label is
            // hidden. Font and text entry are also disabled, since the text comes from the text
            // ID.
            bool chkcharTextManager = lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked;
            lineChartPropertyYAxisTabPage.lblTextIdYAxis.Visible = chkcharTextManager;
            lineChartPropertyYAxisTabPage.numTextIdYAxis.Visible = chkcharTextManager;
            lineChartPropertyYAxisTabPage.btnTextIdYAxis.Visible = chkcharTextManager;
            lineChartPropertyYAxisTabPage.lblTextYAxis.Visible = !chkcharTextManager;
            // Font and text are enabled only when the label is on and the text manager is off.
            lineChartPropertyYAxisTabPage.lblFontYAxis.Enabled = isChecked && !chkcharTextManager;
            lineChartPropertyYAxisTabPage.cmbFontYAxis.Enabled = isChecked && !chkcharTextManager;
            lineChartPropertyYAxisTabPage.txtTextYAxis.Enabled = isChecked && !chkcharTextManager;

        }
        #endregion
        #region Data Group Controller Events
        /// <summary>
        /// Enable Disable DataGrp
        /// </summary>
        private void EnableDisableDataGrpCtr()
        {
            // isChecked is reused for three independent value/device pairs: line type, line size
            // and line color.
            bool isChecked = false;
            isChecked = lineChartPropertyYAxisTabPage.rbLTypeValue.Checked;
            // For each pair, the value option enables the picker and the device option enables the
            // text box and the browse button.
            lineChartPropertyYAxisTabPage.cmbLineType.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.txtLineType.Enabled = !isChecked;
            lineChartPropertyYAxisTabPage.btnLineType.Enabled = !isChecked;

            isChecked = lineChartPropertyYAxisTabPage.rbLSizeValue.Checked;
            lineChartPropertyYAxisTabPage.cmbLineSize.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.txtLineSize.Enabled = !isChecked;
            lineChartPropertyYAxisTabPage.btnLineSize.Enabled = !isChecked;

            isChecked = lineChartPropertyYAxisTabPage.rbLColorValue.Checked;
            lineChartPropertyYAxisTabPage.customClrPkrLineColor.Enabled = isChecked;
            lineChartPropertyYAxisTabPage.txtLineColor.Enabled = !isChecked;
            lineChartPropertyYAxisTabPage.btnLineColor.Enabled = !isChecked;
        }
        /// <summary>
        /// EnableDisableOnYFontTypeChange
        /// </summary>
        private void EnableDisableOnYFontTypeChange(byte fontType)
        {
            // Font types 1 and 2 use a numeric size and no style or magnification. Type 0 uses
            // style and width/height magnification instead of size. Other values leave the
            // controls unchanged.
            switch (fontType)
            {
                case 1:
                case 2:
                    lineChartPropertyYAxisTabPage.yStyleLbl.Enabled = false;
                    lineChartPropertyYAxisTabPage.yStyleCmbBx.Enabled = false;
                    // The style selection is reset only when the combo has items, so an empty list
                    // never gets index 0 assigned.
                    if (lineChartPropertyYAxisTabPage.yStyleCmbBx.Items.Count > 0)
                    {
                        lineChartPropertyYAxisTabPage.yStyleCmbBx.SelectedIndex = 0;
                    }
                    lineChartPropertyYAxisTabPage.yMagnificationWLbl.Visible = false;
                    lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Visible = false;
                    lineChartPropertyYAxisTabPage.yMagnificationHLbl.Visible = false;
                    lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Visible = false;
                    lineChartPropertyYAxisTabPage.ySizeLbl.Visible = true;
                    lineChartPropertyYAxisTabPage.ySizeIntInpt.Visible = true;
                    break;
                case 0:
                    lineChartPropertyYAxisTabPage.yStyleLbl.Enabled = true;
                    lineChartPropertyYAxisTabPage.yStyleCmbBx.Enabled = true;
                    lineChartPropertyYAxisTabPage.yMagnificationWLbl.Visible = true;
                    lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Visible = true;
                    lineChartPropertyYAxisTabPage.yMagnificationHLbl.Visible = true;
                    lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Visible = true;
                    lineChartPropertyYAxisTabPage.ySizeLbl.Visible = false;
                    lineChartPropertyYAxisTabPage.ySizeIntInpt.Visible = false;
                    // The hidden size is reset to 8 when switching to font type 0.
                    lineChartPropertyYAxisTabPage.ySizeIntInpt.Value = 8;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Scope Of Values for X event handlers
        #region rbDisPointsValue CheckedChanged event
        /// <summary>
        /// Handles the CheckedChanged event of the rbDisplayPointsValue controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbDisplayPointsValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The value option stores VALUE and the device option stores DEVICE in the working
                // copy, with the matching inputs enabled.
                if (lineChartPropertyXAxisTabPage.rbDisplayPointsValue.Checked)
                {
                    //Enable/disable Containers for Scope of values - Display points Data
                    EnableDisableDisplayPointGrpControl(false);
                    this.LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_DisplayPoint = eMinMaxMode.E_VALUE_MINMAX;
                }
                else
                {
                    //Enable/disable Containers for Scope of values - Display points Data
                    EnableDisableDisplayPointGrpControl(true);
                    this.LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_DisplayPoint = eMinMaxMode.E_DEVICE_MINMAX;
                }

            }
            catch (System.Exception ex)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Enables/disables the display point group controls.
        /// </summary>
        /// <param name="bDevice">if set to <c>true</c> [b device].</param>
        private void EnableDisableDisplayPointGrpControl(bool bDevice)
        {
            // When chart type index 2 is selected, all display-point inputs are disabled whichever
            // mode is chosen.
            bool isNumeric = lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex != 2;
            //Enable/Disable User Interface Control for Display points Data grp box
            lineChartPropertyXAxisTabPage.numDisplayPointsValue.Enabled = (false == bDevice) && isNumeric;
            lineChartPropertyXAxisTabPage.txtDisplayPointsDevice.Enabled = bDevice && isNumeric;
            lineChartPropertyXAxisTabPage.btnDisplayPointsDevice.Enabled = bDevice && isNumeric;
        }
        #endregion
        #region rbMinDevice CheckedChanged event
        /// <summary>
        /// Handles the CheckedChanged event of the rbMinValue controls.
        /// Enable/Disable containers for Scale of values Minimum Data
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbMinDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Radio button pairs raise CheckedChanged on both buttons, so this method runs twice
            // per switch. It reads the current state, so the repeat is harmless.
            try
            {
                //Enable/Disable Containers for Values Minimum Data
                EnableDisableMinCtr();
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion
        #region rbMaxValue CheckedChanged Event
        /// <summary>
        /// Handles the CheckedChanged event of the rbMaxValue controls.
        /// Enable/Disable containers for Scale of values Maximum Data
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbMaxValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {                
                // The maximum group is refreshed from the current radio state.
                EnableDisableMaxCtr();
            }
            catch (Exception exception)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
        #region rbScrollValue CheckedChanged event
        /// <summary>
        /// Handles the CheckedChanged event of the rbScrollValue controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbScrollValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Enable/Disable User Interface Control for Scope of values - Scroll Size Data
                if (lineChartPropertyXAxisTabPage.rbScrollValue.Checked)
                {

                    // Passing false selects the value inputs. The mode stored in the working copy
                    // matches the radio button.
                    EnableDisableScrollSizeGrpControl(false);
                    this.LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_ScrollSize = eMinMaxMode.E_VALUE_MINMAX;
                }
                else
                {
                    EnableDisableScrollSizeGrpControl(true);
                    this.LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_ScrollSize = eMinMaxMode.E_DEVICE_MINMAX;
                }

            }
            catch (System.Exception ex)
            {
                //Global exception handler will log the exception with a message box display
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #region EnableDisableScrollSizeGrpControl
        /// <summary>
        /// Enables/disables the scroll size group controls.
        /// </summary>
        /// <param name="bDevice">if set to <c>true</c> [b device].</param>
        private void EnableDisableScrollSizeGrpControl(bool bDevice)
        {
            // Scroll size inputs are usable only when chart type index 0 is selected; otherwise
            // all three stay disabled.
            bool enable = lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 0;
            //Enable/Disable User Interface Control for Scroll Size Data grp box
            lineChartPropertyXAxisTabPage.numScrollValue.Enabled = (false == bDevice) && enable;
            lineChartPropertyXAxisTabPage.txtScrollDevice.Enabled = bDevice && enable;
            lineChartPropertyXAxisTabPage.btnScrollDevice.Enabled = bDevice && enable ;
        }
        #endregion
        #endregion
        #endregion
    }
}
