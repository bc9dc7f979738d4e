/*
 * Validates the line chart property dialog when OK is pressed, and registers the device names the
 * dialog uses in the symbol table. OnBtnOkClick runs the view tab, X-axis device, display min/max,
 * Y-axis and trigger condition checks in that order, and most later stages run only while the
 * shared flag m_ValidateChild is still true. The Y-axis checks read the working copy
 * LineChartCDC_LocalCopy. On failure they switch to the Y-axis tab, show a message, reselect the
 * failing scale row, and record the control to focus in focusNeedControl and any grid row in
 * invalidRow. Warnings with OK/Cancel or Yes/No let the user accept, which leaves the flag true,
 * or go back, which clears it. The symbol-table helpers pass each device name used by an enabled
 * option to WNVManager.Default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class will handle tLineGrap's property dialog.
    /// </summary>
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// This method will check and add X Tab's devices into the symbol table.
        /// </summary>
        private void CheckAndAddXTabDevicesToSymbolTable()
        {
            //Invoke device selection dialog only of one of the device is not blank
            if (lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.Checked) WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtDisplayPointsDevice.Text);
            // Each field is registered only while the radio button or check box that enables it is
            // set, so text left in a disabled field never reaches the symbol table.
            if (lineChartPropertyXAxisTabPage.rbScrollDevice.Checked) WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtScrollDevice.Text);
            if (lineChartPropertyXAxisTabPage.chkScrollNumberDevice.Checked) WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtScrollNumberDevice.Text);
            // The specified-date device and the start date are registered together; the period
            // device and end date are added only when a period is also specified, and never
            // without the specified-date option.
            if (lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtStartDate.Text);
                if (lineChartPropertyXAxisTabPage.chkSpecifyPeriod.Checked)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtSpecifyPeriod.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtEndDate.Text);
                }
            }
            // The data-at-center device and its date/time device are registered as a pair.
            if (lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtDateTimeAtCenter.Text);
            }
            // Graph display control registers its control device and both scroll devices together.
            if (lineChartPropertyXAxisTabPage.chkGraphDisplay.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtControlDisplayDevice.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtRightScrollDevice.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtLeftScrollDevice.Text);
            }
            // Cursor devices are handed to a helper whatever the options above are set to.
            CheckAndAddCursorDevices();
        }
        /// <summary>
        /// This method will check and add Y Tab's devices into the symbol table.
        /// </summary>
        private void CheckAndAddYTabDevicesToSymbolTable()
        {
            // A dot chart registers only the first Y scale's limits plus the single shared pen
            // device set, while other chart types walk every scale and every pen.
            if (LineChartCDC_LocalCopy.LineChartType == eLineChartType.DOT_CHART)
            {
                // Index 0 requires the dot chart to hold at least one Y scale; an empty list
                // throws here.
                Y_SCALE_DATA_STRUCT yScale = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[0];
                // MinDevice and MaxDevice are registered only in E_DEVICE_MINMAX mode; in any
                // other mode they are skipped.
                if (yScale.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(yScale.MinDevice);
                }
                if (yScale.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(yScale.MaxDevice);
                }

                // Reference Device
                {
                    // The reference device is registered unconditionally, unlike the line type,
                    // size and color devices below, which need device mode.
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice);
                }

                // Line type
                if (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice);
                }

                // Line Size
                if (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice);
                }

                // Line Color
                if (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice);
                }
            }
            else
            {

                // Every scale's device-mode limits are registered, followed by the display devices
                // of that scale's pens.
                foreach (Y_SCALE_DATA_STRUCT yScale in LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData)
                {
                    if (yScale.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(yScale.MinDevice);
                    }
                    if (yScale.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(yScale.MaxDevice);
                    }

                    foreach (PEN_CHANNEL_DATA_STRUCT penChannel in yScale.LstPenChannelDataStruct)
                    {
                        // A pen's display device is registered only when the pen is shown while
                        // its device is on.
                        if (penChannel.TriggerType == LineChartTrigger.DisplayCount)
                        {
                            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(penChannel.DisplayDevice);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// this method will add font setting value according to display date and time checkbox, display 
        /// cursor position or cursor displaay date and time checkbox
        /// </summary>
        private void SaveDateAndTimeFontValue()
        {
            // With outline fonts the font combo offers two choices and otherwise three, so the
            // same index maps to different font codes depending on this setting.
            bool blnIsOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            // The date font is stored only when ticks and the date/time stamp are both shown;
            // otherwise DateFontType keeps its earlier value.
            if (lineChartPropertyXAxisTabPage.chkShowTicks.Checked && lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked)
            {
                if (blnIsOutlineFontEnabled)
                {
                    // An index not covered by a case, such as -1 when nothing is selected, leaves
                    // DateFontType unchanged.
                    switch (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType = 50;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType = 73;
                            break;
                    }
                }
                else
                {
                    // Index 2 exists only in this non-outline list.
                    switch (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType = 1;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType = 34;
                            break;
                        case 2:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType = 66;
                            break;
                    }
                }
            }

            // The cursor date font uses the same index-to-code mapping and is written to
            // CursorInfoCDC only when the cursor and its date/time data are both shown.
            if (lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked && lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.Checked)
            {
                if (blnIsOutlineFontEnabled)
                {
                    switch (lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType = 50;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType = 73;
                            break;
                    }
                }
                else
                {
                    switch (lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType = 1;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType = 34;
                            break;
                        case 2:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType = 66;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle the ok button click and to perform vaildation of input entered by the user
        /// </summary>
        protected override void OnBtnOkClick()
        {
            // ValidateViewTab runs first and sets m_ValidateChild. A stage that fails leaves the
            // flag false, so the gated stages after it are skipped.
            ValidateViewTab();
            if (m_ValidateChild)
            {
                ValidateDeviceOnXAxis();
            }

            // Unlike its neighbours, this check runs even after an earlier failure. It receives
            // the flag by reference, so it can change it.
            CheckMaximumMinimumValuesForDisplay(ref m_ValidateChild);

            if (m_ValidateChild)
            {
                ValidateYAxisInfo();
            }
            if (m_ValidateChild)
            {
                // Trigger conditions are checked last, only after every Y-axis check has passed.
                ValidateTriggerConditionTab();
            }

            //The below statement is to find the current front layer to focus it when switching from 
            //option to display mode
            layerOrderFrontBack = GetFrontLayerForOptionTab();
        }

        /// <summary>
        /// Checks Y-axis settings in two phases. For non-dot charts the first phase checks pen
        /// logging and the channel count across scales. For every chart type the second phase
        /// checks each scale's format, channel data, data-over limits and digit settings. The first
        /// failure stops the checks, reselects its scale and focuses the recorded control. The
        /// settings and up/down buttons are refreshed at the end whatever the outcome.
        /// </summary>
        private void ValidateYAxisInfo()
        {
            if (LineChartCDC_LocalCopy. LineChartType != eLineChartType.DOT_CHART)
            {
                bool blnIsPenLogValidated = true;
                // yAxisTabNo ends as the 1-based number of the first scale that holds any pen. It
                // is used to reselect that scale when too many channels are configured.
                int yAxisTabNo = 0;

                // Scales are visited in list order, and the loop stops at the first scale without
                // a logged pen.
                for (int count = 0; count < LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count; count++)
                {
                    bool checkedPenLogData = false;

                    // A scale passes when any of its pens has a log number above zero; a scale
                    // with no pens never passes.
                    if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[count].LstPenChannelDataStruct.Count > 0)
                    {
                        // For scales with 0, 2 and 1 pens, yAxisTabNo becomes 2 at count 1 and
                        // then stays 2.
                        yAxisTabNo = yAxisTabNo == 0 ? (count + 1) : yAxisTabNo;
                        for (int cnt = 0; cnt < LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[count].LstPenChannelDataStruct.Count; cnt++)
                        {
                            if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[count].LstPenChannelDataStruct[cnt].LogNo > 0)
                            {
                                checkedPenLogData = true;

                                break;
                            }
                        }
                    }

                    if (checkedPenLogData == false)
                    {
                        blnIsPenLogValidated = false;

                        // With a single scale, a missing log is only a warning handled below, so
                        // the flag stays true. With several scales it is an error for that scale.
                        if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count == 1)
                        {
                            m_ValidateChild = true;
                            break;
                        }

                        // For example, if the second of three scales has no logged pen, scale 2 is
                        // loaded, row index 1 is selected and preYNo becomes 2.
                        SetYAxisInfo(count + 1);
                        partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;

                        // The selection handler is detached while the row is selected in code, so
                        // it doesn't react to this selection, and is reattached straight after.
                        lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(GrdYScaleList_SelectionChanged);

                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[count].Selected = true;

                        preYNo = count + 1;

                        lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(GrdYScaleList_SelectionChanged);

                        m_ValidateChild = false;
                        break;
                    }
                }
                if (!m_ValidateChild)
                {
                    // The error box offers only OK, so the flag stays false either way.
                    if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PENDE_CONFORMATION_50"), dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error)== DialogResult.OK) m_ValidateChild = false;
                }
                else if (m_ValidateChild && !blnIsPenLogValidated)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;

                    // OK accepts a single scale without logged pens. Cancel returns to scale 1
                    // with the pen log grid focused.
                    if (MessageBox.Show
                        (XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_CONFORMATION_50"),
                        dialogTitleString,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        m_ValidateChild = true;
                    }
                    else
                    {
                        m_ValidateChild = false;

                        SetYAxisInfo(1);
                        partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;

                        lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(GrdYScaleList_SelectionChanged);

                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[0].Selected = true;
                        lineChartPropertyYAxisTabPage.grdPenLog.Focus();

                        preYNo = 1;

                        lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(GrdYScaleList_SelectionChanged);
                    }
                }

                // channelCount is checked only after pen logging has passed; more than 20 channels
                // fails and returns to the first scale that has pens.
                if (m_ValidateChild && channelCount > 20)
                {
                    MessageBox.Show
                       (XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_YAXIS_EXCEED_CHA_50"),
                       XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);

                    SetYAxisInfo(yAxisTabNo);
                    partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;

                    lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(GrdYScaleList_SelectionChanged);
                    // The row index is yAxisTabNo - 1 because yAxisTabNo is 1-based.
                    lineChartPropertyYAxisTabPage.grdYAxisList.Rows[yAxisTabNo - 1].Selected = true;
                    lineChartPropertyYAxisTabPage.grdPenLog.Focus();

                    preYNo = yAxisTabNo;

                    lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(GrdYScaleList_SelectionChanged);

                    m_ValidateChild = false;
                }
            }

            // This phase also runs for dot charts, which skip the pen log phase and arrive with
            // the flag as it entered.
            if (m_ValidateChild)
            {
                // focusNeedControl is cleared so that only a control recorded by the checks below
                // is focused afterwards.
                focusNeedControl = null;

                int checkedYAxisNo = 0;

                for (int count = 0; count < LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count; count++)
                {
                    // Each scale is looked up again by its No. The failure handling below uses No
                    // - 1 as the grid row, so No must match the scale's 1-based position.
                    checkedYAxisNo = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[count].No;
                    Y_SCALE_DATA_STRUCT yScale = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Find(u => u.No == checkedYAxisNo);

                    // The checks run in this order, and the first false result ends the loop with
                    // checkedYAxisNo naming the failing scale. ValidateChannelData sets
                    // m_ValidateChild itself instead of returning a value.
                    m_ValidateChild = ValidateYAxisDataFormatGrp(yScale);
                    if (!m_ValidateChild) break;

                    ValidateChannelData(yScale);
                    if (!m_ValidateChild) break;

                    m_ValidateChild = ValidateYAxisDataOverGrp(yScale);
                    if (!m_ValidateChild) break;

                    m_ValidateChild = CheckScaleDigitsAndFloatingDigits(yScale);
                    if (!m_ValidateChild) break;
                }
                if (!m_ValidateChild)
                {
                    lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(GrdYScaleList_SelectionChanged);
                    lineChartPropertyYAxisTabPage.grdYAxisList.Rows[checkedYAxisNo - 1].Selected = true;
                    lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(GrdYScaleList_SelectionChanged);

                    // The data type handler is detached while SetYAxisInfo fills the page, so
                    // loading a scale isn't treated as a user change of data type.
                    lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndexChanged -= cmbDataType_SelectedIndexChanged;
                    SetYAxisInfo(checkedYAxisNo);
                    lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndexChanged += cmbDataType_SelectedIndexChanged;
                    preYNo = checkedYAxisNo;
                }
                // A control can be recorded even on success, when the user accepted the pen log
                // warning, so the pen log grid gets focus in that case too.
                if (focusNeedControl != null)
                {
                    focusNeedControl.Focus();
                    // A grid row is selected only on failure, and only when a pen row was recorded
                    // in invalidRow.
                    if (focusNeedControl == lineChartPropertyYAxisTabPage.grdPenLog
                        && invalidRow > -1
                        && !m_ValidateChild)
                    {
                        lineChartPropertyYAxisTabPage.grdPenLog.Rows[invalidRow].Selected = true;
                    }
                }
            }

            // The buttons are refreshed on both success and failure, because rows and pages may
            // have been switched above.
            EnableDisableSettingsButton();
            EnableDisableYAxisUpDown();
        }

        /// <summary>
        /// Fails only for a FLOAT32 scale whose ticks, tick numbers and floating point display are
        /// all on and whose floating digits exceed the total digits. For example, Digits 3 with
        /// FloatingDigit 4 fails, while 4 and 4 pass.
        /// </summary>
        private bool CheckScaleDigitsAndFloatingDigits(Y_SCALE_DATA_STRUCT yScale)
        {
            bool valid = true;
            bool isFloatingDataType = yScale.DataType == eDataType.E_DT_FLOAT32 ? true : false;
            bool isShowTicks = yScale.YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED ? true : false;
            bool isShowTickNumber = yScale.YScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED ? true : false;
            bool isDisplayFloatingPoint = yScale.YScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED ? true : false;

            if (
                isFloatingDataType
                && isShowTicks
                && isShowTickNumber
                && isDisplayFloatingPoint
                && yScale.YScalePageStr.FloatingDigit > yScale.YScalePageStr.Digits)
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;
                MessageBox.Show(errMessageInvalidScaledata, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The floating point input is recorded for focus; ValidateYAxisInfo focuses it
                // after its loop.
                focusNeedControl = lineChartPropertyYAxisTabPage.yIntInptFloatingPoints;
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Validates a scale's data-over minimum and maximum, each only when its check box is on.
        /// When both are on, the maximum must be above the minimum.
        /// </summary>
        private bool ValidateYAxisDataOverGrp(Y_SCALE_DATA_STRUCT yScale)
        {
            bool blnValidYAxisSide = true;

            double dblMinimum = double.NaN;
            double dblMaximum = double.NaN;

            bool minimumChecked = yScale.MinChecked == eCheckState.E_CHECKED;
            bool maximumChecked = yScale.MaxChecked == eCheckState.E_CHECKED;

            blnValidYAxisSide = ValidateValue(
                minimumChecked,
                lineChartPropertyYAxisTabPage.txtMinimum,
                lineChartPropertyYAxisTabPage.ipMinimum,
                yScale.DataOverMin,
                yScale.DataType,
                errMessageInvalidMinimum,
                out dblMinimum
                );

            // The maximum is parsed only if the minimum passed, so at most one error message is
            // shown.
            if (blnValidYAxisSide)
            {
                blnValidYAxisSide = ValidateValue(
                    maximumChecked,
                    lineChartPropertyYAxisTabPage.txtMaximum,
                    lineChartPropertyYAxisTabPage.ipMaximum,
                    yScale.DataOverMax,
                    yScale.DataType,
                    errMessageInvalidMaximum,
                    out dblMaximum
                    );
            }

            // Equal limits fail too: minimum 100 and maximum 100 show errMessageInvalidMinMax with
            // focus on the minimum control.
            if (blnValidYAxisSide && minimumChecked && maximumChecked && dblMaximum <= dblMinimum)
            {
                ShowErrorMessage(lineChartPropertyYAxisTabPage.txtMinimum, lineChartPropertyYAxisTabPage.ipMinimum, yScale.DataType, errMessageInvalidMinMax);
                return false;
            }
            return blnValidYAxisSide;
        }

        /// <summary>
        /// Parses strValue for a checked option. An unchecked option always passes with returnValue
        /// 0, so a caller must check checkedState before using the number.
        /// </summary>
        protected bool ValidateValue(bool checkedState, TextBoxX textBox, NumericUpDown numericalUpDown, string strValue, eDataType dataType, string errorMessage, out double returnValue)
        {
            bool blnValid = true;
            double value = 0;

            if (checkedState)
            {
                // Null, empty or whitespace text fails while the option is checked.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    blnValid = false;
                }
                else
                {
                    double dblValue = 0;
                    // Invariant culture makes the dot the decimal separator whatever the system
                    // locale, and NumberStyles.Any also accepts thousands separators, so "1,000.5"
                    // parses as 1000.5.
                    blnValid = double.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dblValue);
                    if (blnValid)
                    {
                        value = dblValue;
                        if (dataType == eDataType.E_DT_FLOAT32)
                        {
                            // For FLOAT32 the range check is applied to the original string, not
                            // to the parsed double.
                            blnValid = ValidateValueForFloat32Range(strValue);
                        }
                    }
                }
            }
            if (!blnValid)
            {
                // On failure the out value is forced to 0 so that it is always assigned.
                ShowErrorMessage(textBox, numericalUpDown, dataType, errorMessage);
                returnValue = 0;
                return false;
            }

            returnValue = value;
            return true;
        }

        /// <summary>
        /// Switches to the Y-axis tab, shows the error, and records the control to focus: the text
        /// box for FLOAT32 scales and the numeric up-down for other data types. ValidateYAxisInfo
        /// does the focusing later.
        /// </summary>
        protected void ShowErrorMessage(TextBoxX textBox, NumericUpDown numericalUpDown, eDataType dataType, string errorMessage)
        {
            partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;
            MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (dataType == eDataType.E_DT_FLOAT32)
            {
                focusNeedControl = textBox;
                return;
            }
            focusNeedControl = numericalUpDown;
        }
        /// <summary>
        /// Warns when the cursor position option is on but its device box is empty. Yes accepts the
        /// empty box and sets the flag true; No clears it. When either option is off or the box has
        /// text, the flag is returned unchanged.
        /// </summary>
        private bool ValidateEmptyForCursorDisplayPosition()
        {
            if (lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked &&
                lineChartPropertyXAxisTabPage.chkCursorPosition.Checked)
            {
                string errorMessage = errMessageDeviceEmpty;

                if (string.IsNullOrEmpty((lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Text)))
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = xAxisTbItem;
                    lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Focus();
                    if (MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                    {
                        m_ValidateChild = true;
                    }
                    else
                    {
                        m_ValidateChild = false;
                    }
                }
            }
            return m_ValidateChild;
        }

        /// <summary>
        /// Checks the cursor devices with the "WORD_RW" kind in this order: cursor position, stored
        /// numeric data, stored date/time data. A later device is checked only while the flag is
        /// still true. When cursor position is off or its box is empty, the flag keeps its entry
        /// value for the next check.
        /// </summary>
        private bool ValidateCursorDevice()
        {
            if (lineChartPropertyXAxisTabPage.chkCursorPosition.Checked &&
                !String.IsNullOrEmpty(lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Text))
            {
                //since corresponding input of this device is based on direct edit ,that is based on a textbox,
                //pass from invokeDeviceNameForValidation.
                m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase((TextBox)lineChartPropertyXAxisTabPage.txtCursorDisplayPosition, "WORD_RW", xAxisTbItem, null, false);
            }

            // The stored numeric and date/time devices are checked only when their own check boxes
            // are set.
            if (m_ValidateChild && lineChartPropertyXAxisTabPage.chkStoreNumaricalData.Checked)
            {
                m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase((TextBox)lineChartPropertyXAxisTabPage.txtStoreNumaricalData, "WORD_RW", xAxisTbItem, null, true);
            }

            if (m_ValidateChild && lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.Checked)
            {
                m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase((TextBox)lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData, "WORD_RW", xAxisTbItem, null, true);
            }
            return m_ValidateChild;
        }

       /// <summary>
       /// For dot charts the devices come from the single shared pen device struct rather than from
       /// yScale, so the same devices are checked for each scale passed in.
       /// </summary>
       private void ValidateChannelData(Y_SCALE_DATA_STRUCT yScale)
        {
            if (LineChartCDC_LocalCopy.LineChartType == eLineChartType.DOT_CHART)
            {
                // The reference device is always checked, with the "WORD_R_RW" kind. The line
                // type, size and color devices are checked only in device mode and only while no
                // earlier device has failed. Each failure records its matching text box for focus.
                m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                if (!m_ValidateChild)
                {
                    focusNeedControl = lineChartPropertyYAxisTabPage.txtReferenceDevice;
                }

                if (m_ValidateChild && LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                    if (!m_ValidateChild)
                    {
                        focusNeedControl = lineChartPropertyYAxisTabPage.txtLineType;
                    }
                }

                if (m_ValidateChild && LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                    if (!m_ValidateChild)
                    {
                        focusNeedControl = lineChartPropertyYAxisTabPage.txtLineSize;
                    }
                }

                if (m_ValidateChild && LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX)
                {
                    m_ValidateChild = ValidateSelectedDeviceNameForInvalidCase(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                    if (!m_ValidateChild)
                    {
                        focusNeedControl = lineChartPropertyYAxisTabPage.txtLineColor;
                    }
                }
            }
            else
            {
                // Non-dot charts check pen logging and display devices for this scale instead.
                m_ValidateChild = ValidatePenLog(yScale);
            }
        }

        /// <summary>
        /// Runs only while the flag is already true. It first compares the sampling settings of the
        /// logged channels, letting the user accept a mismatch, and then checks each pen's display
        /// device.
        /// </summary>
        private bool ValidatePenLog(Y_SCALE_DATA_STRUCT yScale)
        {
            if (m_ValidateChild)
            {
                CheckSimplificationMethod(yScale);
                if (!m_ValidateChild)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;

                    if (MessageBox.Show(errorMsgForPenLog,
                            dialogTitleString,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Accepting the warning still records the pen log grid for focus, so the
                        // grid is focused even though validation continues.
                        focusNeedControl = lineChartPropertyYAxisTabPage.grdPenLog;

                        m_ValidateChild = true;
                    }
                    else
                    {
                        m_ValidateChild = false;
                    }
                }

                if (m_ValidateChild)
                {
                    for (int i = 0; i < yScale.LstPenChannelDataStruct.Count; i++)
                    {
                        // Only pens shown while their device is on have a display device, and it must
                        // be a bit device. The first failing row is stored in invalidRow so it can
                        // be selected later.
                        if (yScale.LstPenChannelDataStruct[i].TriggerType == LineChartTrigger.DisplayCount)
                        {
                            if (!ValidateSelectedDeviceNameForInvalidCase(yScale.LstPenChannelDataStruct[i].DisplayDevice,
                                                                            "BIT_R_RW", yAxisTbItem, null, false, false))
                            {
                                m_ValidateChild = false;
                                focusNeedControl = lineChartPropertyYAxisTabPage.grdPenLog;
                                // invalidRow holds the zero-based pen index, which matches the
                                // grid row that ValidateYAxisInfo selects.
                                invalidRow = i;
                                break;
                            }
                        }
                    }
                }
            }
            return m_ValidateChild;
        }

        /// <summary>
        /// Requires all logged channels of a scale to share one sampling setting. Only pens with a
        /// nonzero LogNo count, and LogNo - 1 is the zero-based index into ChannelDataArray. The
        /// key for each channel is its device name when SamplingMethod is nonzero, its Time as text
        /// when SamplingMethod is 0, and an empty string when logging is disabled. Any key that
        /// differs from the first clears m_ValidateChild. The flag is never set true here, so when
        /// all keys match the method returns the flag's entry state.
        /// </summary>
        private bool CheckSimplificationMethod(Y_SCALE_DATA_STRUCT yScale)
        {
            string lstrChannel = string.Empty;

            bool isFirstRow = true;
            string PrevChannel = string.Empty;
            List<int> channelDataIndex = new List<int>();
            foreach (PEN_CHANNEL_DATA_STRUCT item in yScale.LstPenChannelDataStruct)
            {
                if (item.LogNo != 0)
                {
                    channelDataIndex.Add(item.LogNo - 1);
                }
            }
            // With fewer than two logged channels there is nothing to compare, and the flag is
            // left unchanged.
            if (channelDataIndex.Count >= 2)
            {
                foreach (int j in channelDataIndex)
                {
                    if (WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[j].LogFunction == eEnableStatus.E_ENABLE)
                    {
                        if (WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[j].SamplingMethod != 0)
                        {
                            lstrChannel = WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[j].DeviceName;
                        }
                        else
                        {
                            lstrChannel = WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[j].Time.ToString();
                        }
                    }
                    else
                    {
                        // Disabled channels share the empty key, so two disabled channels match
                        // each other but never match an enabled one.
                        lstrChannel = string.Empty;
                    }

                    if (isFirstRow)
                    {
                        PrevChannel = lstrChannel;
                        isFirstRow = false;
                    }
                    else if (!lstrChannel.Equals(PrevChannel))
                    {
                        // For example, channels 1 and 3 both enabled with SamplingMethod 0 and
                        // Times 10 and 20 give the keys "10" and "20", so the check fails.
                        m_ValidateChild = false;
                        break;
                    }
                }
            }
            return m_ValidateChild;
        }

        /// <summary>
        /// This method will validate the minimum and maximum settings of the given Y scale.
        /// </summary>
        private bool ValidateYAxisDataFormatGrp(Y_SCALE_DATA_STRUCT yScale)
        {
            bool blnValidYAxisSide = true;

            // Checks run in this order: minimum device, minimum FLOAT32 range, maximum device,
            // maximum FLOAT32 range, then the max-above-min rule. Each runs only if everything
            // before it passed, and a failure records its text box for focus.
            if (yScale.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
            {
                blnValidYAxisSide = ValidateSelectedDeviceNameForInvalidCase(yScale.MinDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                if (!blnValidYAxisSide)
                {
                    focusNeedControl = lineChartPropertyYAxisTabPage.txtMinDevice;
                }
            }
            // In value mode only FLOAT32 scales get a range check; scales of other data types are
            // not range checked here.
            if (blnValidYAxisSide && yScale.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && yScale.DataType == eDataType.E_DT_FLOAT32)
            {
                blnValidYAxisSide = ValidateValueForFloat32Range(yScale.Min);
                if (!blnValidYAxisSide)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;
                    // The range failure shows its own message here, while device failures leave
                    // any message to ValidateSelectedDeviceNameForInvalidCase.
                    MessageBox.Show(errMessageInvalidMinimum, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    focusNeedControl = lineChartPropertyYAxisTabPage.txtMinValue;
                }
            }
            if (blnValidYAxisSide && yScale.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
            {
                blnValidYAxisSide = ValidateSelectedDeviceNameForInvalidCase(yScale.MaxDevice, "WORD_R_RW", yAxisTbItem, null, false, false);
                if (!blnValidYAxisSide)
                {
                    focusNeedControl = lineChartPropertyYAxisTabPage.txtMaxDevice;
                }
            }
            if (blnValidYAxisSide && yScale.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX && yScale.DataType == eDataType.E_DT_FLOAT32)
            {
                blnValidYAxisSide = ValidateValueForFloat32Range(yScale.Max);
                if (!blnValidYAxisSide)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;
                    MessageBox.Show(errMessageInvalidMaximum, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    focusNeedControl = lineChartPropertyYAxisTabPage.txtMaxValue;
                }
            }

            if (blnValidYAxisSide)
            {
                // The ordering check runs last, so it only sees limits that already passed the
                // device and range checks.
                CheckMaximumMinimumValues(yScale, ref blnValidYAxisSide);
            }

            return blnValidYAxisSide;
        }

        /// <summary>
        /// A Y scale whose minimum and maximum are both direct values needs the maximum above the
        /// minimum; the values are read as ValidateValue reads them.
        /// </summary>
        private void CheckMaximumMinimumValues(Y_SCALE_DATA_STRUCT yScale, ref bool blnValidYAxisSide)
        {
            double minimum;
            double maximum;
            // If either value fails to parse, or either side is in device mode, this check passes
            // without a message. Min "50" with Max "20" fails, and so do equal values.
            if (yScale.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && yScale.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX
                && double.TryParse(yScale.Min, NumberStyles.Any, CultureInfo.InvariantCulture, out minimum)
                && double.TryParse(yScale.Max, NumberStyles.Any, CultureInfo.InvariantCulture, out maximum)
                && maximum <= minimum)
            {
                blnValidYAxisSide = false;
                partObjectPropertiesDialog.tabControl1.SelectedTab = yAxisTbItem;
                MessageBox.Show(errMessageInvalidMinMax, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                focusNeedControl = lineChartPropertyYAxisTabPage.txtMinValue;
            }
        }
    }
}
