/*
 * Event handlers for the axis tabs of a line chart properties dialog keep the enabled and visible
 * state of the text, date and scale controls in step with check boxes and combo boxes, and they
 * fill device text boxes from a device selection dialog. Text IDs are resolved through
 * WNVManager.Default.MessageBrowserCDC into the axis text boxes. Changing the Y-axis data type
 * stores the new type in LineChartCDC_LocalCopy for the selected grid row and converts the min and
 * max fields between the Float32 text boxes and the integer inputs. It then records that type in
 * preDataTypeLst, which the conversion helpers read to tell whether the row is entering or leaving
 * Float32. Each handler catches any exception and hands it to ErrorLogHandler instead of letting
 * it escape.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region XAxis Event Handler

        /// <summary>
        /// Handler for check box event, text and color controls
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void ChkXAxis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to the DotNetBar check box, so this handler expects a
                // CheckBoxX. Any other sender throws on the cast and ends in the catch below.
                bool bXAxisEnable = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                //// set the text controls
                this.lineChartPropertyXAxisTabPage.chkXUseTextManager.Enabled = bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.lblTextIdXAxis.Enabled = bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Enabled = bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.btnTextIdXAxis.Enabled = bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.lblColorXAxis.Enabled = bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.colorPickerXAxis.Enabled = bXAxisEnable;
                // The text, label and font controls need both conditions: they are enabled only
                // while the axis is on and the text manager is off. For example, with the axis
                // checked and the text manager checked, the expression is true & false, so the
                // free text box is disabled.
                bool bEnabled = this.lineChartPropertyXAxisTabPage.chkXUseTextManager.Checked;
                this.lineChartPropertyXAxisTabPage.txtTextXAxis.Enabled = !(bEnabled) & bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.lblTextXAxis.Enabled = !(bEnabled) & bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.lblFontXAxis.Enabled = !(bEnabled) & bXAxisEnable;
                this.lineChartPropertyXAxisTabPage.cmbFontXAxis.Enabled = !(bEnabled) & bXAxisEnable;
            }
            catch (Exception exp)
            {
                // Exceptions are logged as developer errors and swallowed. A failing handler
                // leaves the controls in whatever state the earlier lines reached.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler Event For Check UseTextManager 
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void ChkUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool bChecked = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                //   ////// set the controls visible if flag is true
                this.lineChartPropertyXAxisTabPage.lblTextIdXAxis.Visible = bChecked;
                this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Visible = bChecked;
                this.lineChartPropertyXAxisTabPage.btnTextIdXAxis.Visible = bChecked;
                // With the text manager on, the ID label, ID input and browse button are shown and
                // the free text label is hidden. The free text box stays visible but is disabled.
                this.lineChartPropertyXAxisTabPage.lblTextXAxis.Visible = !(bChecked);
                this.lineChartPropertyXAxisTabPage.txtTextXAxis.Enabled = !(bChecked);

                this.lineChartPropertyXAxisTabPage.lblTextXAxis.Enabled = !(bChecked);
                this.lineChartPropertyXAxisTabPage.lblFontXAxis.Enabled = !(bChecked);
                this.lineChartPropertyXAxisTabPage.cmbFontXAxis.Enabled = !(bChecked);
                // The color picker offers its TMC button only while the text manager is in use.
                this.lineChartPropertyXAxisTabPage.colorPickerXAxis.ShowTMCBtn = bChecked;
                // When the text manager is turned off, a color that IsTMCColor reports as a TMC
                // color is replaced with black. Any other color is kept.
                if (!bChecked && this.lineChartPropertyXAxisTabPage.colorPickerXAxis.IsTMCColor())
                {
                    this.lineChartPropertyXAxisTabPage.colorPickerXAxis.SelectedColor = Color.Black;
                }

                // The text box is refilled from the current ID in both states. The ID is passed
                // minus one, so text ID 5 reads entry 4 of the display text group.
                this.lineChartPropertyXAxisTabPage.txtTextXAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Value - 1);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for button which popup the text Manager
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argumennt</param>
        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", MessageId = "System.String.Equals(System.String,System.String,System.StringComparison)", Justification = "Localization is Not Required")]
        private void btnTextID_Click(object sender, EventArgs e)
        {
            try
            {
                //This function handles this message
                int txtValue = 1;
                // The sender is told apart by its control name, not by reference. A button with
                // any other name keeps the default ID of 1 as the dialog's starting value.
                if (((DevComponents.DotNetBar.ButtonX)sender).Name == "btnTextIdXAxis")
                {
                    txtValue = this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Value;
                }
                else if (((DevComponents.DotNetBar.ButtonX)sender).Name == "btnTextIdYAxis")
                {
                    txtValue = this.lineChartPropertyYAxisTabPage.numTextIdYAxis.Value;
                }

                // The dialog result is read straight after the constructor returns. This method
                // makes no separate show call.
                TextBrowserDialogHandler textBrowserDialogManager = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, txtValue);
                if (DialogResult.OK == textBrowserDialogManager.TextManagerDlg.DialogResult)
                {
                    int iTextID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;

                    // A selected ID of 0 is treated as no selection, so the ID input and the text
                    // box are left unchanged.
                    if (0 != iTextID)
                    {
                        if (((DevComponents.DotNetBar.ButtonX)sender).Name == "btnTextIdXAxis")
                        {
                            // Right after the new ID is stored, the text box is refreshed from
                            // that ID minus one.
                            this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Value = iTextID;
                            this.lineChartPropertyXAxisTabPage.txtTextXAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.lineChartPropertyXAxisTabPage.numTextIdXAxis.Value - 1);
                        }
                        else if (((DevComponents.DotNetBar.ButtonX)sender).Name == "btnTextIdYAxis")
                        {
                            this.lineChartPropertyYAxisTabPage.numTextIdYAxis.Value = iTextID;
                            this.lineChartPropertyYAxisTabPage.txtTextYAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.lineChartPropertyYAxisTabPage.numTextIdYAxis.Value - 1);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for NumTextID control value change event
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argumennt</param>
        private void NumTextIdAxis_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is compared by reference with the X and Y ID inputs, and an input
                // matching neither is ignored. Each branch passes its own pair of ID input and
                // text box to DisplayTextAccordingToFontRespectiveToTextID.
                if ((DevComponents.Editors.IntegerInput)sender == this.lineChartPropertyXAxisTabPage.numTextIdXAxis)
                {
                    this.DisplayTextAccordingToFontRespectiveToTextID(this.lineChartPropertyXAxisTabPage.numTextIdXAxis, this.lineChartPropertyXAxisTabPage.txtTextXAxis);
                }
                else if ((DevComponents.Editors.IntegerInput)sender == this.lineChartPropertyYAxisTabPage.numTextIdYAxis)
                {
                    this.DisplayTextAccordingToFontRespectiveToTextID(this.lineChartPropertyYAxisTabPage.numTextIdYAxis, this.lineChartPropertyYAxisTabPage.txtTextYAxis);
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        #endregion XAxis Event Handler

        #region YAxis Event Handler

        /// <summary>
        /// Event Handler for yFontCmbBx drop down item change
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argumennt</param>
        private void yFontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The font-type update runs only when the current OI type reports outline fonts as
                // disabled. Otherwise a font change here alters no other controls.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // SelectedIndex is cast to byte without a range check. In C#'s default
                    // unchecked context, an index of -1 (nothing selected) becomes 255.
                    this.EnableDisableOnYFontTypeChange((byte)this.lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedIndex);
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for button for choose the device
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argumennt</param>
        private void btnDisplayPointsDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The display points device box passes the filter string "WORD_RW". This differs
                // from the "WORD_R_RW" filter that SetTriggerDevice passes for the min, max, start
                // date and end date boxes.
                NV3HelperFunctions.ShowTCEDialogForAll(this.lineChartPropertyXAxisTabPage.txtDisplayPointsDevice, "WORD_RW");
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Set the Min device
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void btnMinDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowTCEDialogForAll writes the chosen device into txtMinDevice. SetTriggerDevice
                // has its own catch, so an error raised inside the dialog call is logged there and
                // does not reach this outer catch.
                this.SetTriggerDevice(this.lineChartPropertyYAxisTabPage.txtMinDevice);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Set the Max device
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void btnMaxDevice_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetTriggerDevice(this.lineChartPropertyYAxisTabPage.txtMaxDevice);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Shows the device dialog for word devices and sets the result to the textbox
        /// </summary>
        /// <param name="textBox">Specifies the textbox which want to set</param>
        private void SetTriggerDevice(DevComponents.DotNetBar.Controls.TextBoxX textBox)
        {
            try
            {
                // This word device dialog is shared by the min, max, start date and end date
                // buttons, and the selection lands in the given text box.
                NV3HelperFunctions.ShowTCEDialogForAll(textBox, "WORD_R_RW");
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Shows the device dialog for bit devices and sets the result to the textbox
        /// </summary>
        /// <param name="textBox">Specifies the textbox which want to set</param>
        private void SetTriggerDeviceForAllBit(DevComponents.DotNetBar.Controls.TextBoxX textBox)
        {
            try
            {
                // This is the bit device variant, used by the display specified date and specify
                // period buttons. It differs from SetTriggerDevice only in the filter string it
                // passes.
                NV3HelperFunctions.ShowTCEDialogForAll(textBox, "BIT_R_RW");
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Show TCE Dialog For the display specified date
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void BtnDisplaySpecifiedDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The specified date box takes a bit device, while the start and end date boxes
                // take word devices through SetTriggerDevice.
                this.SetTriggerDeviceForAllBit(this.lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Set the date device
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void BtnStartDate_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetTriggerDevice(this.lineChartPropertyXAxisTabPage.txtStartDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Set the specify period device
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void BtnSpecifyPeriod_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetTriggerDeviceForAllBit(this.lineChartPropertyXAxisTabPage.txtSpecifyPeriod);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Show TCE Dialog For the end date
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void BtnEndDate_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetTriggerDevice(this.lineChartPropertyXAxisTabPage.txtEndDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler for start date event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void TxtStartDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each date text box refreshes its own label: the start date updates lblSDate, the
                // end date updates lblEDate, and the centre date updates lblToDateTimeAtCenter.
                // The sender cast assumes a TextBoxX.
                this.RefreshRangeLabel((DevComponents.DotNetBar.Controls.TextBoxX)sender, this.lineChartPropertyXAxisTabPage.lblSDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler for end date event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void TxtEndDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshRangeLabel((DevComponents.DotNetBar.Controls.TextBoxX)sender, this.lineChartPropertyXAxisTabPage.lblEDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler for Date event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void TxtDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshRangeLabel((DevComponents.DotNetBar.Controls.TextBoxX)sender, this.lineChartPropertyXAxisTabPage.lblToDateTimeAtCenter);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler for display specified date event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void ChkDisplaySpecifiedDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The state is read from chkDisplaySpecifiedDate itself rather than from the
                // sender, so calling this handler directly works with any sender.
                bool bSpecifiedDate = this.lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate.Checked;
                this.lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate.Enabled = bSpecifiedDate;
                this.lineChartPropertyXAxisTabPage.btnDisplaySpecifiedDate.Enabled = bSpecifiedDate;
                this.lineChartPropertyXAxisTabPage.lblStartDate.Enabled = bSpecifiedDate;
                this.lineChartPropertyXAxisTabPage.txtStartDate.Enabled = bSpecifiedDate;
                this.lineChartPropertyXAxisTabPage.btnStartDate.Enabled = bSpecifiedDate;
                this.lineChartPropertyXAxisTabPage.lblSDate.Enabled = bSpecifiedDate;
                // Unchecking disables the specify period check box but does not change its Checked
                // value. The period controls are then set from the same flag by the call below.
                this.lineChartPropertyXAxisTabPage.chkSpecifyPeriod.Enabled = bSpecifiedDate;
                this.EnbaleDisableControlsForSpecifyPeriod(bSpecifiedDate);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Handler for specific period event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void ChkSpecifyPeriod_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool bSpecifyPeriod = true;
                this.EnbaleDisableControlsForSpecifyPeriod(bSpecifyPeriod);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for KeyDown event of cmbDataType
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argument</param>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //if keycode is either Right or Left or Up or Down key
                if (e.KeyCode == (Keys.Right) || e.KeyCode == (Keys.Left) || e.KeyCode == (Keys.Up) || e.KeyCode == (Keys.Down))
                {
                    if (this.lineChartPropertyYAxisTabPage.cmbDataType.DroppedDown)
                    {
                        this.isOpenedFlag = true;
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for DropDownClosed event of cmbDataType 
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argument</param>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Closing the list runs the change handler directly. That handler applies the
                // current selection, unless isOpenedFlag is still set, in which case the call only
                // clears the flag.
                this.cmbDataType_SelectedIndexChanged(sender, e);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Event Handler for showing data type in Y-Axis properties 
        /// </summary>
        /// <param name="sender">This parameter specifies the sender object</param>
        /// <param name="e">This parameter specifies the event argument</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A set flag makes this call clear the flag and return, so one selection change is
                // skipped for each time the flag is set.
                if (this.isOpenedFlag)
                {
                    this.isOpenedFlag = false;
                    return;
                }

                // The row index comes from the first selected grid row, or 0 when the grid is
                // empty. A non-empty grid with no selected row makes SelectedRows[0] throw, and
                // the catch logs it.
                int selectY = this.lineChartPropertyYAxisTabPage.grdYAxisList.RowCount > 0 ? this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index : 0;
                eDataType dataType = this.GetDataType(this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex);
                // The new type is stored on LineChartCDC_LocalCopy for the row before the min, max
                // and range controls are re-evaluated.
                this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[selectY].DataType = dataType;

                // Determines whether need to disable minimum input controls or not.
                this.EnableDisableMinCtr();

                // Determines whether need to disable maximum input controls or not.
                this.EnableDisableMaxCtr();

                // Determines whether need to disable range input controls or not.
                this.EnableDisableRangeCtr();

                // Both conversion steps compare against preDataTypeLst[selectY], which still holds
                // the type from before this change. Updating that list only at the end is what
                // lets them detect a switch into or out of Float32.
                this.SetValuesOnDataTypeChangeForYAxisTab(selectY);
                this.SetDataOvertabSetting(selectY, this.LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[selectY].DataType);
                this.SetScaleTabSetting();
                // This records the applied type, so the next change on this row can tell which
                // type it is leaving.
                this.preDataTypeLst[selectY] = this.GetDataType(this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        /// <summary>
        /// Gets the data type.
        /// </summary>
        /// <param name="selectedIndex">Index of the selected.</param>
        /// <returns>eDataType value</returns>
        private eDataType GetDataType(int selectedIndex)
        {
            // Indices 0 to 6 map to the seven data types in combo order. Any other index, such as
            // -1 with nothing selected, falls through the switch and returns the Float32 default.
            var dataType = eDataType.E_DT_FLOAT32;
            switch (selectedIndex)
            {
                case 0:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;

                case 1:
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;

                case 2:
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;

                case 3:
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;

                case 4:
                    dataType = eDataType.E_DT_BCD4;
                    break;

                case 5:
                    dataType = eDataType.E_DT_BCD8;
                    break;

                case 6:
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// Converts the general tab's min and max fields for the selected row. Entering Float32
        /// copies the integer inputs into the text boxes, and any other type goes to
        /// SetValuesDataTypeNotFloatInGeneralTab.
        /// </summary>
        private void SetValuesOnDataTypeChangeForYAxisTab(int selectY)
        {
            // Index 6 maps to eDataType.E_DT_FLOAT32 in GetDataType. Values are converted only when
            // the row switches into Float32 from another type, so text already typed for a
            // Float32 row is kept.
            if (this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6)
            {
                if (this.preDataTypeLst[selectY] != eDataType.E_DT_FLOAT32)
                {
                    // The integer inputs are written as invariant-culture text, so 1500 becomes
                    // "1500" with no group separator. Helper.FormTextForFloat32 then reformats
                    // that text in place through its ref argument.
                    this.lineChartPropertyYAxisTabPage.txtMinValue.Text = this.lineChartPropertyYAxisTabPage.numMinimum.Value.ToString(CultureInfo.InvariantCulture);
                    this.lineChartPropertyYAxisTabPage.txtMaxValue.Text = this.lineChartPropertyYAxisTabPage.numMaxValue.Value.ToString(CultureInfo.InvariantCulture);

                    // TxtValueMinMax_TextChanged is detached only around the write of the
                    // reformatted text, so that write is not recorded into floatMinValueLst. The
                    // plain writes just above happen with the handler in whatever subscription
                    // state it already had.
                    this.lineChartPropertyYAxisTabPage.txtMinValue.TextChanged -= new EventHandler(this.TxtValueMinMax_TextChanged);
                    string value = this.lineChartPropertyYAxisTabPage.txtMinValue.Text;
                    Helper.FormTextForFloat32(ref value);
                    this.lineChartPropertyYAxisTabPage.txtMinValue.Text = value;
                    this.lineChartPropertyYAxisTabPage.txtMinValue.TextChanged += new EventHandler(this.TxtValueMinMax_TextChanged);

                    value = this.lineChartPropertyYAxisTabPage.txtMaxValue.Text;
                    Helper.FormTextForFloat32(ref value);
                    this.lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged -= new EventHandler(this.TxtValueMinMax_TextChanged);
                    this.lineChartPropertyYAxisTabPage.txtMaxValue.Text = value;
                    this.lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged += new EventHandler(this.TxtValueMinMax_TextChanged);
                }
            }
            else
            {
                this.SetValuesDataTypeNotFloatInGeneralTab(selectY);
            }
        }

        /// <summary>
        /// Moves the min and max values back into the integer inputs when the row uses a non-float
        /// type. If the values cannot be kept, it falls back to 0 and 100.
        /// </summary>
        private void SetValuesDataTypeNotFloatInGeneralTab(int selectY)
        {
            long min = 0;
            long max = 0;
            bool resultMin = true;
            bool resultMax = true;

            if (this.preDataTypeLst[selectY] == eDataType.E_DT_FLOAT32)
            {
                // Coming from Float32, the stored text is parsed as a whole number after commas
                // are removed. For example, "1,000" becomes 1000, while "1.5" fails to parse and
                // sends both fields to the 0 and 100 defaults below.
                resultMin = long.TryParse(this.floatMinValueLst[selectY].Replace(",", string.Empty), out min);
                resultMax = long.TryParse(this.floatMaxValueLst[selectY].Replace(",", string.Empty), out max);
            }
            else
            {
                // When coming from another integer type, the current input values are reused and
                // truncated to long.
                min = (long)this.lineChartPropertyYAxisTabPage.numMinimum.Value;
                max = (long)(long)this.lineChartPropertyYAxisTabPage.numMaxValue.Value;
            }

            // The limit refresh runs before the range test, which reads minLimitForValue and
            // maxLimitForValue.
            this.SetMaxAndMinRangesForValue();

            // All conditions must hold for the values to be kept. For example, min 10 and max 200
            // are kept when both lie inside the limits. A failed parse, a value outside the
            // limits, or an input whose text is only a minus sign sends both inputs to the
            // defaults.
            if (resultMin && resultMax &&
                min >= this.minLimitForValue && min <= this.maxLimitForValue &&
                max >= this.minLimitForValue && max <= this.maxLimitForValue &&
                this.lineChartPropertyYAxisTabPage.numMinimum.Text.Trim() != "-" &&
                this.lineChartPropertyYAxisTabPage.numMaxValue.Text.Trim() != "-")
            {
                this.lineChartPropertyYAxisTabPage.numMinimum.Value = min;
                this.lineChartPropertyYAxisTabPage.numMaxValue.Value = max;
            }
            else
            {
                // The defaults are written through Text rather than Value, as the strings "0" and
                // "100".
                this.lineChartPropertyYAxisTabPage.numMinimum.Text = 0.ToString(CultureInfo.InvariantCulture);
                this.lineChartPropertyYAxisTabPage.numMaxValue.Text = 100.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Keeps the raw text of the Float32 min and max boxes for each grid row in
        /// floatMinValueLst and floatMaxValueLst. SetValuesDataTypeNotFloatInGeneralTab parses
        /// these when the row leaves Float32.
        /// </summary>
        private void TxtValueMinMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike cmbDataType_SelectedIndexChanged, there is no empty-grid fallback here.
                // With no selected row the indexer throws and the catch logs it.
                int selectY = this.lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;

                // The sender is matched by control name, so text from any other text box is not
                // stored.
                if (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Name == this.lineChartPropertyYAxisTabPage.txtMinValue.Name)
                {
                    this.floatMinValueLst[selectY] = ((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text;
                }
                else if (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Name == this.lineChartPropertyYAxisTabPage.txtMaxValue.Name)
                {
                    this.floatMaxValueLst[selectY] = ((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text;
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Developer));
            }
        }

        private void SetScaleTabSetting()
        {
            // The digit and floating-point controls in the scale area are shown only for the
            // Float32 type (index 6).
            if (this.lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndex == 6)
            {
                // show the controls
                this.ShowHideControlsInScale(true);
            }
            else
            {
                // Hide the controls
                this.ShowHideControlsInScale(false);
            }
        }

        /// <summary>
        /// Visibility always follows bValue. Enabled is changed only when the tick number check box
        /// is on, and for the floating point label and input only when their check box is also on;
        /// in every other case the enabled state is left as it was.
        /// </summary>
        private void ShowHideControlsInScale(bool bValue)
        {
            this.lineChartPropertyYAxisTabPage.yLblDigits.Visible = bValue;
            this.lineChartPropertyYAxisTabPage.yLblFloatingPoints.Visible = bValue;
            this.lineChartPropertyYAxisTabPage.yIntInptDigits.Visible = bValue;
            this.lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Visible = bValue;
            this.lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Visible = bValue;
            if (this.lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked == true)
            {
                this.lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Enabled = bValue;
                if (this.lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.Checked == true)
                {
                    this.lineChartPropertyYAxisTabPage.yLblFloatingPoints.Enabled = bValue;
                    this.lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Enabled = bValue;
                }
            }
        }

        /// <summary>
        /// Converts the data over tab's minimum and maximum for the selected row. It mirrors
        /// SetValuesOnDataTypeChangeForYAxisTab but reads ipMinimum and ipMaximum.
        /// </summary>
        private void SetDataOvertabSetting(int selectY, eDataType dataType)
        {
            // The conversion runs only when entering Float32 from another type. Other types go
            // through SetValuesDataTypeNotFloat with the new type.
            if (dataType == eDataType.E_DT_FLOAT32)
            {
                if (this.preDataTypeLst[selectY] != eDataType.E_DT_FLOAT32)
                {
                    // The integer inputs are copied as invariant-culture text before
                    // Helper.FormTextForFloat32 reformats each value in place through its ref
                    // argument.
                    this.lineChartPropertyYAxisTabPage.txtMinimum.Text = this.lineChartPropertyYAxisTabPage.ipMinimum.Value.ToString(CultureInfo.InvariantCulture);
                    this.lineChartPropertyYAxisTabPage.txtMaximum.Text = this.lineChartPropertyYAxisTabPage.ipMaximum.Value.ToString(CultureInfo.InvariantCulture);

                    // TxtValueDataOverMax_TextChanged is detached only while the reformatted text
                    // is written, so that handler does not see that write.
                    this.lineChartPropertyYAxisTabPage.txtMinimum.TextChanged -= new EventHandler(this.TxtValueDataOverMax_TextChanged);
                    string value = this.lineChartPropertyYAxisTabPage.txtMinimum.Text;
                    Helper.FormTextForFloat32(ref value);
                    this.lineChartPropertyYAxisTabPage.txtMinimum.Text = value;
                    this.lineChartPropertyYAxisTabPage.txtMinimum.TextChanged += new EventHandler(this.TxtValueDataOverMax_TextChanged);

                    this.lineChartPropertyYAxisTabPage.txtMaximum.TextChanged -= new EventHandler(this.TxtValueDataOverMax_TextChanged);
                    value = this.lineChartPropertyYAxisTabPage.txtMaximum.Text;
                    Helper.FormTextForFloat32(ref value);
                    this.lineChartPropertyYAxisTabPage.txtMaximum.Text = value;
                    this.lineChartPropertyYAxisTabPage.txtMaximum.TextChanged += new EventHandler(this.TxtValueDataOverMax_TextChanged);
                }
            }
            else
            {
                this.SetValuesDataTypeNotFloat(selectY, dataType);
            }
        }

        #endregion YAxis Event Handler
    }
}
