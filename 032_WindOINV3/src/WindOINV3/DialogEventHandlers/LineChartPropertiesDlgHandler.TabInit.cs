/*
 * Fills the line chart properties dialog from LineChartCDC_LocalCopy, the dialog's working copy of
 * the chart data. SetDialogInfo drives the work: it sets the part name and restart flag, reorders
 * the tabs, and then fills the X-axis, Y-axis and chart-type controls. Each Init method adds combo
 * items, grid columns and runtime controls, and the matching Set method then copies stored values
 * into them, so each Init must run before its Set. On the Y-axis tab, every scale becomes a row of
 * grdYAxisList, and SetYAxisInfo loads one scale, chosen by its No, into the shared detail
 * controls. Text values are cached in string lists indexed by scale number minus one, and change
 * handlers are detached around programmatic updates so that filling a control doesn't fire its
 * handler. SaveChartLineType maps a line-style cell's text back to an eLineStyle value.
 */
using WindOINV3.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Resources;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.Chart;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region Private Extend methods
        /// <summary>
        /// Get Chart Line Type
        /// </summary>
        private eLineStyle SaveChartLineType(string cellValue)
        {
            // The result starts as E_SOLID, so text that matches none of the six style fields,
            // null included, comes back as solid. Each match is an exact string equality, so text
            // that differs only in case or spacing also falls back to solid.
            eLineStyle lineType = eLineStyle.E_SOLID;
            if (cellValue == solid)
            {
                lineType = eLineStyle.E_SOLID;
            }
            else if (cellValue == dash)
            {
                lineType = eLineStyle.E_DASHED;
            }
            else if (cellValue == dot)
            {
                lineType = eLineStyle.E_DOTTED;
            }
            else if (cellValue == longDash)
            {
                lineType = eLineStyle.E_LONGDASHED;
            }
            else if (cellValue == longDashDot)
            {
                lineType = eLineStyle.E_LONGDASHDOT;
            }
            else if (cellValue == longDashDotDot)
            {
                lineType = eLineStyle.E_LONGDASHDOTDOT;
            }
            return lineType;
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Set Properties Dialog Info
        /// </summary>
        private void SetDialogInfo()
        {
            // Localized strings are applied to the dialog before any values are written into its
            // controls.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            lineChartPropertiesGeneralTabPage.txtPartName.Text = LineChartCDC_LocalCopy.PartName;
            // The working copy is marked PendingModify as soon as the dialog loads its values.
            LineChartCDC_LocalCopy.CurrentMode = eCurrentMode.PendingModify;
            // Only E_CHECKED ticks the box; any other stored state clears it.
            if (LineChartCDC_LocalCopy.RestartChart == eCheckState.E_CHECKED)
            {
                lineChartPropertiesGeneralTabPage.cbRestartChart.Checked = true;
            }
            else
            {
                lineChartPropertiesGeneralTabPage.cbRestartChart.Checked = false;
            }
            // The order matters. The tabs are arranged first, then each axis tab is built before
            // it is filled, because SetYAxisTabInfo selects combo indexes and colours on items and
            // pickers that InitYAxisTab creates.
            InsertTabSequence();
            InitXAxisTab();
            SetXAxisTabInfo();

            InitYAxisTab();
            SetYAxisTabInfo();

            InitChartTypeComboBox();
        }
        /// <summary>
        /// Send the Y-Axis setting from CDC to Spec and GUI
        /// </summary>
        private void SetYAxisTabInfo() 
        {
            // IntNumber_ValueChanged is detached while the stored count is written, so loading the
            // value doesn't run the handler; it is reattached straight after.
            lineChartPropertyYAxisTabPage.intNumber.ValueChanged -= IntNumber_ValueChanged;
            lineChartPropertyYAxisTabPage.intNumber.Value = LineChartCDC_LocalCopy.AxisData.YAxisData.YAxisCount;
            this.lineChartPropertyYAxisTabPage.intNumber.ValueChanged += IntNumber_ValueChanged;

            // The loop adds one grid row per scale and writes by index i, so it expects an empty
            // grid and at least YAxisCount entries in LstYScaleData. The five cache lists are
            // appended in list order, while SetYAxisInfo later writes to them at yNo - 1, so the
            // two agree only when a scale's No equals its list position plus one.
            for (int i = 0; i < LineChartCDC_LocalCopy.AxisData.YAxisData.YAxisCount; i++)
            {
                lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Add();
                lineChartPropertyYAxisTabPage.grdYAxisList.Rows[i].Cells[0].Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].No;
                lineChartPropertyYAxisTabPage.grdYAxisList.Rows[i].Cells[1].Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].Name;
                preDataTypeLst.Add(LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].DataType);
                floatMinValueLst.Add(LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].Min.ToString());
                floatMaxValueLst.Add(LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].Max.ToString());
                floatMinValueDataOverLst.Add(LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].DataOverMin.ToString());
                floatMaxValueDataOverLst.Add(LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].DataOverMax.ToString());
            }
            // The first row is selected with GrdYScaleList_SelectionChanged detached, so the
            // handler doesn't load a scale in the middle of this setup.
            if (lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Count > 0)
            {
                lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= GrdYScaleList_SelectionChanged;
                lineChartPropertyYAxisTabPage.grdYAxisList.Rows[0].Selected = true;
                lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += GrdYScaleList_SelectionChanged;
            }

            // Enum values are used directly as combo indexes. InitYAxisTab adds two items, "out"
            // at 0 and "in" at 1, so only enum values 0 and 1 select an item.
            lineChartPropertyYAxisTabPage.cmbScaleType.SelectedIndex = (int)LineChartCDC_LocalCopy.AxisData.YAxisData.ScaleType;
            lineChartPropertyYAxisTabPage.cmbNumericPosition.SelectedIndex = (int)LineChartCDC_LocalCopy.AxisData.YAxisData.NumericalPosition;
            InitLineTypeForYAxis(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineType);
            InitLineSizeForYAxis(LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSize);
            lineChartPropertyYAxisTabPage.customClrPkrLineColor.SelectedColor = LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColor;
            // Scale No 1 is loaded into the detail controls to match the selected first row, and
            // preYNo records it as the scale on display.
            EnableDisableYAxisUpDown();
            SetYAxisInfo(1);
            preYNo = 1;

            // Tick flags are copied by list position into yScaleCheckStates, which must hold at
            // least as many entries as LstYScaleData.
            for (int i = 0; i < LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count; i++)
            {
                Common.CommonMemberClasses.YScalePageStruct yscalePage = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[i].YScalePageStr;
                yScaleCheckStates[i].ShowTick = yscalePage.ShowTicksCheck;
                yScaleCheckStates[i].ShowTickNumber = yscalePage.ShowTickNumberCheck;
            }
            EnableDisableScaleTypeAndNumericalPositionInYAxis();
        }


        /// <summary>
        /// Loads the scale whose No equals yNo into every detail control on the Y-axis tab. It
        /// writes to grid row yNo - 1 and the cache entries at yNo - 1, so it expects the scale
        /// numbers to be 1-based and contiguous, and it refreshes the enable states only after
        /// every value is in place.
        /// </summary>
        private void SetYAxisInfo(int yNo)
        {
            // The scale is looked up by its No rather than by list position; the rest of the
            // method reads only this entry.
            Y_SCALE_DATA_STRUCT yData = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Find(delegate(Y_SCALE_DATA_STRUCT u) { return u.No == yNo; });
            lineChartPropertyYAxisTabPage.grdYAxisList.Rows[yNo - 1].Cells["YAxisName"].Value = yData.Name;
            this.SetSelectedIndexOfDataType(yData.DataType, lineChartPropertyYAxisTabPage.cmbDataType);
            
            // Each value/device radio pair is set from one comparison, so exactly one button of
            // each pair is checked: E_VALUE_MINMAX picks the value button and any other mode picks
            // the device button.
            lineChartPropertyYAxisTabPage.rbMaxValue.Checked = (yData.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX);
            lineChartPropertyYAxisTabPage.rbMaxDevice.Checked = (yData.ValueDeviceMode_Max != eMinMaxMode.E_VALUE_MINMAX);
            lineChartPropertyYAxisTabPage.rbMinValue.Checked = yData.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX;
            lineChartPropertyYAxisTabPage.rbMinDevice.Checked = yData.ValueDeviceMode_Min != eMinMaxMode.E_VALUE_MINMAX;

            // For non-float types both device text boxes are always refreshed, whichever mode is
            // active. The ranges of the numeric controls are set first so that the assigned Max
            // and Min fall inside them.
            if (yData.DataType != eDataType.E_DT_FLOAT32)
            {
                this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtMaxDevice, yData.MaxDevice);
                this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtMinDevice, yData.MinDevice);

                // Update the min and max range for numeric up down controls values
                SetMaxAndMinRangesForValue();
                // Update the numeric max and min value...
                lineChartPropertyYAxisTabPage.numMaxValue.Value = Convert.ToDecimal(yData.Max, System.Globalization.CultureInfo.InvariantCulture);
                // Max and Min are stored as strings and parsed with the invariant culture, so
                // "12.5" becomes 12.5m whatever the user's locale.
                lineChartPropertyYAxisTabPage.numMinimum.Value = Convert.ToDecimal(yData.Min, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // Float values use free-text boxes. Only the control for the active mode is
                // refreshed, and the float cache entry is rewritten from the stored value.
                // TextChanged is detached while the text is set and formatted by
                // SetDefualtDataForFloatInMinMax.
                if (yData.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                {
                    floatMaxValueLst[yNo - 1] = yData.Max.ToString();
                    lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged -= this.TxtValueMinMax_TextChanged;
                    lineChartPropertyYAxisTabPage.txtMaxValue.Text = yData.Max;
                    this.SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMaxValue);
                    lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged += this.TxtValueMinMax_TextChanged;
                }
                else
                {
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtMaxDevice, yData.MaxDevice);
                }

                // The minimum side follows the same value-or-device split as the maximum above.
                if (yData.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
                {
                    floatMinValueLst[yNo - 1] = yData.Min.ToString();
                    lineChartPropertyYAxisTabPage.txtMinValue.TextChanged -= this.TxtValueMinMax_TextChanged;
                    lineChartPropertyYAxisTabPage.txtMinValue.Text = yData.Min;
                    this.SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMinValue);
                    lineChartPropertyYAxisTabPage.txtMinValue.TextChanged += this.TxtValueMinMax_TextChanged;
                }
                else
                {
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtMinDevice, yData.MinDevice);
                }
            }

            // Pen settings load only when the scale has a pen list. For XY charts, though, the
            // values come from the axis-level PenDeviceDataStruct rather than from that list.
            if (yData.LstPenChannelDataStruct != null)
            {
                if (LineChartCDC_LocalCopy.LineChartType != eLineChartType.XY)
                {
                    // tempDataGridView is pointed at the pen log grid before it is refilled. The
                    // rows are cleared with grdPenLog_SelectedIndexChanged detached, and the
                    // handler is back in place when FillGridFromList adds the new rows.
                    tempDataGridView = lineChartPropertyYAxisTabPage.grdPenLog;
                    lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged -= grdPenLog_SelectedIndexChanged;
                    lineChartPropertyYAxisTabPage.grdPenLog.Rows.Clear();
                    lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += grdPenLog_SelectedIndexChanged;
                    this.FillGridFromList(lineChartPropertyYAxisTabPage.grdPenLog, yData.LstPenChannelDataStruct);
                }
                else 
                {
                    // Each of the three value/device pairs gets complementary values from the same
                    // comparison, so one button in each pair is always checked.
                    lineChartPropertyYAxisTabPage.rbLTypeValue.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_VALUE_MINMAX) ? true : false;
                    lineChartPropertyYAxisTabPage.rbLTypeDevice.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_VALUE_MINMAX) ? false : true;
                    lineChartPropertyYAxisTabPage.rbLSizeValue.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_VALUE_MINMAX) ? true : false;
                    lineChartPropertyYAxisTabPage.rbLSizeDevice.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_VALUE_MINMAX) ? false : true; 
                    lineChartPropertyYAxisTabPage.rbLColorValue.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_VALUE_MINMAX) ? true : false;
                    lineChartPropertyYAxisTabPage.rbLColorDevice.Checked = (LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_VALUE_MINMAX) ? false : true; 
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtReferenceDevice, LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice);
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtLineType, LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice);
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtLineSize, LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice);
                    this.UpdateTextBoxValues(lineChartPropertyYAxisTabPage.txtLineColor, LineChartCDC_LocalCopy.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice);
                    // The data comment controls are enabled or disabled only after the device text
                    // boxes hold their values.
                    this.EnableDisableDataComment();
                }
            }

            lineChartPropertyYAxisTabPage.chkMinimum.Checked = yData.MinChecked == eCheckState.E_CHECKED;
            lineChartPropertyYAxisTabPage.chkMaximum.Checked = yData.MaxChecked == eCheckState.E_CHECKED;

            // The data-over ranges are set for this data type before ipMinimum and ipMaximum are
            // assigned below.
            SetDataOverRanges(yData.DataType);
            // A checked data-over minimum is shown as text for float types. For other types it is
            // parsed with NumberStyles.Any and the invariant culture, so "1,000" reads as 1000,
            // and text that doesn't parse shows 0.
            if (yData.MinChecked == eCheckState.E_CHECKED)
            {
                if (yData.DataType == eDataType.E_DT_FLOAT32)
                {
                    floatMinValueDataOverLst[yNo - 1] = yData.DataOverMin;
                    // TxtValueDataOverMax_TextChanged is the handler this code detaches and
                    // reattaches around both data-over text boxes, the minimum included.
                    lineChartPropertyYAxisTabPage.txtMinimum.TextChanged -= this.TxtValueDataOverMax_TextChanged;
                    lineChartPropertyYAxisTabPage.txtMinimum.Text = yData.DataOverMin;
                    this.SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMinimum);
                    lineChartPropertyYAxisTabPage.txtMinimum.TextChanged += this.TxtValueDataOverMax_TextChanged;
                }
                else
                {
                    double parsedMin = 0;
                    if (double.TryParse(yData.DataOverMin, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out parsedMin))
                    {
                        lineChartPropertyYAxisTabPage.ipMinimum.Value = (decimal)parsedMin;
                    }
                    else
                    {
                        lineChartPropertyYAxisTabPage.ipMinimum.Value = 0;
                    } 
                }
            }
            else
            {
                // With the minimum unchecked, both of its controls show 0, whatever the data type.
                lineChartPropertyYAxisTabPage.txtMinimum.Text = "0";
                lineChartPropertyYAxisTabPage.ipMinimum.Value = 0;
            }

            // The maximum mirrors the minimum, but text that doesn't parse, or an unchecked
            // maximum, shows 100.
            if (yData.MaxChecked == eCheckState.E_CHECKED)
            {
                if (yData.DataType == eDataType.E_DT_FLOAT32)
                {
                    floatMaxValueDataOverLst[yNo - 1] = yData.DataOverMax;
                    lineChartPropertyYAxisTabPage.txtMaximum.TextChanged -= this.TxtValueDataOverMax_TextChanged;
                    lineChartPropertyYAxisTabPage.txtMaximum.Text = yData.DataOverMax;
                    this.SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMaximum);
                    lineChartPropertyYAxisTabPage.txtMaximum.TextChanged += this.TxtValueDataOverMax_TextChanged;
                }
                else
                {
                    double parsedMax = 0;
                    if (double.TryParse(yData.DataOverMax, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out parsedMax))
                    {
                        lineChartPropertyYAxisTabPage.ipMaximum.Value = (decimal)parsedMax;
                    }
                    else
                    {
                        lineChartPropertyYAxisTabPage.ipMaximum.Value = 100;
                    }
                }
            }
            else
            {
                lineChartPropertyYAxisTabPage.txtMaximum.Text = "100";
                lineChartPropertyYAxisTabPage.ipMaximum.Value = 100;
            }

            // The remaining controls come from the scale's page settings: ticks, digits,
            // divisions, colours, grid, font and label.
            Common.CommonMemberClasses.YScalePageStruct yscalePage = yData.YScalePageStr;
            // show ticks
            SetCheckedStatusofCheckboxControl(lineChartPropertyYAxisTabPage.yChkOnShowTicks, yscalePage.ShowTicksCheck);
            // digits
            lineChartPropertyYAxisTabPage.yIntInptDigits.Value = (int)yscalePage.Digits;
            // floating point digits
            lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Value = (int)yscalePage.FloatingDigit;
            
            // show tick numbers
            SetCheckedStatusofCheckboxControl(lineChartPropertyYAxisTabPage.yChkOnShowTickNo, yscalePage.ShowTickNumberCheck);
            // major divisions
            lineChartPropertyYAxisTabPage.yNumMajorDiv.Value = (int)yscalePage.MajorDivisions;
            // minor divisions
            lineChartPropertyYAxisTabPage.yNumMinorDiv.Value = (int)yscalePage.MinorDivisions;
            // show tick color
            lineChartPropertyYAxisTabPage.yShowTicksColorPicker.SelectedColor = yscalePage.TickColor;
            // show tick number color
            lineChartPropertyYAxisTabPage.yShowTickNumColorPicker.SelectedColor = yscalePage.TickNumberColor;

            // show floating point check box
            SetCheckedStatusofCheckboxControl(lineChartPropertyYAxisTabPage.yChkBxFloatingPoints, yscalePage.EDisplayFloatingPoint);
            // show grids
            SetCheckedStatusofCheckboxControl(lineChartPropertyYAxisTabPage.yChkOnShowGrid, yscalePage.ShowGridCheck);
            // grid color 
            lineChartPropertyYAxisTabPage.yShowGridColorPicker.SelectedColor = yscalePage.GridColor;
            // Grid Type
            // When Show ticks is unchecked, show data over as greyed out and hence grid type should be set accordingly.
            if (!lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked) 
                lineChartPropertyYAxisTabPage.yCmbBxGridType.Text = gridStyleDataOver;
            else
            {
                // With ticks shown, the grid type text follows GridType, and any other value
                // leaves the text as it was. PopulateYGridTypeCmbBx is given GridType and
                // ShowTicksCheck again after the font section.
                if (yscalePage.GridType == eGridStyle.E_GRID_SCALE)
                    lineChartPropertyYAxisTabPage.yCmbBxGridType.Text = gridStyleScale;
                else if (yscalePage.GridType == eGridStyle.E_GRID_DATA_OVER)
                    lineChartPropertyYAxisTabPage.yCmbBxGridType.Text = gridStyleDataOver;
            }

            // Fonts
            // Populate and set font by family selected index
            PopulateScaleFontCmbBx(ref lineChartPropertyYAxisTabPage.yFontCmbBx, yscalePage.Tick_byFontType);
            // Outline fonts take the size from DicScaleFontSizeIndex, keyed by yNo, so the
            // dictionary needs an entry for every scale number. Otherwise the style and
            // magnification combos are loaded and the size comes from Tick_byFontWidth.
            // InitYAxisTab caps this control at 512 or 128 on the same test.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                lineChartPropertyYAxisTabPage.ySizeIntInpt.Value = LineChartCDC_LocalCopy.AxisData.YAxisData.DicScaleFontSizeIndex[yNo];       
            }
            else
            {
                RegistrationTextDlgHandlerHelper.LoadStyleCmbBx(ref lineChartPropertyYAxisTabPage.yStyleCmbBx, yscalePage.TickTextStyle, false);
                RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref lineChartPropertyYAxisTabPage.yMagnificationWCmbBx, yscalePage.TickWidthMagnification);
                RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref lineChartPropertyYAxisTabPage.yMagnificationHCmbBx, yscalePage.TickHeightMagnification);
                lineChartPropertyYAxisTabPage.ySizeIntInpt.Value = (int)yscalePage.Tick_byFontWidth;
            }

            // Show Grid...
            PopulateYGridTypeCmbBx(ref lineChartPropertyYAxisTabPage.yCmbBxGridType, yscalePage.GridType, yscalePage.ShowTicksCheck);
            // The scale line type combo is filled and set from the stored LineType.
            PopulateScaleLineTypeCmbBx(ref lineChartPropertyYAxisTabPage.yCmbBxLineType, yscalePage.LineType);

            // Label
            lineChartPropertyYAxisTabPage.chkYAxis.Checked = (yscalePage.ShowLableCheck == eCheckState.E_CHECKED);
            
            // The font combo's items are loaded before an index is selected.
            // CmbFontYAxis_SelectedIndexChanged is detached for this first selection.
            SetItemsOfFontCombo(lineChartPropertyYAxisTabPage.cmbFontYAxis);
            lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndexChanged -= CmbFontYAxis_SelectedIndexChanged;
            lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndex = yscalePage.FontIndex;
            lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndexChanged += CmbFontYAxis_SelectedIndexChanged;
            lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked = (yscalePage.UseTextManagerForLineChart == eCheckState.E_CHECKED);
            lineChartPropertyYAxisTabPage.colorPickerYAxis.SelectedColor = yscalePage.LabelColor;

            lineChartPropertyYAxisTabPage.chkYAxis.Checked = (yscalePage.ShowLableCheck == eCheckState.E_CHECKED);
            lineChartPropertyYAxisTabPage.numTextIdYAxis.Value = yscalePage.TextID;
            lineChartPropertyYAxisTabPage.txtTextYAxis.Text = yscalePage.Text;
            // When the label is shown and uses the text manager, the stored text is replaced by
            // the display-text message at TextID - 1, because the ID is 1-based: TextID 5 reads
            // entry 4.
            if (yscalePage.UseTextManagerForLineChart == eCheckState.E_CHECKED && yscalePage.ShowLableCheck == eCheckState.E_CHECKED)
            {
                lineChartPropertyYAxisTabPage.txtTextYAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, yscalePage.TextID - 1);
            }

            // FontIndex -1 means no stored font, so SetDefaultFont chooses one. Otherwise the
            // index is set again, this time with the change handler attached.
            if (yscalePage.FontIndex == -1)
            {
                SetDefaultFont(lineChartPropertyYAxisTabPage.cmbFontYAxis);
            }
            else
            {
                lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndex = yscalePage.FontIndex;
            }
            // The enable and disable passes run last because they depend on the check boxes and
            // radio buttons set above.
            EnableDisableMinCtr();
            EnableDisableMaxCtr();
            EnableDisableRangeCtr();
            EnableDisableSettingsButton();
            EnableDisableShowTickCtr();
            EnableDisableShowGridCtr();
            EnableDisableShowLabelCtr();
            EnableDisableDataGrpCtr();
        }


        /// <summary>
        /// Sets the maximum numeric values for the controls.
        /// </summary>
        private void SetNumericMaxValue()
        {
            // The size of the screen named "Base Screen" bounds both scroll controls. For a screen
            // 800 wide, the scroll value and scroll amount can each go up to 800, while display
            // points stay capped at 65535.
            Size size = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            lineChartPropertyXAxisTabPage.numDisplayPointsValue.Maximum = 65535;
            lineChartPropertyXAxisTabPage.numScrollValue.Maximum = Convert.ToDecimal(size.Width);
            lineChartPropertyXAxisTabPage.numScrollAmount.Maximum = Convert.ToDecimal(size.Width);
        }

        /// <summary>
        /// Inserts the items of the tab sequence.
        /// </summary>
        private void InsertTabSequence()
        {
            // The view tab becomes the second tab. tabCount is read after it is put back, so the
            // count is unchanged; removing the comment tab then leaves tabCount - 1 tabs, and
            // inserting at that index appends it. With 5 tabs, the comment tab goes back in at
            // index 4, the end.
            partObjectPropertiesDialog.tabControl1.Tabs.Remove(viewTbItem);
            partObjectPropertiesDialog.tabControl1.Tabs.Insert(1, viewTbItem);
            int tabCount = partObjectPropertiesDialog.tabControl1.Tabs.Count;
            partObjectPropertiesDialog.tabControl1.Tabs.Remove(commentTbItem);
            partObjectPropertiesDialog.tabControl1.Tabs.Insert(tabCount - 1, commentTbItem);
        }

        /// <summary>
        /// Initialize the XAxis Tab contents
        /// </summary>
        private void InitXAxisTab()
        {
            //Populates the scale type combo boxes
            PopulateScaleLineTypeCmbBx(ref lineChartPropertyXAxisTabPage.xCmbBxLineType, LineChartCDC_LocalCopy.AxisData.XAxisData.XScalePageStr.LineType);
            // Font items are loaded, and the X-axis colour pickers get ColorPicker_MouseWheel for
            // their mouse-wheel events.
            SetItemsOfFontCombo(lineChartPropertyXAxisTabPage.cmbFontXAxis);
            lineChartPropertyXAxisTabPage.xShowTicksColorPicker.MouseWheel += ColorPicker_MouseWheel;
            lineChartPropertyXAxisTabPage.xShowGridColorPicker.MouseWheel += ColorPicker_MouseWheel;

            // The Y-axis grid's column tags are assigned here, while the X-axis tab is built, and
            // SetDialogInfo runs this before the Y-axis tab is built or filled.
            lineChartPropertyYAxisTabPage.grdYAxisList.Columns[0].Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SCALELIST_NO_50";
            lineChartPropertyYAxisTabPage.grdYAxisList.Columns[1].Tag = "TXT=WNV_LINECHART_PROPERTIES_YAXIS_SCALELIST_NAME_50";

            // Initialize the Scale Type combo values
            this.lineChartPropertyXAxisTabPage.cmbScaleType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_OUT"));
            // Items go in as "out" then "in", so index 0 is out and index 1 is in, which is the
            // order the enum-to-index casts rely on.
            this.lineChartPropertyXAxisTabPage.cmbScaleType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_IN"));
            
            // Initialize the controls in X-AxisTab  -> Data Group
            InitialDateAndTimeControlsInXAixsTab();
            // Initialize the Min, Max Cursors Control
            InitialCursorControlsInXAixsTab();
        }

        /// <summary>
        /// It initializes the Y-Axis tab Controls.
        /// </summary>
        private void InitYAxisTab()
        {
            // Data type items are loaded first, before SetSelectedIndexOfDataType in SetYAxisInfo
            // selects one of them.
            InitDataTypeComboBox();
            // Initialize the Scale Tupe combobox
            this.lineChartPropertyYAxisTabPage.cmbScaleType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_OUT"));
            this.lineChartPropertyYAxisTabPage.cmbScaleType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_IN"));

            //Initialize the numeric position combobox
            lineChartPropertyYAxisTabPage.cmbNumericPosition.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_OUT"));
            lineChartPropertyYAxisTabPage.cmbNumericPosition.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_TYPE_IN"));

            // Pen log columns are created only while the grid has none, so a later call doesn't
            // add them twice.
            if (lineChartPropertyYAxisTabPage.grdPenLog.ColumnCount == 0)
            {
                this.CreatePenLogGridview(lineChartPropertyYAxisTabPage.grdPenLog);
            }
            // Ticks Control
            lineChartPropertyYAxisTabPage.yShowTicksColorPicker = new CustomColorPicker();
            // The tick, tick number and grid colour pickers are new instances, each placed at
            // column 1, row 0 of its layout panel. Any colour set earlier on the old picker fields
            // isn't carried over, so values must be assigned after this method runs.
            lineChartPropertyYAxisTabPage.yShowTickLayoutPanel.Controls.Add(lineChartPropertyYAxisTabPage.yShowTicksColorPicker, 1, 0);
            // Tick Number Control
            lineChartPropertyYAxisTabPage.yShowTickNumColorPicker = new CustomColorPicker();
            lineChartPropertyYAxisTabPage.yShowTickNumLayoutPanel.Controls.Add(lineChartPropertyYAxisTabPage.yShowTickNumColorPicker, 1, 0);
            // Grid Control
            lineChartPropertyYAxisTabPage.yShowGridColorPicker = new CustomColorPicker();
            lineChartPropertyYAxisTabPage.yShowGridLayoutPanel.Controls.Add(lineChartPropertyYAxisTabPage.yShowGridColorPicker, 1, 0);

            // Y-Axis control mousewheel disabling.
            lineChartPropertyYAxisTabPage.yShowTicksColorPicker.MouseWheel += ColorPicker_MouseWheel;
            // The new Y-axis pickers get the same ColorPicker_MouseWheel handler as the X-axis
            // pickers.
            lineChartPropertyYAxisTabPage.yShowTickNumColorPicker.MouseWheel += ColorPicker_MouseWheel;
            lineChartPropertyYAxisTabPage.yShowGridColorPicker.MouseWheel += ColorPicker_MouseWheel;


            // The font size limit depends on font mode: 512 with outline fonts and 128 without,
            // matching the two size sources in SetYAxisInfo.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                lineChartPropertyYAxisTabPage.ySizeIntInpt.MaxValue = 512;
            }
            else
            {
                lineChartPropertyYAxisTabPage.ySizeIntInpt.MaxValue = 128;
            }
        }
        
        #endregion
    }
}
