/*
 * Handles the Data Over tab of the part properties dialog: it enables and shows the minimum,
 * maximum, flash and report controls, validates their values or device addresses, and moves those
 * settings between the tab and the part's commonDataOverStruct. Checkbox changes go through
 * EnableDisableMaxControls, then EnableDisableWhenDataOverControls, then
 * EnableDisableReportControl, each passing its result to the next. When the data type changes,
 * SetMinAndMaxValueForDataOverTab carries the limits across: text boxes are used for E_DT_FLOAT32
 * and NumericUpDown controls for other types. The TextChanged handler caches the float texts so
 * that a later switch back can parse them. SetRanges writes the lowerLimit and upperLimit fields,
 * which SetValuesDataTypeNotFloat then checks against. The file also holds helpers that size the
 * dialog, find a group's common layer and inspect the call stack.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using global::Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.RepManager;
using WindOINV3.Windows;
using WindOINV4.TagManager;

#pragma warning disable 1591
namespace WindOINV3.DialogEventHandlers
{
    #region CODE_UNTOUCHED_IN_THIS_CLASS

    /// <summary>
    /// Class for PartObjectPropertiesDlgHandler.
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Method to EnableDisableMaxControls
        /// </summary>
        /// <param name="enable"></param>
        protected void EnableDisableMaxControls(bool enable)
        {
            // For an UNKNOWN entity the parameter is ignored, and the maximum controls are enabled
            // only while chkMaximum is both checked and enabled. Either path then refreshes the
            // When Data Over group from whether either limit checkbox is checked.
            if (newPartLabelCDC.EntityType == eEntityType.UNKNOWN)
            {
                var enableMaxControls = dataOverPropertiesTabPage.chkMaximum.Checked && dataOverPropertiesTabPage.chkMaximum.Enabled;
                dataOverPropertiesTabPage.ipMaximum.Enabled = enableMaxControls;
                dataOverPropertiesTabPage.btnMaxDevice.Enabled = enableMaxControls;
                dataOverPropertiesTabPage.txtMaximum.Enabled = enableMaxControls;
                EnableDisableWhenDataOverControls(dataOverPropertiesTabPage.chkMinimum.Checked || dataOverPropertiesTabPage.chkMaximum.Checked);
                return;
            }
            dataOverPropertiesTabPage.ipMaximum.Enabled = enable;
            dataOverPropertiesTabPage.btnMaxDevice.Enabled = enable;
            dataOverPropertiesTabPage.txtMaximum.Enabled = enable;
            EnableDisableWhenDataOverControls(dataOverPropertiesTabPage.chkMinimum.Checked || dataOverPropertiesTabPage.chkMaximum.Checked);
        }

        /// <summary>
        /// Method to ShowHideMinMaxControls.
        /// </summary>
        /// <param name="show"></param>
        protected void ShowHideMinMaxControls(bool show)
        {
            // Float32 edits its limits in text boxes; other types use NumericUpDown controls.
            // Showing float controls also seeds the text boxes with 0 and 100.
            if (show && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                dataOverPropertiesTabPage.txtMaximum.Visible = show;
                dataOverPropertiesTabPage.txtMinimum.Visible = show;
                dataOverPropertiesTabPage.txtMaximum.Text = "100";
                dataOverPropertiesTabPage.txtMinimum.Text = "0";
                dataOverPropertiesTabPage.btnMinDevice.Visible = !show;
                dataOverPropertiesTabPage.btnMaxDevice.Visible = !show;
                dataOverPropertiesTabPage.ipMinimum.Visible = !show;
                dataOverPropertiesTabPage.ipMaximum.Visible = !show;
            }
            else if (!show && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                // Hiding the limits while the type is float makes the text boxes visible but empty
                // and hides the NumericUpDown controls.
                dataOverPropertiesTabPage.txtMaximum.Visible = !show;
                dataOverPropertiesTabPage.txtMinimum.Visible = !show;
                dataOverPropertiesTabPage.txtMaximum.Text = string.Empty;
                dataOverPropertiesTabPage.txtMinimum.Text = string.Empty;
                dataOverPropertiesTabPage.btnMinDevice.Visible = !show;
                dataOverPropertiesTabPage.btnMaxDevice.Visible = !show;
                dataOverPropertiesTabPage.ipMinimum.Visible = show;
                dataOverPropertiesTabPage.ipMaximum.Visible = show;
            }
            else
            {
                // For non-float types the NumericUpDown controls follow the show flag and are
                // reset to 0 and 100, and the text boxes are hidden and cleared.
                dataOverPropertiesTabPage.txtMaximum.Visible = !show;
                dataOverPropertiesTabPage.txtMinimum.Visible = !show;
                dataOverPropertiesTabPage.btnMinDevice.Visible = !show;
                dataOverPropertiesTabPage.btnMaxDevice.Visible = !show;
                dataOverPropertiesTabPage.ipMinimum.Visible = show;
                dataOverPropertiesTabPage.ipMaximum.Visible = show;
                dataOverPropertiesTabPage.txtMinimum.Text = string.Empty;
                dataOverPropertiesTabPage.txtMaximum.Text = string.Empty;
                dataOverPropertiesTabPage.ipMaximum.Value = 100;
                dataOverPropertiesTabPage.ipMinimum.Value = 0;
            }
        }

        /// <summary>
        /// Method to EnableDisableWhenDataOverControls.
        /// </summary>
        /// <param name="enable"></param>
        protected void EnableDisableWhenDataOverControls(bool enable)
        {
            // For an UNKNOWN entity the group is enabled by the live checkbox states rather than
            // by the parameter, and chkFlash.Enabled is left as it is.
            if (newPartLabelCDC.EntityType == eEntityType.UNKNOWN)
            {
                var enableMaxControls = dataOverPropertiesTabPage.chkMaximum.Checked && dataOverPropertiesTabPage.chkMaximum.Enabled;
                var enableMinControls = dataOverPropertiesTabPage.chkMinimum.Checked && dataOverPropertiesTabPage.chkMinimum.Enabled;
                dataOverPropertiesTabPage.gpWhenDataOver.Enabled = enableMaxControls || enableMinControls;
                if (enable == false)
                {
                    dataOverPropertiesTabPage.chkFlash.Checked = false;
                    // When disabling, the report box stays checked only if a limit is still
                    // active. It is also enabled on that same condition.
                    dataOverPropertiesTabPage.chkReport.Checked = (enableMaxControls || enableMinControls);
                }
                dataOverPropertiesTabPage.chkReport.Enabled = (enableMaxControls || enableMinControls);
                // The report device controls always follow the report checkbox as it stands after
                // the changes above.
                EnableDisableReportControl(dataOverPropertiesTabPage.chkReport.Checked);
                return;
            }
            // For known entities the parameter drives everything. Disabling clears both flash and
            // report, so the report device text is cleared too.
            dataOverPropertiesTabPage.gpWhenDataOver.Enabled = (enable);
            dataOverPropertiesTabPage.chkFlash.Enabled = (enable);
            if (enable == false)
            {
                dataOverPropertiesTabPage.chkFlash.Checked = false;
                dataOverPropertiesTabPage.chkReport.Checked = false;
            }
            dataOverPropertiesTabPage.chkReport.Enabled = (enable);
            EnableDisableReportControl(dataOverPropertiesTabPage.chkReport.Checked);
        }

        /// <summary>
        /// Method to EnableDisableReportControl.
        /// </summary>
        /// <param name="enable"></param>
        protected void EnableDisableReportControl(bool enable)
        {
            dataOverPropertiesTabPage.lblReportDevice.Enabled = (enable);
            // Clearing the text on disable keeps a stale report address from being validated or
            // saved later.
            if (enable == false)
            {
                dataOverPropertiesTabPage.txtReportDevice.Text = string.Empty;
            }
            dataOverPropertiesTabPage.txtReportDevice.Enabled = (enable);
            dataOverPropertiesTabPage.btnReportDevice.Enabled = (enable);
        }

        /// <summary>
        /// Method to ValidateDataOverTabControlData.
        /// </summary>
        /// <returns></returns>
        protected bool ValidateDataOverTabControlData()
        {
            // Limits are validated as numbers in value mode or as device addresses in device mode.
            // If neither radio button is checked, no limit check runs. The report device is
            // checked afterwards and only when reporting is on.
            if (dataOverPropertiesTabPage.rdValue.Checked)
            {
                if (ValidateMinMax() == false)
                {
                    return false;
                }
            }
            else if (dataOverPropertiesTabPage.rdDevice.Checked)
            {
                if (ValidateMinMaxDevices() == false)
                {
                    return false;
                }
            }
            if (dataOverPropertiesTabPage.chkReport.Checked)
            {
                if (ValidateReportDevice() == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Method to ValidateValue.
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="textBox"></param>
        /// <param name="numericalUpDown"></param>
        /// <param name="errorMessage"></param>
        /// <param name="returnValue"></param>
        /// <returns></returns>
        protected bool ValidateValue(CheckBoxX checkBox, TextBoxX textBox, NumericUpDown numericalUpDown, string errorMessage, out double returnValue)
        {
            // An unchecked limit counts as valid and returns 0 through returnValue.
            bool isValid = true;
            string strMinMaxValue = string.Empty;
            double dMinMaxValue = 0;
            if (checkBox.Checked)
            {
                // The text comes from the control that is shown for the current type: the text box
                // for float, the NumericUpDown for other types.
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    strMinMaxValue = textBox.Text;
                }
                else
                {
                    strMinMaxValue = numericalUpDown.Text;
                }
                if (string.IsNullOrWhiteSpace(strMinMaxValue))
                {
                    isValid = false;
                }
                else
                {
                    isValid = IsNumeric(strMinMaxValue);
                    if (isValid)
                    {
                        // The hex setting of ipMinimum decides the parse for both the minimum and
                        // the maximum. In hex mode "FF" gives 255.
                        if (dataOverPropertiesTabPage.ipMinimum.Hexadecimal)
                        {
                            dMinMaxValue = uint.Parse(strMinMaxValue, System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            dMinMaxValue = double.Parse(strMinMaxValue, NumberStyles.Any, CultureInfo.InvariantCulture);
                        }
                        if (CurrentDataType == eDataType.E_DT_FLOAT32)
                        {
                            // Float32 limits must be zero or have a magnitude from 1.18e-38 to
                            // 3.4e+38. For example, 0 and -5 pass, while 1e-40 and 5e38 fail.
                            double minFloat32PosVal = 1.18e-38;
                            double minNegFloat32NegVal = -1.18e-38;
                            double maxFloat32PosVal = 3.4e+38;
                            double maxNegFloat32NegVal = -3.4e+38;
                            if (dMinMaxValue < maxNegFloat32NegVal || ((dMinMaxValue > minNegFloat32NegVal && dMinMaxValue < 0) || dMinMaxValue > maxFloat32PosVal || (dMinMaxValue < minFloat32PosVal && dMinMaxValue > 0)))
                            {
                                isValid = false;
                            }
                        }
                    }
                }
            }
            // On failure the Data Over tab is brought forward, an error is shown and returnValue
            // is 0.
            if (isValid == false)
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = dataOverTbItem;
                ShowErrorMessage(textBox, numericalUpDown, errorMessage);
                returnValue = 0;
                return false;
            }
            returnValue = dMinMaxValue;
            return true;
        }

        /// <summary>
        /// Method to ShowErrorMessage.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="numericalUpDown"></param>
        /// <param name="errorMessage"></param>
        protected void ShowErrorMessage(TextBoxX textBox, NumericUpDown numericalUpDown, string errorMessage)
        {
            // After the message box closes, focus goes to the control the user edits for the
            // current type, so they can correct the value there.
            MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            partObjectPropertiesDialog.tabControl1.SelectedTab = dataOverTbItem;
            if (CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                textBox.Focus();
            }
            else
            {
                numericalUpDown.Focus();
            }
        }

        /// <summary>
        /// Method to ValidateMinMax.
        /// </summary>
        /// <returns></returns>
        protected bool ValidateMinMax()
        {
            // These locals hide the lowerLimit and upperLimit fields used by SetRanges. They hold
            // only the values the user entered.
            double lowerLimit = 0;
            double upperLimit = 0;
            if (ValidateValue(dataOverPropertiesTabPage.chkMinimum, dataOverPropertiesTabPage.txtMinimum, dataOverPropertiesTabPage.ipMinimum, errMessageInvalidMinimum, out lowerLimit) == false)
            {
                return false;
            }
            if (ValidateValue(dataOverPropertiesTabPage.chkMaximum, dataOverPropertiesTabPage.txtMaximum, dataOverPropertiesTabPage.ipMaximum, errMessageInvalidMaximum, out upperLimit) == false)
            {
                return false;
            }
            // The order is checked only when both limits are enabled, and equal values fail. For
            // example, min 50 and max 50 is rejected, while min 50 with the maximum unchecked
            // passes.
            if (dataOverPropertiesTabPage.chkMinimum.Checked && dataOverPropertiesTabPage.chkMaximum.Checked && (upperLimit <= lowerLimit))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = dataOverTbItem;
                dataOverPropertiesTabPage.ipMinimum.Focus();
                ShowErrorMessage(dataOverPropertiesTabPage.txtMinimum, dataOverPropertiesTabPage.ipMinimum, errMessageInvalidMinMax);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to ValidateMinMaxDevices.
        /// </summary>
        /// <returns></returns>
        protected bool ValidateMinMaxDevices()
        {
            bool isValid = true;

            // The else-if stops at the first device that fails, so the user sees only one error at
            // a time. Both limit devices use the WORD_R_RW filter.
            if (ValidateDeviceForDataOverPage(dataOverPropertiesTabPage.chkMinimum, dataOverPropertiesTabPage.txtMinimum, "WORD_R_RW") == false)
            {
                isValid = false;
            }
            else if (ValidateDeviceForDataOverPage(dataOverPropertiesTabPage.chkMaximum, dataOverPropertiesTabPage.txtMaximum, "WORD_R_RW") == false)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Method to ValidateDeviceForDataOverPage.
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="textBox"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected bool ValidateDeviceForDataOverPage(CheckBoxX checkBox, TextBoxX textBox, string filter)
        {
            bool isValid = true;
            // For an UNKNOWN entity a checked but disabled box is skipped. For other entities a
            // checked box alone is enough to trigger validation.
            if ((newPartLabelCDC.EntityType == eEntityType.UNKNOWN && checkBox.Checked && checkBox.Enabled) ||
                (newPartLabelCDC.EntityType != eEntityType.UNKNOWN && checkBox.Checked))
            {
                isValid = ValidateSelectedDeviceNameForInvalidCase(textBox, filter, this.dataOverTbItem);
            }
            return isValid;
        }

        /// <summary>
        /// Method to ValidateDeviceForFormatPage.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected bool ValidateDeviceForFormatPage(TextBoxX textBox, string filter)
        {
            // Same device check as the Data Over tab, but it names formatTbItem as the tab to
            // report against.
            return ValidateSelectedDeviceNameForInvalidCase(textBox, filter, this.formatTbItem);
        }

        /// <summary>
        /// Method to ValidateReportDevice.
        /// </summary>
        /// <returns></returns>
        protected bool ValidateReportDevice()
        {
            // The report device is checked with the BIT_RW filter and only when chkReport is
            // checked.
            return ValidateDeviceForDataOverPage(dataOverPropertiesTabPage.chkReport, dataOverPropertiesTabPage.txtReportDevice, "BIT_RW");
        }

        /// <summary>
        /// Method to set ranges for controls of DataOverTabPage
        /// </summary>
        protected void SetRanges()
        {
            // Fills the lowerLimit and upperLimit fields for the current type. A type not listed
            // here keeps the previous limits.
            switch (CurrentDataType)
            {
                case eDataType.WordBin:
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        upperLimit = 65535;
                        lowerLimit = 0;
                        break;
                    }
                case eDataType.DWordBin:
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        lowerLimit = 0;
                        upperLimit = 4294967295;
                        break;
                    }
                case eDataType.INT16:
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    {
                        lowerLimit = -32768;
                        upperLimit = 32767;
                        break;
                    }
                case eDataType.INT32:
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    {
                        lowerLimit = -2147483648;
                        upperLimit = 2147483647;
                        break;
                    }
                case eDataType.Time:
                case eDataType.E_DT_BCD4:
                    {
                        lowerLimit = 0;
                        upperLimit = 9999;
                        break;
                    }
                case eDataType.DateAsString:
                    {
                        lowerLimit = -999;
                        upperLimit = 9999;
                        break;
                    }
                case eDataType.Long:
                case eDataType.E_DT_BCD8:
                    {
                        lowerLimit = 0;
                        upperLimit = 99999999;
                        break;
                    }
                case eDataType.LongAsString:
                    {
                        lowerLimit = -9999999;
                        upperLimit = 99999999;
                        break;
                    }
                case eDataType.E_DT_FLOAT32:
                    {
                        lowerLimit = -9999999;
                        upperLimit = 99999999;
                        break;
                    }
                case eDataType.IntegerAsString:
                    {
                        lowerLimit = -999;
                        upperLimit = 9999;
                        break;
                    }
                case eDataType.LongLongAsString:
                    {
                        lowerLimit = -9999999;
                        upperLimit = 99999999;
                        break;
                    }
            }

            // Both NumericUpDown controls get the same range, so for INT16 either one accepts
            // values from -32768 to 32767.
            dataOverPropertiesTabPage.ipMinimum.Minimum = (decimal)lowerLimit;
            dataOverPropertiesTabPage.ipMinimum.Maximum = (decimal)upperLimit;
            dataOverPropertiesTabPage.ipMaximum.Minimum = (decimal)lowerLimit;
            dataOverPropertiesTabPage.ipMaximum.Maximum = (decimal)upperLimit;
        }

        /// <summary>
        /// Text Box Value Max Text_Changed Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void TxtValueMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is matched by control name. The cached text is read by
                // SetValuesDataTypeNotFloat when the type changes away from float. A sender that
                // is not a TextBoxX throws at the cast, and the error is logged.
                if (((TextBoxX)sender).Name == dataOverPropertiesTabPage.txtMinimum.Name)
                {
                    floatMinValue = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == dataOverPropertiesTabPage.txtMaximum.Name)
                {
                    floatMaxValue = ((TextBoxX)sender).Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Method to set min and max value for data over tab.
        /// </summary>
        /// <param name="preDataType"></param>
        protected void SetMinAndMaxValueForDataOverTab(eDataType preDataType)
        {
            if (CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                // Values are copied only on a switch into float from another type. Float-to-float
                // changes leave the text boxes untouched.
                if (preDataType != eDataType.E_DT_FLOAT32)
                {
                    if (dataOverPropertiesTabPage.rdValue.Checked)
                    {
                        // These assignments fire TxtValueMax_TextChanged, so the cache receives
                        // the plain invariant-culture value before formatting.
                        dataOverPropertiesTabPage.txtMinimum.Text = dataOverPropertiesTabPage.ipMinimum.Value.ToString(CultureInfo.InvariantCulture);
                        dataOverPropertiesTabPage.txtMaximum.Text = dataOverPropertiesTabPage.ipMaximum.Value.ToString(CultureInfo.InvariantCulture);
                        // The handler is detached while the formatted text is written. As a
                        // result, the cached floatMinValue keeps the unformatted value and the
                        // formatted display text does not overwrite it.
                        dataOverPropertiesTabPage.txtMinimum.TextChanged -= this.TxtValueMax_TextChanged;
                        string strFormattedValue = dataOverPropertiesTabPage.txtMinimum.Text;
                        CDC.Helper.FormTextForFloat32(ref strFormattedValue, "0");
                        dataOverPropertiesTabPage.txtMinimum.Text = strFormattedValue;
                        dataOverPropertiesTabPage.txtMinimum.TextChanged += this.TxtValueMax_TextChanged;
                        dataOverPropertiesTabPage.txtMaximum.TextChanged -= this.TxtValueMax_TextChanged;
                        strFormattedValue = dataOverPropertiesTabPage.txtMaximum.Text;
                        CDC.Helper.FormTextForFloat32(ref strFormattedValue, "0");
                        dataOverPropertiesTabPage.txtMaximum.Text = strFormattedValue;
                        dataOverPropertiesTabPage.txtMaximum.TextChanged += this.TxtValueMax_TextChanged;
                    }
                }
            }
            else
            {
                SetValuesDataTypeNotFloat(preDataType);
            }

            // In value mode the visible controls are switched to match the type: text boxes for
            // float, NumericUpDown otherwise.
            if (dataOverPropertiesTabPage.rdValue.Checked)
            {
                dataOverPropertiesTabPage.rdDevice.TabStop = true;
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    SetDataOverControlsState(true);
                }
                else
                {
                    SetDataOverControlsState(false);
                }
            }
        }

        private void SetDataOverControlsState(bool isVisible)
        {
            dataOverPropertiesTabPage.txtMaximum.Visible = isVisible;
            dataOverPropertiesTabPage.txtMinimum.Visible = isVisible;
            dataOverPropertiesTabPage.ipMinimum.Visible = !isVisible;
            dataOverPropertiesTabPage.ipMaximum.Visible = !isVisible;
        }

        private void SetValuesDataTypeNotFloat(eDataType preDataType)
        {
            // Both parse flags start true, so a change between two non-float types always passes
            // the parse part of the check below.
            long longLowerValue = 0;
            long longUpperValue = 0;
            bool isMinParsed = true;
            bool isMaxParsed = true;
            if (preDataType == eDataType.E_DT_FLOAT32)
            {
                // Commas are removed before parsing, so "1,000" becomes 1000. A fractional value
                // such as "12.5" fails long.TryParse and leads to the defaults.
                isMinParsed = long.TryParse(floatMinValue.Replace(",", string.Empty), out longLowerValue);
                isMaxParsed = long.TryParse(floatMaxValue.Replace(",", string.Empty), out longUpperValue);
            }
            else
            {
                longLowerValue = (long)dataOverPropertiesTabPage.ipMinimum.Value;
                longUpperValue = (long)dataOverPropertiesTabPage.ipMaximum.Value;
            }
            // The ranges for the new type must be in place first. The check below compares against
            // them, and NumericUpDown.Value throws if given a value outside Minimum..Maximum.
            SetRanges();
            // Values are kept only if both parse, both fit the new range and neither control shows
            // a lone "-". For example, a minimum of -5 moving from INT16 to WordBin (0..65535)
            // fails and falls back to the defaults.
            if (isMinParsed && isMaxParsed && longLowerValue >= lowerLimit && longLowerValue <= upperLimit && (longUpperValue >= lowerLimit && longUpperValue <= upperLimit) && dataOverPropertiesTabPage.ipMinimum.Text.Trim() != "-" && dataOverPropertiesTabPage.ipMaximum.Text.Trim() != "-")
            {
                dataOverPropertiesTabPage.ipMinimum.Value = longLowerValue;
                dataOverPropertiesTabPage.ipMaximum.Value = longUpperValue;
            }
            else
            {
                // The defaults are 0 and 100. In hex mode 100 is written as "64", which reads back
                // as 100.
                dataOverPropertiesTabPage.ipMinimum.Text = 0.ToString();
                if (dataOverPropertiesTabPage.ipMinimum.Hexadecimal)
                {
                    dataOverPropertiesTabPage.ipMaximum.Text = 100.ToString("X");
                }
                else
                {
                    dataOverPropertiesTabPage.ipMaximum.Text = 100.ToString();
                }
            }
        }

        /// <summary>
        /// Method to check string is numeric or not.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        protected bool IsNumeric(string val)
        {
            // Hex parsing uses HexNumber, which allows no sign, so "-1" is rejected in hex mode.
            // Decimal parsing uses the invariant culture, the same as the parse in ValidateValue.
            if (dataOverPropertiesTabPage.ipMinimum.Hexadecimal)
            {
                uint number;
                return uint.TryParse(val, System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out number);
            }

            double dummy;
            return double.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out dummy);
        }

        /// <summary>
        /// Method to ResetDataOverTabSetting.
        /// </summary>
        protected void ResetDataOverTabSetting()
        {
            // Resets both the controls and the stored struct to the same defaults: value mode,
            // both limits off, min 0, max 100, no flash, no report and no devices.
            dataOverPropertiesTabPage.rdValue.Checked = (true);
            SetDefaultDataForMinimum();
            SetDefaultDataForMaximum();
            dataOverPropertiesTabPage.chkFlash.Checked = false;
            dataOverPropertiesTabPage.chkReport.Checked = false;
            // The struct is read, changed and assigned back as a whole, so the part only sees the
            // new values after the final assignment.
            PartCommonDataCDC.CommonDataOverStruct cDataOverStruct = ((PartCommonDataCDC)newPartLabelCDC).commonDataOverStruct;
            cDataOverStruct.eMinMaxMode = eMinMaxMode.With_Value;
            cDataOverStruct.eMin = eCheckState.E_UNCHECKED;
            cDataOverStruct.eMax = eCheckState.E_UNCHECKED;
            cDataOverStruct.dMin = 0;
            cDataOverStruct.dMax = 100;
            cDataOverStruct.eBlink = eCheckState.E_UNCHECKED;
            cDataOverStruct.eReport = eCheckState.E_UNCHECKED;
            cDataOverStruct.MinDevice = string.Empty;
            cDataOverStruct.MaxDevice = string.Empty;
            cDataOverStruct.ReportDevice = string.Empty;
            ((PartCommonDataCDC)newPartLabelCDC).commonDataOverStruct = cDataOverStruct;
        }

        /// <summary>
        /// Method to OnOkSaveDataInDataOverTab.
        /// </summary>
        protected void OnOkSaveDataInDataOverTab()
        {
            // The tab is written back only offline and only for the two LED types, the multi-state
            // LED type and UNKNOWN entities. Other cases leave the stored data unchanged.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.OFF_LINE)
            {
                if (newPartLabelCDC.EntityType == eEntityType.PART_ID_LED ||
                    newPartLabelCDC.EntityType == eEntityType.UNKNOWN ||
                    newPartLabelCDC.EntityType == eEntityType.PART_ID_MULTI_LED ||
                    newPartLabelCDC.EntityType == eEntityType.PART_ID_MULTI_STATE_LED)
                {
                    UpdateDataOverTabDataInCDC();
                }
            }
        }

        /// <summary>
        /// Method to enable or disable the OFF group panel.
        /// </summary>
        public virtual void ShowHideFlangeControlData()
        {
            // The representation is looked up by the current part name and the OFF image ID. If it
            // is null, the panel keeps its current state.
            Representation representation = (RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)newPartLabelCDC.OFFImageID));
            if (representation != null)
            {
                // A representation with no OFF shapes has nothing to configure, so the OFF panel
                // is disabled.
                if (representation.OffShapes == 0)
                {
                    viewPropertiesTabPage.offGroupPanel.Enabled = false;
                }
                else
                {
                    viewPropertiesTabPage.offGroupPanel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Method to UpdatePartList.
        /// </summary>
        public void UpdatePartList()
        {
            PartLibraryManager.Default.RefreshImagesInListCtrl();
        }


        /// <summary>
        /// Method to UpdateTextBoxValues.
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="deviceAddress"></param>
        protected void UpdateTextBoxValues(TextBoxX textBox, string deviceAddress)
        {
            // Converts the stored address into its display form before showing it in the box.
            textBox.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceAddress);
        }
        /// <summary>
        /// Method to GetDeviceAddressForCDCValues.
        /// </summary>
        /// <param name="textBox"></param>
        /// <returns></returns>
        protected string GetDeviceAddressForCDCValues(TextBoxX textBox)
        {
            // Converts the typed display address into the stored form, passing null as the
            // helper's second argument.
            return NV3HelperFunctions.GetDeviceAddressForCDCValues(textBox.Text, null);
        }

        /// <summary>
        /// Method to Find All Device Address To Get CDC Values with a basedevice address and Device Types
        /// </summary>
        /// <param name="textBoxOftopDeviceAddress"></param>
        /// <param name="deviceTypeFilter"></param>
        protected string FindAllDeviceAddressToGetCDCValues(TextBoxX textBoxOftopDeviceAddress, string deviceTypeFilter = "ALL")
        {
            // Passes false as the helper's third argument and uses "ALL" as the filter when the
            // caller gives none.
            return NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(textBoxOftopDeviceAddress.Text, deviceTypeFilter, false);
        }
        /// <summary>
        /// Method to UpdateTextBoxValuesOnValidation.
        /// </summary>
        protected void UpdateTextBoxValuesOnValidation()
        {
            // Each tab's stored addresses are pushed back into its text boxes. The base and Format
            // tab steps are virtual and do nothing here unless overridden.
            SetDeviceAddressValuesFromCDCToTextBox();
            SetDataOverTabDeviceAddressValuesFromCDCToTextBox();
            SetFormatTabDeviceAddressValuesFromCDCToTextBox();
        }
        /// <summary>
        /// Method to SetDeviceAddressValuesFromCDCToTextBox.
        /// </summary>
        public virtual void SetDeviceAddressValuesFromCDCToTextBox()
        {

        }
        /// <summary>
        /// Method to SetDataOverTabDeviceAddressValuesFromCDCToTextBox
        /// </summary>
        private void SetDataOverTabDeviceAddressValuesFromCDCToTextBox()
        {
            // Typed addresses are stored first and then read back. This round trip normalizes what
            // the boxes show to the stored form.
            if (newPartLabelCDC is PartCommonDataCDC && dataOverPropertiesTabPage != null)
            {
                SetDataOverTabDeviceAddressValuesFromTextBoxToCDC();
                var objCommonDataOverStruct = ((PartCommonDataCDC)newPartLabelCDC).commonDataOverStruct;
                UpdateTextBoxValues(dataOverPropertiesTabPage.txtMaximum, objCommonDataOverStruct.MaxDevice);
                UpdateTextBoxValues(dataOverPropertiesTabPage.txtMinimum, objCommonDataOverStruct.MinDevice);
                UpdateTextBoxValues(dataOverPropertiesTabPage.txtReportDevice, objCommonDataOverStruct.ReportDevice);
            }
        }
        /// <summary>
        /// Method to SetDataOverTabDeviceAddressValuesFromTextBoxToCDC.
        /// </summary>
        private void SetDataOverTabDeviceAddressValuesFromTextBoxToCDC()
        {
            if (newPartLabelCDC is PartCommonDataCDC && dataOverPropertiesTabPage != null)
            {
                var objCommonDataOverStruct = ((PartCommonDataCDC)newPartLabelCDC).commonDataOverStruct;
                // Limit devices are taken from the boxes in device mode or when both mode radios
                // are hidden. Otherwise they are stored as the conversion of an empty string.
                if (dataOverPropertiesTabPage.rdDevice.Checked ||
                    (!dataOverPropertiesTabPage.rdDevice.Visible && !dataOverPropertiesTabPage.rdValue.Visible))
                {
                    objCommonDataOverStruct.MaxDevice = GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMaximum);
                    objCommonDataOverStruct.MinDevice = GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMinimum);
                }
                else
                {
                    objCommonDataOverStruct.MaxDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(string.Empty, null);
                    objCommonDataOverStruct.MinDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(string.Empty, null);
                }
                // The report device is always taken from its box, whatever the min/max mode.
                objCommonDataOverStruct.ReportDevice = GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtReportDevice);
                ((PartCommonDataCDC)newPartLabelCDC).commonDataOverStruct = objCommonDataOverStruct;
            }
        }
        /// <summary>
        /// Method to SetFormatTabDeviceAddressValuesFromCDCToTextBox.
        /// </summary>
        public virtual void SetFormatTabDeviceAddressValuesFromCDCToTextBox()
        {

        }
        /// <summary>
        /// Method to SetFormatTabDeviceAddressValuesFromTextBoxToCDC.
        /// </summary>
        public virtual void SetFormatTabDeviceAddressValuesFromTextBoxToCDC()
        {

        }

        /// <summary>
        /// Method to GetLayerForGroup.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        protected LayerOrderFrontBack GetLayerForGroup(IComponent component)
        {
            // Returns the layer shared by every member of the group, or
            // NONE_OF_THE_LAYERS_ARE_SELECTED as soon as two members differ. An empty group
            // returns FRONT_LAYER, and a component that is not a GroupComponent throws at the
            // cast.
            LayerOrderFrontBack layerOrder = LayerOrderFrontBack.FRONT_LAYER;
            for (int i = 0; i < ((GroupComponent)component).ComponentList.Count; i++)
            {
                if (i == 0)
                {
                    layerOrder = ((GroupComponent)component).ComponentList[0].LayerOrder;
                }
                else
                {
                    if (layerOrder != ((GroupComponent)component).ComponentList[i].LayerOrder)
                    {
                        layerOrder = LayerOrderFrontBack.NONE_OF_THE_LAYERS_ARE_SELECTED;
                        return layerOrder;
                    }
                }
            }
            return layerOrder;
        }

        /// <summary>
        /// Method to SetDialogFrameSize.
        /// </summary>
        /// <param name="dialog"></param>
        /// <returns></returns>
        public bool SetDialogFrameSize(PartObjectPropertiesDlgHandler dialog)
        {
            bool foundUserControl = false;
            int maxWidth = 0, maxHeight = 0;
            // Uses the runtime type, so non-public instance fields reachable through a derived
            // handler are scanned as well.
            Type controlType = dialog.GetType();

            foreach (FieldInfo memberInfo in controlType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                string name1 = memberInfo.Name;
                // Fields whose names match regexProperty are read by reflection, and only values
                // that are UserControls count toward the size.
                Regex regex = new Regex(regexProperty, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
                if (regex.IsMatch(name1))
                {
                    var control = controlType.InvokeMember(name1, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, dialog, null);
                    if (control is UserControl)
                    {
                        UserControl userControl = control as UserControl;
                        if (userControl.Width > maxWidth)
                        {
                            maxWidth = userControl.Width;
                        }
                        if (userControl.Height > maxHeight)
                        {
                            maxHeight = userControl.Height;
                        }
                        foundUserControl = true;
                    }
                }
            }
            // The dialog is sized around the largest page. For example, pages up to 400x300 give a
            // 330-high tab control and a 430x460 dialog. With no match the sizes still apply,
            // using 0 for the page size.
            dialog.partObjectPropertiesDialog.tabControl1.Height = maxHeight + 30;
            dialog.partObjectPropertiesDialog.Height = dialog.partObjectPropertiesDialog.tabControl1.Height + 100;
            dialog.partObjectPropertiesDialog.Width = maxWidth + 60;
            return foundUserControl;
        }

        /// <summary>
        /// Method to IsInvokedFromContextMenu.
        /// </summary>
        /// <returns></returns>
        protected bool IsInvokedFromContextMenu()
        {
            bool isInvokedFromContextMenu = false;
            // Walks the current call stack. The result is true only when a frame's method name
            // contains LaunchChangeRegistrationTextProperties, meaning that method is an active
            // caller.
            System.Diagnostics.StackFrame[] neededStackTrace = new System.Diagnostics.StackTrace().GetFrames();
            for (int i = 0; i < neededStackTrace.Length; i++)
            {
                if (neededStackTrace[i].GetMethod().Name.Contains("LaunchChangeRegistrationTextProperties"))
                {
                    isInvokedFromContextMenu = true;
                    break;
                }
            }
            return isInvokedFromContextMenu;
        }
    }
    #endregion
}
#pragma warning restore 1591
