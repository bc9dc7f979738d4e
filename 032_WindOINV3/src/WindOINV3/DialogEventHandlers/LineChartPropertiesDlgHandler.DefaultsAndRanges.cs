/*
 * Part of the line chart properties dialog handler. It fills the chart type and data type combo
 * boxes, resets date, time and cursor settings to defaults, and copies device addresses from the
 * X-axis tab into LineChartCDC_LocalCopy. It also sets view tab ranges, visibility and layout.
 * Every method reads or writes the same shared state: the tab page controls and the local chart
 * copy. Checkbox and radio button states on the X-axis tab decide which fields in the copy are
 * reset and which are filled. Address copying always clears every device field before writing only
 * the ones whose options are active.
 */
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Data.DataObjects;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.Chart;
using WindOINV3.Drawing;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindLDR.Globals;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.Serialization484;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
  internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
  {
    private void InitChartTypeComboBox()
    {
      // Clearing first keeps repeated calls from adding the three entries again.
      lineChartPropertiesGeneralTabPage.cmbChartType.Items.Clear();
      // The items are added in the order normal, pen recorder, device display, which fixes the
      // indexes 0, 1 and 2 used by the switch below.
      lineChartPropertiesGeneralTabPage.cmbChartType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_GENERAL_TREND_TYPE_NORMAL_GB_50"));
      lineChartPropertiesGeneralTabPage.cmbChartType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_GENERAL_TREND_TYPE_PEN_RECORDER_GB_50"));
      lineChartPropertiesGeneralTabPage.cmbChartType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_GENERAL_TREND_TYPE_DEVICE_DISPLAY_GB_50"));

      switch (LineChartCDC_LocalCopy.LineChartType)
      {
        case eLineChartType.E_NORMAL:
          lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 0;
          break;
        case eLineChartType.E_PEN_RECORDER:
          lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 1;
          break;
        case eLineChartType.E_DEVICE_DISPLAY:
          lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 2;
          break;

        // Any chart type not handled above falls back to the first entry, so the combo box always
        // has a selection after this call.
        default:
          lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 0;
          break;
      }
    }

    private void InitDataTypeComboBox()
    {
      // The combo box is passed by reference to the shared filler, which defines the item order
      // that SetSelectedIndexOfDataType relies on.
      PopulateDataTypeCmbBx(ref lineChartPropertyYAxisTabPage.cmbDataType);
    }

    /// <summary>
    /// Each index assumes the data-type list holds UBIN16, BIN16, UBIN32, BIN32, BCD4, BCD8, Float32
    /// in that order, as PopulateDataTypeCmbBx fills it (GetDataType maps them back). Reordering that
    /// list means changing these indexes too. A data type not listed here leaves the current
    /// selection unchanged.
    /// </summary>
    private void SetSelectedIndexOfDataType(eDataType dataType, DevComponents.DotNetBar.Controls.ComboBoxEx comDataType)
    {
      switch (dataType)
      {
        case eDataType.E_DT_BIN16_PLUS:
          comDataType.SelectedIndex = 0;
          break;

        case eDataType.E_DT_BIN16_PLUSMINUS:
          comDataType.SelectedIndex = 1;
          break;

        case eDataType.E_DT_BCD4:
          comDataType.SelectedIndex = 4;
          break;

        case eDataType.E_DT_BIN32_PLUS:
          comDataType.SelectedIndex = 2;
          break;

        case eDataType.E_DT_BIN32_PLUSMINUS:
          comDataType.SelectedIndex = 3;
          break;

        case eDataType.E_DT_BCD8:
          comDataType.SelectedIndex = 5;
          break;

        case eDataType.E_DT_FLOAT32:
          comDataType.SelectedIndex = 6;
          break;
      }
    }

    private void RefreshRangeLabel(TextBoxX textBox, DevComponents.DotNetBar.LabelX label)
    {
      // The text box text is passed with "WORD_R_RW" and 5 to the main form's own
      // RefreshRangeLabel. The label shows whatever text comes back in minMaxString.
      string minMaxString;
      WNVManager.Default.mainForm.RefreshRangeLabel(textBox.Text, "WORD_R_RW", 5, out minMaxString);
      label.Text = minMaxString;
    }

    private void SetDefaultValueForDateAndTimeDataControls()
    {
      // The stored date and time formatting goes back to defaults as soon as either ticks or the
      // date-and-time stamp is off. Both must stay checked for the user's settings to be kept.
      if (!lineChartPropertyXAxisTabPage.chkShowTicks.Checked || !lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked)
      {
        SetDateAndTimeControlsToDefault( LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC);
      }
    }

    private void SetDateAndTimeControlsToDefault( LineChartFontAndTimeDateCDC cdc)
    {
      // The font type depends on whether the current OI type has outline fonts enabled: 50 when it
      // does, 1 otherwise. The remaining lines set fixed defaults.
      cdc.DateFontType = (byte)(MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? 50 : 1);
      cdc.DateTextStyle = eTextStyle.Fine;
      cdc.DateWidthMagnification = eMagnification.X1;
      cdc.DateHeightMagnification = eMagnification.X1;
      cdc.OutlineFontSize = 16;
      cdc.DateFontWidth = 8;
      cdc.TextColor = Color.White;
      cdc.ClockType = eClockTypeTrend.TwelveClock;
      cdc.DateType = eDateType.YYYYMMDD;
      cdc.Year = eYear.YY;
      cdc.Month = eMonth.MM;
      cdc.Time = eTime.E_TIME_HH_MM;
      cdc.DisplayPosition = eAxisDisplayPosition.Front;
    }

    private void SetDefaultValueForCursorControls()
    {
      // The checkbox is read once because both blocks below depend on it.
      bool isDisplayCursorChecked = lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked;
      // With the cursor off, every cursor option, device address and line setting in the copy is
      // reset. This keeps values from a disabled cursor out of the saved chart.
      if (!isDisplayCursorChecked)
      {
        LineChartCDC_LocalCopy.AxisData.XAxisData.CursorTouch = eCheckState.E_CHECKED;
        LineChartCDC_LocalCopy.AxisData.XAxisData.SpecifyCursorDisplayPosition = eCheckState.E_UNCHECKED;
        LineChartCDC_LocalCopy.CursorPositionControlDevice = string.Empty;
        LineChartCDC_LocalCopy.IsDataLogDataCheck = eCheckState.E_UNCHECKED;
        LineChartCDC_LocalCopy.DataLogDataDevice = string.Empty;
        LineChartCDC_LocalCopy.IsDateAndTimeCheck = eCheckState.E_UNCHECKED;
        LineChartCDC_LocalCopy.DateAndTimeDevice = string.Empty;
        LineChartCDC_LocalCopy.LineType = eLineStyle.E_SOLID;
        LineChartCDC_LocalCopy.LineSize = eLineSize.NormalLine;
        LineChartCDC_LocalCopy.CursorLineColor = Helper.GetDefaultLineChartCursorRelatedColor();
        LineChartCDC_LocalCopy.ShowDateAndTimeUnderCursor = eCheckState.E_CHECKED;
      }

      // The cursor info formatting is reset under a wider condition than the block above. For
      // example, with the cursor on but show-cursor-data off, only this block runs, and the cursor
      // line and device settings are kept.
      if (!isDisplayCursorChecked || !lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.Checked)
      {
        SetDateAndTimeControlsToDefault(LineChartCDC_LocalCopy.CursorInfoCDC);
        // Beyond the shared date and time defaults, the cursor info also gets a background color,
        // which uses the same default color as the cursor line.
        LineChartCDC_LocalCopy.CursorInfoCDC.BackGroundColor = Helper.GetDefaultLineChartCursorRelatedColor();
      }

    }

    private void SetDeviceAddressValuesFromTextBoxToCDC()
    {
      // Every device address is cleared first, so an address typed for an option that is now off
      // is dropped rather than saved. For a device display chart nothing below runs, and all these
      // fields stay empty.
      SetXAxisDeviceToDefault();
      if (LineChartCDC_LocalCopy.LineChartType != eLineChartType.E_DEVICE_DISPLAY)
      {
        if (lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.Checked)
        {
          LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPointDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtDisplayPointsDevice);
        }

        // The scroll size device applies only to the normal chart type. For a pen recorder it
        // stays empty even when its radio button is selected.
        if (LineChartCDC_LocalCopy.LineChartType == eLineChartType.E_NORMAL)
        {
          if (lineChartPropertyXAxisTabPage.rbScrollDevice.Checked)
          {
            LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollSizeDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtScrollDevice);
          }
        }

        if (lineChartPropertyXAxisTabPage.chkScrollNumberDevice.Checked)
        {
          LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollNumberDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtScrollNumberDevice);
        }

        if (lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate.Checked)
        {
          LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayFromSpecifiedDateDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate);
          LineChartCDC_LocalCopy.AxisData.XAxisData.StartDateDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtStartDate);

          // The period and end date devices are nested under the specified-date option. Checking
          // Specify Period alone stores nothing.
          if (lineChartPropertyXAxisTabPage.chkSpecifyPeriod.Checked)
          {
            LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPeriodDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtSpecifyPeriod);
            LineChartCDC_LocalCopy.AxisData.XAxisData.EndDateDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtEndDate);
          }

        }

        if (lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter.Checked)
        {
          LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayDataAtCenterDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter);
          LineChartCDC_LocalCopy.AxisData.XAxisData.DateTimeAtCenterDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtDateTimeAtCenter);
        }

        if (lineChartPropertyXAxisTabPage.chkGraphDisplay.Checked)
        {
          LineChartCDC_LocalCopy.AxisData.XAxisData.ControlDisplayDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtControlDisplayDevice);
          LineChartCDC_LocalCopy.AxisData.XAxisData.LeftScrollDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtLeftScrollDevice);
          LineChartCDC_LocalCopy.AxisData.XAxisData.RightScrollDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtRightScrollDevice);
        }

        // The data log and date-time devices are stored whenever the cursor is displayed. The
        // cursor position device also needs its own checkbox checked.
        if (lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked)
        {
          if (lineChartPropertyXAxisTabPage.chkCursorPosition.Checked)
          {
            LineChartCDC_LocalCopy.CursorPositionControlDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtCursorDisplayPosition);
          }

          LineChartCDC_LocalCopy.DataLogDataDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtStoreNumaricalData);

          LineChartCDC_LocalCopy.DateAndTimeDevice = GetDeviceAddressForCDCValues(lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData);
        }
      }
    }

    private void SetXAxisDeviceToDefault()
    {
      // Twelve X-axis device addresses are cleared here, followed by the three cursor-related
      // addresses held on the chart copy itself.
      LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPointDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollSizeDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.ScrollNumberDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayFromSpecifiedDateDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.StartDateDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayPeriodDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.EndDateDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.ControlDisplayDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.LeftScrollDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.RightScrollDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.DisplayDataAtCenterDevice = string.Empty;
      LineChartCDC_LocalCopy.AxisData.XAxisData.DateTimeAtCenterDevice = string.Empty;
      LineChartCDC_LocalCopy.CursorPositionControlDevice = string.Empty;
      LineChartCDC_LocalCopy.DateAndTimeDevice = string.Empty;
      LineChartCDC_LocalCopy.DataLogDataDevice = string.Empty;
    }

    private void EnbaleDisableControlsForSpecifyPeriod(bool isParentChecked)
    {
      // Each control is enabled only when both the parent option and Specify Period are checked. A
      // false parent disables them all, but the checkbox state is left as it is, so it takes
      // effect again once the parent is re-enabled.
      bool enableDisable = lineChartPropertyXAxisTabPage.chkSpecifyPeriod.Checked;
      lineChartPropertyXAxisTabPage.txtSpecifyPeriod.Enabled = isParentChecked && enableDisable;
      lineChartPropertyXAxisTabPage.btnSpecifyPeriod.Enabled = isParentChecked && enableDisable;

      lineChartPropertyXAxisTabPage.lblEndDate.Enabled = isParentChecked && enableDisable;
      lineChartPropertyXAxisTabPage.txtEndDate.Enabled = isParentChecked && enableDisable;
      lineChartPropertyXAxisTabPage.btnEndDate.Enabled = isParentChecked && enableDisable;
      lineChartPropertyXAxisTabPage.lblEDate.Enabled = isParentChecked && enableDisable;
    }
    protected override void SetProperRanges()
    {
      // Complex image types take their ranges from the selected complex component. All other image
      // types use the base chart ranges.
      if (LineChartCDC_LocalCopy.ImageType == eImageType.Complex)
      {
        SetProperRangesForComplexRepresentation(selectedComponent);
      }
      else
      {
        base.SetProperRanges();
      }
    }

    public override void SetRangesForComplexComponentFromIni()
    {
      //Getting minimum size for complex representation from Complex file.
      RepresentationManager.Default.SetPartCurrentName(newPartLabelCDC.EntityType);
      // The representation is cast to ComplexRepresentation, and its minimum size becomes the
      // lower bound of the width and height inputs. The user cannot then size the chart below what
      // the complex image needs.
      Size complexMinSizeInfo = ((ComplexRepresentation)RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)newPartLabelCDC.OFFImageID)).GetMinSizeForComplexRepresentation();
      viewPropertiesTabPage.ipSizeW.MinValue = complexMinSizeInfo.Width;
      viewPropertiesTabPage.ipSizeH.MinValue = complexMinSizeInfo.Height;
    }

    public override void ShowHideControls()
    {
      // The image type, picture, on/off radio, bar spacing, blink, slider color, line color and
      // plate color controls are hidden because the line chart does not use them. The slider panel
      // and both color group panels are shown.
      viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;
      viewPropertiesTabPage.rdoPicture.Visible = false;
      viewPropertiesTabPage.SliderTablePanel.Visible = true;

      viewPropertiesTabPage.offGroupPanel.Visible = true;
      viewPropertiesTabPage.onGroupPanel.Visible = true;
      viewPropertiesTabPage.rdoOff.Visible = false;
      viewPropertiesTabPage.rdoOn.Visible = false;

      viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
      viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
      viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;
      viewPropertiesTabPage.chkBlink.Visible = false;
      viewPropertiesTabPage.lblSliderColor.Visible = false;
      viewPropertiesTabPage.sliderColor.Visible = false;
      viewPropertiesTabPage.chkLineColor.Visible = false;
      viewPropertiesTabPage.customClrPkrPlateColor.Visible = false;
    }
    private void SetViewTabControlPositionAndSize()
    {
      // These Tag strings carry resource keys in the "TXT=" form. They relabel the plate and
      // flange texts with the meter dialog's keys.
      viewPropertiesTabPage.lblPlateColor.Tag = "TXT=WNV_METER_PROPERTIES_VIEW_PLATE_50";
      viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_METER_PROPERTIES_VIEW_FLANGE_50";

      // In standard-only mode the picture box is resized and placed, the browse button is shown,
      // and the image type choice is hidden. The on group panel is shown only for complex
      // components, with button-related resource keys in its tags.
      if (isOnlyStandard)
      {
        viewPropertiesTabPage.pBoxIcon.Size = new Size(321, 241);
        viewPropertiesTabPage.pBoxIcon.Location = new Point(15, 70);
        viewPropertiesTabPage.btnBrowse.Location = new Point(24, 5);
        viewPropertiesTabPage.btnBrowse.Visible = true;

        viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;

        if (newPartLabelCDC.IsComplexComponent)
        {
          viewPropertiesTabPage.onGroupPanel.Visible = true;


          viewPropertiesTabPage.onGroupPanel.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BUTTON_50";
          viewPropertiesTabPage.lblForeColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_FOREGROUNDONCOLOR_50";
          viewPropertiesTabPage.lblBackColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BACKGROUNDONCOLOR_50";
          viewPropertiesTabPage.lblOnPattern.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_ONPATTERN_50";
        }
        else
        {
          viewPropertiesTabPage.onGroupPanel.Visible = false;
        }
      }
      else
      {
        //Resizing control as per the controls.
        viewPropertiesTabPage.pBoxIcon.Size = new Size(321, 241);

        viewPropertiesTabPage.ImagetypeGroupPanel.Visible = true;
        viewPropertiesTabPage.onGroupPanel.Visible = false;
      }

      // Both branches widen the page by 150 and move the right-hand controls by the same 150,
      // keeping their gap from the picture area. For example, a group panel at Left 200 moves to
      // 350. Each call adds another 150, so running this more than once on the same page keeps
      // shifting the layout.
      viewPropertiesTabPage.Width = viewPropertiesTabPage.Width + 150;
      viewPropertiesTabPage.offGroupPanel.Left = viewPropertiesTabPage.offGroupPanel.Left + 150;
      viewPropertiesTabPage.onGroupPanel.Left = viewPropertiesTabPage.onGroupPanel.Left + 150;

      viewPropertiesTabPage.lblCoordinates.Left = viewPropertiesTabPage.lblCoordinates.Left + 150;
      viewPropertiesTabPage.ipCordX.Left = viewPropertiesTabPage.ipCordX.Left + 150;
      viewPropertiesTabPage.lblSize.Left = viewPropertiesTabPage.lblSize.Left + 150;
      viewPropertiesTabPage.ipSizeW.Left = viewPropertiesTabPage.ipSizeW.Left + 150;
      viewPropertiesTabPage.lblCordinateY.Left = viewPropertiesTabPage.lblCordinateY.Left + 150;
      viewPropertiesTabPage.ipCordY.Left = viewPropertiesTabPage.ipCordY.Left + 150;
      viewPropertiesTabPage.lblSizeH.Left = viewPropertiesTabPage.lblSizeH.Left + 150;
      viewPropertiesTabPage.ipSizeH.Left = viewPropertiesTabPage.ipSizeH.Left + 150;

      viewPropertiesTabPage.SliderTablePanel.Left = viewPropertiesTabPage.SliderTablePanel.Left + 150;
    }

  }
}
