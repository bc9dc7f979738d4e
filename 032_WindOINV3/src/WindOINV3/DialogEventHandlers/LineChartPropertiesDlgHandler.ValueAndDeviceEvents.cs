/*
 * Handles events from the line chart properties dialog's X axis and Y axis tab pages. Empty
 * numeric inputs get a fixed default when they lose focus, and buttons open device pickers that
 * fill a text box. Check boxes switch related controls on or off. The Y axis handlers keep the
 * per-row lists yScaleCheckStates, floatMinValueDataOverLst and floatMaxValueDataOverLst in step
 * with the row selected in grdYAxisList. The date, time and cursor format combo boxes write their
 * choice straight into LineChartCDC_LocalCopy. Each handler except NumSizeValue_LostFocus catches
 * any exception and passes its message and stack trace to ErrorLogHandler, so a failure never
 * reaches the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.CDC;
using WindOINV3.DialogManager;
using System.Globalization;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region Events
        /// <summary>
        /// Runs when the display-points box loses focus. Only an empty box is changed, to 100; any
        /// value the user typed stays as it is.
        /// </summary>
        private void NumDisplayPointsValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyXAxisTabPage.numDisplayPointsValue.Text))
                {
                    // Setting Value, not Text, lets the control apply its own range and formatting
                    // to the default.
                    lineChartPropertyXAxisTabPage.numDisplayPointsValue.Value = 100;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same pattern as the display-points box: an empty scroll-amount box falls back to 40 and
        /// any typed value is kept.
        /// </summary>
        private void NumScrollValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyXAxisTabPage.numScrollValue.Text))
                {
                    lineChartPropertyXAxisTabPage.numScrollValue.Value = 40;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// An empty Y axis minimum box falls back to 0. It pairs with the maximum handler below,
        /// whose default is 100, so a blank pair gives the range 0 to 100.
        /// </summary>
        private void NumMinimum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyYAxisTabPage.numMinimum.Text))
                {
                    lineChartPropertyYAxisTabPage.numMinimum.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// An empty Y axis maximum box falls back to 100, the upper end of the default 0 to 100
        /// range.
        /// </summary>
        private void NumMaxValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyYAxisTabPage.numMaxValue.Text))
                {
                    lineChartPropertyYAxisTabPage.numMaxValue.Value = 100;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// One handler serves the size box in both the date-and-time group and the cursor group, so
        /// it works out from the sender which group lost focus.
        /// </summary>
        private void NumSizeValue_LostFocus(object sender, EventArgs e)
        {
            // The sender must be a WNVNumericUpDownControl. Unlike the other handlers this one has
            // no try/catch, so any exception here is not logged.
            WindOINV3.Global.WNVNumericUpDownControl numSizeValue = sender as WindOINV3.Global.WNVNumericUpDownControl;
            if (string.IsNullOrEmpty(numSizeValue.Text))
            {
                // The group is found by comparing the name of the control three parents above the
                // size box with the date-and-time group's name. Any other name is treated as the
                // cursor group, so a change to the nesting changes which group gets reset.
                if (numSizeValue.Parent.Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    // Both groups fall back to the same default size of 8.
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.Value = 8;
                }
                else
                {
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.Value = 8;
                }
            }
        }

        /// <summary>
        /// Opens the picker for the numerical-data store box. The box and the string "WORD_RW" go
        /// to NV3HelperFunctions.ShowTCEDialogForInternal, which handles the dialog and the result.
        /// </summary>
        private void BtnStoreNumaricalData_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(lineChartPropertyXAxisTabPage.txtStoreNumaricalData, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same as the numerical-data button but for the date-and-time store box, again with
        /// "WORD_RW".
        /// </summary>
        private void BtnStoreDataAndTimeData_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The minimum and maximum check boxes both call EnableDisableRangeCtr, so the range
        /// controls are re-evaluated from both states whichever one changed.
        /// </summary>
        protected void ChkMinimum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableRangeCtr();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ChkMaximum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableRangeCtr();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Stores the Show Ticks state for the selected Y axis row, then refreshes the dependent
        /// controls and the grid type combo box.
        /// </summary>
        private void YChkOnShowTicks_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The bool check state is turned into eCheckState because that is the type the
                // per-row state list holds.
                eCheckState showTicks = lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                // A row must be selected in grdYAxisList. With none selected, SelectedRows[0]
                // throws, the exception is logged, and nothing below runs, so neither the state
                // nor the controls change.
                int selectedRowIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;
                // yScaleCheckStates is indexed by grid row, so its entries must line up one-to-one
                // with the rows of grdYAxisList.
                yScaleCheckStates[selectedRowIndex].ShowTick = showTicks;

                // The tick controls are enabled first so the scale type and numerical position
                // controls are then worked out from the updated tick state.
                EnableDisableShowTickCtr();
                EnableDisableScaleTypeAndNumericalPositionInYAxis();

                //Grid Type 
                //If ShowTick is checked, throws auto drop down ,which result in close the panel along-with the selected index set as 0.
                //Gridstyle Reset issue : After changing the state of grid type to data over, changing the scale type, then come back to scroll range,which
                // result in 0 index selected for grid type,Issue fixed , as it was overwriting the value from CDC

                eGridStyle gridType;
                // Only the exact text held in gridStyleDataOver counts as data-over; any other
                // text, including an empty one, is treated as scroll range.
                gridType = lineChartPropertyYAxisTabPage.yCmbBxGridType.Text == gridStyleDataOver ? eGridStyle.E_GRID_DATA_OVER : eGridStyle.eGridStyle_SCROLLRANGE;
                // The combo box is rebuilt from the grid type the user currently sees plus the new
                // tick state, so that selection survives the rebuild.
                PopulateYGridTypeCmbBx(ref lineChartPropertyYAxisTabPage.yCmbBxGridType, gridType, showTicks);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }
                
        /// <summary>
        /// Like the Show Ticks handler, but for Show Tick Number. It casts the sender to CheckBoxX,
        /// so it only works when wired to a CheckBoxX.
        /// </summary>
        private void YChkOnShowTicksNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                eCheckState showTickNo = ((CheckBoxX)sender).Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                // This also needs a selected grid row; with none, the exception is logged and the
                // stored state and controls stay as they were.
                int selectedRowIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;
                yScaleCheckStates[selectedRowIndex].ShowTickNumber = showTickNo;

                // The checked value is passed straight in, while the scale type and position step
                // below reads the dialog's current state itself.
                EnableDisableShowTickNoCtr(((CheckBoxX)sender).Checked);
                EnableDisableScaleTypeAndNumericalPositionInYAxis();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void YChkBxFloatingPoints_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The floating-points label and the digits input follow the check box together, so
                // the digits can only be edited while the box is checked.
                bool isShowFloatingPointChecked = lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Checked;
                lineChartPropertyYAxisTabPage.yLblFloatingPoints.Enabled = isShowFloatingPointChecked;
                lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Enabled = isShowFloatingPointChecked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void YChkOnShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableShowGridCtr();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ChkYAxis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableShowLabelCtr();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Switches the Y axis label between text typed by the user and a message picked by ID from
        /// the message browser.
        /// </summary>
        private void ChkYUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseTextManager = lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked;
                // The three text ID controls are shown only when the message browser is used. The
                // free-text label is shown only when it is not, and the font and text inputs are
                // enabled only then.
                lineChartPropertyYAxisTabPage.lblTextIdYAxis.Visible = isUseTextManager;
                lineChartPropertyYAxisTabPage.numTextIdYAxis.Visible = isUseTextManager;
                lineChartPropertyYAxisTabPage.btnTextIdYAxis.Visible = isUseTextManager;

                lineChartPropertyYAxisTabPage.lblTextYAxis.Visible = !isUseTextManager;
                lineChartPropertyYAxisTabPage.lblFontYAxis.Enabled = !isUseTextManager;
                lineChartPropertyYAxisTabPage.cmbFontYAxis.Enabled = !isUseTextManager;
                lineChartPropertyYAxisTabPage.txtTextYAxis.Enabled = !isUseTextManager;
                // The color picker shows its extra button only in text manager mode.
                lineChartPropertyYAxisTabPage.colorPickerYAxis.ShowTMCBtn = isUseTextManager;
                // A color that only has meaning in text manager mode is reset to black on leaving
                // that mode, so no such color is kept in the free-text mode.
                if (!isUseTextManager && lineChartPropertyYAxisTabPage.colorPickerYAxis.IsTMCColor())
                {
                    lineChartPropertyYAxisTabPage.colorPickerYAxis.SelectedColor = Color.Black;
                }

                // The text box is filled from the display text group in both modes. The ID in
                // numTextIdYAxis starts at 1 and the lookup index at 0, so ID 1 reads entry 0 and
                // ID 5 reads entry 4.
                lineChartPropertyYAxisTabPage.txtTextYAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(lineChartPropertyYAxisTabPage.numTextIdYAxis.Value - 1));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Runs when the data-over maximum box loses focus. When the data-type combo box has index
        /// 6 selected and the maximum check box is checked, the text is rewritten by
        /// SetDefualtDataForFloatInMinMax.
        /// </summary>
        private void TxtDataOverMaximum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The TextChanged handler is detached while the text is rewritten, so the text
                // written here is not copied into floatMaxValueDataOverLst by
                // TxtValueDataOverMax_TextChanged.
                lineChartPropertyYAxisTabPage.txtMaximum.TextChanged -= TxtValueDataOverMax_TextChanged;

                if (lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6 && lineChartPropertyYAxisTabPage.chkMaximum.Checked)
                {
                    SetDefualtDataForFloatInMinMax(sender);
                }

                // Reattached straight after, so later typing is recorded in the per-row list
                // again.
                lineChartPropertyYAxisTabPage.txtMaximum.TextChanged += TxtValueDataOverMax_TextChanged;

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        
        /// <summary>
        /// An empty Y axis minimum input falls back to 0, the same default as numMinimum.
        /// </summary>
        private void IpMinimum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyYAxisTabPage.ipMinimum.Text))
                {
                    lineChartPropertyYAxisTabPage.ipMinimum.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// An empty Y axis maximum input falls back to 100, the same default as numMaxValue.
        /// </summary>
        private void IpMaximum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(lineChartPropertyYAxisTabPage.ipMaximum.Text))
                {
                    lineChartPropertyYAxisTabPage.ipMaximum.Value = 100;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same as the data-over maximum handler but for txtMinimum, guarded by the minimum check
        /// box instead of the maximum one.
        /// </summary>
        private void TxtDataOverMinimum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // This detaches the same handler used for the maximum box, which is also wired to
                // txtMinimum and tells the two boxes apart by name.
                lineChartPropertyYAxisTabPage.txtMinimum.TextChanged -= TxtValueDataOverMax_TextChanged;
                
                if (lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6 && lineChartPropertyYAxisTabPage.chkMinimum.Checked)
                {
                    SetDefualtDataForFloatInMinMax(sender);
                }
                lineChartPropertyYAxisTabPage.txtMinimum.TextChanged += TxtValueDataOverMax_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        //WNV_bit_poll_change
        private void TxtValueDataOverMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, SelectedRows[0] throws and the exception is logged, so the
                // keystroke is not stored anywhere.
                int selectedRowIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;

                // The sender is matched by control name, not by reference. A text box whose name
                // matches neither box is ignored.
                if (((TextBoxX)sender).Name == lineChartPropertyYAxisTabPage.txtMinimum.Name)
                {
                    floatMinValueDataOverLst[selectedRowIndex] = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == lineChartPropertyYAxisTabPage.txtMaximum.Name)
                {
                    floatMaxValueDataOverLst[selectedRowIndex] = ((TextBoxX)sender).Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        //WNV_latest_changes: right and left scroll device
        private void BtnRightScrollDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The right and left scroll buttons both pass their own text box to
                // SetTriggerDeviceForAllBit, which fills in the chosen device.
                SetTriggerDeviceForAllBit(lineChartPropertyXAxisTabPage.txtRightScrollDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        //WNV_latest_changes: right and left scroll device
        private void BtnLeftScrollDevice_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDeviceForAllBit(lineChartPropertyXAxisTabPage.txtLeftScrollDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        private void BtnControlDisplayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the two word pickers above, this one goes through ShowTCEDialogForAll
                // with "BIT_RW".
                NV3HelperFunctions.ShowTCEDialogForAll(lineChartPropertyXAxisTabPage.txtControlDisplayDevice, "BIT_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same rewrite as the data-over handlers, guarded by the min-value radio button. It passes
        /// txtMinValue itself rather than the sender.
        /// </summary>
        private void TxtMinValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Detached so the text rewritten here does not fire TxtValueMinMax_TextChanged;
                // reattached right after.
                lineChartPropertyYAxisTabPage.txtMinValue.TextChanged -= TxtValueMinMax_TextChanged;

                if (lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6 && lineChartPropertyYAxisTabPage.rbMinValue.Checked)
                {
                    SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMinValue);
                }
                lineChartPropertyYAxisTabPage.txtMinValue.TextChanged += TxtValueMinMax_TextChanged;

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Mirror of the min-value handler for txtMaxValue, guarded by rbMaxValue.
        /// </summary>
        private void TxtMaxValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged -= TxtValueMinMax_TextChanged;

                if (lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6 && lineChartPropertyYAxisTabPage.rbMaxValue.Checked)
                {
                    SetDefualtDataForFloatInMinMax(lineChartPropertyYAxisTabPage.txtMaxValue);
                }

                lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged += TxtValueMinMax_TextChanged;

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));

            }

        }

        /// <summary>
        /// Rewrites one of four text boxes (txtMinValue, txtMaxValue, txtMinimum or txtMaximum),
        /// chosen by comparing the sender with each box by reference. A sender that is none of the
        /// four leaves strLostFocus empty and the method then changes nothing.
        /// </summary>
        protected void SetDefualtDataForFloatInMinMax(object sender)
        {
            string strLostFocus = string.Empty;

            if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinValue))
            {
                strLostFocus = lineChartPropertyYAxisTabPage.txtMinValue.Text;
            }
            else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaxValue))
            {
                strLostFocus = lineChartPropertyYAxisTabPage.txtMaxValue.Text;
            }
            else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinimum))
            {
                strLostFocus = lineChartPropertyYAxisTabPage.txtMinimum.Text;
            }
            else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaximum))
            {
                strLostFocus = lineChartPropertyYAxisTabPage.txtMaximum.Text;
            }

            // Text that is empty or only white space becomes "0" for the two minimum boxes and
            // "100" for the two maximum boxes, matching the defaults of the numeric boxes above.
            if (string.IsNullOrWhiteSpace(strLostFocus))
            {
                if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinValue))
                {
                    lineChartPropertyYAxisTabPage.txtMinValue.Text = "0";
                    return;
                }
                else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaxValue))
                {
                    lineChartPropertyYAxisTabPage.txtMaxValue.Text = "100";
                    return;
                }
                else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinimum))
                {
                    lineChartPropertyYAxisTabPage.txtMinimum.Text = "0";
                    return;
                }
                else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaximum))
                {
                    lineChartPropertyYAxisTabPage.txtMaximum.Text = "100";
                    return;
                }

            }
            else
            {
                double data;
                // The text is parsed with the invariant culture and NumberStyles.Any, so a decimal
                // point is read as a dot whatever the system culture is. Text that does not parse
                // is left exactly as typed.
                if (double.TryParse(strLostFocus, NumberStyles.Any, CultureInfo.InvariantCulture, out data))
                {
                    double value = double.Parse(strLostFocus, NumberStyles.Any, CultureInfo.InvariantCulture);
                    // FormTextForFloat32 rewrites strLostFocus in place (it is passed by ref), and
                    // that result is what gets written back. The box therefore shows the helper's
                    // formatted text, not the user's raw input.
                    WindOINV3.CDC.Helper.FormTextForFloat32(ref strLostFocus, "0");
                    if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinValue))
                    {
                        lineChartPropertyYAxisTabPage.txtMinValue.Text = strLostFocus;
                        return;
                    }
                    else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaxValue))
                    {
                        lineChartPropertyYAxisTabPage.txtMaxValue.Text = strLostFocus;
                        return;
                    }
                    else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMinimum))
                    {
                        lineChartPropertyYAxisTabPage.txtMinimum.Text = strLostFocus;
                        return;
                    }
                    else if (sender.Equals(lineChartPropertyYAxisTabPage.txtMaximum))
                    {
                        lineChartPropertyYAxisTabPage.txtMaximum.Text = strLostFocus;
                        return;
                    }
                }
            }
        }

        private void ChkScrollNumberDevice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The scroll number device box and its picker button follow the check box
                // together, so a device can only be chosen while it is checked.
                bool isScrollNumberDeviceChecked = lineChartPropertyXAxisTabPage.chkScrollNumberDevice.Checked;
                lineChartPropertyXAxisTabPage.txtScrollNumberDevice.Enabled = isScrollNumberDeviceChecked;
                lineChartPropertyXAxisTabPage.btnScrollNumberDevice.Enabled = isScrollNumberDeviceChecked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ChkDisplayDataAtCenter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableDisplayDataAtCenterControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnScrollAmountDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // This button fills txtScrollNumberDevice, the box enabled by the check box above,
                // and passes "WORD_RW" to ShowTCEDialogForAll.
                NV3HelperFunctions.ShowTCEDialogForAll(lineChartPropertyXAxisTabPage.txtScrollNumberDevice, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnScrollToDateDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The scroll-to-date button fills the display-data-at-center box through the same
                // all-bit picker as the scroll buttons.
                SetTriggerDeviceForAllBit(lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
               
        private void BtnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The date button uses SetTriggerDevice, not the all-bit variant, for the
                // date-time-at-center box.
                SetTriggerDevice(lineChartPropertyXAxisTabPage.txtDateTimeAtCenter);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));            
            }
        }

        /// <summary>
        /// To handle the event during the change in the time combobox.
        /// </summary>
        private void cmbTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by the time combo boxes of both groups. Indexes 0, 1 and 2 map in order
                // to the 24-hour minute, 12-hour second and 12-hour minute formats.
                ComboBoxEx cmbTime = sender as ComboBoxEx;
                // Starts as -1 cast to eTime, so any index outside 0 to 2 (including -1 when
                // nothing is selected) stores that value unchanged.
                eTime time = (eTime)(-1);
                switch (cmbTime.SelectedIndex)
                {
                    case 0:
                        time = eTime.eTime_24_COLON_MIN;
                        break;
                    case 1:
                        time = eTime.eTime_12_COLON_MIN_COLON_SEC;
                        break;
                    case 2:
                        time = eTime.eTime_12_COLON_MIN;
                        break;
                }
                // The group is found two parents up here, not three as in the size handler. A name
                // other than the date-and-time group's sends the value to the cursor settings.
                if (cmbTime.Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Time = time;
                }
                else
                {
                    LineChartCDC_LocalCopy.CursorInfoCDC.Time = time;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void CmbDisplayPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is cast straight to eAxisDisplayPosition, so the combo's item
                // order must match the enum's order. The value is read from that group's own combo
                // box, not from the sender.
                if (((ComboBoxEx)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DisplayPosition = (eAxisDisplayPosition)lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayPosition.SelectedIndex;
                }
                else
                {
                    LineChartCDC_LocalCopy.CursorInfoCDC.DisplayPosition = (eAxisDisplayPosition)lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayPosition.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // As with display position, the month combo's item order must match eMonth. After
                // storing the value, SetMonthControls on the same group updates the month-related
                // controls to fit the new choice.
                if (((ComboBoxEx)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Month = (eMonth)lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbMonth.SelectedIndex;
                    lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.SetMonthControls();
                }
                else
                {
                    LineChartCDC_LocalCopy.CursorInfoCDC.Month = (eMonth)lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbMonth.SelectedIndex;
                    lineChartPropertyXAxisTabPage.cursorFontAndFormat.SetMonthControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion
    }
}
