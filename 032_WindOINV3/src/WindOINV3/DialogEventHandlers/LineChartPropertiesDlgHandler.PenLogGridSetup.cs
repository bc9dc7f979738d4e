/*
 * Loads a line chart's settings into the controls of its properties dialog and reads a few of them
 * back. Every value comes from LineChartCDC_LocalCopy or from a pen list passed in, and goes into
 * the X axis tab, the Y axis drop-downs or the pen log grid. CreatePenLogGridview builds the grid
 * columns once, and FillGridFromList then adds one row per pen using the FillLineStyleInGrid and
 * FillLineSizeInGrid helpers. SetXAxisTabInfo fills the X axis tab, detaching some change handlers
 * while it sets their controls. SaveMinMaxValue, SaveChartLineSize and SetFontInfo turn what the Y
 * axis controls show back into stored values.
 */
#region Using DIrectives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.ProjectDB;
using WindOINV3.DialogManager;
using WindOINV3.Common.CDC;
using WindOINV4.TagManager;
using WindOINV4.MonitorManager;
#endregion

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// class for implementing event handling of dialog box control events
    /// </summary>
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region UI functions

        /// <summary>
        /// Function to set line type combobox item
        /// </summary>
        private void SetLineTypeIntoCombo()
        {
            // Selects the X axis line type item by casting the enum to an index, so the combo's
            // items must be in the same order as the eLineStyle values. A value outside the six
            // cases leaves the current selection as it is.
            switch (LineChartCDC_LocalCopy.LineType)
            {
                case WindOINV3.CDC.eLineStyle.E_SOLID:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_SOLID;
                    break;
                case WindOINV3.CDC.eLineStyle.E_DOTTED:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_DOTTED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_DASHED:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_DASHED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHED:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOT:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHDOT;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT:
                    lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT;
                    break;
            }
        }

        /// <summary>
        /// Funtion to pass values to grid
        /// </summary>
        private void FillGridFromList(DataGridView grdPenLog, List<WindOINV3.Common.CDC.PEN_CHANNEL_DATA_STRUCT> lstSetting)
        {
            int rowCount = lstSetting.Count;

            if (lstSetting != null)
            {
                // Adds one row per pen and inserts it at the pen's own position, so row i always
                // describes lstSetting[i] and the cell writes below can address it by indexCount.
                for (int indexCount = 0; indexCount < rowCount; indexCount++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                   
                    // CreateCells builds one cell per existing grid column, so
                    // CreatePenLogGridview must have added the columns before this runs, or the
                    // named Cells lookups below would find nothing.
                    row.CreateCells(grdPenLog);
                    
                    lineChartPropertyYAxisTabPage.grdPenLog.Rows.Insert(indexCount, row);
                    
                    // Rows are numbered from one for display, so the first pen shows as
                    // messagePrefix followed by "1".
                    grdPenLog.Rows[indexCount].Cells[colNo].Value = messagePrefix + (indexCount + 1).ToString();
                    
                    //if Channel no is set then set registered channel else unregistered channel
                    if (lstSetting[indexCount].LogNo != 0)
                    {
                        // This cell holds the number itself, while the else branch stores a
                        // string, so code that reads the column back has to handle both kinds of
                        // value.
                        grdPenLog.Rows[indexCount].Cells[colChannelNo].Value = lstSetting[indexCount].LogNo;
                    }
                    else
                    {
                        grdPenLog.Rows[indexCount].Cells[colChannelNo].Value = unRegistredText;
                    }

                    //if DataNo is set then set registered channel else unregistered channel
                    if (lstSetting[indexCount].DataNo != 0)
                    {
                        // As with the channel column, this cell holds either the DataNo number or
                        // the unregistered text.
                        grdPenLog.Rows[indexCount].Cells[colDataNo].Value = lstSetting[indexCount].DataNo;
                    }
                    else
                    {
                        grdPenLog.Rows[indexCount].Cells[colDataNo].Value = unRegistredText;
                    }
                        
                    //Pass all items from the list to Datagridview
                    FillLineStyleInGrid(indexCount, lstSetting[indexCount].LineType, grdPenLog);
                    // Line type and size cells get their display text from the helpers below; a
                    // value that matches none of their cases leaves the new row's cell empty.
                    FillLineSizeInGrid(indexCount, lstSetting[indexCount].LineSize, grdPenLog);
                    // The pen colour is kept only as the cell's background colour, not as its
                    // value; SetSelectedColorToGrid is called at the end of the loop to finish the
                    // colour cell.
                    grdPenLog.Rows[indexCount].Cells[colLineColor].Style.BackColor = lstSetting[indexCount].LineColor;

                    // set tempcustomcolorpicker selectedcolor so the the SetSelectedColorToGrid function
                    // can get the proper color from the custom colorpicker.
                    tempCustomColorPicker.SelectedColor = lstSetting[indexCount].LineColor;
                    // Only two trigger texts are shown: Always is tested directly, and any other
                    // trigger value is shown as While On.
                    if (lstSetting[indexCount].TriggerType == WindOINV3.CDC.LineChartTrigger.LINECHARTTRIGGER_ALWAYS)
                    {
                        grdPenLog.Rows[indexCount].Cells[colTriggerType].Value = triggerAlways;
                    }
                    else//LINECHARTTRIGGER_WHILEON
                    {
                        grdPenLog.Rows[indexCount].Cells[colTriggerType].Value = triggerWhileOn;
                    }
                    // The device cell shows the address text built from the stored display device
                    // rather than the raw device data.
                    grdPenLog.Rows[indexCount].Cells[colDevice].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(lstSetting[indexCount].DisplayDevice, true);
                    // Shades the device cell gray for the Always trigger and white for any other
                    // trigger, the same gray that DefaultGridData gives a fresh row whose trigger
                    // is Always.
                    grdPenLog.Rows[indexCount].Cells[colDevice].Style.BackColor = lstSetting[indexCount].TriggerType == WindOINV3.CDC.LineChartTrigger.LINECHARTTRIGGER_ALWAYS ? Color.Gray : Color.White;
                    // Passes the column index of the colour column, taken from the cell, so the
                    // colour is applied to this row's colour cell.
                    SetSelectedColorToGrid(grdPenLog, indexCount, grdPenLog.Rows[indexCount].Cells[colLineColor].ColumnIndex);
                }
            }
        }



        /// <summary>
        /// Function to set line size
        /// </summary>
        private void FillLineSizeInGrid(int count, WindOINV3.CDC.eLineSize eLineSize, DataGridView grdPenLog)
        {
            // Writes the display text for the line size into the row's size cell; a size outside
            // the four cases leaves the cell as it was.
            switch (eLineSize)
            {
                case WindOINV3.CDC.eLineSize.E_1DOT:
                    grdPenLog.Rows[count].Cells[colLineSize].Value = oneDot;
                    break;
                case WindOINV3.CDC.eLineSize.E_2DOT:
                    grdPenLog.Rows[count].Cells[colLineSize].Value = twoDot;
                    break;
                case WindOINV3.CDC.eLineSize.E_3DOT:
                    grdPenLog.Rows[count].Cells[colLineSize].Value = threeDot;
                    break;
                case WindOINV3.CDC.eLineSize.E_5DOT:
                    grdPenLog.Rows[count].Cells[colLineSize].Value = fiveDot;
                    break;
            }
        }

        /// <summary>
        /// function to set Line Type
        /// </summary>
        private void FillLineStyleInGrid(int count, WindOINV3.CDC.eLineStyle eLineStyle, DataGridView grdPenLog)
        {
            // Writes the display text for the line style into the row's type cell; a style outside
            // the six cases leaves the cell as it was.
            switch (eLineStyle)
            {
                case WindOINV3.CDC.eLineStyle.E_SOLID:
                    grdPenLog.Rows[count].Cells[colLineType].Value = solid;
                    break;

                case WindOINV3.CDC.eLineStyle.E_DOTTED:
                    grdPenLog.Rows[count].Cells[colLineType].Value = dot;
                    break;

                case WindOINV3.CDC.eLineStyle.E_DASHED:
                    grdPenLog.Rows[count].Cells[colLineType].Value = dash;
                    break;

                case WindOINV3.CDC.eLineStyle.E_LONGDASHED:
                    grdPenLog.Rows[count].Cells[colLineType].Value = longDash;
                    break;

                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOT:
                    grdPenLog.Rows[count].Cells[colLineType].Value = longDashDot;
                    break;

                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT:
                    grdPenLog.Rows[count].Cells[colLineType].Value = longDashDotDot;
                    break;
            }
        }

        /// <summary>
        /// Function to default data
        /// </summary>
        private void DefaultGridData(DataGridView grdPenLog, int RowIndex)
        {
            // Resets a row to the look of an unassigned pen: no channel or data number, solid
            // one-dot line, Always trigger and a grayed device cell.
            grdPenLog.Rows[RowIndex].Cells[colChannelNo].Value = unRegistredText;
            grdPenLog.Rows[RowIndex].Cells[colDataNo].Value = unRegistredText;
            grdPenLog.Rows[RowIndex].Cells[colLineType].Value = solid;
            grdPenLog.Rows[RowIndex].Cells[colLineSize].Value = oneDot;
            // The colour cell gets the black colour number as its value, but a gray #888888
            // background with white text instead of a black fill.
            grdPenLog.Rows[RowIndex].Cells[colLineColor].Value = blackClrNo;
            grdPenLog.Rows[RowIndex].Cells[colLineColor].Style.BackColor = System.Drawing.ColorTranslator.FromHtml("#888888");
            
            grdPenLog.Rows[RowIndex].Cells[colLineColor].Style.ForeColor = System.Drawing.Color.White;
            grdPenLog.Rows[RowIndex].Cells[colTriggerType].Value = triggerAlways;
            grdPenLog.Rows[RowIndex].Cells[colDevice].Style.BackColor = Color.Gray;
        }

        /// <summary>
        /// function for datagridview
        /// </summary>
        private void CreatePenLogGridview(DataGridView grdPenLog)
        {
            // Border style is set on every call, even when the columns already exist.
            grdPenLog.CellBorderStyle = DataGridViewCellBorderStyle.None;

            // Columns are added only while the grid has none, so calling this again does not add a
            // second set of columns.
            if (grdPenLog.ColumnCount == 0)
            {
                // Added index 
                DataGridViewTextBoxColumn colIndex = new DataGridViewTextBoxColumn();
                // Each column's Name is the key that the Cells[...] lookups in FillGridFromList
                // and DefaultGridData use, so these names must match those column fields.
                colIndex.Name = colNo;
                // Header texts come from the multilingual resource strings, so they follow the
                // language the application loads.
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_NO_50");
                // Every column is read-only and not sortable, so users cannot type into cells and
                // the row order always stays the pen order.
                colIndex.ReadOnly = true;
                colIndex.Width = 40;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                // DataPropertyName names the pen field each column shows; the rows here are filled
                // by hand, so it only matters if the grid is ever bound to a data source.
                colIndex.DataPropertyName = "ChNo";
                grdPenLog.Columns.Add(colIndex);

                //Added Channel No
                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colChannelNo;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_CHANNELNO_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 85;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "LogNo";
                grdPenLog.Columns.Add(colIndex);

                //Added Data No
                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colDataNo;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_DATANO_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 75;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "DataNo";
                grdPenLog.Columns.Add(colIndex);

                //Addinng colums in DataGridview
                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colLineType;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_LINETYPE_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 90;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "LineType";
                grdPenLog.Columns.Add(colIndex);

                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colLineSize;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_LINESIZE_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 75;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "LineSize";
                grdPenLog.Columns.Add(colIndex);

                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colLineColor;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PENLOG_LINECOLOR_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 80;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "LineColor";
                grdPenLog.Columns.Add(colIndex);

                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colTriggerType;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_TIGGERTYPE_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 85;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Unlike the other columns, this one uses the column name field itself as its
                // DataPropertyName.
                colIndex.DataPropertyName = colTriggerType;
                grdPenLog.Columns.Add(colIndex);

                colIndex = new DataGridViewTextBoxColumn();
                colIndex.Name = colDevice;
                colIndex.HeaderText = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_YAXIS_CHANNEL_DEVICE_50");
                colIndex.ReadOnly = true;
                colIndex.Width = 90;
                colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
                colIndex.DataPropertyName = "DisplayDevice";
                grdPenLog.Columns.Add(colIndex);

            }
        }


        // used to set xaxis tab UI
        private void SetXAxisTabInfo()
        {
            // Display points come either from a fixed number (Value mode) or from a device
            // address; only the control for the active mode is filled, so the other keeps whatever
            // it showed before.
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_DisplayPoint ==
                WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX)
            {
                lineChartPropertyXAxisTabPage.rbDisplayPointsValue.Checked = true;
                lineChartPropertyXAxisTabPage.numDisplayPointsValue.Value = Convert.ToDecimal(LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPoint);
            }
            else
            {
                lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.Checked = true;
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtDisplayPointsDevice, LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPointDevice);
            }

            // Scroll size follows the same Value-or-Device choice as display points.
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.ValueDeviceMode_ScrollSize ==
                WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX)
            {
                lineChartPropertyXAxisTabPage.rbScrollValue.Checked = true;
                lineChartPropertyXAxisTabPage.numScrollValue.Value = Convert.ToDecimal(LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollSize);
            }
            else
            {
                lineChartPropertyXAxisTabPage.rbScrollDevice.Checked = true;
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtScrollDevice, LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollSizeDevice);
            }


            // The four option check boxes are set before their device text boxes, which are filled
            // below only when the matching option is checked.
            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkGraphDisplay,
                                              LineChartCDC_LocalCopy.AxisData.XAxisData.ControlGraphDisplay);

            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkScrollNumberDevice,
                                              LineChartCDC_LocalCopy.AxisData.XAxisData.SetScrollNumberByDevice);
            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate,
                                              LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayFromSpecifiedDate);
            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkSpecifyPeriod,
                                              LineChartCDC_LocalCopy.AxisData.XAxisData.SetDisplayPeriod);

            
            // ScrollNumber goes straight into the numeric box; a value outside that box's Minimum
            // and Maximum makes NumericUpDown throw.
            lineChartPropertyXAxisTabPage.numScrollAmount.Value = LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollNumber;
            

            // The device for the scroll amount is shown only when the scroll number is set by a
            // device.
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.SetScrollNumberByDevice ==
                WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtScrollNumberDevice,
                                    LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollNumberDevice);
            }


            // The start date fields load only with the specified-date option, and the period and
            // end date fields are nested inside it, so the period is never shown unless a start
            // date is also in use.
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayFromSpecifiedDate ==
                WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate,
                                    LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayFromSpecifiedDateDevice);
                UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtStartDate,
                                    LineChartCDC_LocalCopy.AxisData.XAxisData.StartDateDevice);
                // Updates the label next to the start date box from the address just placed in
                // that box, so it must run after the UpdateTextBoxValues call above.
                RefreshRangeLabel(this.lineChartPropertyXAxisTabPage.txtStartDate, 
                                    this.lineChartPropertyXAxisTabPage.lblSDate);

                if (LineChartCDC_LocalCopy.AxisData.XAxisData.SetDisplayPeriod ==
                    WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtSpecifyPeriod,
                                        LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPeriodDevice);
                    UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtEndDate,
                                        LineChartCDC_LocalCopy.AxisData.XAxisData.EndDateDevice);
                    RefreshRangeLabel(this.lineChartPropertyXAxisTabPage.txtEndDate, 
                                        this.lineChartPropertyXAxisTabPage.lblEDate);
                }
            }

            // The center display check box is always set, but its two device boxes and range label
            // load only when it is checked.
            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter, LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayDataAtCenter);
            if (this.LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayDataAtCenter == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                this.UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter, this.LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayDataAtCenterDevice);
                this.UpdateTextBoxValues(this.lineChartPropertyXAxisTabPage.txtDateTimeAtCenter, this.LineChartCDC_LocalCopy.AxisData.XAxisData.DateTimeAtCenterDevice);
                this.RefreshRangeLabel(this.lineChartPropertyXAxisTabPage.txtDateTimeAtCenter, this.lineChartPropertyXAxisTabPage.lblToDateTimeAtCenter);
            }

            // The left scroll, right scroll and display control devices are loaded only when graph
            // display control is turned on.
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.ControlGraphDisplay == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtLeftScrollDevice,LineChartCDC_LocalCopy.AxisData.XAxisData.LeftScrollDevice);
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtRightScrollDevice, LineChartCDC_LocalCopy.AxisData.XAxisData.RightScrollDevice);
                UpdateTextBoxValues(lineChartPropertyXAxisTabPage.txtControlDisplayDevice, LineChartCDC_LocalCopy.AxisData.XAxisData.ControlDisplayDevice);
            }

            // structX supplies the X scale fields for ticks, divisions, grid, scale type and label
            // used in the rest of this method.
            WindOINV3.Common.CommonMemberClasses.XScalePageStruct structX = LineChartCDC_LocalCopy.AxisData.XAxisData.XScalePageStr;
            
            #region x scale form

            SetCheckedStatusofCheckboxControl(this.lineChartPropertyXAxisTabPage.chkShowTicks, structX.ShowTicksCheck);


            // to make the event not hondled.. set value if need
            this.lineChartPropertyXAxisTabPage.xNumMajorDiv.ValueChanged -= this.NumMajorDiv_ValueChanged; 
            // The major division value is set with its ValueChanged handler removed, so loading
            // the stored value does not run NumMajorDiv_ValueChanged; the handler is put back
            // right after so later user edits are handled.
            this.lineChartPropertyXAxisTabPage.xNumMajorDiv.Value = (int)structX.MajorDivisions;
            this.lineChartPropertyXAxisTabPage.xNumMajorDiv.ValueChanged += this.NumMajorDiv_ValueChanged;

            
            this.lineChartPropertyXAxisTabPage.xNumMinorDiv.Value = (int)structX.MinorDivisions;
            
            this.lineChartPropertyXAxisTabPage.xShowTicksColorPicker.SelectedColor = structX.TickColor;
        
            // The scale type is chosen by casting the stored value to an index, so the combo's
            // items must be in the enum's order.
            this.lineChartPropertyXAxisTabPage.cmbScaleType.SelectedIndex = (int)structX.ScaleType;

            
            // show date and time
            lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.CheckedChanged -=
                new EventHandler(this.chkShowDateAndTimeStamp_CheckedChanged);
            // The check box is set while its CheckedChanged handler is detached, and
            // EnableDisableDivisionControls is called here by hand to apply the same
            // dependent-control state that a user change would.
            lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked = (LineChartCDC_LocalCopy.ShowDateAndTimeStamp == WindOINV3.CDC.eCheckState.E_CHECKED);
            EnableDisableDivisionControls();

            bool chkShowDateAndTimeStamp = lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked;
            bool chkShowTicks = this.lineChartPropertyXAxisTabPage.chkShowTicks.Checked;
            // The date and time font and format controls and the stamp count labels are enabled
            // only when both Show Ticks and Show Date and Time Stamp are checked.
            this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Enabled = (chkShowTicks && chkShowDateAndTimeStamp);
            this.lineChartPropertyXAxisTabPage.lblStampCount.Enabled = (chkShowTicks && chkShowDateAndTimeStamp);
            this.lineChartPropertyXAxisTabPage.lblStampCountValue.Enabled = (chkShowTicks && chkShowDateAndTimeStamp);

            lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.CheckedChanged +=
                new EventHandler(this.chkShowDateAndTimeStamp_CheckedChanged);
            // One stamp is shown at each division boundary, so the count is one more than the
            // major divisions; for example, 4 major divisions show 5 stamps.
            this.lineChartPropertyXAxisTabPage.lblStampCountValue.Text = (this.LineChartCDC_LocalCopy.AxisData.XAxisData.XScalePageStr.MajorDivisions + 1).ToString();

            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.InitialAllComboBoxItems();

            #region scale
            
            SetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowGrid, structX.ShowGridCheck);
            // The grid line type combo is passed by ref, and the stored line type selects its
            // item.
            PopulateScaleLineTypeCmbBx(ref lineChartPropertyXAxisTabPage.xCmbBxLineType, structX.LineType);
            lineChartPropertyXAxisTabPage.xShowGridColorPicker.SelectedColor = structX.GridColor;

            #endregion

            #region date and time and cursor control

            // The cursor and date and time controls are loaded before their format controls are
            // set from the stored clock type and date type, and the month controls are set in
            // between.
            SetCursorDateAndTimeControls();
            SetDateAndTimeDataAndCursorControls();
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.SetDateTypeControls
                (LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.ClockType);
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.SetMonthControls();
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.SetDisplayItemControls
                (LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateType);

            lineChartPropertyXAxisTabPage.cursorFontAndFormat.SetDateTypeControls
                (LineChartCDC_LocalCopy.CursorInfoCDC.ClockType);
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.SetMonthControls();
            lineChartPropertyXAxisTabPage.cursorFontAndFormat.SetDisplayItemControls
                (LineChartCDC_LocalCopy.CursorInfoCDC.DateType);

            #endregion

            // The font combo and font size are filled before the X axis label font is chosen
            // below, so the SelectedIndex set there refers to a filled list.
            SetFontIntoCombo();
            SetInputFontSize();

            #region xAxis

            // Both flags are read from the scale data; the label text is filled in two steps below
            // depending on them.
            lineChartPropertyXAxisTabPage.chkXAxis.Checked = structX.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED;
            lineChartPropertyXAxisTabPage.chkXUseTextManager.Checked = (structX.UseTextManagerForLineChart
                                                                        == WindOINV3.CDC.eCheckState.E_CHECKED);
            // The font combo's SelectedIndexChanged handler is detached while the stored font is
            // selected and then put back, so loading does not count as a user change.
            this.lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndexChanged -= this.CmbFontXAxis_SelectedIndexChanged;
            // A FontIndex of -1 means no font was stored, so the default font is selected instead
            // of an index.
            if (structX.FontIndex == -1)
            {
                SetDefaultFont(this.lineChartPropertyXAxisTabPage.cmbFontXAxis);
            }
            else
            {
                this.lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndex = structX.FontIndex;
            }
            this.lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndexChanged += this.CmbFontXAxis_SelectedIndexChanged;
            // The text ID and the typed text are both loaded, even when the text manager is not in
            // use.
            this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Value = structX.TextID;
            this.lineChartPropertyXAxisTabPage.txtTextXAxis.Text = structX.Text;

            // When the label is shown and taken from the text manager, the typed text above is
            // replaced by the message from the display text group; TextID is lowered by one for
            // the lookup, so TextID 1 reads message index 0.
            if (structX.UseTextManagerForLineChart == WindOINV3.CDC.eCheckState.E_CHECKED
                && structX.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                this.lineChartPropertyXAxisTabPage.txtTextXAxis.Text =
                    WNVManager.Default.MessageBrowserCDC.GetMessageString(
                    WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, structX.TextID - 1);
            }
            this.lineChartPropertyXAxisTabPage.colorPickerXAxis.SelectedColor = structX.LabelColor;
            // Numeric limits and cursor control states are applied last, once every value they
            // depend on has been loaded.
            SetNumericMaxValue();
            EnableDisableCursorControls();

            #endregion
            #endregion
        }

        /// <summary>
        /// Function to set line size for Y- axis in dropdown
        /// </summary>
        private void InitLineSizeForYAxis(WindOINV3.CDC.eLineSize lineSize)
        {
            // Rebuilds the Y axis line size list on each call, in the order one, two, three and
            // five dots.
            lineChartPropertyYAxisTabPage.cmbLineSize.Items.Clear();
            lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(oneDot);
            lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(twoDot);
            lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(threeDot);
            lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(fiveDot);

            switch (lineSize)
            {
                // For the first three sizes the index is the enum value minus one, so it relies on
                // those values being one more than their list position; five dots is mapped
                // straight to index 3, the fourth item. A size outside the cases leaves nothing
                // selected, because the list was just cleared.
                case WindOINV3.CDC.eLineSize.E_1DOT:
                    lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndex = (int)WindOINV3.CDC.eLineSize.E_1DOT - 1;
                    break;
                case WindOINV3.CDC.eLineSize.E_2DOT:
                    lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndex = (int)WindOINV3.CDC.eLineSize.E_2DOT - 1;
                    break;
                case WindOINV3.CDC.eLineSize.E_3DOT:
                    lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndex = (int)WindOINV3.CDC.eLineSize.E_3DOT - 1;
                    break;
                case WindOINV3.CDC.eLineSize.E_5DOT:
                    
                    lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndex = 3;
                    break;
            }
        }

        /// <summary>
        /// Stores the shown minimum and maximum on the Y scale, the way SetYAxisTabInfo shows
        /// them: from the numeric boxes for a whole-number type, from the text boxes for a float
        /// bound in Value mode.
        /// </summary>
        private void SaveMinMaxValue(Y_SCALE_DATA_STRUCT yAxisData)
        {
            // Every data type except 32-bit float takes both bounds from the numeric boxes,
            // whatever the Value or Device mode.
            if (yAxisData.DataType != WindOINV3.CDC.eDataType.E_DT_FLOAT32)
            {
                // Decimal values are written with the invariant culture, so the stored text always
                // uses a period as decimal separator whatever the user's locale.
                yAxisData.Max = lineChartPropertyYAxisTabPage.numMaxValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                yAxisData.Min = lineChartPropertyYAxisTabPage.numMinimum.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // For float, only a bound in Value mode is copied from its text box, as typed; a
                // bound in Device mode keeps its stored value.
                if (yAxisData.ValueDeviceMode_Max == WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX)
                {
                    yAxisData.Max = lineChartPropertyYAxisTabPage.txtMaxValue.Text;
                }
                if (yAxisData.ValueDeviceMode_Min == WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX)
                {
                    yAxisData.Min = lineChartPropertyYAxisTabPage.txtMinValue.Text;
                }
            }
        }

        /// <summary>
        /// The line size of the text that InitLineSizeForYAxis put in the Y axis drop-down.
        /// </summary>
        private WindOINV3.CDC.eLineSize SaveChartLineSize(string lineSizeText)
        {
            // Starts from one dot, so any text that matches none of the other three sizes, empty
            // or unknown text included, also gives one dot.
            WindOINV3.CDC.eLineSize lineSize = WindOINV3.CDC.eLineSize.E_1DOT;
            if (lineSizeText == twoDot)
            {
                lineSize = WindOINV3.CDC.eLineSize.E_2DOT;
            }
            else if (lineSizeText == threeDot)
            {
                lineSize = WindOINV3.CDC.eLineSize.E_3DOT;
            }
            else if (lineSizeText == fiveDot)
            {
                lineSize = WindOINV3.CDC.eLineSize.E_5DOT;
            }
            return lineSize;
        }

        /// <summary>
        /// Function to Set Line Type for Y- Axis in dropdown
        /// </summary>
        private void InitLineTypeForYAxis(WindOINV3.CDC.eLineStyle lineType)
        {
            // Rebuilds the Y axis line type list on each call in eLineStyle order, so the enum
            // value can be used directly as the index below.
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Clear();
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(solid);
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(dot);
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(dash);
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDash);
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDashDot);
            lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDashDotDot);

            // A style outside the six cases leaves nothing selected, because the list was just
            // cleared.
            switch (lineType)
            {
                case WindOINV3.CDC.eLineStyle.E_SOLID:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_SOLID;
                    break;
                case WindOINV3.CDC.eLineStyle.E_DOTTED:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_DOTTED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_DASHED:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_DASHED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHED:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHED;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOT:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHDOT;
                    break;
                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT:
                    lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = (int)WindOINV3.CDC.eLineStyle.E_LONGDASHDOTDOT;
                    break;
            }
        }

        /// <summary>
        /// Set font information.
        /// </summary>
        /// <param name="scaleInfo">Y scale form structure</param>
        private void SetFontInfo(object FontName, WindOINV3.Common.CDC.Y_SCALE_DATA_STRUCT scaleInfo)
        {
            // Maps the shown font name to the name stored in the scale data; a name that matches
            // none of the three leaves scaleInfo.FontName as it was.
            if (FontName.ToString() == Standard)
            {
                scaleInfo.FontName = "Western";
            }
            else if (FontName.ToString() == this.STROKE)
            {
                scaleInfo.FontName = "Stroke";
            }
            else if (FontName.ToString() == this.SevenSegment)
            {
                scaleInfo.FontName = "7-Segment";
            }
            // Font information is updated after every call, whether or not the name changed.
            UpdateFontInformation();
        }

        /// <summary>
        /// method used for setting the max and min for value
        /// </summary>
        protected void SetMaxAndMinRangesForValue()
        {

            // The limits come from the data type now selected in the combo, not from stored data,
            // and are written into the minLimitForValue and maxLimitForValue fields through ref.
            WindOINV3.CDC.eDataType dataType = GetDataType(this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex);
            GetMinMaxAccordingToDataType(ref minLimitForValue, ref maxLimitForValue, dataType, WindOINV3.CDC.eCheckState.E_UNCHECKED);

            // The base screen size is read here but only its width is used, as the scroll value
            // limit at the end.
            System.Drawing.Size screenSize = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");

            // String data gets no numeric range, so the min and max boxes keep their old limits
            // and the enable and disable steps are skipped.
            if (dataType != WindOINV3.CDC.eDataType.E_DT_STRING)
            {
                // NumericUpDown moves Value into the new range when its Maximum or Minimum
                // changes, so a shown bound that no longer fits the new type is clamped here.
                this.lineChartPropertyYAxisTabPage.numMaxValue.Maximum = System.Convert.ToDecimal(maxLimitForValue);
                lineChartPropertyYAxisTabPage.numMaxValue.Minimum = System.Convert.ToDecimal(minLimitForValue);

                lineChartPropertyYAxisTabPage.numMinimum.Maximum = System.Convert.ToDecimal(maxLimitForValue);
                lineChartPropertyYAxisTabPage.numMinimum.Minimum = System.Convert.ToDecimal(minLimitForValue);

                // The min and max controls are enabled or disabled only after their ranges are
                // set.
                EnableDisableMinCtr();
                EnableDisableMaxCtr();
            }

            // These two X axis limits are set for every data type: display points may go up to
            // 65535, the ushort maximum, and scroll value up to the base screen width in pixels.
            lineChartPropertyXAxisTabPage.numDisplayPointsValue.Maximum = System.Convert.ToDecimal(ushort.MaxValue);
            lineChartPropertyXAxisTabPage.numScrollValue.Maximum = System.Convert.ToDecimal(screenSize.Width);
        }


        #endregion
    }
}
