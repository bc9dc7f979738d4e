/*
 * Validates the bar chart properties dialog when OK is pressed, and switches the dialog between
 * its basic and advanced layouts. btnOk_Click runs a chain of checks: the mode-change
 * confirmation, device names, min/max/origin values, then the data-over, view, scale and trigger
 * steps. Any check can stop the save and leave the dialog open. The shared m_ValidateChild flag
 * carries each helper's outcome to the next guard. Only after every check passes are the tab
 * values copied into BarChartCDC_LocalCopy, handed to the selected component and screen entity
 * manager, and the dialog closed. btnAdvancedBasic_Click adds or removes the advanced tabs and
 * then calls SetCurrentModeOnUI.
 */
using DevComponents.DotNetBar.Controls;
using WindOINV3.Data.DataObjects;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace WindOINV3.DialogEventHandlers
{
    // PRQA S 3075 -- Reviewed for Exception Handling

    internal partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        #region Private Methods…
        /// <summary>
        /// Button "OK" click event to save all properties
        /// </summary> 
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every exception from validation or saving is caught and logged at the bottom, so a
            // parse failure such as double.Parse on bad text ends the click with the dialog still
            // open rather than crashing.
            try
            {
                // Reset to true on each click, because the helpers below only ever clear it and a
                // failed earlier click would otherwise block this one.
                m_ValidateChild = true;
                // The mode confirmation is needed when advanced tabs were opened during this
                // session, or when the part was saved in advanced mode and is now being saved in
                // basic mode; both cases may discard advanced settings.
                if (IsAdvancedPropVisited || (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE &&
                                             BarChartCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
                {
                    // A cancelled confirmation returns before any field is touched, so the dialog
                    // stays open with the user's edits intact.
                    if (!ValidationsForAdvancedAndBasicMode())
                        return;
                }
                // Device names are checked before numeric values; ValidateData stops at the first
                // failure, so only one error message is shown per click.
                bool isValid = ValidateData();
                if (isValid && m_ValidateChild == true)
                {
                    // The data-over tab is only checked once the general tab passed; on failure
                    // the flag is cleared and the click ends with nothing saved.
                    if (!ValidateDataOverTabControlData())
                    {
                        m_ValidateChild = false;
                        isValid = false;
                        return;
                    }
                    else
                        m_ValidateChild = true;
                }
                // Each later step is guarded separately because ValidateViewTab and
                // ErrorMessageforScaltab may clear m_ValidateChild, and a cleared flag must skip
                // every step after it.
                if (isValid == true && m_ValidateChild == true)
                    ValidateViewTab();

                // ErrorMessageforScaltab assigns m_ValidateChild directly, so its result replaces,
                // not combines with, the flag's earlier value.
                if (isValid == true && m_ValidateChild == true)
                    ErrorMessageforScaltab();
                if (isValid == true && m_ValidateChild == true)
                {
                    // Runs the trigger-condition step and then copies m_ValidateChild into isValid
                    // so that both flags agree on its outcome before the save block.
                    InitInputTriggerCondition();
                    isValid = m_ValidateChild;
                }
                if (isValid && m_ValidateChild)
                {
                    // Saving starts here; all validation that can reject the dialog, except
                    // ValidateBars below, has already passed.
                    SetLabelTabDataInCDC(); 
                    SetSelectedChartType();
                    // Must run before the min/max block further down, which reads DataType to
                    // decide whether to parse the text box (float) or read the numeric box.
                    SetSelectedDataType();
                    OnOkSaveDataInDataOverTab();
                    // Advanced mode keeps the scale-tab edits held in the temporary X and Y scale
                    // structs, after the tick colours and scale data are written to the CDC.
                    if (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                    {
                        SetXTickColor();
                        SetYTickColor();
                        SetScaleTabDataToCDC();
                        BarChartCDC_LocalCopy.AxisData.XScalePageStr = tempXScalePageStruct;
                        BarChartCDC_LocalCopy.AxisData.YScalePageStr = tempYScalePageStruct;
                    }
                    else
                    {
                        // Basic mode replaces both scale structs with new default instances, so
                        // scale settings edited in advanced mode are not carried into a basic-mode
                        // part.
                        tempXScalePageStruct = new XScalePageStruct();
                        tempYScalePageStruct = new YScalePageStruct();
                        BarChartCDC_LocalCopy.AxisData.XScalePageStr = tempXScalePageStruct;
                        BarChartCDC_LocalCopy.AxisData.YScalePageStr = tempYScalePageStruct;
                    }
                    UpdateOptionTabDataInCDC();
                    UpdateCommentTabDataInCDC();
                    if (isValid && m_ValidateChild)
                    {
                        // ValidateBars can still reject the save after tab data has been written
                        // to the local copy; on failure the component is not updated and the
                        // dialog remains open.
                        isValid = ValidateBars();
                        DeleteUnusedBarCharCDCList();
                    }
                    if (isValid && m_ValidateChild)
                    {
                        // Each radio pair maps to a min/max mode: the Value radio checked means a
                        // fixed number, otherwise the part reads the limit from a device.
                        if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                            BarChartCDC_LocalCopy.MinMaxMode_Origin = eMinMaxMode.E_VALUE_MINMAX;
                        else
                            BarChartCDC_LocalCopy.MinMaxMode_Origin = eMinMaxMode.E_DEVICE_MINMAX;

                        if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                            BarChartCDC_LocalCopy.MinMaxMode_Minimum = eMinMaxMode.E_VALUE_MINMAX;
                        else
                            BarChartCDC_LocalCopy.MinMaxMode_Minimum = eMinMaxMode.E_DEVICE_MINMAX;

                        if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                            BarChartCDC_LocalCopy.MinMaxMode_Maximum = eMinMaxMode.E_VALUE_MINMAX;
                        else
                            BarChartCDC_LocalCopy.MinMaxMode_Maximum = eMinMaxMode.E_DEVICE_MINMAX;

                        // In value mode the number is stored and the device string cleared; in
                        // device mode only the device address is stored and the numeric Origin
                        // keeps its previous value.
                        if (BarChartCDC_LocalCopy.MinMaxMode_Origin == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            // Float32 values come from the text box parsed with the invariant
                            // culture, so "1.5" parses regardless of the user's locale; other
                            // types use the NumericUpDown value.
                            if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                                BarChartCDC_LocalCopy.Origin = double.Parse(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text, CultureInfo.InvariantCulture);
                            else
                                BarChartCDC_LocalCopy.Origin = Convert.ToDouble(barChartPropertiesgeneraltabpage.numInputOrigin.Value);

                            BarChartCDC_LocalCopy.OriginDevice = string.Empty;
                        }
                        else
                            if (BarChartCDC_LocalCopy.MinMaxMode_Origin == eMinMaxMode.E_DEVICE_MINMAX)
                            BarChartCDC_LocalCopy.OriginDevice = GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice);

                        // Same value/device rule as the origin above, applied to the minimum
                        // limit.
                        if (BarChartCDC_LocalCopy.MinMaxMode_Minimum == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                                BarChartCDC_LocalCopy.Min = double.Parse(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text, CultureInfo.InvariantCulture);
                            else
                                BarChartCDC_LocalCopy.Min = Convert.ToDouble(barChartPropertiesgeneraltabpage.numInputMinimum.Value);

                            BarChartCDC_LocalCopy.MinDevice = string.Empty;
                        }
                        else
                            if (BarChartCDC_LocalCopy.MinMaxMode_Minimum == eMinMaxMode.E_DEVICE_MINMAX)
                            BarChartCDC_LocalCopy.MinDevice = GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice);

                        // Same value/device rule as the origin above, applied to the maximum
                        // limit.
                        if (BarChartCDC_LocalCopy.MinMaxMode_Maximum == eMinMaxMode.E_VALUE_MINMAX)
                        {

                            if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                                BarChartCDC_LocalCopy.Max = double.Parse(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text, CultureInfo.InvariantCulture);
                            else
                                BarChartCDC_LocalCopy.Max = Convert.ToDouble(barChartPropertiesgeneraltabpage.numInputMaximum.Value);

                            BarChartCDC_LocalCopy.MaxDevice = string.Empty;
                        }
                        else
                            if (BarChartCDC_LocalCopy.MinMaxMode_Maximum == eMinMaxMode.E_DEVICE_MINMAX)
                            BarChartCDC_LocalCopy.MaxDevice = GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice);

                        BarChartCDC_LocalCopy.PartName = barChartPropertiesgeneraltabpage.txtPartName.Text;
                        // Translates the reverse-axis check box into the CDC's two-state check
                        // enum.
                        BarChartCDC_LocalCopy.IsReverseAxis = barChartPropertiesgeneraltabpage.chkReverseAxis.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                        // Devices are registered after the origin/min/max device addresses are
                        // written to the local copy above.
                        AddDevicesToSymbolTable();
                        // The selected component's part data becomes the edited local copy;
                        // everything below reads back from selectedComponent.partDataCDC or the
                        // copy.
                        selectedComponent.partDataCDC = BarChartCDC_LocalCopy;
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                        // Start and end points are rebuilt from the copy's coordinates, and width
                        // and height are the differences between them, e.g. start (10,20) and end
                        // (110,70) give width 100 and height 50.
                        selectedComponent.StartPoint = new Point(BarChartCDC_LocalCopy.ptStart.X, BarChartCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(BarChartCDC_LocalCopy.ptEnd.X, BarChartCDC_LocalCopy.ptEnd.Y);

                        selectedComponent.Width = BarChartCDC_LocalCopy.ptEnd.X - BarChartCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = BarChartCDC_LocalCopy.ptEnd.Y - BarChartCDC_LocalCopy.ptStart.Y;

                        // The part list is refreshed only for the standard image type; other image
                        // types skip it.
                        if (newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            UpdatePartList();
                        }
                        // Applies the front/back layer order chosen in the dialog to the
                        // component.
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        //If any TextId is changed then need to replace its key inside ScreenEntityManager dictionry so that
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        //Update values of Security Tab
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        // Set after the security tab update, marking on the part data that this
                        // dialog was confirmed with OK.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;


                        // The temporary trigger-condition map edited in the dialog is committed to
                        // the screen entity manager only on a fully successful save, immediately
                        // before closing.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        partObjectPropertiesDialog.Close();
                    }
                }
                


            }
            catch (Exception exception)
            {
                // Logs message and stack trace; no error box is shown here, so the user sees the
                // dialog simply stay open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Validations for dialog mode
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            // Defaults to true so that a part in advanced mode passes without any prompt; only
            // basic mode asks for confirmation.
            bool isvalid = true;
            if (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                // Asks whether advanced settings may be returned to their defaults; OK resets
                // them, Cancel makes btnOk_Click return without saving.
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isvalid = true;
                    // Scroll is turned off, text alignment by message length is unchecked and the
                    // scroll speed is set back to 3 before the per-tab resets run.
                    newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                    ((PartCommonDataCDC)newPartLabelCDC).AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_UNCHECKED;
                    newPartLabelCDC.ScrollSpeed = 3;
                    ResetTriggerConditionSettings();
                    ResetDataOverTabSetting();
                    ResetOptionTabSettings();
                    ResetLabelTabSettings();
                    ResetScaleTabSettings();
                    // Cleared so that a second OK in the same session does not prompt again unless
                    // advanced tabs are opened once more.
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    isvalid = false;
                }
            }
            return isvalid;
        }
        /// <summary>
        /// Validate data
        /// </summary>
        private bool ValidateData()
        {
            // Device checks run first; a bad device name stops validation before any numeric value
            // is parsed.
            if (!ValidateDevices())          
                return false;
            if (!ValidateMinMax())
                return false;
            return true;
        }
        /// <summary>
        /// Validate Min and Max values
        /// </summary>
        private bool ValidateMinMax()
        {
            // The three values stay 0 unless their Value radio is checked, and the cross checks
            // below only compare values whose radios are both checked, so a device-mode limit
            // never takes part in a comparison.
            double minimum = 0, maximum = 0, origin = 0;
            // Each checked Value radio is parsed and range-checked by ValidateValue, which shows
            // its own error message on failure.
            if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                if (ValidateValue(barChartPropertiesgeneraltabpage.rbMinimumValue, barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, barChartPropertiesgeneraltabpage.numInputMinimum, errMessageInvalidMinimum, out minimum) == false)
                    return false;
            if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                if (ValidateValue(barChartPropertiesgeneraltabpage.rbMaximumValue, barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, barChartPropertiesgeneraltabpage.numInputMaximum, errMessageInvalidMaximum, out maximum) == false)
                    return false;
            if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                if (ValidateValue(barChartPropertiesgeneraltabpage.rbOriginValue, barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, barChartPropertiesgeneraltabpage.numInputOrigin, errMessageInvalidOrigin, out origin) == false)
                    return false;
            // Maximum must be strictly greater than minimum: min 10 with max 10 or max 5 is
            // rejected and focus moves to the minimum input.
            if ((barChartPropertiesgeneraltabpage.rbMinimumValue.Checked && barChartPropertiesgeneraltabpage.rbMaximumValue.Checked) && (maximum <= minimum))
            {
                ShowErrorMessage(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, barChartPropertiesgeneraltabpage.numInputMinimum, errMessageInvalidMinMax);
                return false;
            }
            // Origin may equal the maximum but not exceed it: max 100 with origin 100 passes,
            // origin 101 fails.
            if ((barChartPropertiesgeneraltabpage.rbOriginValue.Checked && barChartPropertiesgeneraltabpage.rbMaximumValue.Checked) && (origin > maximum))
            {
                ShowErrorMessage(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, barChartPropertiesgeneraltabpage.numInputOrigin, errMessageInvalidOriginMinMax);
                return false;
            }
            // Origin may equal the minimum but not fall below it; with min 0, origin -1 fails.
            if ((barChartPropertiesgeneraltabpage.rbOriginValue.Checked && barChartPropertiesgeneraltabpage.rbMinimumValue.Checked) && (origin < minimum))
            {
                ShowErrorMessage(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, barChartPropertiesgeneraltabpage.numInputOrigin, errMessageInvalidOriginMinMax);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows error message for ScaleTab
        /// </summary>
        private void ErrorMessageforScaltab()
        {
            // Passes two facts to the scale-digit check: whether the data type is Float32, and
            // whether chart index 0 or 2 (the horizontal types in SetSelectedChartType) is
            // selected.
            m_ValidateChild = CheckScaleDigitsAndFloatingDigits(BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32, barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex == 0 || barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex == 2);

        }
        /// <summary>
        /// Validate value to check whether it is valid or not
        /// </summary>
        private bool ValidateValue(CheckBoxX checkBox, TextBoxX textBox, NumericUpDown numericalUpDown, string errorMessage, out double returnValue)
        {
            // The value is only validated when its check box is checked; otherwise the method
            // returns true with returnValue 0.
            bool isValid = true;
            string enteredValue = string.Empty;
            double valInDigit = 0;
            if (checkBox.Checked)
            {
                // Float32 reads the free text box; the other data types read the NumericUpDown's
                // text.
                if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                    enteredValue = textBox.Text;
                else
                    enteredValue = numericalUpDown.Text;
                // Blank or whitespace-only input is rejected before any parsing.
                if (string.IsNullOrWhiteSpace(enteredValue))
                    isValid = false;
                else
                {
                    isValid = IsNumeric(enteredValue);
                    if (isValid)
                    {
                        // In hexadecimal mode the text is parsed as an unsigned hex number, e.g.
                        // "FF" gives 255; otherwise NumberStyles.Any with the invariant culture
                        // accepts forms such as "1,000" (1000) or "-2.5e3".
                        if (barChartPropertiesgeneraltabpage.numInputMinimum.Hexadecimal)
                            valInDigit = Convert.ToDouble(uint.Parse(enteredValue, NumberStyles.HexNumber));
                        else
                            valInDigit = double.Parse(enteredValue, NumberStyles.Any, CultureInfo.InvariantCulture);

                        // For Float32 the value must be zero or lie within the single-precision
                        // normal range in either sign.
                        if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                        {
                            double FLOAT_NEGATIVE_MIN = -1.18e-38;
                            double FLOAT_NEGATIVE_MAX = -3.4e+38;
                            double FLOAT_POSITIVE_MIN = 1.18e-38;
                            double FLOAT_POSITIVE_MAX = 3.4e+38;

                            // Rejects values below -3.4e+38 or above 3.4e+38, and values strictly
                            // between -1.18e-38 and 0 or between 0 and 1.18e-38; e.g. 1e-40 fails
                            // while 0 and 2.5 pass.
                            if (valInDigit < FLOAT_NEGATIVE_MAX || (valInDigit > FLOAT_NEGATIVE_MIN && valInDigit < 0) || (valInDigit > FLOAT_POSITIVE_MAX || (valInDigit < FLOAT_POSITIVE_MIN && valInDigit > 0)))
                                isValid = false;
                        }
                    }
                }
            }
            // On failure the general tab is brought forward, the message shown and focus placed on
            // the offending input; returnValue is 0.
            if (!isValid)
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                ShowErrorMessage(textBox, numericalUpDown, errorMessage);
                returnValue = 0;
                return false;
            }
            returnValue = valInDigit;
            return true;
        }
        /// <summary>
        /// Shows error message
        /// </summary>
        private void ShowErrorMessage(TextBoxX textBox, NumericUpDown numericalUpDown, string errorMessage)
        {
            // Switches to the general tab first, so the input about to be focused is on the
            // visible page.
            partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
            MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // When the last data-type item is selected, focus goes to the text box, the input used
            // for Float32; otherwise it goes to the numeric box.
            if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == barChartPropertiesgeneraltabpage.cmbDataType.Items.Count - 1)
                textBox.Focus();
            else
                numericalUpDown.Focus();
        }
        /// <summary>
        /// Validates device names
        /// </summary>
        private bool ValidateDevices()
        {
            // Each limit set to device mode must name a device accepted by
            // ValidateSelectedDeviceNameForInvalidCase with the "WORD_R_RW" argument; the checks
            // run origin, minimum, then maximum, and stop at the first failure.
            if (barChartPropertiesgeneraltabpage.rbOriginDevice.Checked)
            {
                if (!ValidateSelectedDeviceNameForInvalidCase((TextBox)barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, "WORD_R_RW", null, null, false))
                {
                    // Selects the general page and focuses the bad device box so the user lands on
                    // the field to correct.
                    barChartPropertiesgeneraltabpage.Select();
                    barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Focus();
                    return false;
                }
                // The raw text is stored in the local copy; btnOk_Click later replaces it with the
                // address returned by GetDeviceAddressForCDCValues.
                BarChartCDC_LocalCopy.OriginDevice = barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text;
            }

            if (barChartPropertiesgeneraltabpage.rbMinimumDevice.Checked)
            {
                if (!ValidateSelectedDeviceNameForInvalidCase((TextBox)barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, "WORD_R_RW", null, null, false))
                {
                    barChartPropertiesgeneraltabpage.Select();
                    barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Focus();
                    return false;
                }
                 BarChartCDC_LocalCopy.MinDevice = barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text;
            }

            if (barChartPropertiesgeneraltabpage.rbMaximumDevice.Checked)
            {
                if (!ValidateSelectedDeviceNameForInvalidCase((TextBox)barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, "WORD_R_RW", null, null, false))
                {
                    barChartPropertiesgeneraltabpage.Select();
                    barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Focus();
                    return false;
                }
                BarChartCDC_LocalCopy.MaxDevice = barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text;
            }
            return true;
        }
        /// <summary>
        /// Sets selected data type in BarChartCDC
        /// </summary>
        private void SetSelectedDataType()
        {
            // Combo index maps in order to the seven data types, index 6 being Float32; any other
            // index leaves DataType unchanged.
            switch (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
            {
                case 0:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUS;
                    break;

                case 1:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;

                case 2:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUS;
                    break;

                case 3:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;

                case 4:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BCD4;
                    break;

                case 5:
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_BCD8;
                    break;

                case 6:
                    // PRQA S 3355, 3358 ++
                    BarChartCDC_LocalCopy.DataType = eDataType.E_DT_FLOAT32;
                    // PRQA S 3355, 3358 --
                    break;

            }
        }
        /// <summary>
        /// Sets selected chart type in BarChartCDC
        /// </summary>
        private void SetSelectedChartType()
        {
            // Index 0 and 2 are horizontal (bar and peak), 1 and 3 vertical, and the
            // representation manager's style string is set to match; other indexes change nothing.
            switch (barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndex)
            {
                case 0:
                    BarChartCDC_LocalCopy.GraphType = eGraphType.E_HORIZONTAL_BAR;
                    RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
                    break;
                case 1:
                    BarChartCDC_LocalCopy.GraphType = eGraphType.E_VERTICAL_BAR;
                    RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
                    break;
                case 2:
                    // PRQA S 3355, 3358 ++
                    BarChartCDC_LocalCopy.GraphType = eGraphType.E_HORIZONTAL_PEAK;
                    // PRQA S 3355, 3358 --
                    RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
                    break;
                case 3:
                    // PRQA S 3355, 3358 ++
                    BarChartCDC_LocalCopy.GraphType = eGraphType.E_VERTICAL_PEAK;
                    // PRQA S 3355, 3358 --
                    RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
                    break;
            }
        }
        /// <summary>
        /// Advanced Basic button click event to change UI according to basic and advanced mode
        /// </summary>
        private void btnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // Entering advanced mode flags the advanced tabs as visited, which makes the next OK
            // run the mode confirmation.
            if (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                IsAdvancedPropVisited = true;
                BarChartCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                partObjectPropertiesDialog.tabControl1.Refresh();
                MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                // The comment tab is removed first and re-added at the end so it stays the last
                // tab after the advanced tabs are inserted.
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(commentTbItem);
                // Each tab is added only if absent, so repeated toggling never duplicates a tab.
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(dataOverTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(scaleTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(scaleTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(labelTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(labelTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(optionTbItem);
                }
                // Re-added unconditionally, restoring the comment tab removed above.
                partObjectPropertiesDialog.tabControl1.Tabs.Add(commentTbItem);
            }

            else if (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                BarChartCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                // Going back to basic mode forces origin, minimum and maximum to fixed values,
                // since the device radios are hidden in basic mode.
                barChartPropertiesgeneraltabpage.rbOriginValue.Checked = true;
                barChartPropertiesgeneraltabpage.rbMinimumValue.Checked = true;
                barChartPropertiesgeneraltabpage.rbMaximumValue.Checked = true;
                // If the current tab is one about to be removed, selection moves to the view tab
                // first so the control is not left on a removed tab.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == dataOverTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == scaleTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == labelTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                }
                // Tabs are only removed when more than one tab exists.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(scaleTbItem);
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(labelTbItem);
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(triggerConditionTbItem);
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }
            // Updates the toggle button text and control visibility for the new mode, then
            // refreshes localized strings and the tab control.
            SetCurrentModeOnUI();
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            partObjectPropertiesDialog.tabControl1.Refresh();
        }
        /// <summary>
        /// Change mode on UI
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // The button names the mode it switches to: in basic mode it shows the advanced text,
            // and in advanced mode the basic text.
            if (BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                ShowHideControlsOnModeChange(false);

            }
            else
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                ShowHideControlsOnModeChange(true);

            }
        }
        /// <summary>
        /// Shows the value/device radio buttons and the space-between-bars label and input when
        /// state is true (advanced mode), and hides them when false.
        /// </summary>
        public void ShowHideControlsOnModeChange(bool state)
        {
            barChartPropertiesgeneraltabpage.rbOriginValue.Visible = state;
            barChartPropertiesgeneraltabpage.rbOriginDevice.Visible = state;
            barChartPropertiesgeneraltabpage.rbMinimumValue.Visible = state;
            barChartPropertiesgeneraltabpage.rbMinimumDevice.Visible = state;
            barChartPropertiesgeneraltabpage.rbMaximumValue.Visible = state;
            barChartPropertiesgeneraltabpage.rbMaximumDevice.Visible = state;

            this.viewPropertiesTabPage.lblSpaceBetWeenBars.Visible=state;
            this.viewPropertiesTabPage.ipSpaceBetweenBars.Visible=state;
        }
        /// <summary>
        /// Changes the UI of textbox
        /// </summary>
        private void ChangeTextBoxPosition(TextBoxX textBox, bool state)
        {
            // True gives the compact box beside the radio (95 wide at y 4); false gives the wider
            // box one row lower (200 wide at y 31).
            if (state)
            {
                textBox.Location = new Point(157, 4);
                textBox.Size = new Size(95, 21);
            }
            else
            {
                textBox.Location = new Point(157, 31);
                textBox.Size = new Size(200, 21);
            }

        }
        /// <summary>
        /// Maximum device radio button check event
        /// </summary>
        private void rbMaximumDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Does not read the radio's new checked state: each call shows the device-style
            // controls via fixed flags, moves the maximum text box to its wide layout and records
            // device mode for the maximum; btnOk_Click later sets the mode again from
            // rbMaximumValue.
            ShowHideControls(barChartPropertiesgeneraltabpage.numInputMaximum, barChartPropertiesgeneraltabpage.btnMaximumDisplayDevice, barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, false, true, true);
            ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, false);
            BarChartCDC_LocalCopy.MinMaxMode_Maximum = eMinMaxMode.E_DEVICE_MINMAX;
        }
        #endregion
    }
}
// PRQA S 3075 ++
