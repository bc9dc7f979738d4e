/*
 * Handles the data-type combo boxes, numeric threshold boxes, device-picker buttons and level
 * check boxes of the individual PMS dialog, for an OT section and an OC section that follow the
 * same pattern with separate controls. An arrow key pressed in an open data-type list sets a flag,
 * and that flag makes the next selection-change call return early. Closing the list calls the
 * selection handler directly, so the chosen type is applied there. Applying a type resets the
 * numeric limits but keeps earlier entries that still fit. Picker buttons open a device dialog on
 * a text box and then store the converted address in individualPMSCDC. The level check boxes pass
 * enable and clear states on from level 2 to level 3.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    ///  Complete event handler class for <see cref="IndividualPMSDialog"/>
    /// </summary>
    public partial class IndividualPMSDlgHandler
    {
        #region Events

        /// <summary>
        /// OTDataType Combobox KeyDown Event
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e"><see cref="KeyEventArgs"/></param>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception raised while checking the key is written to the error log and not
            // rethrown, so the key press goes on normally.
            try
            {
                // Only the four arrow keys count, and only while the list is dropped down. In that
                // state an arrow can move the selection and raise SelectedIndexChanged, and the
                // flag set here makes that call return without recalculating limits.
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down)
                {
                    if (IndividualPMSDialog.cmbDataType.DroppedDown)
                    {
                        // The first SelectedIndexChanged call that sees this flag clears it, so it
                        // suppresses one call per key press.
                        isOpenedOTDataTypeFlag = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);                    
            }
        }

        /// <summary>
        /// OTDataType Combobox DropDownclosed Event
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The handler is called directly so the type left selected when the list closes is
                // applied once. If an arrow press set the flag but did not change the selection
                // (for example at the last item), this call clears the flag and returns without
                // applying anything.
                cmbDataType_SelectedIndexChanged(sender, e);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// OCDataType Combobox KeyDown Event
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e"><see cref="KeyEventArgs"/></param>
        private void cmbOCDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same arrow-key rule as the OT combo box, but it sets its own flag, so the OT and
                // OC lists never suppress each other's updates.
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down)
                {
                    if (IndividualPMSDialog.cmbOCDataType.DroppedDown)
                    {
                        // The OC selection handler clears this on its next call.
                        isOpenedOCDataTypeFlag = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// OCDataType Combobox DropDownclosed Event
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void cmbOCDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Applies the OC type left selected when the list closes. A flag that is still set
                // from an arrow press that changed nothing is consumed here instead.
                cmbOCDataType_SelectedIndexChanged(sender, e);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// NumericUpDown_TextChanged  description
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void NumericUpDown_TextChanged(object sender, EventArgs e)
        {
            // The handler detaches itself before it touches Text and reattaches at the end,
            // because assigning Text in here would raise TextChanged again and re-enter this
            // method.
            try
            {
                ((NumericUpDown)sender).TextChanged -= NumericUpDown_TextChanged;
                NumericUpDown numericUpDown = (NumericUpDown) sender;

                // oldData is a field shared by every NumericUpDown that uses this handler. When it
                // is empty nothing is validated, and the "1" stored here is overwritten at the end
                // by the control's current text, so the first change only seeds oldData.
                if (string.IsNullOrEmpty(oldData))
                {
                    oldData = 1.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Empty text is let through. Non-empty text with any character outside 0-9
                    // goes back to the last accepted text; for example, typing "12a" after "12"
                    // restores "12". A minus sign or a decimal point also counts as invalid.
                    if (!string.IsNullOrEmpty(numericUpDown.Text) && !Regex.IsMatch(numericUpDown.Text, "(^[0-9]*$)"))
                    {
                        numericUpDown.Text = oldData;
                    }
                }

                // Puts the caret after the last character, so typing goes on at the end, including
                // right after a revert.
                numericUpDown.Select(numericUpDown.Text.Length, 0);
                // The text kept here, whether it was typed or restored, is what the next invalid
                // entry falls back to. Because the field is shared, that fallback can come from a
                // different box.
                oldData = ((NumericUpDown) sender).Text;
                ((NumericUpDown)sender).TextChanged += NumericUpDown_TextChanged;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// cmbDataType_SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns once after an arrow key was pressed in the open list; the flag is
                // cleared so the next call applies normally.
                if (isOpenedOTDataTypeFlag)
                {
                    isOpenedOTDataTypeFlag = false;
                    return;
                }
                // The entries are read before any limit changes. Lowering Maximum or raising
                // Minimum on a NumericUpDown clamps its Value, so reading them later could return
                // 65535 or 1 instead of what the user entered.
                long lValue = 0;
                long lMiddleValue = 0;
                long lMaxValue = 0;

                //Store the previously entered values to avoid reset while toggling the datatype
                lValue = (long)IndividualPMSDialog.ipOTThersholdLV1.Value;
                lMiddleValue = (long)IndividualPMSDialog.ipOTThersholdLV2.Value;
                lMaxValue = (long)IndividualPMSDialog.ipOTThersholdLV3.Value;

                //setting the maximum values to the numericupdown value based on the selected datatype
                switch (IndividualPMSDialog.cmbDataType.SelectedItem.ToString())
                {
                    // The switch matches the item's display text. If SelectedItem is null,
                    // ToString throws; the exception is logged and every limit stays as it was. An
                    // item that matches neither case keeps its current Maximum.
                    case "UBIN16(W)":
                        IndividualPMSDialog.ipOTThersholdLV1.Maximum = new decimal(65535);
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(65535);
                        IndividualPMSDialog.ipOTThersholdLV3.Maximum = new decimal(65535);
                        break;

                    case "UBIN32(D)":
                        // uint.MaxValue is 4294967295, which fits in a long, so the long casts of
                        // the saved values cannot overflow under either type.
                        IndividualPMSDialog.ipOTThersholdLV1.Maximum = new decimal(uint.MaxValue);
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(uint.MaxValue);
                        IndividualPMSDialog.ipOTThersholdLV3.Maximum = new decimal(uint.MaxValue);
                        break;
                }
                //Enabling the numericupdown controls based on the radio button value
                if (IndividualPMSDialog.radioValue.Checked)
                {
                    // The numeric boxes are re-enabled and their saved entries restored only in
                    // value mode; in any other mode this handler changes only the Maximum values.
                    IndividualPMSDialog.ckhLevel2.Enabled = true;
                    IndividualPMSDialog.ipOTThersholdLV1.Enabled = true;
                    // Once Minimum is 1, a saved value of 0 is out of range and falls back to 1 in
                    // the check below.
                    IndividualPMSDialog.ipOTThersholdLV1.Minimum = 1;
                    //setting the previous values obtained before toggling the datatype
                    if (lValue < (long)IndividualPMSDialog.ipOTThersholdLV1.Minimum ||
                        lValue > (long)IndividualPMSDialog.ipOTThersholdLV1.Maximum)
                    {
                        // Worked example: LV1 held 70000 under UBIN32(D); switching to UBIN16(W)
                        // sets Maximum to 65535, 70000 is above it, so the box shows 1. A saved
                        // 300 would be put back unchanged.
                        IndividualPMSDialog.ipOTThersholdLV1.Text = 1.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        IndividualPMSDialog.ipOTThersholdLV1.Value = lValue;
                    }
                    // Level 2 is restored only when its box is checked. Level 3 is enabled only
                    // when CheckState is exactly Checked, so a level 2 box in the indeterminate
                    // state leaves level 3's enabled state as it was.
                    if (IndividualPMSDialog.ckhLevel2.Checked)
                    {
                        if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                        {
                            IndividualPMSDialog.chkLevel3.Enabled = true;
                        }
                        IndividualPMSDialog.ipOTThersholdLV2.Enabled = true;
                        IndividualPMSDialog.ipOTThersholdLV2.Minimum = 1;
                        if (lMiddleValue < (long)IndividualPMSDialog.ipOTThersholdLV2.Minimum ||
                            lMiddleValue > (long)IndividualPMSDialog.ipOTThersholdLV2.Maximum)
                        {
                            IndividualPMSDialog.ipOTThersholdLV2.Text = 1.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            IndividualPMSDialog.ipOTThersholdLV2.Value = lMiddleValue;
                        }
                    }
                    // This block depends only on chkLevel3 itself, not on level 2 being checked.
                    if (IndividualPMSDialog.chkLevel3.Checked)
                    {
                        IndividualPMSDialog.ipOTThersholdLV3.Enabled = true;
                        IndividualPMSDialog.ipOTThersholdLV3.Minimum = 1;
                        // Value is set to 1 first and then replaced by the saved value if that
                        // value fits the new range.
                        IndividualPMSDialog.ipOTThersholdLV3.Value = 1;
                        if (lMaxValue < (long)IndividualPMSDialog.ipOTThersholdLV3.Minimum ||
                            lMaxValue > (long)IndividualPMSDialog.ipOTThersholdLV3.Maximum)
                        {
                            IndividualPMSDialog.ipOTThersholdLV3.Text = 1.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            IndividualPMSDialog.ipOTThersholdLV3.Value = lMaxValue;
                        }
                    }
                }

                // AltTFlag is set after every type change that gets past the flag check, whether
                // value mode is on or not.
                AltTFlag = true;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);                    
            }
        }

        /// <summary>
        /// cmbOCDataType_SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbOCDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OC counterpart of the early return above; it reads only the OC flag.
                if (isOpenedOCDataTypeFlag)
                {
                    isOpenedOCDataTypeFlag = false;
                    return;
                }
                long lValue = 0;
                long lMiddleValue = 0;
                long lMaxValue = 0;

                //Store the previously entered values to avoid reset while toggling the datatype
                lValue = (long)IndividualPMSDialog.ipOCThersholdLV1.Value;
                lMiddleValue = (long)IndividualPMSDialog.ipOCThersholdLV2.Value;
                lMaxValue = (long)IndividualPMSDialog.ipOCThersholdLV3.Value;

                //setting the maximum values to the numericupdown value based on the selected datatype
                switch (IndividualPMSDialog.cmbOCDataType.SelectedItem.ToString())
                {
                    // Same limits as the OT handler, applied to the three OC boxes. Matching is
                    // again by item text, and a null selection is logged.
                    case "UBIN16(W)":
                        IndividualPMSDialog.ipOCThersholdLV1.Maximum = new decimal(65535);
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = new decimal(65535);
                        IndividualPMSDialog.ipOCThersholdLV3.Maximum = new decimal(65535);
                        break;

                    case "UBIN32(D)":
                        IndividualPMSDialog.ipOCThersholdLV1.Maximum = new decimal(uint.MaxValue);
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = new decimal(uint.MaxValue);
                        IndividualPMSDialog.ipOCThersholdLV3.Maximum = new decimal(uint.MaxValue);
                        break;
                }
                //Enabling the numericupdown controls based on the radio button value
                if (IndividualPMSDialog.radioOCValue.Checked)
                {
                    // Value mode for OC depends on radioOCValue, not on the OT radio.
                    IndividualPMSDialog.ckhOCLevel2.Enabled = true;
                    IndividualPMSDialog.ipOCThersholdLV1.Enabled = true;
                    // Raising Minimum to 1 means a saved 0 falls back to 1, exactly as in the OT
                    // handler.
                    IndividualPMSDialog.ipOCThersholdLV1.Minimum = 1;
                    //setting the previous values obtained before toggling the datatype
                    if (lValue < (long)IndividualPMSDialog.ipOCThersholdLV1.Minimum ||
                        lValue > (long)IndividualPMSDialog.ipOCThersholdLV1.Maximum)
                    {
                        IndividualPMSDialog.ipOCThersholdLV1.Text = 1.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        IndividualPMSDialog.ipOCThersholdLV1.Value = lValue;
                    }

                    if (IndividualPMSDialog.ckhOCLevel2.Checked)
                    {
                        // As for OT, level 3 is enabled only when the level 2 CheckState is
                        // exactly Checked.
                        if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                        {
                            IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                        }

                        IndividualPMSDialog.ipOCThersholdLV2.Enabled = true;
                        IndividualPMSDialog.ipOCThersholdLV2.Minimum = 1;
                        if (lMiddleValue < (long)IndividualPMSDialog.ipOCThersholdLV2.Minimum ||
                            lMiddleValue > (long)IndividualPMSDialog.ipOCThersholdLV2.Maximum)
                        {
                            IndividualPMSDialog.ipOCThersholdLV2.Text = 1.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            IndividualPMSDialog.ipOCThersholdLV2.Value = lMiddleValue;
                        }
                    }

                    // Unlike the OT handler, this one does not write an interim Value of 1 first.
                    // An out-of-range saved value still ends up as 1.
                    if (IndividualPMSDialog.ckhOCLevel3.Checked)
                    {
                        IndividualPMSDialog.ipOCThersholdLV3.Enabled = true;
                        IndividualPMSDialog.ipOCThersholdLV3.Minimum = 1;
                        if (lMaxValue < (long)IndividualPMSDialog.ipOCThersholdLV3.Minimum ||
                            lMaxValue > (long)IndividualPMSDialog.ipOCThersholdLV3.Maximum)
                        {
                            IndividualPMSDialog.ipOCThersholdLV3.Text = 1.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            IndividualPMSDialog.ipOCThersholdLV3.Value = lMaxValue;
                        }
                    }
                }

                // Set after every OC type change that is applied, in value mode or not.
                AltTFlag = true;

            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace,ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// btnValueOCReportDevice3_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOCReportDevice3_Click(object sender, EventArgs e)
        {
            // The device dialog runs on the text box first, and the address is read from the box
            // only after that call returns. The stored value therefore follows whatever text the
            // dialog leaves, and if the text is unchanged, the earlier entry is converted again.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtOCReportDevice3);
            individualPMSCDC.stringOCReportDeviceLvl3 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice3.Text);
        }

        /// <summary>
        /// btnValueOcReportDevice2_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOcReportDevice2_Click(object sender, EventArgs e)
        {
            // OC level 2 report device: uses the bit filter, and the result goes to
            // stringOCReportDeviceLvl2.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtOCReportDevice2);
            individualPMSCDC.stringOCReportDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice2.Text);
        }

        /// <summary>
        /// btnValueOCReportDevice1_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOCReportDevice1_Click(object sender, EventArgs e)
        {
            // OC level 1 report device: same order of steps, and the result goes to
            // stringOCReportDeviceLvl1.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtOCReportDevice1);
            individualPMSCDC.stringOCReportDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice1.Text);
        }

        /// <summary>
        /// btnOCThersholdLV3_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOCThersholdLV3_Click(object sender, EventArgs e)
        {
            // Threshold devices use the word filter instead of the bit filter. The converted
            // address goes to the matching level 3 field.
            SetWordDeviceData(IndividualPMSDialog.txtOCThersholdLV3);
            individualPMSCDC.stringOCThresholdDeviceLvl3 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV3.Text);
        }

        /// <summary>
        /// btnOCThersholdLV2_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOCThersholdLV2_Click(object sender, EventArgs e)
        {
            // OC level 2 threshold device: uses the word filter, and the result goes to
            // stringOCThresholdDeviceLvl2.
            SetWordDeviceData(IndividualPMSDialog.txtOCThersholdLV2);
            individualPMSCDC.stringOCThresholdDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV2.Text);
        }

        /// <summary>
        /// btnOCThersholdLV1_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOCThersholdLV1_Click(object sender, EventArgs e)
        {
            // OC level 1 threshold device: uses the word filter, and the result goes to
            // stringOCThresholdDeviceLvl1.
            SetWordDeviceData(IndividualPMSDialog.txtOCThersholdLV1);
            individualPMSCDC.stringOCThresholdDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV1.Text);
        }

        /// <summary>
        /// SetReadWriteBitDeviceData Method
        /// </summary>
        /// <param name="textBox">Selected Textbox</param>
        private void SetReadWriteBitDeviceData(TextBoxX textBox)
        {            
            // Report-device buttons call this. It differs from SetWordDeviceData only in the
            // filter string passed to the dialog helper.
            WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForInternal(textBox, "BIT_RW");
        }

        /// <summary>
        /// SetWordDeviceData Method
        /// </summary>
        /// <param name="textBox">Selected Textbox</param>
        private void SetWordDeviceData(TextBoxX textBox)
        {
            // Threshold-device buttons call this with "WORD_R_RW" instead of "BIT_RW".
            WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForInternal(textBox, "WORD_R_RW");
        }

        /// <summary>
        /// btnValueOTReportDevice3_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOTReportDevice3_Click(object sender, EventArgs e)
        {
            // OT buttons follow the OC pattern but write the OT report fields; level 3 here is
            // stored in stringOTReportDeviceLvl3.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtReportDevice3);
            individualPMSCDC.stringOTReportDeviceLvl3 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice3.Text);
        }

        /// <summary>
        /// btnValueOTReportDevice2_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOTReportDevice2_Click(object sender, EventArgs e)
        {
            // OT level 2 report device, stored in stringOTReportDeviceLvl2.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtReportDevice2);
            individualPMSCDC.stringOTReportDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice2.Text);
        }

        /// <summary>
        /// btnValueOTReportDevice1_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnValueOTReportDevice1_Click(object sender, EventArgs e)
        {
            // OT level 1 report device, stored in stringOTReportDeviceLvl1.
            SetReadWriteBitDeviceData(IndividualPMSDialog.txtReportDevice1);
            individualPMSCDC.stringOTReportDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice1.Text);
        }

        /// <summary>
        /// btnOTThersholdLV3_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOTThersholdLV3_Click(object sender, EventArgs e)
        {
            // OT level 3 threshold device: uses the word filter, and the result goes to
            // stringOTThresholdDeviceLvl3.
            SetWordDeviceData(IndividualPMSDialog.txtOTThersholdLV3);
            individualPMSCDC.stringOTThresholdDeviceLvl3 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV3.Text);
        }

        /// <summary>
        /// btnOTThersholdLV2_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOTThersholdLV2_Click(object sender, EventArgs e)
        {
            // OT level 2 threshold device, stored in stringOTThresholdDeviceLvl2.
            SetWordDeviceData(IndividualPMSDialog.txtOTThersholdLV2);
            individualPMSCDC.stringOTThresholdDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV2.Text);
        }

        /// <summary>
        /// btnOTThersholdLV1_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOTThersholdLV1_Click(object sender, EventArgs e)
        {
            // OT level 1 threshold device, stored in stringOTThresholdDeviceLvl1.
            SetWordDeviceData(IndividualPMSDialog.txtOTThersholdLV1);
            individualPMSCDC.stringOTThresholdDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV1.Text);
        }        

        /// <summary>
        /// btnMeasureOperationTime_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnMeasureOperationTime_Click(object sender, EventArgs e)
        {
            try
            {
                // This picker only fills the text box; unlike the threshold and report buttons, it
                // stores nothing in individualPMSCDC here, and it logs any exception.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForLKR(IndividualPMSDialog.txtMeasureOperationTime);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// btnMonitorDevice_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnMonitorDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The monitor device uses the ShowTCEDialogForAll variant with "BIT_R_RW". Like
                // the button above, it only fills the text box and logs failures.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(IndividualPMSDialog.txtMonitorDevice, "BIT_R_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// chkOCCheckForReportThershold_CheckedChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chkOCCheckForReportThershold_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the OC threshold section and selects value mode. Unchecking clears
            // the level 1 entries, hides the radios and groups, and unchecks both level boxes and
            // both radios.
            if (IndividualPMSDialog.chkOCCheckForReportThershold.Checked)
            {
                setThersholdForOperationCount(true);                
            }
            else
            {
                // Level 1 is set back to 1. Every Minimum this class sets on the OC boxes is 1, so
                // this value is always in range for them.
                IndividualPMSDialog.ipOCThersholdLV1.Value = 1;
                IndividualPMSDialog.txtOCThersholdLV1.Text = String.Empty;
                IndividualPMSDialog.txtOCReportDevice1.Text = string.Empty;

                IndividualPMSDialog.radioOCDevice.Visible = false;
                IndividualPMSDialog.radioOCValue.Visible = false;

                IndividualPMSDialog.grpOCValue.Visible = false;
                IndividualPMSDialog.grpOperationCountThershold.Visible = false;
                IndividualPMSDialog.grpOCDevice.Visible = false;
                // Once these run, no OC level or mode is selected, so showing the section again
                // starts from value mode with only level 1.
                IndividualPMSDialog.ckhOCLevel2.Checked = false;
                IndividualPMSDialog.ckhOCLevel3.Checked = false;
                IndividualPMSDialog.radioOCValue.Checked = false;
                IndividualPMSDialog.radioOCDevice.Checked = false;
            }
            // AltTFlag is set in both branches.
            AltTFlag = true;
        }

        /// <summary>
        /// Settings operation count related values based on operation count is checked or not.
        /// </summary>
        /// <param name="bThershold">Operation count threshold</param>
        private void setThersholdForOperationCount(bool bThershold)
        {
            // Showing the section also selects value mode; a call with false hides it and unchecks
            // the value radio.
            IndividualPMSDialog.radioOCValue.Visible = bThershold;
            IndividualPMSDialog.radioOCValue.Checked = bThershold;

            // SelectedIndex is -1 when no OC data type is chosen. Level 2 stays disabled until a
            // type is chosen, whatever bThershold is.
            if (IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                IndividualPMSDialog.ckhOCLevel2.Enabled = true;
            else
                IndividualPMSDialog.ckhOCLevel2.Enabled = false;

            IndividualPMSDialog.radioOCDevice.Visible = bThershold;
            IndividualPMSDialog.grpOperationCountThershold.Visible = bThershold;
        }

        /// <summary>
        /// ckhLevel2_CheckedChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ckhLevel2_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the level 2 inputs for the current mode. Unchecking disables and
            // clears them and also forces level 3 off.
            if (IndividualPMSDialog.ckhLevel2.Checked)
            {
                SetOTThersholdLevel3EnableDisable(true);
            }
            else
            {
                SetOTThersholdLevel3EnableDisable(false);
                // Unchecking level 3 here means level 3 cannot stay on while level 2 is off.
                IndividualPMSDialog.chkLevel3.Checked = false;

                // In device mode, the level 3 text box and its picker button are disabled; in any
                // other mode, the level 3 numeric box is disabled and reset.
                if (IndividualPMSDialog.radioDevice.Checked)
                {
                    IndividualPMSDialog.txtOTThersholdLV3.Enabled = false;
                    IndividualPMSDialog.btnOTThersholdLV3.Enabled = false;
                }
                else
                {
                    IndividualPMSDialog.ipOTThersholdLV3.Enabled = false;
                    // Minimum must drop to 0 before Value is set to 0, because a NumericUpDown
                    // throws ArgumentOutOfRangeException for a Value below Minimum.
                    IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;             
                    IndividualPMSDialog.ipOTThersholdLV3.Value = 0;
                }
            }
            // This handler sets AltTFlag to false, while the other handlers in this class set it
            // to true.
            AltTFlag = false;
        }

        /// <summary>
        /// chkLevel3_CheckedChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chkLevel3_CheckedChanged(object sender, EventArgs e)
        {
            // Four cases: device mode, value mode, checked with no mode chosen, and unchecked. The
            // unchecked case disables and clears every level 3 input.
            if ((IndividualPMSDialog.chkLevel3.Checked) && IndividualPMSDialog.radioDevice.Checked)
            {
                IndividualPMSDialog.txtOTThersholdLV3.Enabled = true;
                IndividualPMSDialog.btnOTThersholdLV3.Enabled = true;
                IndividualPMSDialog.lblReportDevice3.Enabled = true;
                IndividualPMSDialog.txtReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
            }
            else if ((IndividualPMSDialog.chkLevel3.Checked) && IndividualPMSDialog.radioValue.Checked)
            {
                // The numeric box becomes usable only when a data type is selected.
                IndividualPMSDialog.ipOTThersholdLV3.Enabled = IndividualPMSDialog.cmbDataType.SelectedIndex != -1 ? true : false;
                IndividualPMSDialog.ipOTThersholdLV3.Minimum = 1;
                
                // Limits here go by index, not by item text as in
                // cmbDataType_SelectedIndexChanged, so the item order in cmbDataType decides the
                // limit: index 0 gets 65535 and index 1 gets uint.MaxValue. With no selection,
                // Maximum stays as it is.
                if (IndividualPMSDialog.cmbDataType.SelectedIndex == 0)
                {
                    IndividualPMSDialog.ipOTThersholdLV3.Maximum = new decimal(65535);
                }
                else if (IndividualPMSDialog.cmbDataType.SelectedIndex == 1)
                {
                    IndividualPMSDialog.ipOTThersholdLV3.Maximum = new decimal(uint.MaxValue);
                }

                IndividualPMSDialog.lblReportDevice3.Enabled = true;
                IndividualPMSDialog.txtReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
            }
            else if ((IndividualPMSDialog.chkLevel3.Checked) && (IndividualPMSDialog.radioValue.Checked==false && IndividualPMSDialog.radioDevice.Checked==false))
            {
                // With neither radio checked, only the report-device inputs become usable. Raising
                // Minimum to 1 also lifts a Value of 0 up to 1.
                IndividualPMSDialog.ipOTThersholdLV3.Minimum = 1;
                IndividualPMSDialog.txtOTThersholdLV3.Enabled = false;
                IndividualPMSDialog.btnOTThersholdLV3.Enabled = false;

                IndividualPMSDialog.lblReportDevice3.Enabled = true;
                IndividualPMSDialog.txtReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
            }
            else
            {
                // Unchecked, or a mode this chain does not cover: every level 3 threshold and
                // report input is disabled and emptied.
                IndividualPMSDialog.txtOTThersholdLV3.Enabled = false;
                IndividualPMSDialog.txtOTThersholdLV3.Text = String.Empty;
                IndividualPMSDialog.btnOTThersholdLV3.Enabled = false;

                IndividualPMSDialog.ipOTThersholdLV3.Enabled = false;
                // Minimum is lowered first, for the same reason as in ckhLevel2_CheckedChanged, so
                // that setting Value to 0 does not throw.
                IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOTThersholdLV3.Value = 0;

                IndividualPMSDialog.lblReportDevice3.Enabled = false;
                IndividualPMSDialog.txtReportDevice3.Text = String.Empty;
                IndividualPMSDialog.txtReportDevice3.Enabled = false;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = false;
            }
            // Set for every branch, including when level 3 is turned off.
            AltTFlag = true;
        }

        /// <summary>
        /// SetOTThersholdLevel3EnableDisable Method.
        /// </summary>
        /// <param name="isFlag">The is flag.</param>
        private void SetOTThersholdLevel3EnableDisable(bool isFlag)
        {
            // isFlag true enables the level 2 inputs for the current mode, and false disables and
            // clears them. Level 3's check box is enabled only when isFlag is true and level 2's
            // CheckState is exactly Checked.
            if (IndividualPMSDialog.radioDevice.Checked)
            {
                if (isFlag && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                {
                    IndividualPMSDialog.chkLevel3.Enabled = true;                    
                }
                else
                {
                    IndividualPMSDialog.chkLevel3.Enabled = false;
                }
                // Device mode switches only the text boxes and buttons; the numeric boxes are left
                // as they are.
                IndividualPMSDialog.txtOTThersholdLV2.Enabled = isFlag;
                IndividualPMSDialog.btnOTThersholdLV2.Enabled = isFlag;

                IndividualPMSDialog.lblReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.txtReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.btnValueOTReportDevice2.Enabled = isFlag;

                // Entries are cleared only on disable, so enabling keeps any level 2 address
                // already present.
                if (!isFlag)
                {
                    IndividualPMSDialog.txtOTThersholdLV2.Text = string.Empty;
                    IndividualPMSDialog.txtReportDevice2.Text = String.Empty;
                }
            }
            else if (IndividualPMSDialog.radioValue.Checked)
            {
                // Value mode also requires a chosen data type; without one, SelectedIndex is -1
                // and no Maximum is set below.
                if (isFlag && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked && IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                {
                    IndividualPMSDialog.chkLevel3.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.chkLevel3.Enabled = false;
                }

                if (isFlag && IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                {
                    IndividualPMSDialog.ipOTThersholdLV2.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.ipOTThersholdLV2.Enabled = false;
                }
                IndividualPMSDialog.lblReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.txtReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.btnValueOTReportDevice2.Enabled = isFlag;
                // Disabling resets level 2 to 0, lowering Minimum first. Enabling raises Minimum
                // to 1, which lifts a 0 up to 1, and then sets Maximum by index, as
                // chkLevel3_CheckedChanged does.
                if (!isFlag)
                {
                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOTThersholdLV2.Value = 0;
                    IndividualPMSDialog.txtReportDevice2.Text = String.Empty;
                }
                else
                {
                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 1;
                    if (IndividualPMSDialog.cmbDataType.SelectedIndex == 0)
                    {
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(65535);
                    }
                    else if (IndividualPMSDialog.cmbDataType.SelectedIndex == 1)
                    {
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(uint.MaxValue);
                    }
                }
            }
            else
            {
                // With neither radio checked, only level 3's check box changes its enabled state;
                // the level 2 values and limits are still reset or prepared below.
                if (isFlag && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                {
                    IndividualPMSDialog.chkLevel3.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.chkLevel3.Enabled = false;
                }             
                if (!isFlag)
                {
                    // Both the device text and the numeric value are cleared, because no mode is
                    // selected to say which one is in use.
                    IndividualPMSDialog.txtOTThersholdLV2.Text = string.Empty;

                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOTThersholdLV2.Value = 0;
                    IndividualPMSDialog.txtReportDevice2.Text = String.Empty;
                }
                else
                {
                    // Minimum 1 together with the index-based Maximum matches the value-mode
                    // branch above, so choosing value mode later finds level 2 in range.
                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 1;
                    if (IndividualPMSDialog.cmbDataType.SelectedIndex == 0)
                    {
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(65535);
                    }
                    else if (IndividualPMSDialog.cmbDataType.SelectedIndex == 1)
                    {
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = new decimal(uint.MaxValue);
                    }
                }
            }
        }
        #endregion
    }
}
