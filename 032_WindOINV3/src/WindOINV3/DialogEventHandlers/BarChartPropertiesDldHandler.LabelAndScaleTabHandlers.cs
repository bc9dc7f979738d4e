/*
 * Moves values between the label and scale tabs of the bar chart properties dialog and the axis
 * settings they edit. The label-tab handlers write font choices into
 * BarChartCDC_LocalCopy.AxisData and keep the axis check boxes, the use-text-manager check box and
 * the text ID controls in step with each other. InitScaleTab reads the X and Y scale page structs
 * of newPartLabelCDC into tempXScalePageStruct and tempYScalePageStruct, then builds the color
 * pickers, attaches handlers, sets enabled states and fills the combo boxes from those temp
 * structs. After that, each scale-tab handler writes one control's value back into its axis's temp
 * struct, and the check-box handlers also re-derive which dependent controls are enabled.
 */
using System;
using System.Drawing;
using System.Windows;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using Control = System.Windows.Forms.Control;
using ComboBox = System.Windows.Forms.ComboBox;
using CheckState = System.Windows.Forms.CheckState;
using ListControl = System.Windows.Forms.ListControl;
using MessageBox = System.Windows.Forms.MessageBox;
using CheckBox = System.Windows.Forms.CheckBox;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using TextBox = System.Windows.Forms.TextBox;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        #region Private Methods
        /// <summary>
        /// Puts the label tab back to a blank state: both axis check boxes and use-text-manager
        /// cleared, label texts emptied, colors black and both font combos set through
        /// SetDefaultFont.
        /// </summary>
        protected void ResetLabelTabSettings()
        {
            labelPropertiesTabPage.chkXAxis.Checked = false;
            labelPropertiesTabPage.chkYAxis.Checked = false;
            labelPropertiesTabPage.chkUseTextManager.Checked = false;
            labelPropertiesTabPage.txtTextXAxis.Text = "";
            labelPropertiesTabPage.txtTextYAxis.Text = "";
            labelPropertiesTabPage.colorPickerXAxis.SelectedColor = Color.Black;
            labelPropertiesTabPage.colorPickerYAxis.SelectedColor = Color.Black;
            SetDefaultFont(labelPropertiesTabPage.cmbFontXAxis);
            SetDefaultFont(labelPropertiesTabPage.cmbFontYAxis);
            // The per-axis flags are separate from the check box and are what
            // chkUseTextManager_CheckedChanged reads when it shows or hides the text ID controls,
            // so they are cleared as well.
            xUseTextManagerChecked = false;
            yUseTextManagerChecked = false;
        }

        /// <summary>
        /// Stores the chosen X font index in the local chart copy, re-applies the X text box
        /// encoding for that font and the text-manager state, and only then re-limits the box's
        /// byte length, so the limit is checked after the encoding change.
        /// </summary>
        private void cmbFontXAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex = labelPropertiesTabPage.cmbFontXAxis.SelectedIndex;
            Helper.UpdateEncoding(labelPropertiesTabPage.txtTextXAxis, labelPropertiesTabPage.cmbFontXAxis.SelectedIndex, labelPropertiesTabPage.chkUseTextManager.Checked);
            Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { labelPropertiesTabPage.txtTextXAxis }, dialogTitleString);
        }

        /// <summary>
        /// Y-axis counterpart of cmbFontXAxis_SelectedIndexChanged, writing into YScalePageStr and
        /// the Y label text box.
        /// </summary>
        private void cmbFontYAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex = labelPropertiesTabPage.cmbFontYAxis.SelectedIndex;
            Helper.UpdateEncoding(labelPropertiesTabPage.txtTextYAxis, labelPropertiesTabPage.cmbFontYAxis.SelectedIndex, labelPropertiesTabPage.chkUseTextManager.Checked);
            Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { labelPropertiesTabPage.txtTextYAxis }, dialogTitleString);
        }

        /// <summary>
        /// The one use-text-manager check box serves whichever axis is visible. The X branch runs
        /// when the X axis check box is visible, and the Y branch runs only when X is hidden and Y
        /// is visible. If both are hidden, neither flag changes.
        /// </summary>
        private void chkUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            if (labelPropertiesTabPage.chkXAxis.Visible) // chkXAxisIsVisible
            {
                if (labelPropertiesTabPage.chkUseTextManager.Checked)
                {
                    xUseTextManagerChecked = true;
                    labelPropertiesTabPage.colorPickerXAxis.ShowTMCBtn = true;
                }
                else
                {
                    xUseTextManagerChecked = false;
                    labelPropertiesTabPage.colorPickerXAxis.ShowTMCBtn = false;
                    // Once the box is unchecked the picker's TMC button is hidden, so a color that
                    // IsTMCColor reports is replaced with black.
                    if (labelPropertiesTabPage.colorPickerXAxis.IsTMCColor())
                    {
                        labelPropertiesTabPage.colorPickerXAxis.SelectedColor = Color.Black;
                    }
                }
            }
            else if (labelPropertiesTabPage.chkYAxis.Visible)
            {
                if (labelPropertiesTabPage.chkUseTextManager.Checked)
                {
                    yUseTextManagerChecked = true;
                    labelPropertiesTabPage.colorPickerYAxis.ShowTMCBtn = true;
                }
                else
                {
                    yUseTextManagerChecked = false;
                    labelPropertiesTabPage.colorPickerYAxis.ShowTMCBtn = false;
                    if (labelPropertiesTabPage.colorPickerYAxis.IsTMCColor())
                    {
                        labelPropertiesTabPage.colorPickerYAxis.SelectedColor = Color.Black;
                    }
                }
            }
            // Both axes are re-evaluated from their stored flags and axis check boxes. An axis
            // whose flag was not touched in this call keeps the visibility its earlier flag gives.
            ShowHideXAxisLabelTextIDControls(xUseTextManagerChecked && labelPropertiesTabPage.chkXAxis.Checked);
            ShowHideYAxisLabelTextIDControls(yUseTextManagerChecked && labelPropertiesTabPage.chkYAxis.Checked);
        }

        /// <summary>
        /// Enables the X label controls to match the X check box. Its text ID controls are shown
        /// only when both the X box and use-text-manager are checked.
        /// </summary>
        private void chkXAxis_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableXAxisLabelTabControls(labelPropertiesTabPage.chkXAxis.Checked);
            ShowHideXAxisLabelTextIDControls(labelPropertiesTabPage.chkUseTextManager.Checked && labelPropertiesTabPage.chkXAxis.Checked);
            // Unchecking the axis also clears and disables use-text-manager. Setting Checked
            // raises the check box's CheckedChanged event whenever the value actually changes.
            if (!labelPropertiesTabPage.chkXAxis.Checked)
            {
                labelPropertiesTabPage.chkUseTextManager.Checked = false;
                labelPropertiesTabPage.chkUseTextManager.Enabled = false;
            }
            else
            {
                labelPropertiesTabPage.chkUseTextManager.Enabled = true;
            }
        }

        /// <summary>
        /// Y-axis counterpart of chkXAxis_CheckedChanged, with the same rule that use-text-manager
        /// is cleared and disabled while the Y box is unchecked.
        /// </summary>
        private void chkYAxis_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableYAxisLabelTabControls(labelPropertiesTabPage.chkYAxis.Checked);
            ShowHideYAxisLabelTextIDControls(labelPropertiesTabPage.chkUseTextManager.Checked && labelPropertiesTabPage.chkYAxis.Checked);
            if (!labelPropertiesTabPage.chkYAxis.Checked)
            {
                labelPropertiesTabPage.chkUseTextManager.Checked = false;
                labelPropertiesTabPage.chkUseTextManager.Enabled = false;
            }
            else
            {
                labelPropertiesTabPage.chkUseTextManager.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes the X label text box for the newly chosen text ID through
        /// DisplayTextAccordingToFontRespectiveToTextID.
        /// </summary>
        private void numTextIdXAxis_ValueChanged(object sender, EventArgs e)
        {
            DisplayTextAccordingToFontRespectiveToTextID(labelPropertiesTabPage.numTextIdXAxis,
                                                         labelPropertiesTabPage.txtTextXAxis);
        }

        /// <summary>
        /// Y-axis counterpart, refreshing the Y label text box from numTextIdYAxis.
        /// </summary>
        private void numTextIdYAxis_ValueChanged(object sender, EventArgs e)
        {
            DisplayTextAccordingToFontRespectiveToTextID(labelPropertiesTabPage.numTextIdYAxis,
                                                         labelPropertiesTabPage.txtTextYAxis);
        }

        /// <summary>
        /// Shared click handler for both text ID buttons. It opens the text browser on the clicked
        /// axis's current ID and, on OK, stores the selected ID in that axis's numeric input.
        /// </summary>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            // The buttons are told apart by Name. Any sender whose name is not the X button's gets
            // the Y axis's current ID.
            var textID = ((ButtonX)sender).Name == labelPropertiesTabPage.btnTextIdXAxis.Name ? labelPropertiesTabPage.numTextIdXAxis.Value : labelPropertiesTabPage.numTextIdYAxis.Value;
            var textBrowserDialogHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC,
                                                                        textID);

            if (DialogResult.OK == textBrowserDialogHandler.TextManagerDlg.DialogResult)
            {
                var selectedTextID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                // A selected ID of zero counts as no selection, and nothing on the tab changes.
                if (selectedTextID != 0)
                {
                    if (((ButtonX)sender).Name == labelPropertiesTabPage.btnTextIdXAxis.Name)
                    {
                        labelPropertiesTabPage.numTextIdXAxis.Value = selectedTextID;
                    }
                    else if (((ButtonX)sender).Name == labelPropertiesTabPage.btnTextIdYAxis.Name)
                    {
                        labelPropertiesTabPage.numTextIdYAxis.Value = selectedTextID;
                    }
                    // Both label texts are reloaded from their current IDs. An ID becomes a
                    // message index by subtracting one, so text ID 5 reads entry 4 of the display
                    // text group.
                    labelPropertiesTabPage.txtTextXAxis.Text =
                        WNVManager.Default.MessageBrowserCDC.GetMessageString(
                            WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                            labelPropertiesTabPage.numTextIdXAxis.Value - 1);
                    labelPropertiesTabPage.txtTextYAxis.Text =
                        WNVManager.Default.MessageBrowserCDC.GetMessageString(
                            WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                            labelPropertiesTabPage.numTextIdYAxis.Value - 1);
                }
            }
        }
        #endregion

        #region Scale tab functionality
        /// <summary>
        /// Builds the scale tab in a fixed order: read the temp structs, create and place the
        /// pickers, set visibility, attach handlers, set X and then Y enabled states and combo
        /// contents, and finally call SetScaleTabData.
        /// </summary>
        private void InitScaleTab()
        {
            // The temp structs are read first because every later step in this method reads them,
            // and the scale handlers write into them.
            tempXScalePageStruct = ((BarChartCDC)newPartLabelCDC).AxisData.XScalePageStr;
            tempYScalePageStruct = ((BarChartCDC)newPartLabelCDC).AxisData.YScalePageStr;

            //load color picker into the panel resides on scale tab
            InitializeShowHideBools();
            // Each picker goes into column 1, row 0 of its layout panel, next to the control it
            // belongs to.
            scaleTabPage.xShowTicksColorPicker = new CustomColorPicker();
            scaleTabPage.xShowTickLayoutPanel.Controls.Add(scaleTabPage.xShowTicksColorPicker, 1, 0);

            scaleTabPage.xShowTickNumColorPicker = new CustomColorPicker();
            scaleTabPage.xShowTickNumLayoutPanel.Controls.Add(scaleTabPage.xShowTickNumColorPicker, 1, 0);

            scaleTabPage.xShowGridColorPicker = new CustomColorPicker();
            scaleTabPage.xShowGridLayoutPanel.Controls.Add(scaleTabPage.xShowGridColorPicker, 1, 0);

            //for y axis
            scaleTabPage.yShowTicksColorPicker = new CustomColorPicker();
            scaleTabPage.yShowTickLayoutPanel.Controls.Add(scaleTabPage.yShowTicksColorPicker, 1, 0);

            scaleTabPage.yShowTickNumColorPicker = new CustomColorPicker();
            scaleTabPage.yShowTickNumLayoutPanel.Controls.Add(scaleTabPage.yShowTickNumColorPicker, 1, 0);

            scaleTabPage.yShowGridColorPicker = new CustomColorPicker();
            scaleTabPage.yShowGridLayoutPanel.Controls.Add(scaleTabPage.yShowGridColorPicker, 1, 0);

            ShowHideScaleTabCtrls();
            // Handlers are attached before the inputs and combo boxes are filled. Changes made
            // while filling them can raise these handlers and write the shown values back into the
            // temp structs.
            ScaleTabSubEvent();

            //x axis
            EnableDisableControlsOnXShowTicks();
            EnableDisableOnXShowTickNumbers();
            EnableDisableXFloatingPointControls();

            // Fills the X font combo and selects the entry for the stored Tick_byFontType.
            PopulateScaleFontCmbBx(ref scaleTabPage.xFontCmbBx, tempXScalePageStruct.Tick_byFontType);

            RegistrationTextDlgHandlerHelper.LoadStyleCmbBx(ref scaleTabPage.xStyleCmbBx, tempXScalePageStruct.TickTextStyle, false);

            // Assigning Value raises xSizeIntInpt's ValueChanged if the value differs, and that
            // handler stores it straight back as Tick_byFontWidth.
            scaleTabPage.xSizeIntInpt.Value = tempXScalePageStruct.Tick_byFontWidth;

            RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref scaleTabPage.xMagnificationWCmbBx, tempXScalePageStruct.TickWidthMagnification);

            RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref scaleTabPage.xMagnificationHCmbBx, tempXScalePageStruct.TickHeightMagnification);

            // The grid type list depends on ShowTicksCheck as well as GridType.
            // EnableDisableOnShowXGridControls rebuilds it again when the grid is enabled.
            PopulateXGridTypeCmbBx(ref scaleTabPage.xCmbBxGridType, tempXScalePageStruct.GridType,
                                   tempXScalePageStruct.ShowTicksCheck);
            PopulateScaleLineTypeCmbBx(ref scaleTabPage.xCmbBxLineType, tempXScalePageStruct.LineType);
            // Grid enabling runs after the grid combos are filled, because it may repopulate the
            // grid type combo from the same struct values.
            EnableDisableOnShowXGridControls();

            //y axis
            EnableDisableControlsOnYShowTicks();
            EnableDisableOnYShowTickNumbers();
            EnableDisableYFloatingPointControls();

            PopulateScaleFontCmbBx(ref scaleTabPage.yFontCmbBx, tempYScalePageStruct.Tick_byFontType);

            RegistrationTextDlgHandlerHelper.LoadStyleCmbBx(ref scaleTabPage.yStyleCmbBx, tempYScalePageStruct.TickTextStyle, false);

            scaleTabPage.ySizeIntInpt.Value = tempYScalePageStruct.Tick_byFontWidth;

            RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref scaleTabPage.yMagnificationWCmbBx, tempYScalePageStruct.TickWidthMagnification);
            RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(ref scaleTabPage.yMagnificationHCmbBx, tempYScalePageStruct.TickHeightMagnification);
            // Same grid type dependency on ShowTicksCheck as for the X axis.
            PopulateYGridTypeCmbBx(ref scaleTabPage.yCmbBxGridType, tempYScalePageStruct.GridType,
                                   tempYScalePageStruct.ShowTicksCheck);
            PopulateScaleLineTypeCmbBx(ref scaleTabPage.yCmbBxLineType, tempYScalePageStruct.LineType);
            EnableDisableOnShowYGridControls();

            // SetScaleTabData runs last, after the pickers exist and the combo boxes are filled.
            SetScaleTabData();
        }

        /// <summary>
        /// Attaches every scale-tab handler. Each += adds one more subscription, so a second call
        /// would make every handler run twice per change.
        /// </summary>
        private void ScaleTabSubEvent()
        {
            scaleTabPage.xChkOnShowTickNo.CheckedChanged += xChkOnShowTickNo_CheckedChanged;
            scaleTabPage.xChkOnShowTicks.CheckedChanged += xChkOnShowTicks_CheckedChanged;
            scaleTabPage.xNumMajorDiv.ValueChanged += xNumMajorDiv_ValueChanged;
            scaleTabPage.xNumMinorDiv.ValueChanged += xNumMinorDiv_ValueChanged;
            scaleTabPage.xIntInptDigits.ValueChanged += xIntInptDigits_ValueChanged;
            scaleTabPage.xIntInptFloatingPoints.ValueChanged += xIntInptFloatingPoints_ValueChanged;
            scaleTabPage.xChkBxFloatingPoints.CheckedChanged += xChkBxFloatingPoints_CheckedChanged;

            scaleTabPage.yChkOnShowTickNo.CheckedChanged += yChkOnShowTicksNo_CheckedChanged;
            scaleTabPage.yChkOnShowTicks.CheckedChanged += yChkOnShowTicks_CheckedChanged;
            scaleTabPage.yNumMajorDiv.ValueChanged += yNumMajorDiv_ValueChanged;
            scaleTabPage.yNumMinorDiv.ValueChanged += yNumMinorDiv_ValueChanged;
            scaleTabPage.yIntInptDigits.ValueChanged += yIntInptDigits_ValueChanged;
            scaleTabPage.yIntInptFloatingPoints.ValueChanged += yIntInptFloatingPoints_ValueChanged;
            scaleTabPage.yChkBxFloatingPoints.CheckedChanged += yChkBxFloatingPoints_CheckedChanged;

            scaleTabPage.xFontCmbBx.SelectedIndexChanged += xFontCmbBx_SelectedIndexChanged;
            scaleTabPage.xStyleCmbBx.SelectedIndexChanged += xStyleCmbBx_SelectedIndexChanged;
            scaleTabPage.xSizeIntInpt.ValueChanged += xSizeIntInpt_ValueChanged;
            scaleTabPage.xMagnificationHCmbBx.SelectedIndexChanged += xMagnificationHCmbBx_SelectedIndexChanged;
            scaleTabPage.xMagnificationWCmbBx.SelectedIndexChanged += xMagnificationWCmbBx_SelectedIndexChanged;

            scaleTabPage.yFontCmbBx.SelectedIndexChanged += yFontCmbBx_SelectedIndexChanged;
            scaleTabPage.yStyleCmbBx.SelectedIndexChanged += yStyleCmbBx_SelectedIndexChanged;
            scaleTabPage.ySizeIntInpt.ValueChanged += ySizeIntInpt_ValueChanged;
            scaleTabPage.yMagnificationHCmbBx.SelectedIndexChanged += yMagnificationHCmbBx_SelectedIndexChanged;
            scaleTabPage.yMagnificationWCmbBx.SelectedIndexChanged += yMagnificationWCmbBx_SelectedIndexChanged;

            scaleTabPage.xChkOnShowGrid.CheckedChanged += xChkOnShowGrid_CheckedChanged;
            scaleTabPage.xCmbBxLineType.SelectedIndexChanged += xCmbBxLineType_SelectedIndexChanged;

            scaleTabPage.yChkOnShowGrid.CheckedChanged += yChkOnShowGrid_CheckedChanged;
            scaleTabPage.yCmbBxLineType.SelectedIndexChanged += yCmbBxLineType_SelectedIndexChanged;
        }

        /// <summary>
        /// Records the Y grid check state as an eCheckState in the temp struct, then re-derives the
        /// Y grid controls' enabled state from that stored value rather than from the control.
        /// </summary>
        private void yChkOnShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.ShowGridCheck = GetCheckedStatusofCheckboxControl(scaleTabPage.yChkOnShowGrid);
            EnableDisableOnShowYGridControls();
        }

        /// <summary>
        /// Stores the Y tick number check state, then updates the controls that depend on it.
        /// </summary>
        private void yChkOnShowTicksNo_CheckedChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.ShowTickNumberCheck = GetCheckedStatusofCheckboxControl(scaleTabPage.yChkOnShowTickNo);
            EnableDisableOnYShowTickNumbers();
        }

        /// <summary>
        /// Stores the Y tick check state, then updates the controls that depend on showing ticks.
        /// </summary>
        private void yChkOnShowTicks_CheckedChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.ShowTicksCheck = GetCheckedStatusofCheckboxControl(scaleTabPage.yChkOnShowTicks);
            EnableDisableControlsOnYShowTicks();
        }

        /// <summary>
        /// The division counts are narrowed to short to fit the struct fields.
        /// </summary>
        private void yNumMajorDiv_ValueChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.MajorDivisions = (short)scaleTabPage.yNumMajorDiv.Value;
        }

        private void yNumMinorDiv_ValueChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.MinorDivisions = (short)scaleTabPage.yNumMinorDiv.Value;
        }

        /// <summary>
        /// Digits and floating digits are stored as bytes.
        /// </summary>
        private void yIntInptDigits_ValueChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.Digits = (byte)scaleTabPage.yIntInptDigits.Value;
        }

        private void yIntInptFloatingPoints_ValueChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.FloatingDigit = (byte)scaleTabPage.yIntInptFloatingPoints.Value;
        }

        /// <summary>
        /// Stores whether the Y value shows floating points, then enables or disables the Y
        /// floating-point controls to match.
        /// </summary>
        private void yChkBxFloatingPoints_CheckedChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.EDisplayFloatingPoint = GetCheckedStatusofCheckboxControl(scaleTabPage.yChkBxFloatingPoints);
            EnableDisableYFloatingPointControls();
        }

        /// <summary>
        /// With no selection SelectedIndex is -1, which the byte cast turns into 255 in the default
        /// unchecked context. The dependent controls are then updated for the new font type.
        /// </summary>
        private void xFontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.Tick_byFontType = (byte)scaleTabPage.xFontCmbBx.SelectedIndex;
            EnableDisableOnXFontTypeChange();
        }

        /// <summary>
        /// Style and magnification values are converted from the combo's selection by
        /// RegistrationTextDlgHandlerHelper, the same helper that filled those combos in
        /// InitScaleTab.
        /// </summary>
        private void xStyleCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.TickTextStyle = RegistrationTextDlgHandlerHelper.GetTextStyle(scaleTabPage.xStyleCmbBx);
        }

        private void xSizeIntInpt_ValueChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.Tick_byFontWidth = (byte)scaleTabPage.xSizeIntInpt.Value;
        }

        private void xMagnificationHCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.TickHeightMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(scaleTabPage.xMagnificationHCmbBx);
        }

        private void xMagnificationWCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.TickWidthMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(scaleTabPage.xMagnificationWCmbBx);
        }

        /// <summary>
        /// Unlike the X font handler, this one also passes the selected item to SetFontInfo before
        /// updating the dependent Y controls.
        /// </summary>
        private void yFontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.Tick_byFontType = (byte)scaleTabPage.yFontCmbBx.SelectedIndex;
            SetFontInfo(scaleTabPage.yFontCmbBx.SelectedItem);
            EnableDisableOnYFontTypeChange();
        }

        private void yStyleCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.TickTextStyle = RegistrationTextDlgHandlerHelper.GetTextStyle(scaleTabPage.yStyleCmbBx);
        }

        private void ySizeIntInpt_ValueChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.Tick_byFontWidth = (byte)scaleTabPage.ySizeIntInpt.Value;
        }

        private void yMagnificationHCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.TickHeightMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(scaleTabPage.yMagnificationHCmbBx);
        }

        private void yMagnificationWCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.TickWidthMagnification = RegistrationTextDlgHandlerHelper.GetMagnification(scaleTabPage.yMagnificationWCmbBx);
        }

        /// <summary>
        /// Records the X grid check state, then re-derives the X grid controls from the stored
        /// value.
        /// </summary>
        private void xChkOnShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.ShowGridCheck = GetCheckedStatusofCheckboxControl(scaleTabPage.xChkOnShowGrid);
            EnableDisableOnShowXGridControls();
        }

        /// <summary>
        /// GetLineType turns the combo's current selection into the struct's line type, matching
        /// how PopulateScaleLineTypeCmbBx filled the combo from LineType.
        /// </summary>
        private void xCmbBxLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.LineType = GetLineType(scaleTabPage.xCmbBxLineType);
        }

        private void yCmbBxLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tempYScalePageStruct.LineType = GetLineType(scaleTabPage.yCmbBxLineType);
        }


        /// <summary>
        /// Grid type, line type and grid color controls are enabled only while the stored
        /// ShowGridCheck equals E_CHECKED. Any other state, including one that is neither checked
        /// nor unchecked, disables them.
        /// </summary>
        private void EnableDisableOnShowYGridControls()
        {
            if (tempYScalePageStruct.ShowGridCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.yLblGridType.Enabled = true;
                scaleTabPage.yCmbBxGridType.Enabled = true;
                scaleTabPage.yCmbBxGridType.Enabled = true;

                scaleTabPage.yLblLineType.Enabled = true;
                scaleTabPage.yCmbBxLineType.Enabled = true;

                scaleTabPage.yLblShowGridColor.Enabled = true;
                scaleTabPage.yShowGridColorPicker.Enabled = true;

                // Turning the grid on rebuilds the grid type list from the current GridType and
                // ShowTicksCheck, so it reflects tick changes made while the grid was off.
                PopulateYGridTypeCmbBx(ref scaleTabPage.yCmbBxGridType, tempYScalePageStruct.GridType, tempYScalePageStruct.ShowTicksCheck);
            }
            else
            {
                scaleTabPage.yLblGridType.Enabled = false;
                scaleTabPage.yCmbBxGridType.Enabled = false;

                scaleTabPage.yLblLineType.Enabled = false;
                scaleTabPage.yCmbBxLineType.Enabled = false;

                scaleTabPage.yLblShowGridColor.Enabled = false;
                scaleTabPage.yShowGridColorPicker.Enabled = false;
            }
        }

        /// <summary>
        /// X-axis counterpart of EnableDisableOnShowYGridControls, driven by
        /// tempXScalePageStruct.ShowGridCheck.
        /// </summary>
        private void EnableDisableOnShowXGridControls()
        {
            if (tempXScalePageStruct.ShowGridCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.xLblGridType.Enabled = true;
                scaleTabPage.xCmbBxGridType.Enabled = true;

                scaleTabPage.xLblLineType.Enabled = true;
                scaleTabPage.xCmbBxLineType.Enabled = true;

                scaleTabPage.xLblShowGridColor.Enabled = true;
                scaleTabPage.xShowGridColorPicker.Enabled = true;

                // Rebuilding here keeps the X grid type list consistent with the latest
                // ShowTicksCheck whenever the grid is turned on.
                PopulateXGridTypeCmbBx(ref scaleTabPage.xCmbBxGridType, tempXScalePageStruct.GridType, tempXScalePageStruct.ShowTicksCheck);
            }
            else
            {
                scaleTabPage.xLblGridType.Enabled = false;
                scaleTabPage.xCmbBxGridType.Enabled = false;

                scaleTabPage.xLblLineType.Enabled = false;
                scaleTabPage.xCmbBxLineType.Enabled = false;

                scaleTabPage.xLblShowGridColor.Enabled = false;
                scaleTabPage.xShowGridColorPicker.Enabled = false;

            }
        }
        #endregion
    }
}
