/*
 * Runs the scale tab of the bar chart properties dialog. SetScaleTabData loads the x and y axis
 * settings from the chart's AxisData into tempXScalePageStruct and tempYScalePageStruct, then onto
 * the tab's controls. The enable/disable methods keep the y-axis tick, tick-number and font
 * controls in step with the check states held in tempYScalePageStruct, and SetScaleTabDataToCDC
 * writes the grid types and outline font size back when OK is clicked. The outline font size is
 * one value on the chart: whether the x or the y size input shows and edits it depends on whether
 * the graph is vertical or horizontal. ResetScaleTabSettings only resets controls and leaves both
 * temp structs unchanged.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System.Drawing;
    using System.Windows.Forms;
    using WindOINV3.ConfigurationManager;

    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CommonMemberClasses;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DialogManager;
    using WindOINV3.FontManager;
    using WindOINV4.TagManager;
    
    /// <summary>
    /// Class which handles all the operations of Bar chart properties dialog.
    /// </summary>
    internal partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// This function will manage the state of check boxes on the property sheet dialog
        /// </summary>
        private void EnableDisableControlsOnYShowTicks()
        {
            // The choice comes from the stored tick state, not from the check box, so the struct
            // must already hold the new state when this runs. The division inputs, the tick-number
            // check box and the tick color picker are enabled or disabled together with their
            // labels.
            if (tempYScalePageStruct.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                this.scaleTabPage.yLblMajorDiv.Enabled = true;
                this.scaleTabPage.ylblMinorDiv.Enabled = true;
                this.scaleTabPage.yNumMajorDiv.Enabled = true;
                this.scaleTabPage.yNumMinorDiv.Enabled = true;
                this.scaleTabPage.yChkOnShowTickNo.Enabled = true;
                this.scaleTabPage.yShowTicksColorPicker.Enabled = true;
                this.scaleTabPage.yLblShowTickColor.Enabled = true;
            }
            else
            {
                this.scaleTabPage.yLblMajorDiv.Enabled = false;
                this.scaleTabPage.ylblMinorDiv.Enabled = false;
                this.scaleTabPage.yNumMajorDiv.Enabled = false;
                this.scaleTabPage.yNumMinorDiv.Enabled = false;
                this.scaleTabPage.yChkOnShowTickNo.Enabled = false;
                // Turning ticks off also clears the tick-number check box, so it is not left
                // checked while disabled. The struct's ShowTickNumberCheck is not changed here.
                this.scaleTabPage.yChkOnShowTickNo.Checked = false;
                this.scaleTabPage.yShowTicksColorPicker.Enabled = false;
                this.scaleTabPage.yLblShowTickColor.Enabled = false;
            }

            // Runs after the tick controls are set so the digit, color and font controls follow.
            // It reads tempYScalePageStruct.ShowTickNumberCheck, not the check box cleared above.
            EnableDisableOnYShowTickNumbers();

            // The grid type list is rebuilt only while the grid is shown. It is given the stored
            // grid type and the current tick state.
            if (tempYScalePageStruct.ShowGridCheck == eCheckState.E_CHECKED)
            {
                PopulateYGridTypeCmbBx(ref this.scaleTabPage.yCmbBxGridType, tempYScalePageStruct.GridType,
                                       tempYScalePageStruct.ShowTicksCheck);
            }
        }

        /// <summary>
        /// This function is only for enabling and disabling controls on on_show_tick_number of y-axis.
        /// </summary>
        private void EnableDisableOnYShowTickNumbers()
        {
            if (tempYScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                this.scaleTabPage.yLblDigits.Enabled = true;
                this.scaleTabPage.yIntInptDigits.Enabled = true;
                this.scaleTabPage.yShowTickNumColorPicker.Enabled = true;
                this.scaleTabPage.yLblTicksNumColor.Enabled = true;
                this.scaleTabPage.yFontLbl.Enabled = true;
                this.scaleTabPage.yFontCmbBx.Enabled = true;
                // Style is enabled only when the first font entry is selected. With any other
                // font, the style controls keep whatever enabled state they already had.
                if (this.scaleTabPage.yFontCmbBx.SelectedIndex == 0)
                {
                    this.scaleTabPage.yStyleLbl.Enabled = true;
                    this.scaleTabPage.yStyleCmbBx.Enabled = true;
                }
                this.scaleTabPage.yMagnificationWLbl.Enabled = true;
                this.scaleTabPage.yMagnificationWCmbBx.Enabled = true;
                this.scaleTabPage.yMagnificationHLbl.Enabled = true;
                this.scaleTabPage.yMagnificationHCmbBx.Enabled = true;
                // The size label and input are touched only when the current OI type reports
                // outline fonts enabled. Otherwise their state is left alone in both branches.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    this.scaleTabPage.ySizeLbl.Enabled = true;
                    this.scaleTabPage.ySizeIntInpt.Enabled = true;
                }
                // The floating-point controls are not enabled directly here;
                // ShowHideYFloatingPtCtrls sets their state.
                ShowHideYFloatingPtCtrls();
            }
            else
            {
                this.scaleTabPage.yLblDigits.Enabled = false;
                this.scaleTabPage.yIntInptDigits.Enabled = false;
                this.scaleTabPage.yChkBxFloatingPoints.Enabled = false;
                this.scaleTabPage.yLblTicksNumColor.Enabled = false;
                this.scaleTabPage.yLblFloatingPoints.Enabled = false;
                this.scaleTabPage.yIntInptFloatingPoints.Enabled = false;
                this.scaleTabPage.yShowTickNumColorPicker.Enabled = false;
                // Turning tick numbers off also restores their defaults: black color, floating
                // point shown, and 6 digits with 3 after the point. Each value is written to the
                // struct first and the control is then set from the struct, so both hold the same
                // value.
                tempYScalePageStruct.TickNumberColor = Color.Black;
                this.scaleTabPage.yShowTickNumColorPicker.SelectedColor = tempYScalePageStruct.TickNumberColor;
                tempYScalePageStruct.EDisplayFloatingPoint = eCheckState.E_CHECKED;
                this.scaleTabPage.yChkBxFloatingPoints.Checked = true;
                tempYScalePageStruct.Digits = 6;
                this.scaleTabPage.yIntInptDigits.Value = tempYScalePageStruct.Digits;
                tempYScalePageStruct.FloatingDigit = 3;
                this.scaleTabPage.yIntInptFloatingPoints.Value = tempYScalePageStruct.FloatingDigit;
                // Font selections are reset before the font controls are disabled. This also
                // selects font index 0, which the enable branch above needs before it will enable
                // the style controls again.
                ResetYFontCtrls();
                this.scaleTabPage.yFontLbl.Enabled = false;
                this.scaleTabPage.yFontCmbBx.Enabled = false;
                this.scaleTabPage.yStyleLbl.Enabled = false;
                this.scaleTabPage.yStyleCmbBx.Enabled = false;
                this.scaleTabPage.yMagnificationWLbl.Enabled = false;
                this.scaleTabPage.yMagnificationWCmbBx.Enabled = false;
                this.scaleTabPage.yMagnificationHLbl.Enabled = false;
                this.scaleTabPage.yMagnificationHCmbBx.Enabled = false;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    this.scaleTabPage.ySizeLbl.Enabled = false;
                    this.scaleTabPage.ySizeIntInpt.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Method to reset Y Font controls
        /// </summary>
        private void ResetYFontCtrls()
        {
            // Each combo box is reset only when it has items, because setting SelectedIndex on an
            // empty ComboBox throws.
            if (this.scaleTabPage.yFontCmbBx.Items.Count > 0)
            {
                this.scaleTabPage.yFontCmbBx.SelectedIndex = 0;
            }
            if (this.scaleTabPage.yStyleCmbBx.Items.Count > 0)
            {
                this.scaleTabPage.yStyleCmbBx.SelectedIndex = 0;
            }
            if (this.scaleTabPage.yMagnificationWCmbBx.Items.Count > 0)
            {
                // Width magnification resets to index 1 while height resets to index 0, so the two
                // lists do not share the same default position.
                this.scaleTabPage.yMagnificationWCmbBx.SelectedIndex = 1;
            }
            if (this.scaleTabPage.yMagnificationHCmbBx.Items.Count > 0)
            {
                this.scaleTabPage.yMagnificationHCmbBx.SelectedIndex = 0;
            }
            // The default size is 16 with outline fonts enabled and 8 otherwise. The 16 matches
            // the value SetScaleTabData shows in the size input that does not hold the stored
            // size.
            this.scaleTabPage.ySizeIntInpt.Value = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? 16 : 8;
            this.scaleTabPage.yShowTickNumColorPicker.SelectedColor = Color.Black;
        }

        /// <summary>
        /// Sets the y-axis colors selected in the color pickers to the data structure.
        /// </summary>
        private void SetYTickColor()
        {
            // Copies all three y-axis picker colors into the struct in one step; x-axis colors are
            // not read here.
            tempYScalePageStruct.TickColor = this.scaleTabPage.yShowTicksColorPicker.SelectedColor;
            tempYScalePageStruct.TickNumberColor = this.scaleTabPage.yShowTickNumColorPicker.SelectedColor;
            tempYScalePageStruct.GridColor = this.scaleTabPage.yShowGridColorPicker.SelectedColor;
        }

        /// <summary>
        /// This function will set the controls on the dialog and variables.
        /// </summary>
        private void SetScaleTabData()
        {
            // Both temp structs come from the AxisData of newPartLabelCDC, which must be a
            // BarChartCDC or these casts throw.
            this.tempXScalePageStruct = ((BarChartCDC)this.newPartLabelCDC).AxisData.XScalePageStr;
            this.tempYScalePageStruct = ((BarChartCDC)this.newPartLabelCDC).AxisData.YScalePageStr;
            //x-axis
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.xChkOnShowTicks, tempXScalePageStruct.ShowTicksCheck);
            // X-axis controls are filled field by field from the struct. Check states go through
            // SetCheckedStatusofCheckboxControl because they are stored as eCheckState, not bool.
            this.scaleTabPage.xIntInptDigits.Value = tempXScalePageStruct.Digits;
            this.scaleTabPage.xIntInptFloatingPoints.Value = tempXScalePageStruct.FloatingDigit;
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.xChkOnShowTickNo, tempXScalePageStruct.ShowTickNumberCheck);
            this.scaleTabPage.xNumMajorDiv.Value = tempXScalePageStruct.MajorDivisions;
            this.scaleTabPage.xNumMinorDiv.Value = tempXScalePageStruct.MinorDivisions;
            this.scaleTabPage.xShowTicksColorPicker.SelectedColor = tempXScalePageStruct.TickColor;
            this.scaleTabPage.xShowTickNumColorPicker.SelectedColor = tempXScalePageStruct.TickNumberColor;
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.xChkBxFloatingPoints, tempXScalePageStruct.EDisplayFloatingPoint);
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.xChkOnShowGrid, tempXScalePageStruct.ShowGridCheck);
            this.scaleTabPage.xShowGridColorPicker.SelectedColor = tempXScalePageStruct.GridColor;

            //yaxes
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.yChkOnShowTicks, tempYScalePageStruct.ShowTicksCheck);
            // The y axis is filled the same way from tempYScalePageStruct.
            this.scaleTabPage.yIntInptDigits.Value = tempYScalePageStruct.Digits;
            this.scaleTabPage.yIntInptFloatingPoints.Value = tempYScalePageStruct.FloatingDigit;
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.yChkOnShowTickNo, tempYScalePageStruct.ShowTickNumberCheck);
            this.scaleTabPage.yNumMajorDiv.Value = tempYScalePageStruct.MajorDivisions;
            this.scaleTabPage.yNumMinorDiv.Value = tempYScalePageStruct.MinorDivisions;
            this.scaleTabPage.yShowTicksColorPicker.SelectedColor = tempYScalePageStruct.TickColor;
            this.scaleTabPage.yShowTickNumColorPicker.SelectedColor = tempYScalePageStruct.TickNumberColor;
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.yChkBxFloatingPoints, tempYScalePageStruct.EDisplayFloatingPoint);
            SetCheckedStatusofCheckboxControl(this.scaleTabPage.yChkOnShowGrid, tempYScalePageStruct.ShowGridCheck);
            this.scaleTabPage.yShowGridColorPicker.SelectedColor = tempYScalePageStruct.GridColor;

            // Runs only after both tick check boxes are set, because SetGridType reads those check
            // boxes, not the structs, to pick the grid type text.
            SetGridType(tempXScalePageStruct, tempYScalePageStruct);

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // The stored outline size goes to the x input for vertical graphs and to the y
                // input for horizontal ones, and the other input shows 16. For example, a
                // horizontal stacked chart with OutlineFontSize 12 shows 16 for x and 12 for y.
                // Any other graph type leaves both inputs unchanged.
                if (((BarChartCDC)this.newPartLabelCDC).GraphType ==
                    eGraphType.VERTICAL_GRAPH_TYPE_NORMAL ||
                    ((BarChartCDC)this.newPartLabelCDC).GraphType ==
                    eGraphType.VERTICAL_GRAPH_TYPE_STACKED)
                {
                    this.scaleTabPage.xSizeIntInpt.Value =
                        ((BarChartCDC)this.newPartLabelCDC).OutlineFontSize;
                    this.scaleTabPage.ySizeIntInpt.Value = 16;
                }
                else if (
                    ((BarChartCDC)this.newPartLabelCDC).GraphType ==
                    eGraphType.HORIZONTAL_GRAPH_TYPE_NORMAL ||
                    ((BarChartCDC)this.newPartLabelCDC).GraphType ==
                    eGraphType.HORIZONTAL_GRAPH_TYPE_STACKED)
                {
                    this.scaleTabPage.xSizeIntInpt.Value = 16;
                    this.scaleTabPage.ySizeIntInpt.Value = ((BarChartCDC)this.newPartLabelCDC).OutlineFontSize;

                }
                // Each size input is moved to the left edge of its axis's font combo box while
                // keeping its own vertical position.
                this.scaleTabPage.xSizeIntInpt.Location = new Point(this.scaleTabPage.xFontCmbBx.Location.X, this.scaleTabPage.xSizeIntInpt.Location.Y);
                this.scaleTabPage.ySizeIntInpt.Location = new Point(this.scaleTabPage.yFontCmbBx.Location.X, this.scaleTabPage.ySizeIntInpt.Location.Y);
            }
        }

        /// <summary>
        /// This function sets the grid type combo boxes of both axes.
        /// </summary>
        /// <param name="tempXScalePageStruct2">X-axis scale page data.</param>
        /// <param name="tempYScalePageStruct2">Y-axis scale page data.</param>
        private void SetGridType(XScalePageStruct tempXScalePageStruct2, YScalePageStruct tempYScalePageStruct2)
        {
            // An axis with ticks off always shows the data-over style, whatever its stored grid
            // type. With ticks on, it shows scale or data-over from the struct, and any other
            // GridType value leaves the combo box text unchanged.
            if (scaleTabPage.xChkOnShowTicks.Checked == false)
            {
                this.scaleTabPage.xCmbBxGridType.Text =  gridStyleDataOver;
            }
            else if (tempXScalePageStruct2.GridType == eGridStyle.E_GRID_SCALE)
            {
                this.scaleTabPage.xCmbBxGridType.Text =  gridStyleScale;
            }
            else if (tempXScalePageStruct2.GridType == eGridStyle.Data)
            {
                this.scaleTabPage.xCmbBxGridType.Text = gridStyleDataOver;
            }

            // The y axis follows the same rule, using the y tick check box and
            // tempYScalePageStruct2.
            if (scaleTabPage.yChkOnShowTicks.Checked == false)
            {
                this.scaleTabPage.yCmbBxGridType.Text = gridStyleDataOver;
            }
            else if (tempYScalePageStruct2.GridType == eGridStyle.E_GRID_SCALE)
            {
                this.scaleTabPage.yCmbBxGridType.Text = gridStyleScale;
            }
            else if (tempYScalePageStruct2.GridType == eGridStyle.Data)
            {
                this.scaleTabPage.yCmbBxGridType.Text = gridStyleDataOver;
            }
        }

        /// <summary>
        /// This function will set the controls on the dialog to the CDCs on clicking ok button.
        /// </summary>
        private void SetScaleTabDataToCDC()
        {
            // Nothing is written back when the tab page does not exist.
            if (scaleTabPage != null)
            {
                // Grid types are read back from each combo box into the temp structs. Colors and
                // the other scale fields are not written by this method.
                tempXScalePageStruct.GridType = GetGridType(scaleTabPage.xCmbBxGridType);
                tempYScalePageStruct.GridType = GetGridType(scaleTabPage.yCmbBxGridType);

                // Only the size input that SetScaleTabData filled from OutlineFontSize is read
                // back, chosen by graph type, so the fixed 16 shown for the other axis is not
                // stored. Here the graph type comes from BarChartCDC_LocalCopy, not from
                // newPartLabelCDC.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // For a vertical graph, the x size input supplies the value.
                    if (this.BarChartCDC_LocalCopy.GraphType ==
                    eGraphType.VERTICAL_GRAPH_TYPE_NORMAL ||
                    this.BarChartCDC_LocalCopy.GraphType ==
                    eGraphType.VERTICAL_GRAPH_TYPE_STACKED)
                    {
                        this.BarChartCDC_LocalCopy.OutlineFontSize =
                            this.scaleTabPage.xSizeIntInpt.Value;
                    }
                    else if (
                        this.BarChartCDC_LocalCopy.GraphType ==
                        eGraphType.HORIZONTAL_GRAPH_TYPE_NORMAL ||
                        this.BarChartCDC_LocalCopy.GraphType ==
                        eGraphType.HORIZONTAL_GRAPH_TYPE_STACKED)
                    {
                        // For a horizontal graph, the y size input supplies the value. Any other
                        // graph type leaves OutlineFontSize as it was.
                        this.BarChartCDC_LocalCopy.OutlineFontSize =
                            this.scaleTabPage.ySizeIntInpt.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This function will reset the x and y scale page setting controls to default.
        /// </summary>
        private void ResetScaleTabSettings()
        {
            // Sets the x-axis controls back to fixed defaults: ticks and tick numbers off, one
            // major and one minor division, black colors and the first line type.
            scaleTabPage.xChkOnShowTicks.Checked = false;
            scaleTabPage.xNumMajorDiv.Value = 1;
            scaleTabPage.xNumMinorDiv.Value = 1;
            scaleTabPage.xShowTicksColorPicker.SelectedColor = Color.Black;
            scaleTabPage.xChkOnShowTickNo.Checked = false;
            
            scaleTabPage.xCmbBxLineType.SelectedIndex = 0;
            scaleTabPage.xShowGridColorPicker.SelectedColor = Color.Black;

            // The y axis gets the same defaults as the x axis.
            scaleTabPage.yChkOnShowTicks.Checked = false;
            scaleTabPage.yNumMajorDiv.Value = 1;
            scaleTabPage.yNumMinorDiv.Value = 1;
            scaleTabPage.yShowTicksColorPicker.SelectedColor = Color.Black;
            scaleTabPage.yChkOnShowTickNo.Checked = false;
            
            scaleTabPage.yCmbBxLineType.SelectedIndex = 0;
            scaleTabPage.yShowGridColorPicker.SelectedColor = Color.Black;
            // Grid type text is set for both axes last, after both tick boxes are cleared. This
            // matches what SetGridType shows for an axis with ticks off.
            scaleTabPage.xCmbBxGridType.Text = gridStyleDataOver;
            scaleTabPage.yCmbBxGridType.Text = gridStyleDataOver;
        }        
    }
}
