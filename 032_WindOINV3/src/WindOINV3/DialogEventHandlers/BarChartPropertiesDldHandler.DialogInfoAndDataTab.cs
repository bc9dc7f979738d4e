/*
 * Loads a bar chart's settings into its properties dialog and keeps the dialog's data tab grid in
 * step with the local copy of the chart's data. SetDialogInfo runs a fixed order: localised
 * strings, axis visibility flags from the graph type, combo contents, combo selections taken from
 * BarChartCDC_Original, origin/minimum/maximum fields in fixed-value or device mode, then the data
 * tab. The data tab grid shows one row per channel (device, four colours, pattern), and its row
 * count follows the number input. The backing BarGraphDataList is padded to ten entries before
 * rows are drawn, so rows can index into it. Double-clicking a cell opens a device, colour or
 * pattern chooser, and the overrides here write the chosen value back into the matching list
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CCP = WindLDR.Globals.ResourceManagement;
using WindOINV3.TriggerConditionManager;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ConfigurationManager;
using Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Set Object Properties Dialog Information
        /// </summary>
        private void SetDialogInfo()
        {
            //Update Multi Language
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            // Sets the X-axis or Y-axis visibility flags from the graph type, ahead of
            // InitScaleTab and InitLabelTab.
            InitializeShowHideBools();
            InitScaleTab();
            InitLabelTab();
            // LoadComboboxes rebuilds both combos and resets them to index 0. The two load calls
            // after it then pick the stored selection, so they must run after it and not before.
            LoadComboboxes();

            // This sets the data type combo from BarChartCDC_Original. The "SelectedIndex == 6"
            // checks below read that combo, so they depend on this call having run first.
            loadDisplayDataTypeInformation();
            loadChartTypeInformation();
            //save the original value of data type to determine whether to change the refence device by type
            preDataType = BarChartCDC_LocalCopy.DataType;

            barChartPropertiesgeneraltabpage.txtPartName.Text = BarChartCDC_LocalCopy.PartName;
            if (BarChartCDC_LocalCopy.MinMaxMode_Origin == eMinMaxMode.E_VALUE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbOriginValue.Checked = true;

                // Index 6 is the Float32(F) item. For Float32 the value goes into a text box as
                // formatted text, and every other type uses a numeric input.
                if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                {
                    String floatOrgin = string.Empty;
                    // Invariant culture keeps a dot as the decimal separator whatever the machine
                    // locale. The raw string is kept in floatOrginValue, and only the formatted
                    // copy is shown.
                    floatOrgin = BarChartCDC_LocalCopy.Origin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    floatOrginValue = floatOrgin;
                    // The TextChanged handler is detached so that setting the text from code here
                    // does not run it. It is attached again after the assignment.
                    barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                    if (IsNumeric(floatOrgin))
                    {
                        // FormTextForFloat32 rewrites the string in place through ref before it is
                        // displayed. A non-numeric string is never shown, which leaves the box as
                        // it was.
                        Helper.FormTextForFloat32(ref floatOrgin, "0");
                        barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = floatOrgin;
                    }

                    barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                }
                else
                {
                    // Non-Float32 origins are cast from the stored number to decimal for the
                    // numeric input.
                    barChartPropertiesgeneraltabpage.numInputOrigin.Value = (decimal)BarChartCDC_LocalCopy.Origin;
                }
            }
            else if (BarChartCDC_LocalCopy.MinMaxMode_Origin == eMinMaxMode.E_DEVICE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbOriginDevice.Checked = true;
                // In device mode the stored OriginDevice is shown through UpdateTextBoxValues, and
                // the numeric value is not used.
                UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, BarChartCDC_LocalCopy.OriginDevice);
            }

            // The minimum follows the same value-or-device pattern as the origin, with its raw
            // Float32 text kept in floatMinValue.
            if (BarChartCDC_LocalCopy.MinMaxMode_Minimum == eMinMaxMode.E_VALUE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbMinimumValue.Checked = true;
                if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                {
                    String floatMin = string.Empty;
                    floatMin = BarChartCDC_LocalCopy.Min.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    floatMinValue = floatMin;
                    barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                    if (IsNumeric(floatMin))
                    {
                        Helper.FormTextForFloat32(ref floatMin, "0");
                        barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = floatMin;
                    }

                    barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                }
                else
                {
                    barChartPropertiesgeneraltabpage.numInputMinimum.Value = (decimal)BarChartCDC_LocalCopy.Min;
                }
            }
            else if (BarChartCDC_LocalCopy.MinMaxMode_Minimum == eMinMaxMode.E_DEVICE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbMinimumDevice.Checked = true;
                UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, BarChartCDC_LocalCopy.MinDevice);
            }

            // The maximum follows the same pattern, with its raw Float32 text kept in
            // floatMaxValue.
            if (BarChartCDC_LocalCopy.MinMaxMode_Maximum == eMinMaxMode.E_VALUE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbMaximumValue.Checked = true;
                if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                {
                    String floatMax = string.Empty;
                    floatMax = BarChartCDC_LocalCopy.Max.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    floatMaxValue = floatMax;
                    barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                    if (IsNumeric(floatMax))
                    {
                        // A maximum of exactly 100 is shown as the literal "100" without going
                        // through FormTextForFloat32. Any other numeric value, for example 250.5,
                        // is formatted as for the origin and minimum.
                        if (double.Parse(floatMax, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture) == 100)
                        {
                            barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = "100";
                        }
                        else
                        {
                            Helper.FormTextForFloat32(ref floatMax, "0");
                            barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = floatMax;
                        }
                        barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                    }
                }
                else
                {
                    barChartPropertiesgeneraltabpage.numInputMaximum.Value = (decimal)BarChartCDC_LocalCopy.Max;
                }
            }
            else if (BarChartCDC_LocalCopy.MinMaxMode_Maximum == eMinMaxMode.E_DEVICE_MINMAX)
            {
                barChartPropertiesgeneraltabpage.rbMaximumDevice.Checked = true;
                UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, BarChartCDC_LocalCopy.MaxDevice);
            }

            // Only E_CHECKED ticks the box, and any other eCheckState leaves it unticked.
            barChartPropertiesgeneraltabpage.chkReverseAxis.Checked = (BarChartCDC_LocalCopy.IsReverseAxis == eCheckState.E_CHECKED) ? true : false;

            // The data tab is set up after the general tab fields, and SetCurrentModeOnUI runs
            // last, once every control holds its loaded value.
            this.SetDialogInfoDataTab();
            SetCurrentModeOnUI();
        }

        private void LoadComboboxes()
        {
            FillDataTypeCombo();
            FillChartTypeCombo();
        }

        private void FillDataTypeCombo()
        {
            // The order these seven items are added fixes the index mapping used by
            // loadDisplayDataTypeInformation: 0 UBIN16, 1 BIN16, 2 UBIN32, 3 BIN32, 4 BCD4, 5
            // BCD8, 6 Float32.
            DevComponents.DotNetBar.ComboBoxItem UBIN16comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem BIN16comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem UBIN32comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem BIN32comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem BCD4comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem BCD8comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem Float32comboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();

            UBIN16comboBoxItem.Text = "UBIN16(W)";
            BIN16comboBoxItem.Text = "BIN16(I)";
            UBIN32comboBoxItem.Text = "UBIN32(D)";
            BIN32comboBoxItem.Text = "BIN32(L)";
            BCD4comboBoxItem.Text = "BCD4(B)";
            BCD8comboBoxItem.Text = "BCD8(EB)";
            Float32comboBoxItem.Text = "Float32(F)";

            // Clearing first means a repeated call does not leave duplicate items.
            barChartPropertiesgeneraltabpage.cmbDataType.Items.Clear();
            barChartPropertiesgeneraltabpage.cmbDataType.Items.AddRange(new object[] {
                UBIN16comboBoxItem,
                BIN16comboBoxItem,
                UBIN32comboBoxItem,
                BIN32comboBoxItem,
                BCD4comboBoxItem,
                BCD8comboBoxItem,
                Float32comboBoxItem}
            );

            barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 0;

        }

        private void FillChartTypeCombo()
        {
            DevComponents.DotNetBar.ComboBoxItem HBarcomboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem VBarcomboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem HPeakcomboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem VPeakcomboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();

            // Each caption is looked up by resource key, with the English text passed as the
            // second argument.
            HBarcomboBoxItem.Text = XMLResourceManager.Default.GetMLString("CMB_CHART_TYPE_ITEM_HORIZONTAL_BAR", "Horizontal Bar");
            VBarcomboBoxItem.Text = XMLResourceManager.Default.GetMLString("CMB_CHART_TYPE_ITEM_VERTICAL_BAR", "Vertical Bar");
            HPeakcomboBoxItem.Text = XMLResourceManager.Default.GetMLString("CMB_CHART_TYPE_ITEM_HORIZONTAL_PEAK", "Horizontal Peak");
            VPeakcomboBoxItem.Text = XMLResourceManager.Default.GetMLString("CMB_CHART_TYPE_ITEM_VERTICAL_PEAK", "Vertical Peak");

            barChartPropertiesgeneraltabpage.cmbChartType.Items.Clear();
            // loadChartTypeInformation selects by casting eGraphType to int. Each of the four
            // items must therefore sit at the position equal to its enum value.
            barChartPropertiesgeneraltabpage.cmbChartType.Items.AddRange(new object[] {
                HBarcomboBoxItem,
                VBarcomboBoxItem,
                HPeakcomboBoxItem,
                VPeakcomboBoxItem}
            );

            barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex = 0;

        }

        private void loadDisplayDataTypeInformation()
        {
            // A data type not listed in this switch leaves the combo at index 0 (UBIN16) from
            // FillDataTypeCombo.
            switch (BarChartCDC_Original.DataType)
            {
                case eDataType.E_DT_BCD4:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 4;
                    break;
                case eDataType.E_DT_BCD8:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 5;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 1;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 3;
                    break;
                case eDataType.E_DT_BIN16_PLUS:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 0;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 2;
                    break;
                case eDataType.E_DT_FLOAT32:
                    barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 6;
                    break;
            }
        }

        private void loadChartTypeInformation()
        {
            // The graph type enum value is used directly as the combo index, which relies on the
            // item order in FillChartTypeCombo.
            switch (BarChartCDC_Original.GraphType)
            {
                case eGraphType.E_HORIZONTAL_BAR:
                    barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex = (int)eGraphType.E_HORIZONTAL_BAR;
                    break;
                case eGraphType.E_VERTICAL_BAR:
                    barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex = (int)eGraphType.E_VERTICAL_BAR;
                    break;
                case eGraphType.E_HORIZONTAL_PEAK:
                    barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex = (int)eGraphType.E_HORIZONTAL_PEAK;
                    break;
                case eGraphType.E_VERTICAL_PEAK:
                    barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex = (int)eGraphType.E_VERTICAL_PEAK;
                    break;
            }
        }

        /// <summary>
        /// InitializeShowHideBools()
        /// Initialize variables that control show/hide of GroupBox, GroupBox items,or individual items only.
        /// All are misc from strip chart controls
        /// </summary>
        protected void InitializeShowHideBools()
        {            
            // Horizontal bar and peak charts turn on only the X-axis controls, and vertical ones
            // only the Y-axis controls. Any other graph type leaves all flags as they were.
            switch (BarChartCDC_LocalCopy.GraphType)
            {
                case eGraphType.E_HORIZONTAL_BAR:
                case eGraphType.E_HORIZONTAL_PEAK:
                    ShowXAxisGrpBx = true;
                    ShowXShowTicksGrpBx = true;
                    ShowXShowTickNumGrpBx = true;
                    ShowYAxisGrpBx = false;
                    ShowYShowTicksGrpBx = false;
                    ShowYShowTickNumGrpBx = false;
                    ShowXShowGridGrpBx = true;
                    ShowYShowGridGrpBx = false;
                    ShowXFloatingPtCtrls = true;
                    ShowYFloatingPtCtrls = false;
                    ShowXFontCtrls1 = true;
                    ShowYFontCtrls1 = false;
                    break;
                case eGraphType.E_VERTICAL_BAR:
                case eGraphType.E_VERTICAL_PEAK:
                    ShowXAxisGrpBx = false;
                    ShowXShowTicksGrpBx = false;
                    ShowXShowTickNumGrpBx = false;
                    ShowYAxisGrpBx = true;
                    ShowYShowTicksGrpBx = true;
                    ShowYShowTickNumGrpBx = true;
                    ShowXShowGridGrpBx = false;
                    ShowYShowGridGrpBx = true;
                    ShowXFloatingPtCtrls = false;
                    ShowYFloatingPtCtrls = true;
                    ShowXFontCtrls1 = false;
                    ShowYFontCtrls1 = true;
                    break;
            }
        }

        /// <summary>
        /// Wires the data tab events, builds the grid columns once, then sets the channel count and
        /// refreshes the Delete, Up and Down buttons.
        /// </summary>
        private void SetDialogInfoDataTab()
        {
            // Events are subscribed before the count is set below. That way a value change raised
            // by setting the count reaches IntNumber_ValueChanged, and that handler adds the grid
            // rows.
            this.SubscribeEventsDataTab();
            dataPropertiesTabPage.grdSettings.MultiSelect = false;

            // Columns are created only when the grid has none, so reopening the tab does not add a
            // second set.
            if (dataPropertiesTabPage.grdSettings.ColumnCount == 0)
            {
                this.CreateSettingsGridview(dataPropertiesTabPage.grdSettings);
            }
                        
            // The channel count comes from the local copy's list length, and
            // IntNumber_ValueChanged turns it into grid rows.
            dataPropertiesTabPage.intNumber.Value = BarChartCDC_LocalCopy.BarGraphDataList.Count;
            // Scroll bars are turned off. AddDefaultRows sizes the grid height from its row count.
            dataPropertiesTabPage.grdSettings.ScrollBars = System.Windows.Forms.ScrollBars.None;
            EnableDisableDeleteBtn();
            EnableDisableUpBtn();
            EnableDisableDownBtn();

        }

        /// <summary>
        /// Subscribing Events in Data Tab
        /// </summary>
        private void SubscribeEventsDataTab()
        {
            // ValueChanged resizes the grid, and LostFocus refills an empty entry.
            dataPropertiesTabPage.intNumber.ValueChanged += new EventHandler(IntNumber_ValueChanged);
            dataPropertiesTabPage.grdSettings.CellDoubleClick += new DataGridViewCellEventHandler(grdSettings_CellDoubleClick);
            dataPropertiesTabPage.grdSettings.RowLeave += new DataGridViewCellEventHandler(grdSettings_RowLeave);
            dataPropertiesTabPage.grdSettings.SelectionChanged += new EventHandler(grdSettings_SelectedIndexChanged);
            dataPropertiesTabPage.grdSettings.GotFocus += new EventHandler(grdSettings_GotFocus);
            dataPropertiesTabPage.grdSettings.Scroll += new ScrollEventHandler(grdSettings_Scroll);
            dataPropertiesTabPage.intNumber.LostFocus += IntNumber_LostFocus;

            // The colour and pattern pickers are wired here, together with the row buttons.
            ColorPatternPickerSubscribeEvents();
            dataPropertiesTabPage.btnDelete.Click += new EventHandler(btnDelete_Click);
            dataPropertiesTabPage.btnUp.Click += new EventHandler(btnUp_Click);
            dataPropertiesTabPage.btnDown.Click += new EventHandler(btnDown_Click);
        }

        /// <summary>
        /// Resizes the grid to the number typed in, adding rows at the end or removing them from
        /// the end, then refreshes the button states.
        /// </summary>
        private void IntNumber_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                //suspend this event handler to make sure that it is no more than once called by one change action
                this.dataPropertiesTabPage.grdSettings.SelectionChanged -= new EventHandler(grdSettings_SelectedIndexChanged);

                int gridViewRowCount = this.dataPropertiesTabPage.grdSettings.Rows.Count;
                int intValue = dataPropertiesTabPage.intNumber.Value;

                // EndEdit commits any cell still being edited before rows are added or removed.
                dataPropertiesTabPage.grdSettings.EndEdit();
                // The list is padded to ten entries first, because SetRowDataToGrid, called from
                // AddDefaultRows, reads BarGraphDataList by row index.
                this.SetDefaultCDCBarGraph();

                // Example: with 3 rows and a value of 5, AddDefaultRows fills rows 3 and 4. With 5
                // rows and a value of 2, the loop below removes three rows.
                if (intValue > gridViewRowCount)
                {
                    this.AddDefaultRows(this.dataPropertiesTabPage.grdSettings, intValue);
                }
                else if (gridViewRowCount > intValue)
                {
                    int dec = gridViewRowCount - intValue;
                    for (int i = 0; i < dec; ++i)
                    {
                        // The last index is read again on each pass because every RemoveAt
                        // shortens the row collection. Only grid rows are removed, and the
                        // BarGraphDataList entries stay.
                        int lastIndex = dataPropertiesTabPage.grdSettings.Rows.Count - 1;
                        dataPropertiesTabPage.grdSettings.Rows.RemoveAt(lastIndex);
                    }
                }

                dataPropertiesTabPage.grdSettings.Refresh();
                this.EnableDisableDeleteBtn();
                EnableDisableUpBtn();
                EnableDisableDownBtn();

                //resume this event handle for other user action
                this.dataPropertiesTabPage.grdSettings.SelectionChanged += new EventHandler(grdSettings_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // Any exception is written to the error log and not rethrown, so the dialog stays
                // open.
                ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void IntNumber_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // An emptied number box is reset to its minimum, so the count always holds a
                // value. Setting it can raise ValueChanged and resize the grid.
                if (dataPropertiesTabPage.intNumber.Text == String.Empty)
                {
                    dataPropertiesTabPage.intNumber.Value = dataPropertiesTabPage.intNumber.MinValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Pads BarGraphDataList with new BARGRAPHDATA entries up to ten and never removes any
        /// entries.
        /// </summary>
        private void SetDefaultCDCBarGraph()
        {
            int defaultRows = 10;
            // Example: with 4 entries the loop adds 6. With 10 or more entries the result is zero
            // or negative, and nothing is added.
            defaultRows -= BarChartCDC_LocalCopy.BarGraphDataList.Count;

            for (int i = 0; i < defaultRows; i++)
            {
                BARGRAPHDATA barGraph = new BARGRAPHDATA();
                BarChartCDC_LocalCopy.BarGraphDataList.Add(barGraph);
            }
        }

        /// <summary>
        /// The floating colour and pattern pickers are hidden on scroll, since they would stay in
        /// place while the cells move.
        /// </summary>
        private void grdSettings_Scroll(object sender, ScrollEventArgs e)
        {
            tempCustomColorPicker.Visible = false;
            tempPatternPicker.Visible = false;
        }

        /// <summary>
        /// Gives the grid a selected row when it gains focus, so the Delete, Up and Down buttons
        /// have a row to act on.
        /// </summary>
        private void grdSettings_GotFocus(object sender, EventArgs e)
        {
            int currentRow = 0;
            if (dataPropertiesTabPage.grdSettings.CurrentCell != null)
            {
                currentRow = dataPropertiesTabPage.grdSettings.CurrentCell.RowIndex;
                // The current cell's row is selected only when no row is selected yet, which keeps
                // any selection the user already made.
                if (dataPropertiesTabPage.grdSettings.SelectedRows.Count == 0)
                {
                    dataPropertiesTabPage.grdSettings.Rows[currentRow].Selected = true;
                }
            }
            EnableDisableDeleteBtn();
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }

        private void grdSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableDeleteBtn();
                EnableDisableUpBtn();
                EnableDisableDownBtn();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Committing the edit on row leave makes the value stored in the cell final before another
        /// row takes focus.
        /// </summary>
        private void grdSettings_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            dataPropertiesTabPage.grdSettings.EndEdit();
        }

        private void grdSettings_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1 and are ignored.
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                DataGridViewCell dgvSelectedCell = dataPropertiesTabPage.grdSettings.Rows[e.RowIndex].Cells[e.ColumnIndex];
                OnGridDoubleClick(dataPropertiesTabPage.grdSettings, e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Create Settings Grid View
        /// </summary>
        /// <param name="dgvSettings">DataGridView Control Settings</param>
        private void CreateSettingsGridview(DataGridView dgvSettings)
        {
            // The width is reset to zero and then rebuilt from the column widths at the end of
            // this method.
            dgvSettings.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvSettings.Width = 0;

            if (dgvSettings.ColumnCount == 0)
            {
                // These column names are the keys that SetRowDataToGrid, OnGridDoubleClick and
                // SetSelectedColorToGrid use to find cells, so renaming one means changing those
                // lookups too.
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("No", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_NO_50"),
                    70, new DataGridViewTextBoxColumn()));

                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("Device", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_DEVICE_50"),
                    100, new DataGridViewTextBoxColumn()));                

                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("FgNormalColor", XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_DATA_COLUMN_NAME_FG_NORMAL_50"),
                    100, new DataGridViewTextBoxColumn()));
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("FgOverColor", XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_DATA_COLUMN_NAME_FG_OVER_50"),
                    100, new DataGridViewTextBoxColumn()));

                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("BgNormalColor", XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_DATA_COLUMN_NAME_BG_NORMAL_50"),
                    100, new DataGridViewTextBoxColumn()));
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("BgOverColor", XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_DATA_COLUMN_NAME_BG_OVER_50"),
                    100, new DataGridViewTextBoxColumn()));

                // Pattern is an image column, and its cells hold a bitmap drawn for the row's fill
                // pattern.
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("Pattern", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_PATTERN_50"),
                    90, new DataGridViewImageColumn()));

            }

            //update the width
            for (int cntr = 0; cntr < dgvSettings.Columns.Count; cntr++)
            {
                // Example: 70 for No, plus 100 for each of the five text columns, plus 90 for
                // Pattern gives a width of 660.
                dgvSettings.Width = dgvSettings.Width + dgvSettings.Columns[cntr].Width;
            }
        }

        /// <summary>
        /// Add Default Rows to Grid View
        /// </summary>
        /// <param name="noOfRows">No of Rows</param>
        private void AddDefaultRows(DataGridView dgvSettings, int noOfRows)
        {
            // Counting starts at the current row count, so existing rows and their values are kept
            // and only new rows are filled from the list.
            for (int ctr = dgvSettings.Rows.Count; ctr < noOfRows; ctr++)
            {
                dgvSettings.Rows.Add();
                SetRowDataToGrid(dgvSettings, ctr);
            }
            // The height uses the totalRows field, not noOfRows, so it does not follow the number
            // of rows just added.
            dgvSettings.Height = dgvSettings.Rows[0].Height * totalRows;
            // This is only called when noOfRows is larger than the current count, so at least one
            // row exists and Rows[0] is valid. The first cell becomes current, and row 0 is left
            // unselected.
            dgvSettings.CurrentCell = dgvSettings.Rows[0].Cells[0];
            dgvSettings.Rows[0].Selected = false;
        }

        /// <summary>
        /// Fills one grid row from the BarGraphDataList entry at the same index, so that entry must
        /// already exist.
        /// </summary>
        private void SetRowDataToGrid(DataGridView dgvSettings, int rowIndex)
        {
            // Channel labels are 1-based: row index 0 shows "Ch1".
            dgvSettings.Rows[rowIndex].Cells["No"].Value = "Ch" + (rowIndex + 1);
            // An empty reference device is shown as the sUnregisterd text. Any other device is
            // converted from its stored form into a display address.
            if (BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].ReferenceDevice.Equals(string.Empty))
            {
                dgvSettings.Rows[rowIndex].Cells["Device"].Value = sUnregisterd;
            }
            else
            {
                dgvSettings.Rows[rowIndex].Cells["Device"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].ReferenceDevice, true);
            }
            // Each colour is loaded into the shared picker and then painted through the base
            // method. Calling base here, rather than the override, avoids writing the same colour
            // back into the list.
            tempCustomColorPicker.SelectedColor = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].NormalFgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["FgNormalColor"].ColumnIndex);
            tempCustomColorPicker.SelectedColor = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].DataOverFgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["FgOverColor"].ColumnIndex);
            tempCustomColorPicker.SelectedColor = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].NormalBgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["BgNormalColor"].ColumnIndex);
            tempCustomColorPicker.SelectedColor = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].DataOverBgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["BgOverColor"].ColumnIndex);

            // With no pattern set, a placeholder bitmap 3 pixels smaller than the cell is filled
            // using the E_FORE100 brush in black and white. Otherwise the stored pattern goes
            // through the shared pattern picker.
            if (BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].EPattern == ePattern.E_NONE)
            {

                Bitmap bmp = new Bitmap((dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Width) - 3, (dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Height) - 3);
                Rectangle rectPatternBackGround = new Rectangle(0, 0, dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Width, dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Height);

                Graphics canvas = Graphics.FromImage(bmp);
                System.Drawing.Drawing2D.GraphicsPath objPath = new System.Drawing.Drawing2D.GraphicsPath();
                objPath.AddRectangle(rectPatternBackGround);
                Brush brushColor = Helper.GetBrushAccordingToColor(Color.Black, Color.White, ePattern.E_FORE100, rectPatternBackGround, objPath);
                canvas.FillRectangle(brushColor, rectPatternBackGround);
                // The brush, path and graphics object are disposed once drawing is done, and only
                // the bitmap is kept as the cell value.
                brushColor.Dispose();
                objPath.Dispose();
                canvas.Dispose();

                dgvSettings.Rows[rowIndex].Cells["Pattern"].Value = bmp as Object;
            }
            else
            {
                // Like the colours, the pattern is painted through the base method so the list
                // entry is not rewritten.
                tempPatternPicker.SetSelectedPattern = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].EPattern;
                base.SetSelectedPatternToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["Pattern"].ColumnIndex);
            }
        }

        /// <summary>
        /// Handle Grid Double Click
        /// </summary>
        /// <param name="dgvSettings">Settings DataGridView</param>
        /// <param name="ColumnIndex">Column Index</param>
        /// <param name="RowIndex">Row Index</param>
        private void OnGridDoubleClick(DataGridView dgvSettings, int ColumnIndex, int RowIndex)
        {
            try
            {
                // The action is chosen by column name. Double-clicking the "No" column does
                // nothing.
                string columnName = dgvSettings.Columns[ColumnIndex].Name;
                switch (columnName)
                {
                    case "Device":
                        String devAddress = dataPropertiesTabPage.grdSettings.Rows[RowIndex].Cells["Device"].Value.ToString();
                        // The unregistered text is turned back into an empty address before the
                        // device dialog opens.
                        if (sUnregisterd.Equals(devAddress))
                        {
                            devAddress = string.Empty;
                        }
                        devAddress = NV3HelperFunctions.ShowTCEDialogForAll(devAddress, "WORD_R_RW", false, false);

                        // An empty or null result means no device was chosen, so the cell and the
                        // list keep their values.
                        if (String.IsNullOrEmpty(devAddress)) break;

                        // The grid shows the display form of the address, and the list stores the
                        // form that GetDeviceAddressForCDCValues converts it to.
                        dataPropertiesTabPage.grdSettings.Rows[RowIndex].Cells["Device"].Value = devAddress;
                        this.SetReferenceDeviceToCDC(RowIndex, NV3HelperFunctions.GetDeviceAddressForCDCValues(devAddress));

                        break;
                    // All four colour columns share one path, and SetSelectedColorToGrid later
                    // picks the matching list field from the column name.
                    case "FgNormalColor":
                    case "BgNormalColor":
                    case "FgOverColor":
                    case "BgOverColor":
                        SetColorToCell(dgvSettings, RowIndex, ColumnIndex);
                        break;

                    case "Pattern":
                        SetPatternToCell(dgvSettings, RowIndex, ColumnIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the choosers or from a null cell value are logged and swallowed.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Set Reference Device to CDC
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="deviceName">Device Name</param>
        private void SetReferenceDeviceToCDC(int rowIndex, string deviceName)
        {
            // An empty device name leaves the existing reference device unchanged. The Delete
            // button state is refreshed either way.
            if (!String.IsNullOrEmpty(deviceName))
            {
                BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].ReferenceDevice = deviceName;
            }
            EnableDisableDeleteBtn();
        }

        #region Color Picker
        /// <summary>
        /// Set Selected Color to Grid
        /// </summary>
        /// <param name="dgvSettings">Settings DataGridView</param>
        /// <param name="RowIndex">Row Index</param>
        /// <param name="ColumnIndex">Column Index</param>
        protected override void SetSelectedColorToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            // The base method paints the cell first, then the picker's colour is stored in the
            // list field named by the column. A column outside the four colour columns only gets
            // the paint.
            base.SetSelectedColorToGrid(dgvSettings, RowIndex, ColumnIndex);
            Color selColor = new Color();
            selColor = tempCustomColorPicker.SelectedColor;
            switch (dgvSettings.Rows[RowIndex].Cells[ColumnIndex].OwningColumn.Name)
            {
                case "FgNormalColor":
                    BarChartCDC_LocalCopy.BarGraphDataList[RowIndex].NormalFgColor = selColor;
                    break;
                case "FgOverColor":
                    BarChartCDC_LocalCopy.BarGraphDataList[RowIndex].DataOverFgColor = selColor;
                    break;
                case "BgNormalColor":
                    BarChartCDC_LocalCopy.BarGraphDataList[RowIndex].NormalBgColor = selColor;
                    break;
                case "BgOverColor":
                    BarChartCDC_LocalCopy.BarGraphDataList[RowIndex].DataOverBgColor = selColor;
                    break;
            }
        }
        #endregion

        #region Pattern Picker
        /// <summary>
        /// Set Selected Pattern to Grid
        /// </summary>
        /// <param name="dgvSettings">Settings DataGridView</param>
        /// <param name="RowIndex">Row Index</param>
        /// <param name="ColumnIndex">Column Index</param>
        protected override void SetSelectedPatternToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            base.SetSelectedPatternToGrid(dgvSettings, RowIndex, ColumnIndex);
            // After the base paints the cell, the picker's current pattern is stored in the row's
            // list entry.
            BarChartCDC_LocalCopy.BarGraphDataList[RowIndex].EPattern = tempPatternPicker.SelectedPattern;
        }

        protected virtual void SetPatternToCell(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            // The picker is preloaded with the row's stored pattern before the base handles the
            // cell, so the chooser starts from the current value.
            tempPatternPicker.SelectedPattern = BarChartCDC_LocalCopy.BarGraphDataList[rowIndex].EPattern;
            base.SetPatternToCell(dgvSettings, rowIndex, colIndex);
        }

        #endregion
    }
}
