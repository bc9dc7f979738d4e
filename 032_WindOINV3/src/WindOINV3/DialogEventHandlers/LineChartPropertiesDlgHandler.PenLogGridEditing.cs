/*
 * Edits the Y axis and pen log settings of the line chart properties dialog. SaveYAxisData reads
 * the Y axis tab controls into a Y_SCALE_DATA_STRUCT and puts it back at the axis's slot in
 * LineChartCDC_LocalCopy. The up/down handlers first save the selected axis, then swap it with its
 * neighbour in the grid names, the scale list and the font size dictionary, and renumber both
 * entries. Then they reselect the row with the selection handler detached and reload the tab. On
 * the pen log grid, a double click dispatches by column to an editor placed over the cell. For
 * line type and line size that editor is a combo box held in cmbForGrid, which is replaced on each
 * double click and written back to the cell when it loses focus.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.TriggerConditionManager;

#endregion using directives

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// yNo is the 1-based axis number: row yNo - 1 of grdYAxisList and entry yNo - 1 of
        /// LstYScaleData are used, so yNo = 3 reads grid row 2 and replaces list entry 2. The list
        /// must already hold at least yNo entries.
        /// </summary>
        private void SaveYAxisData(int yNo)
        {
            Y_SCALE_DATA_STRUCT yAxisData = new Y_SCALE_DATA_STRUCT();
            yAxisData.No = yNo; // This is the entry No. of the Y Axis to be SAVED.
            // An empty name cell (null value) is saved as an empty string rather than throwing.
            yAxisData.Name = ((this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[(yNo - 1)].Cells["YAxisName"].Value == null)
                ? string.Empty : this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[(yNo - 1)].Cells["YAxisName"].Value.ToString());
            yAxisData.DataType = GetDataType(this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex);

            // Each limit is stored as value mode when its value radio button is checked and as
            // device mode otherwise; the device address is read only when the device radio button
            // is checked, so MaxDevice and MinDevice otherwise keep what the new struct holds.
            yAxisData.ValueDeviceMode_Max = (lineChartPropertyYAxisTabPage.rbMaxValue.Checked) ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
            yAxisData.ValueDeviceMode_Min = (lineChartPropertyYAxisTabPage.rbMinValue.Checked) ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;

            if (lineChartPropertyYAxisTabPage.rbMaxDevice.Checked)
            {
                yAxisData.MaxDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtMaxDevice, "WORD_R_RW");
            }
            if (lineChartPropertyYAxisTabPage.rbMinDevice.Checked)
            {
                yAxisData.MinDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtMinDevice, "WORD_R_RW");
            }
            SaveMinMaxValue(yAxisData);

            // Line and other chart types store grid data in the axis record through
            // SaveGridInformation. Bar charts instead build one pen record that is written to
            // YAxisData.PenDeviceDataStruct, which all axes share, so each bar chart axis save
            // overwrites it.
            if (LineChartCDC_LocalCopy.LineChartType != eLineChartType.BarChart)
            {
                SaveGridInformation(yAxisData);
            }
            else
            {
                PEN_CHANNEL_DATA_STRUCT barChartInformation = new PEN_CHANNEL_DATA_STRUCT(true);

                // Type, size and colour each have a value/device radio pair. The chosen mode is
                // stored, and then only the matching value or device field is filled in below.
                barChartInformation.LineTypeValue = (lineChartPropertyYAxisTabPage.rbLTypeValue.Checked) ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
                barChartInformation.LineSizeValue = (lineChartPropertyYAxisTabPage.rbLSizeValue.Checked) ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
                barChartInformation.LineColorValue = (lineChartPropertyYAxisTabPage.rbLColorValue.Checked) ? eMinMaxMode.E_VALUE_MINMAX : eMinMaxMode.E_DEVICE_MINMAX;
                barChartInformation.ReferenceDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtReferenceDevice, "WORD_R_RW");

                if (lineChartPropertyYAxisTabPage.rbLTypeValue.Checked)
                {
                    barChartInformation.LineType = SaveChartLineType(lineChartPropertyYAxisTabPage.cmbLineType.SelectedItem.ToString());
                }
                else
                {
                    barChartInformation.LineTypeDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtLineType, "WORD_R_RW");
                }


                if (lineChartPropertyYAxisTabPage.rbLSizeValue.Checked)
                {
                    barChartInformation.LineSize = SaveChartLineSize(lineChartPropertyYAxisTabPage.cmbLineSize.SelectedItem.ToString());
                }
                else
                {
                    barChartInformation.LineSizeDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtLineSize, "WORD_R_RW");
                }

                if (lineChartPropertyYAxisTabPage.rbLColorValue.Checked)
                {
                    barChartInformation.LineColor = lineChartPropertyYAxisTabPage.customClrPkrLineColor.SelectedColor;
                }
                else
                {
                    barChartInformation.LineColorDevice = FindAllDeviceAddressToGetCDCValues(lineChartPropertyYAxisTabPage.txtLineColor, "WORD_R_RW");
                }

                //for writing developer data into the CDC.
                LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct = barChartInformation;
            }

            yAxisData.MinChecked = (lineChartPropertyYAxisTabPage.chkMinimum.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            yAxisData.MaxChecked = (lineChartPropertyYAxisTabPage.chkMaximum.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // Alphabet data keeps the limits as the raw text box strings. Numeric limits are
            // formatted with the invariant culture, so the stored string uses '.' as the decimal
            // separator whatever the user's locale is.
            if (yAxisData.DataType == eDataType.Alphabet)
            {
                yAxisData.DataOverMax = this.lineChartPropertyYAxisTabPage.txtMaximum.Text;
                yAxisData.DataOverMin = this.lineChartPropertyYAxisTabPage.txtMinimum.Text;
            }
            else
            {
                yAxisData.DataOverMax = this.lineChartPropertyYAxisTabPage.ipMaximum.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                yAxisData.DataOverMin = this.lineChartPropertyYAxisTabPage.ipMinimum.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }



            // Each section of the scale page is filled only when its check box is on; fields of
            // unchecked sections are left as the new struct holds them.
            YScalePageStruct yScalePageStruct = new YScalePageStruct();

            yScalePageStruct.ShowTicksCheck = (lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked)
            {
                yScalePageStruct.MajorDivisions = (short)(byte)this.lineChartPropertyYAxisTabPage.yNumMajorDiv.Value;
                yScalePageStruct.MinorDivisions = (short)(byte)this.lineChartPropertyYAxisTabPage.yNumMinorDiv.Value;
                yScalePageStruct.TickColor = this.lineChartPropertyYAxisTabPage.yShowTicksColorPicker.SelectedColor;
                yScalePageStruct.ShowTickNumberCheck = (lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                if (lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked)
                {
                    // Digit count and floating point settings are stored only for the Alphabet
                    // data type; for other types those fields stay unset.
                    if (yAxisData.DataType == eDataType.Alphabet)
                    {
                        yScalePageStruct.Digits = (byte)this.lineChartPropertyYAxisTabPage.yIntInptDigits.Value;
                        yScalePageStruct.EDisplayFloatingPoint = (lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                        if (lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Checked)
                        {
                            yScalePageStruct.FloatingDigit = (byte)this.lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Value;
                        }
                    }

                    // The tick font type is stored as the combo box index, not as its text.
                    yScalePageStruct.Tick_byFontType = (byte)lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedIndex;

                    SetFontInfo(lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedItem, yAxisData);
                    yScalePageStruct.TickTextStyle = RegistrationTextDlgHandlerHelper.GetTextStyle(this.lineChartPropertyYAxisTabPage.yStyleCmbBx);

                    yScalePageStruct.TickNumberColor = this.lineChartPropertyYAxisTabPage.yShowTickNumColorPicker.SelectedColor;

                    // With outline fonts, the size goes into DicScaleFontSizeIndex keyed by the
                    // 1-based yNo, which is the same key the up/down handlers swap. Otherwise the
                    // font at index 0 uses width/height magnification and any other font uses a
                    // single width value.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[yNo] = this.lineChartPropertyYAxisTabPage.ySizeIntInpt.Value;
                    }
                    else
                    {
                        if (this.lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedIndex == 0)
                        {
                            yScalePageStruct.TickWidthMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(this.lineChartPropertyYAxisTabPage.yMagnificationWCmbBx);
                            yScalePageStruct.TickHeightMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(this.lineChartPropertyYAxisTabPage.yMagnificationHCmbBx);
                        }
                        else
                        {
                            // For STROKE or SEVEN_SEGMENT
                            yScalePageStruct.Tick_byFontWidth = (byte)this.lineChartPropertyYAxisTabPage.ySizeIntInpt.Value;
                        }
                    }
                }
            }

            yScalePageStruct.ShowGridCheck = (lineChartPropertyYAxisTabPage.yChkOnShowGrid.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (lineChartPropertyYAxisTabPage.yChkOnShowGrid.Checked)
            {
                yScalePageStruct.GridColor = this.lineChartPropertyYAxisTabPage.yShowGridColorPicker.SelectedColor;
                yScalePageStruct.GridType = GetGridType(lineChartPropertyYAxisTabPage.yCmbBxGridType);
                yScalePageStruct.LineType = GetLineType(lineChartPropertyYAxisTabPage.yCmbBxLineType);
            }

            // When the text manager is used, selectedFontText stays Standard, so FontName becomes
            // "Western" and a text ID is stored instead of a font index. Otherwise the font name
            // comes from the tick font combo yFontCmbBx, while FontIndex comes from cmbFontYAxis.
            // A selection matching none of the three names leaves FontName unchanged.
            yScalePageStruct.ShowLableCheck = (lineChartPropertyYAxisTabPage.chkYAxis.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (lineChartPropertyYAxisTabPage.chkYAxis.Checked)
            {
                yScalePageStruct.UseTextManagerForLineChart = (lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                String selectedFontText = Standard;
                if (!lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked)
                {
                    selectedFontText = lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedItem.ToString();
                    yScalePageStruct.FontIndex = lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndex;
                }
                else
                {
                    yScalePageStruct.TextID = this.lineChartPropertyYAxisTabPage.numTextIdYAxis.Value;
                }
                if (selectedFontText == Standard)
                {
                    yAxisData.FontName = "Western";
                }
                else if (selectedFontText == STROKE)
                {
                    yAxisData.FontName = "Stroke";
                }
                else if (selectedFontText == SevenSegment)
                {
                    yAxisData.FontName = "7-Segment";
                }
                yScalePageStruct.Text = this.lineChartPropertyYAxisTabPage.txtTextYAxis.Text;
                yScalePageStruct.LabelColor = this.lineChartPropertyYAxisTabPage.colorPickerYAxis.SelectedColor;
            }

            yAxisData.YScalePageStr = yScalePageStruct;
            // RemoveAt followed by Insert at the same index replaces entry yNo - 1 in place,
            // keeping the list's order and count.
            this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.RemoveAt(yNo - 1);
            this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Insert(yNo - 1, yAxisData);
        }

        /// <summary>
        /// Moves the selected Y axis one place up. It needs a selected row that is not the first;
        /// for index 0, Rows[-1] throws and the exception is logged below. Example with row 2 (axis
        /// No 3) selected: axis 3 is saved, the names of rows 2 and 1 are swapped, list entry 2
        /// moves to index 1, dictionary keys 3 and 2 swap, the entries are renumbered 2 and 3, row
        /// 1 is selected, and the tab reloads axis 2.
        /// </summary>
        private void BtnYUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The row index is 0-based, while SaveYAxisData, No and the font size dictionary
                // keys are 1-based, hence the + 1 offsets below.
                int currentYAxisIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;  //Get the index of current row's
                // The selected axis is saved before it moves, so edits still in the tab controls
                // travel with it.
                this.SaveYAxisData(currentYAxisIndex + 1);
                string yAxisNameCurrent = this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Cells["YAxisName"].Value.ToString();
                string yAxisNameSelected = this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex - 1].Cells["YAxisName"].Value.ToString();
                this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex - 1].Cells["YAxisName"].Value = yAxisNameCurrent;
                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Cells["YAxisName"].Value = yAxisNameSelected;
                // get selected YAxis data
                Y_SCALE_DATA_STRUCT yAxisDataStruct = this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[(currentYAxisIndex)];
                // remove selected YAxis data
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.RemoveAt(currentYAxisIndex);
                // set selected YAxis data up in the list 
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Insert(currentYAxisIndex - 1, yAxisDataStruct);

                //Save the YAxis font size [width x height] at the current index
                int tempYAxisFontSizeIndexValueCurrent = this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex];
                // The dictionary is keyed by 1-based axis number, so key currentYAxisIndex + 1 is
                // the moving axis and key currentYAxisIndex is the axis above it.
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex] = this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 1];
                //Save the YAxis font size [width x height] at the selected index
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 1] = tempYAxisFontSizeIndexValueCurrent;

                // After the swap, each entry's No is set to its new 1-based position.
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[currentYAxisIndex - 1].No = currentYAxisIndex;
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[currentYAxisIndex].No = currentYAxisIndex + 1;

                // The handler is detached so that selecting the moved row in code does not run
                // GrdYScaleList_SelectionChanged. preYNo is set to the row's new 1-based number
                // before the handler is attached again.
                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(this.GrdYScaleList_SelectionChanged);
                this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex - 1].Selected = true;
                this.preYNo = currentYAxisIndex;
                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(this.GrdYScaleList_SelectionChanged);

                // The tab controls are reloaded from the moved axis at its new 1-based position,
                // and the up/down buttons are updated for that position.
                this.SetYAxisInfo(currentYAxisIndex);
                this.EnableDisableYAxisUpDown();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so any swaps done before the failure
                // stay in place.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Mirror of the up move, swapping the selected axis with the one below; it needs a
        /// selected row that is not the last. Example with row 1 (axis No 2) selected: list entry 2
        /// moves to index 1, which leaves the selected axis at index 2. Dictionary keys 3 and 2
        /// swap, entries 2 and 1 get No 3 and 2, row 2 is selected, preYNo becomes 3, and axis 3 is
        /// reloaded.
        /// </summary>
        private void BtnYDown_Click(object sender, EventArgs e)
        {
            try
            {
                int currentYAxisIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;  //Get the index of current row's
                this.SaveYAxisData(currentYAxisIndex + 1);
                string yAxisNameCurrent = this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Cells["YAxisName"].Value.ToString();
                string yAxisNameSelected = this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex + 1].Cells["YAxisName"].Value.ToString();
                this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex + 1].Cells["YAxisName"].Value = yAxisNameCurrent;
                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Cells["YAxisName"].Value = yAxisNameSelected;
                // get selected YAxis data
                Y_SCALE_DATA_STRUCT yAxisDataStruct = this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[(currentYAxisIndex + 1)];
                // remove selected YAxis data
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.RemoveAt(currentYAxisIndex + 1);
                // set selected YAxis data down in the list 
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Insert(currentYAxisIndex, yAxisDataStruct);

                //Save the YAxis font size [width x height] at the current index
                int tempYAxisFontSizeIndexValueCurrent = this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 2];
                // Key currentYAxisIndex + 1 is the moving axis and key currentYAxisIndex + 2 is
                // the axis below it.
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 2] = this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 1];
                //Save the YAxis font size [width x height] at the selected index
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[currentYAxisIndex + 1] = tempYAxisFontSizeIndexValueCurrent;

                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[currentYAxisIndex + 1].No = currentYAxisIndex + 2;
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[currentYAxisIndex].No = currentYAxisIndex + 1;

                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= new EventHandler(this.GrdYScaleList_SelectionChanged);
                this.lineChartPropertyYAxisTabPage.grdYAxisList.Rows[currentYAxisIndex + 1].Selected = true;
                this.preYNo = currentYAxisIndex + 2;
                this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(this.GrdYScaleList_SelectionChanged);

                this.SetYAxisInfo(currentYAxisIndex + 2);
                this.EnableDisableYAxisUpDown();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Alt+W does two jobs. While the data channel group is visible and its down button is
        /// enabled, it runs BtnDown_Click and focuses that button. Otherwise it focuses the width
        /// magnification combo, but only if that combo is enabled and visible.
        /// </summary>
        private void LineChartPropertyYAxisTabPage_OnPressAltW(object sender, EventArgs e)
        {
            try
            {
                if (this.lineChartPropertyYAxisTabPage.expGrpDataChannel.Visible && this.lineChartPropertyYAxisTabPage.btnDown.Enabled)
                {
                    BtnDown_Click(sender, e);
                    this.lineChartPropertyYAxisTabPage.btnDown.Focus();
                }
                else if (this.lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Enabled && this.lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Visible)
                {
                    this.lineChartPropertyYAxisTabPage.yMagnificationWCmbBx.Focus();
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Alt+H only moves focus to the height magnification combo, and does nothing when that
        /// combo is disabled or hidden.
        /// </summary>
        private void LineChartPropertyYAxisTabPage_OnPressAltH(object sender, EventArgs e)
        {
            try
            {
                if (this.lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Enabled && this.lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Visible)
                {
                    this.lineChartPropertyYAxisTabPage.yMagnificationHCmbBx.Focus();
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The row count taken before the add is the new row's index: with 3 rows, the new row gets
        /// index 3 and the label messagePrefix + "4". The selection handler is detached while the
        /// new row is selected, then channelCount is incremented and the settings button state is
        /// refreshed.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int rowCount = this.lineChartPropertyYAxisTabPage.grdPenLog.Rows.Count;
                this.lineChartPropertyYAxisTabPage.grdPenLog.Rows.Add();
                this.lineChartPropertyYAxisTabPage.grdPenLog.Rows[rowCount].Cells[colNo].Value = messagePrefix + (rowCount + 1).ToString();
                DefaultGridData(this.lineChartPropertyYAxisTabPage.grdPenLog, rowCount);
                this.lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged -= new EventHandler(this.grdPenLog_SelectedIndexChanged);
                this.lineChartPropertyYAxisTabPage.grdPenLog.Rows[rowCount].Selected = true;
                this.lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += new EventHandler(this.grdPenLog_SelectedIndexChanged);
                channelCount++;
                EnableDisableSettingsButton();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Header cells report index -1 and are ignored. The clicked row and column are kept in
        /// fields because the combo box LostFocus handlers use them later to find the cell to
        /// write.
        /// </summary>
        private void grdPenLog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    selectedRowOnDoubleClick = (Int16)e.RowIndex;
                    selectedColumnOnDoubleClick = (Int16)e.ColumnIndex;
                    OnGridDoubleClick(lineChartPropertyYAxisTabPage.grdPenLog, e.RowIndex, e.ColumnIndex);
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Dispatches on the column name. The control field records which editor was shown: the
        /// shared numeric input, the grid combo box or the colour picker.
        /// </summary>
        private void OnGridDoubleClick(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            switch (grdPenLog.Columns[ColumnIndex].Name)
            {
                case colChannelNo:
                    TosetChannelNo(grdPenLog, RowIndex, ColumnIndex);
                    control = numUpdownForGrid;
                    break;
                case colDataNo:
                    ToSetDataNO(grdPenLog, RowIndex, ColumnIndex);
                    control = numUpdownForGrid;
                    break;
                case colLineType:
                    ToSetLineType(grdPenLog, RowIndex, ColumnIndex);
                    control = cmbForGrid;
                    break;
                case colLineSize:
                    ToSetLineSize(grdPenLog, RowIndex, ColumnIndex);
                    control = cmbForGrid;
                    break;
                case colLineColor:
                    SetColorToCell(grdPenLog, RowIndex, ColumnIndex);
                    tempCustomColorPicker.MouseWheel += ColorPicker_MouseWheel;
                    control = tempCustomColorPicker;
                    break;
                case colTriggerType:

                    // The cast to object makes this a reference comparison, so the toggle treats
                    // the cell as Always only when it holds the very string instance
                    // triggerAlways. Switching to While On shows the device cell in white and
                    // black; switching to Always greys it out.
                    if (grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value == (object)triggerAlways)
                    {
                        grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value = triggerWhileOn;
                        grdPenLog.Rows[RowIndex].Cells[colDevice].Style.BackColor = Color.White;
                        grdPenLog.Rows[RowIndex].Cells[colDevice].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value = triggerAlways;
                        grdPenLog.Rows[RowIndex].Cells[colDevice].Style.BackColor = Color.Gray;
                        grdPenLog.Rows[RowIndex].Cells[colDevice].Style.ForeColor = Color.White;
                    }
                    break;
                case colDevice:
                    // The device editor opens only when the trigger is not Always, using the same
                    // reference comparison as above.
                    if (grdPenLog.Rows[RowIndex].Cells[colTriggerType].Value != (object)this.triggerAlways)
                    {
                        ToSetDeviceTxtBtn(grdPenLog, RowIndex, ColumnIndex);
                    }
                    break;
            }
        }

        /// <summary>
        /// The combo box is removed and disposed only while it is still a child of the grid; a
        /// hidden but attached combo from an earlier edit is disposed here.
        /// </summary>
        private void RemoveGridComboBox(DataGridView grdPenLog)
        {
            if (cmbForGrid != null && grdPenLog.Controls.Contains(cmbForGrid))
            {
                grdPenLog.Controls.Remove(cmbForGrid);
                cmbForGrid.Dispose();
            }
        }

        private void ToSetLineSize(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            // A new combo box is created and added to the grid on every double click. The earlier
            // one is removed from the grid and disposed first.
            RemoveGridComboBox(grdPenLog);
            cmbForGrid = new ComboBoxEx();
            ComboBoxEx cmbLineSize = cmbForGrid;
            grdPenLog.Controls.Add(cmbForGrid);
            // The combo is placed at the cell's displayed location and given the column's width,
            // so it covers the cell.
            cmbLineSize.Location = grdPenLog.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location;
            cmbLineSize.Width = grdPenLog.Columns[ColumnIndex].Width;
            cmbLineSize.Items.Add(oneDot);
            cmbLineSize.Items.Add(twoDot);
            cmbLineSize.Items.Add(threeDot);
            cmbLineSize.Items.Add(fiveDot);
            // The current cell value is preselected. A value that is not among the items leaves
            // the combo with no selection.
            cmbLineSize.SelectedItem = grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value;
            cmbLineSize.Focus();
            cmbLineSize.BringToFront();
            cmbLineSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLineSize.LostFocus += cmbLineSize_LostFocus;
            // Items are pruned after the selection is set, based on the row's line type.
            ShowHideItemFormLineSize(grdPenLog, RowIndex, ColumnIndex, cmbLineSize);
        }

        /// <summary>
        /// Thicker sizes go with solid lines only: if the row's line type is not solid, only the
        /// one-dot and two-dot sizes remain.
        /// </summary>
        private void ShowHideItemFormLineSize(DataGridView grdPenLog, int RowIndex, int ColumnIndex, ComboBoxEx cmbLineSize)
        {
            if (grdPenLog.Rows[RowIndex].Cells[colLineType].Value.ToString() != this.solid)
            {
                cmbLineSize.Items.Remove(threeDot);
                cmbLineSize.Items.Remove(fiveDot);
            }
        }

        /// <summary>
        /// Writes the combo's choice into the line size cell of the row recorded on double click.
        /// The combo is only hidden here; it is disposed by the next RemoveGridComboBox call. With
        /// no selection, SelectedItem is null, and the exception is logged while the cell keeps its
        /// old value.
        /// </summary>
        private void cmbLineSize_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineSize].Value = cmbForGrid.SelectedItem.ToString();
                cmbForGrid.Visible = false;
                cmbForGrid.SendToBack();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Builds the line type editor the same way the line size editor is built, replacing any
        /// earlier grid combo box.
        /// </summary>
        private void ToSetLineType(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            RemoveGridComboBox(grdPenLog);
            cmbForGrid = new ComboBoxEx();
            ComboBoxEx cmbLineType = cmbForGrid;
            grdPenLog.Controls.Add(cmbForGrid);
            cmbLineType.Location = grdPenLog.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location;
            cmbLineType.Width = grdPenLog.Columns[ColumnIndex].Width;
            cmbLineType.Items.Add(solid);
            cmbLineType.Items.Add(dot);
            cmbLineType.Items.Add(dash);
            cmbLineType.Items.Add(longDash);
            cmbLineType.Items.Add(longDashDot);
            cmbLineType.Items.Add(longDashDotDot);
            cmbLineType.Focus();
            cmbLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLineType.BringToFront();
            cmbLineType.SelectedItem = grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value;
            cmbLineType.LostFocus += cmbLineType_LostFocus;
            // Items are pruned by the row's line size, the counterpart of
            // ShowHideItemFormLineSize.
            ShowHideItemFormLineType(grdPenLog, RowIndex, ColumnIndex, cmbForGrid);
        }

        /// <summary>
        /// Patterned types need a thin line: if the row's size is neither one dot nor two dots,
        /// only solid remains. Together with the line size rule, this keeps any non-solid line at
        /// one or two dots.
        /// </summary>
        private void ShowHideItemFormLineType(DataGridView grdPenLog, int RowIndex, int ColumnIndex, ComboBoxEx cmbLineType)
        {
            if (grdPenLog.Rows[RowIndex].Cells[colLineSize].Value.ToString() != oneDot && grdPenLog.Rows[RowIndex].Cells[colLineSize].Value.ToString() != twoDot)
            {
                cmbLineType.Items.Remove(dot);
                cmbLineType.Items.Remove(dash);
                cmbLineType.Items.Remove(longDash);
                cmbLineType.Items.Remove(longDashDot);
                cmbLineType.Items.Remove(longDashDotDot);
            }
        }
    }
}
