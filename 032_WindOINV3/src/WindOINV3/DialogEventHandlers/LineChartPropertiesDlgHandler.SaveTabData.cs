using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// The OK button's checks and the writing of each tab back into the local copy, each the
    /// reverse of how its pieces fill the dialog.
    /// </summary>
    partial class LineChartPropertiesDlgHandler
    {
        /// <summary>
        /// The cursor position and the store devices of the X axis tab must be given and valid.
        /// </summary>
        private void ValidateDeviceOnXAxis()
        {
            if (ValidateEmptyForCursorDisplayPosition())
            {
                ValidateCursorDevice();
            }
        }

        /// <summary>
        /// Every Y scale whose minimum and maximum are both direct values needs the maximum above
        /// the minimum; the first scale that fails clears the flag.
        /// </summary>
        private void CheckMaximumMinimumValuesForDisplay(ref bool isValid)
        {
            foreach (Y_SCALE_DATA_STRUCT yScale in LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData)
            {
                if (!isValid)
                {
                    break;
                }
                CheckMaximumMinimumValues(yScale, ref isValid);
            }
        }

        /// <summary>
        /// Reads the pen grid (reverse of FillGridFromList) and the scale page (reverse of the
        /// tick, grid and label part of SetYAxisInfo) into the Y scale being saved.
        /// </summary>
        private void SaveGridInformation(Y_SCALE_DATA_STRUCT yAxisData)
        {
            DataGridView grdPenLog = lineChartPropertyYAxisTabPage.grdPenLog;
            List<PEN_CHANNEL_DATA_STRUCT> lstSetting = new List<PEN_CHANNEL_DATA_STRUCT>();
            for (int indexCount = 0; indexCount < grdPenLog.Rows.Count; indexCount++)
            {
                DataGridViewRow row = grdPenLog.Rows[indexCount];
                PEN_CHANNEL_DATA_STRUCT penChannel = new PEN_CHANNEL_DATA_STRUCT(true);
                int number;
                penChannel.LogNo = (row.Cells[colChannelNo].Value != null && int.TryParse(row.Cells[colChannelNo].Value.ToString(), out number)) ? number : 0;
                penChannel.DataNo = (row.Cells[colDataNo].Value != null && int.TryParse(row.Cells[colDataNo].Value.ToString(), out number)) ? number : 0;
                penChannel.LineType = SaveChartLineType(System.Convert.ToString(row.Cells[colLineType].Value));
                penChannel.LineSize = SaveChartLineSize(System.Convert.ToString(row.Cells[colLineSize].Value));
                penChannel.LineColor = row.Cells[colLineColor].Style.BackColor;
                penChannel.TriggerType = (System.Convert.ToString(row.Cells[colTriggerType].Value) == triggerAlways)
                    ? LineChartTrigger.LINECHARTTRIGGER_ALWAYS : LineChartTrigger.WhileOn;
                penChannel.DisplayDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(System.Convert.ToString(row.Cells[colDevice].Value), "ALL", false);
                lstSetting.Add(penChannel);
            }
            yAxisData.LstPenChannelDataStruct = lstSetting;
        }

        /// <summary>
        /// Reverse of the general tab part of SetDialogInfo (the part name is saved by SavePartName).
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            LineChartCDC_LocalCopy.RestartChart = lineChartPropertiesGeneralTabPage.cbRestartChart.Checked
                ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
        }

        /// <summary>
        /// The numerical values of the X axis tab: display points and scroll size where given as
        /// values, and the scroll amount.
        /// </summary>
        private void SaveNumericalValue()
        {
            XAxisDataCDC xAxisData = LineChartCDC_LocalCopy.AxisData.XAxisData;
            xAxisData.ValueDeviceMode_DisplayPoint = lineChartPropertyXAxisTabPage.rbDisplayPointsValue.Checked ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
            if (lineChartPropertyXAxisTabPage.rbDisplayPointsValue.Checked)
            {
                xAxisData.DisplayPoint = (ushort)lineChartPropertyXAxisTabPage.numDisplayPointsValue.Value;
            }
            xAxisData.ValueDeviceMode_ScrollSize = lineChartPropertyXAxisTabPage.rbScrollValue.Checked ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
            if (lineChartPropertyXAxisTabPage.rbScrollValue.Checked)
            {
                xAxisData.ScrollSize = (ushort)lineChartPropertyXAxisTabPage.numScrollValue.Value;
            }
            xAxisData.ScrollNumber = (int)lineChartPropertyXAxisTabPage.numScrollAmount.Value;
        }

        /// <summary>
        /// Reverse of SetXAxisTabInfo: check boxes, scale page and label of the X axis (devices are
        /// saved by SetDeviceAddressValuesFromTextBoxToCDC).
        /// </summary>
        private void SaveXAxisTabData()
        {
            XAxisDataCDC xAxisData = LineChartCDC_LocalCopy.AxisData.XAxisData;
            xAxisData.ControlGraphDisplay = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkGraphDisplay);
            xAxisData.SetScrollNumberByDevice = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkScrollNumberDevice);
            xAxisData.DisplayFromSpecifiedDate = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate);
            xAxisData.SetDisplayPeriod = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkSpecifyPeriod);
            xAxisData.DisplayDataAtCenter = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter);
            LineChartCDC_LocalCopy.ShowDateAndTimeStamp = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp);

            XScalePageStruct structX = xAxisData.XScalePageStr;
            structX.ShowTicksCheck = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowTicks);
            structX.MajorDivisions = (short)lineChartPropertyXAxisTabPage.xNumMajorDiv.Value;
            structX.MinorDivisions = (short)lineChartPropertyXAxisTabPage.xNumMinorDiv.Value;
            structX.TickColor = lineChartPropertyXAxisTabPage.xShowTicksColorPicker.SelectedColor;
            structX.ScaleType = (eScaleType)lineChartPropertyXAxisTabPage.cmbScaleType.SelectedIndex;
            structX.ShowGridCheck = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowGrid);
            structX.GridColor = lineChartPropertyXAxisTabPage.xShowGridColorPicker.SelectedColor;
            structX.ShowLableCheck = lineChartPropertyXAxisTabPage.chkXAxis.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            structX.UseTextManagerForLineChart = lineChartPropertyXAxisTabPage.chkXUseTextManager.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            structX.FontIndex = lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndex;
            structX.TextID = (int)lineChartPropertyXAxisTabPage.numTextIdXAxis.Value;
            structX.Text = lineChartPropertyXAxisTabPage.txtTextXAxis.Text;
            structX.LabelColor = lineChartPropertyXAxisTabPage.colorPickerXAxis.SelectedColor;
            xAxisData.XScalePageStr = structX;
        }

        /// <summary>
        /// Reverse of SetYAxisTabInfo's common part: scale type and numerical position of the Y
        /// axis (each scale is saved by SaveYAxisData).
        /// </summary>
        private void SaveYAxisTabChannelData()
        {
            LineChartCDC_LocalCopy.AxisData.YAxisData.ScaleType = (eScaleType)lineChartPropertyYAxisTabPage.cmbScaleType.SelectedIndex;
            LineChartCDC_LocalCopy.AxisData.YAxisData.NumericalPosition = (eScaleType)lineChartPropertyYAxisTabPage.cmbNumericPosition.SelectedIndex;
        }
    }
}
