  /*
   * Event handlers for the bar chart properties dialog that keep the origin, minimum and maximum
   * range inputs and the data type choice in step with BarChartCDC_LocalCopy. Each range field is
   * either a fixed value or a device. A value uses a numeric input for integer types and a textbox
   * for the float type; a device uses a textbox with a button. The radio handlers switch these
   * controls and record the mode. A data type change writes the new type, converts range values
   * between textboxes and numeric inputs using preDataType as the previous type, refreshes tick
   * controls, then updates the data-over tab and stores the new type in preDataType.
   */
  using DevComponents.DotNetBar.Controls;
  using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
  using PLCDataFileManager;
  using System;
  using System.Linq;
  using System.Windows.Forms;
  using WindLDR.Globals.Enums;
  using WindOINV3.CDC;
  using WindOINV3.Common;
  using WindOINV3.Drawing;
  using WindOINV3.Global;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.DialogEventHandlers
  {
      internal partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
      {
          /// <summary>
          /// Switches the maximum field to value mode. Combo index 6 is the entry that the data
          /// type switch below maps to E_DT_FLOAT32, so for that type the textbox stands in for the
          /// numeric input. For other types the numeric input is used and the textbox is cleared.
          /// When unchecked, it only resets the numeric input to 100 and clears the text and does
          /// not change MinMaxMode_Maximum.
          /// </summary>
          private void rbMaximumValue_CheckedChanged(object sender, EventArgs e)
          {
              try
              {
                  // TxtValueMax_TextChanged copies textbox text into floatMaxValue. Detaching it
                  // here keeps the default "100" and the cleared text out of that cache. It is
                  // reattached at the end, but only if no exception is thrown first.
                  barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged -= TxtValueMax_TextChanged;
                  // Reads the state from the sender, while the minimum and origin handlers read
                  // their radio button fields. This handler therefore relies on being wired only
                  // to rbMaximumValue.
                  if ((sender as CheckBoxX).Checked == true)
                  {
                      if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                      {
                          // The arguments are in the order numeric input, device button, textbox.
                          // Float value mode shows only the textbox; the device handlers show the
                          // button and textbox; integer value mode shows only the numeric input.
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputMaximum, barChartPropertiesgeneraltabpage.btnMaximumDisplayDevice, barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, false, false, true);
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = "100";
                      }
                      else
                      {
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputMaximum, barChartPropertiesgeneraltabpage.btnMaximumDisplayDevice, barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, true, false, false);
                          barChartPropertiesgeneraltabpage.numInputMaximum.Value = 100;
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = string.Empty;
                      }
                      BarChartCDC_LocalCopy.MinMaxMode_Maximum = eMinMaxMode.E_VALUE_MINMAX;
                  }
                  else
                  {
                      barChartPropertiesgeneraltabpage.numInputMaximum.Value = 100;
                      barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = string.Empty;
                  }
                  barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged += TxtValueMax_TextChanged;
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }
          }

          /// <summary>
          /// Device mode for the minimum shows the device button and textbox, hides the numeric
          /// input, and calls ChangeTextBoxPosition with false, while every float value branch
          /// passes true.
          /// </summary>
          private void rbMinimumDevice_CheckedChanged(object sender, EventArgs e)
          {
              ShowHideControls(barChartPropertiesgeneraltabpage.numInputMinimum, barChartPropertiesgeneraltabpage.btnMinimumDisplayDevice, barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, false, true, true);
              ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, false);
              BarChartCDC_LocalCopy.MinMaxMode_Minimum = eMinMaxMode.E_DEVICE_MINMAX;
          }

          /// <summary>
          /// Same pattern as the maximum handler but for the minimum field. The defaults are 0
          /// instead of 100, and the state is read from rbMinimumValue rather than the sender.
          /// </summary>
          private void rbMinimumValue_CheckedChanged(object sender, EventArgs e)
          {
              try
              {
                  // The shared handler is detached so that writing "0" or an empty string does not
                  // overwrite floatMinValue.
                  barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged -= TxtValueMax_TextChanged;

                  if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                  {
                      if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                      {
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputMinimum, barChartPropertiesgeneraltabpage.btnMinimumDisplayDevice, barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, false, false, true);
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = "0";
                      }
                      else
                      {
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputMinimum, barChartPropertiesgeneraltabpage.btnMinimumDisplayDevice, barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, true, false, false);
                          barChartPropertiesgeneraltabpage.numInputMinimum.Value = 0;
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = string.Empty;
                      }
                      BarChartCDC_LocalCopy.MinMaxMode_Minimum = eMinMaxMode.E_VALUE_MINMAX;
                  }
                  else
                  {
                      barChartPropertiesgeneraltabpage.numInputMinimum.Value = 0;
                      barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = string.Empty;
                  }
                  barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged += TxtValueMax_TextChanged;
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }
          }

          /// <summary>
          /// Device mode for the origin, laid out the same way as the minimum device handler:
          /// button and textbox shown, numeric input hidden, and the mode stored as
          /// E_DEVICE_MINMAX.
          /// </summary>
          private void rbOriginDevice_CheckedChanged(object sender, EventArgs e)
          {
              ShowHideControls(barChartPropertiesgeneraltabpage.numInputOrigin, barChartPropertiesgeneraltabpage.btnOriginDisplayDevice, barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, false, true, true);
              ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, false);
              BarChartCDC_LocalCopy.MinMaxMode_Origin = eMinMaxMode.E_DEVICE_MINMAX;
          }
          
          /// <summary>
          /// Origin counterpart of the value-mode handlers, with a default of 0. The text writes
          /// are made while TxtValueMax_TextChanged is detached, so floatOrginValue keeps its last
          /// user-entered text.
          /// </summary>
          private void rbOriginValue_CheckedChanged(object sender, EventArgs e)
          {
              try
              {
                  barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged -= TxtValueMax_TextChanged;

                  if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                  {
                      if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                      {
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputOrigin, barChartPropertiesgeneraltabpage.btnOriginDisplayDevice, barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, false, false, true);
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = "0";
                      }
                      else
                      {
                          ShowHideControls(barChartPropertiesgeneraltabpage.numInputOrigin, barChartPropertiesgeneraltabpage.btnOriginDisplayDevice, barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, true, false, false);
                          barChartPropertiesgeneraltabpage.numInputOrigin.Value = 0;
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = string.Empty;
                      }
                      BarChartCDC_LocalCopy.MinMaxMode_Origin = eMinMaxMode.E_VALUE_MINMAX;
                  }
                  else
                  {
                      barChartPropertiesgeneraltabpage.numInputOrigin.Value = 0;
                      barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = string.Empty;
                  }
                  barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged += TxtValueMax_TextChanged;
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }
          }

          /// <summary>
          /// Sets the visibility of three controls directly from the three flags. The flags pair
          /// with the controls in argument order, and nothing else about the controls is changed.
          /// </summary>
          public void ShowHideControls(Control cntrl, Control cntrl1, Control cntrl2, bool cntrlStatus, bool cntrl1Status, bool cntrl2Status)
          {
              cntrl.Visible = cntrlStatus;
              cntrl1.Visible = cntrl1Status;
              cntrl2.Visible = cntrl2Status;
          }

          private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
          {
              SetSelectedChartType();
          }

          /// <summary>
          /// When an arrow key moves the selection while the list is dropped down, isOpenedFlag
          /// makes the next SelectedIndexChanged return early. Processing is then deferred until
          /// DropDownClosed calls the handler again. Arrow keys with the list closed do not set the
          /// flag, so the change is processed at once.
          /// </summary>
          private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
          {
              try
              {
                  if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                  {
                      if (barChartPropertiesgeneraltabpage.cmbDataType.DroppedDown == true)
                      {
                          isOpenedFlag = true;
                      }
                  }
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }
          }

          /// <summary>
          /// Runs the full data type handling when the list closes, even if no selection changed.
          /// After an arrow-key change has consumed isOpenedFlag, this call is the one that applies
          /// the new type.
          /// </summary>
          private void cmbDataType_DropDownClosed(object sender, EventArgs e)
          {
              try
              {                 
                  cmbDataType_SelectedIndexChanged(sender, e);
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }             
          }
          private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
          {
              try
              {
                  // Clears the flag and skips exactly one change. For example, pressing Down
                  // inside the open list sets the flag, the resulting index change returns here,
                  // and the DropDownClosed call later runs normally.
                  if (isOpenedFlag == true)
                  {
                      isOpenedFlag = false;
                      return;
                  }

                  // Only fields whose Value radio is checked are adjusted. Fields in device mode
                  // keep their button and textbox layout whatever the type.
                  if (barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
                  {
                      if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                      {
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Visible = true;
                          barChartPropertiesgeneraltabpage.numInputOrigin.Visible = false;
                      }

                      if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                      {
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Visible = true;
                          barChartPropertiesgeneraltabpage.numInputMinimum.Visible = false;
                      }
                      if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                      {
                          ChangeTextBoxPosition(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, true);
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Visible = true;
                          barChartPropertiesgeneraltabpage.numInputMaximum.Visible = false;
                      }
                  }
                  else
                  {
                      if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                      {
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Visible = false;
                          barChartPropertiesgeneraltabpage.numInputOrigin.Visible = true;
                      }
                      if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                      {
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Visible = false;
                          barChartPropertiesgeneraltabpage.numInputMinimum.Visible = true;
                      }
                      if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                      {
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Visible = false;
                          barChartPropertiesgeneraltabpage.numInputMaximum.Visible = true;
                      }
                  }

                  // Maps combo positions 0 to 6 onto data types. Any other index, such as -1 with
                  // nothing selected, leaves DataType unchanged but the steps below still run.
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
                          BarChartCDC_LocalCopy.DataType = eDataType.E_DT_FLOAT32;
                          break;
                  }
                 
                  // Must run before SetDefaultDataOverControls, which overwrites preDataType. The
                  // general tab conversion needs the old type to tell whether it is entering or
                  // leaving the float type.
                  SetValuesOnDataTypeChangeForGeneralTab();

                  // The ShowX and ShowY flags are recomputed first. The floating point controls of
                  // an axis are refreshed only when that axis's tick number group is shown.
                  InitializeShowHideBools();
                  if (ShowXShowTickNumGrpBx == true)
                  {
                      EnableDisableControlsOnXShowTicks();

                      if (ShowXFloatingPtCtrls == true)
                      {
                          EnableDisableXFloatingPointControls();
                      }
                  }

                  if (ShowYShowTickNumGrpBx == true)
                  {
                      EnableDisableControlsOnYShowTicks();
                      if (ShowYFloatingPtCtrls == true)
                      {
                          EnableDisableYFloatingPointControls();
                      }                     
                  }
                  SetDefaultDataOverControls();
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }
          }

          /// <summary>
          /// Does work only on a real type transition into the float type. Float to float changes
          /// nothing. Any change to a non-float type goes through
          /// SetValuesDataTypeNotFloatInGeneralTab, which reads the cached float strings when the
          /// previous type was float.
          /// </summary>
          private void SetValuesOnDataTypeChangeForGeneralTab()
          {
              if (BarChartCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
              {
                  if (preDataType != eDataType.E_DT_FLOAT32)
                  {
                      if (barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                      {
                          // The first write, in invariant culture, happens while
                          // TxtValueMax_TextChanged may still be attached, so the cache can
                          // receive this raw numeric text. The formatted text from
                          // Helper.FormTextForFloat32 is written with the handler detached, so it
                          // does not replace the cache.
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = barChartPropertiesgeneraltabpage.numInputOrigin.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged -= TxtValueMax_TextChanged;
                          string txtOriginValue = barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text;
                          Helper.FormTextForFloat32(ref txtOriginValue, "0");
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = txtOriginValue;
                          barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged += TxtValueMax_TextChanged;
                      }

                      if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                      {
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = barChartPropertiesgeneraltabpage.numInputMinimum.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged -= TxtValueMax_TextChanged;
                          string txtMinValue = barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text;
                          Helper.FormTextForFloat32(ref txtMinValue, "0");
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = txtMinValue;
                          barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged += TxtValueMax_TextChanged;
                      }

                      if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                      {
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = barChartPropertiesgeneraltabpage.numInputMaximum.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged -= TxtValueMax_TextChanged;
                          string txtMaxValue = barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text;
                          Helper.FormTextForFloat32(ref txtMaxValue, "0");
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = txtMaxValue;
                          barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged += TxtValueMax_TextChanged;
                      }
                  }
              }
              else 
              {
                  SetValuesDataTypeNotFloatInGeneralTab();
              }              
          }


          /// <summary>
          /// Moves the range values into the numeric inputs for a non-float type. minLimitForValue
          /// and maxLimitForValue are filled for the new type first. Each value is then accepted
          /// only if it was obtained and lies within those limits; otherwise it falls back to a
          /// default.
          /// </summary>
          private void SetValuesDataTypeNotFloatInGeneralTab()
          {              
              long txtOrginValue = 0;
              long txtMinimumValue = 0;
              long txtMaximumValue = 0;
              
              bool txtOriginSucceded = true;
              bool txtMinDevicebtn = true;
              bool txtMaxDevicebtn = true;

              GetMinMaxAccordingToDataType(ref minLimitForValue, ref maxLimitForValue, BarChartCDC_LocalCopy.DataType, eCheckState.E_UNCHECKED);
              // Coming from the float type, values are taken from the cached textbox strings, not
              // the controls. Commas are stripped, so "1,000" parses as 1000. long.TryParse with
              // default styles rejects a decimal point, so "12.5" fails and its field falls back
              // to the default. A null cache also counts as a failure.
              if (preDataType == eDataType.E_DT_FLOAT32)
              {
                  if (floatOrginValue != null) {
                      txtOriginSucceded = long.TryParse(floatOrginValue.Replace(",",string.Empty), out txtOrginValue);
                  }
                  else{
                      txtOriginSucceded = false;
                  }
                  if (floatMinValue != null)
                  {
                      txtMinDevicebtn = long.TryParse(floatMinValue.Replace(",", string.Empty), out txtMinimumValue);
                  }
                  else{
                      txtMinDevicebtn = false;
                  }
                  if (floatMaxValue != null)
                  {
                      txtMaxDevicebtn = long.TryParse(floatMaxValue.Replace(",", string.Empty), out txtMaximumValue);
                  }
                  else{
                      txtMaxDevicebtn = false;
                  }
              } else{
                  // Coming from an integer type, an unchecked Value radio gives its default (0 for
                  // origin and minimum, 100 for maximum). Otherwise the current numeric value is
                  // truncated to long.
                  if(barChartPropertiesgeneraltabpage.rbOriginValue.Checked == false )
                  {
                      txtOrginValue = 0;
                  }else{
                      txtOrginValue = (long)barChartPropertiesgeneraltabpage.numInputOrigin.Value;
                  }
                  if (barChartPropertiesgeneraltabpage.rbMinimumValue.Checked == false)
                  {
                      txtMinimumValue =0;
                  }else{
                      txtMinimumValue = (long)barChartPropertiesgeneraltabpage.numInputMinimum.Value;
                  }
                  if (barChartPropertiesgeneraltabpage.rbMaximumValue.Checked == false)
                  {
                      txtMaximumValue = 100;
                  }
                  else
                  {
                      txtMaximumValue = (long)barChartPropertiesgeneraltabpage.numInputMaximum.Value;
                  }
              }

              // The limits are applied before any value is assigned, so the range check below
              // matches what the control will allow.
              barChartPropertiesgeneraltabpage.numInputOrigin.Maximum = System.Convert.ToDecimal(maxLimitForValue);
              barChartPropertiesgeneraltabpage.numInputOrigin.Minimum = System.Convert.ToDecimal(minLimitForValue);
              // A lone "-" in the control's text is treated as an incomplete entry, and the text
              // is reset to "0" instead of assigning a value.
              if (txtOriginSucceded && (txtOrginValue >= minLimitForValue && txtOrginValue <= maxLimitForValue) && barChartPropertiesgeneraltabpage.numInputOrigin.Text.Trim() != "-")
              {
                  barChartPropertiesgeneraltabpage.numInputOrigin.Value = txtOrginValue;
              }
              else
              {
                  barChartPropertiesgeneraltabpage.numInputOrigin.Text = (0M).ToString(System.Globalization.CultureInfo.InvariantCulture);
              }


              barChartPropertiesgeneraltabpage.numInputMinimum.Maximum = System.Convert.ToDecimal(maxLimitForValue);
              barChartPropertiesgeneraltabpage.numInputMinimum.Minimum = System.Convert.ToDecimal(minLimitForValue);

              barChartPropertiesgeneraltabpage.numInputMaximum.Maximum = System.Convert.ToDecimal(maxLimitForValue);
              barChartPropertiesgeneraltabpage.numInputMaximum.Minimum = System.Convert.ToDecimal(minLimitForValue);
              
              // Minimum and maximum are accepted or rejected together. If either fails, both are
              // reset to 0 and 100. For example, a minimum of -50 carried into a type whose lower
              // limit is 0 resets both, even when the maximum was in range.
              if (txtMinDevicebtn && txtMaxDevicebtn && (txtMinimumValue >= minLimitForValue && txtMinimumValue <= maxLimitForValue) && (txtMaximumValue >= minLimitForValue && txtMaximumValue <= maxLimitForValue) && barChartPropertiesgeneraltabpage.numInputMinimum.Text.Trim() != "-" && barChartPropertiesgeneraltabpage.numInputMaximum.Text.Trim() != "-")
              {
                  barChartPropertiesgeneraltabpage.numInputMinimum.Value = txtMinimumValue;
                  barChartPropertiesgeneraltabpage.numInputMaximum.Value = txtMaximumValue;
              }
              else
              {
                  barChartPropertiesgeneraltabpage.numInputMinimum.Text = (0M).ToString(System.Globalization.CultureInfo.InvariantCulture);
                  barChartPropertiesgeneraltabpage.numInputMaximum.Text = (100M).ToString(System.Globalization.CultureInfo.InvariantCulture);
              }
                   
          }

          /// <summary>
          /// Caches the current text of whichever float textbox raised the event, matching the
          /// sender by control Name. These strings are the source of the integer values when the
          /// type later leaves the float type.
          /// </summary>
          private void TxtValueMax_TextChanged(object sender, EventArgs e)
          {
              try
              {
                  // The origin test is a separate if and the minimum and maximum tests form an
                  // if/else-if. A given sender still matches at most one name, provided the three
                  // textboxes have distinct names.
                  if ((sender as TextBoxX).Name == barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Name)
                  {
                      floatOrginValue = (sender as TextBoxX).Text;                      
                  }
                  if ((sender as TextBoxX).Name == barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Name)
                  {
                      floatMinValue = (sender as TextBoxX).Text;
                  }
                  else if ((sender as TextBoxX).Name == barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Name)
                  {
                      floatMaxValue = (sender as TextBoxX).Text;
                  }
              }
              catch (Exception exp)
              {
                  ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
              }         
          }

          /// <summary>
          /// Passes the previous type to the data-over tab update before storing the current type
          /// as preDataType. Swapping these two steps would make the update always see the new type
          /// as the old one.
          /// </summary>
          private void SetDefaultDataOverControls()
          {
              CurrentDataType = BarChartCDC_LocalCopy.DataType;
              SetMinAndMaxValueForDataOverTab(preDataType);
              preDataType = BarChartCDC_LocalCopy.DataType;
          }

          /// <summary>
          /// The parameter order mixes the pairs: the two textboxes come maximum then minimum, but
          /// the two ip controls come minimum then maximum. Each flag sets only the Visible
          /// property of its control.
          /// </summary>
          private void SetDataOverControlsState(bool txtMaxVisibleState, bool txtMinVisibleState, bool ipMinVisibleState, bool ipMaxVisibleState)
          {
              dataOverPropertiesTabPage.txtMaximum.Visible = txtMaxVisibleState;
              dataOverPropertiesTabPage.txtMinimum.Visible = txtMinVisibleState;
              dataOverPropertiesTabPage.ipMinimum.Visible = ipMinVisibleState;
              dataOverPropertiesTabPage.ipMaximum.Visible = ipMaxVisibleState;
          }

          /// <summary>
          /// NumberStyles.Any with the invariant culture accepts surrounding spaces, a sign,
          /// thousands separators, a decimal point and an exponent. For example, "1,000.5" and
          /// "2e3" both return true. The parsed value is discarded and only the success result is
          /// returned.
          /// </summary>
          private bool IsNumeric(string val)
          {
              double retNum;
              return double.TryParse(val, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retNum);
          }

      }
  }
