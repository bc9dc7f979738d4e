/*
 * Manages the bar list grid and the axis label tab of the bar chart properties dialog, working on
 * the BarChartCDC_LocalCopy object. The Delete, Up and Down handlers change entries of
 * BarGraphDataList, redraw the rows they touched with SetRowDataToGrid, and then work out again
 * from the selected grid row which buttons are enabled. ValidateBars checks the device of each
 * counted row, and DeleteUnusedBarCharCDCList trims the list to the bar count in intNumber.
 * InitLabelTab hooks the label events, fills the font combos, loads the CDC values and then sets
 * visibility. SetLabelTabDataInCDC writes the label controls back.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword
#pragma warning disable CS0169 // The field is never used
#pragma warning disable CS0414 // The field is assigned but its value is never used
#pragma warning disable CS0219
#pragma warning disable CS0649
#region Using directives

using System;
using System.Windows.Forms; 

using WindOINV3.Common.CommonMemberClasses; 
using WindOINV3.CDC; 
using WindOINV3.DialogManager; 
using WindOINV3.Drawing;
using TagManager;
using WindOINV4.TagManager;

using WindOINV3.Data;

#endregion


namespace WindOINV3.DialogEventHandlers
{
    partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        #region General_Tab

        #region EnableDisableDeleteBtn

        /// <summary>
        /// Enables Delete only when the grid has a current cell and a selected row whose Device
        /// cell differs from sUnregisterd, so a row already in the unregistered state cannot be
        /// cleared again; in every other case the button is disabled.
        /// </summary>
        private void EnableDisableDeleteBtn()
        {
            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
                dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                if (!dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells["Device"].Value.Equals(sUnregisterd))
                { dataPropertiesTabPage.btnDelete.Enabled = true; }
                else
                { dataPropertiesTabPage.btnDelete.Enabled = false; }
            }
            else
            {
                dataPropertiesTabPage.btnDelete.Enabled = false;
            }
        }

        #endregion
        
        /// <summary>
        /// Clears the selected bar instead of removing it: the entry at the row's index is replaced
        /// by a new BARGRAPHDATA, so the list length and the grid row count stay the same and later
        /// rows keep their positions.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int selectedIDx = 0;

            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
                dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                // The row index of the first selected row is used directly as the index into
                // BarGraphDataList, which relies on grid row i showing list entry i.
                selectedIDx = dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                BarChartCDC_LocalCopy.BarGraphDataList[selectedIDx] = new BARGRAPHDATA();
                // Only the cleared row is redrawn from the list; the other rows did not change.
                SetRowDataToGrid(dataPropertiesTabPage.grdSettings, selectedIDx);
            }

            // Runs after the redraw so that the button state reflects the new Device value of the
            // cleared row.
            EnableDisableDeleteBtn();
        }
        #region Up_Down_Btns
        /// <summary>
        /// Up is disabled for the first row (index 0) and whenever no row is selected, because
        /// there is nothing above row 0 to swap with.
        /// </summary>
        private void EnableDisableUpBtn()
        {
            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
                dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                if (dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex != 0)
                {
                    dataPropertiesTabPage.btnUp.Enabled = true;
                }
                else
                {
                    dataPropertiesTabPage.btnUp.Enabled = false;
                }
            }
            else
            {
                dataPropertiesTabPage.btnUp.Enabled = false;
            }
        }
        /// <summary>
        /// Swaps the selected entry with the one above it in BarGraphDataList and then mirrors the
        /// swap in the grid; for example, with row 3 selected, entries 3 and 2 trade places, both
        /// rows are redrawn and row 2 becomes selected, so repeated clicks keep moving the same bar
        /// upward.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int selectedIdx = 0;

            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
              dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                selectedIdx = dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;

                // This guard repeats the rule in EnableDisableUpBtn, so a click that arrives while
                // row 0 is selected leaves the list untouched.
                if (selectedIdx > 0)
                {
                    BARGRAPHDATA temp = BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx];
                    BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx] = BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx - 1];
                    BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx - 1] = temp;

                    SetRowDataToGrid(dataPropertiesTabPage.grdSettings, selectedIdx);
                    SetRowDataToGrid(dataPropertiesTabPage.grdSettings, selectedIdx - 1);
                    // Selecting the row at its new position keeps the moved bar selected, which is
                    // the row the following Up and Down state checks read.
                    dataPropertiesTabPage.grdSettings.Rows[selectedIdx - 1].Selected = true;
                }
            }

            // Both buttons are checked again because a move can bring the selection to the top or
            // to the bottom edge.
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }

        /// <summary>
        /// Down is disabled when the selected row is the last counted bar, that is when its index
        /// plus one equals intNumber.Value; with 5 bars, row 4 gives 4 + 1 = 5 and disables the
        /// button.
        /// </summary>
        private void EnableDisableDownBtn()
        {
            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
                dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                if ((dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex + 1) !=
                    dataPropertiesTabPage.intNumber.Value)
                {
                    dataPropertiesTabPage.btnDown.Enabled = true;
                }
                else
                {
                    dataPropertiesTabPage.btnDown.Enabled = false;
                }
            }
            else
            {
                dataPropertiesTabPage.btnDown.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors btnUp_Click toward the end of the list: the selected entry trades places with
        /// the next one, both rows are redrawn and the selection follows the moved bar to index +
        /// 1.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int selectedIdx = 0;

            if (dataPropertiesTabPage.grdSettings.CurrentCell != null &&
              dataPropertiesTabPage.grdSettings.SelectedRows.Count != 0)
            {
                selectedIdx = dataPropertiesTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;

                // The swap runs only for indexes 0 to 8, so index + 1 is at most 9 and only the
                // first ten entries ever take part in a move.
                if (selectedIdx < 9)
                {
                    BARGRAPHDATA temp = BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx];
                    BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx] = BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx + 1];
                    BarChartCDC_LocalCopy.BarGraphDataList[selectedIdx + 1] = temp;

                    SetRowDataToGrid(dataPropertiesTabPage.grdSettings, selectedIdx);
                    SetRowDataToGrid(dataPropertiesTabPage.grdSettings, selectedIdx + 1);
                    dataPropertiesTabPage.grdSettings.Rows[selectedIdx + 1].Selected = true;
                }
            }

            // Both buttons are checked again because the selection may now sit on the first or the
            // last counted row.
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }
        #endregion

        /// <summary>
        /// Returns true when the bar settings may be accepted. Each of the first intNumber.Value
        /// rows must have a Device value that is neither empty nor sUnregisterd and that passes the
        /// WORD_R_RW address check. The first failing row stops the loop, is selected and gets an
        /// error message.
        /// </summary>
        private bool ValidateBars()
        {
            bool validBarCharprop = true;

            if (dataPropertiesTabPage.intNumber.Value != 0)
            {
                for (int i = 0; i < dataPropertiesTabPage.intNumber.Value; i++)
                {
                    if (!dataPropertiesTabPage.grdSettings.Rows[i].Cells["Device"].Value.Equals(sUnregisterd) &&
                        !string.IsNullOrEmpty(dataPropertiesTabPage.grdSettings.Rows[i].Cells["Device"].Value.ToString()))
                    {
                        // An address that fails the check switches the dialog to the data tab
                        // before selecting the row, so the user sees the row that the error
                        // message refers to.
                        if (!WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddress(dataPropertiesTabPage.grdSettings.Rows[i].Cells["Device"].Value.ToString(), "WORD_R_RW"))
                        {
                            partObjectPropertiesDialog.tabControl1.SelectedTab = dataTbItem;
                            dataPropertiesTabPage.grdSettings.Rows[i].Selected = true;
                            MessageBox.Show(errMessageInvalidAddress, dialogTitleString,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            validBarCharprop = false;
                            break;
                        }
                    }
                    else
                    {
                        // An empty or unregistered device is reported with its own message, and
                        // the row is selected once the user has dismissed it with OK.
                        if (MessageBox.Show(errorEmptyDevice, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error)
                            == DialogResult.OK)
                        {
                            dataPropertiesTabPage.grdSettings.Rows[i].Selected = true;
                        }
                        validBarCharprop = false;
                        break;
                    }
                }
            }
            else
            {
                // With zero bars there is no row to check; the user confirms with a Yes/No
                // warning, Yes keeps the result true and No makes the validation fail.
                if (MessageBox.Show(errMessageBarInvalid, dialogTitleString,
                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    validBarCharprop = false;
                }
            }

            return validBarCharprop;
        }

        /// <summary>
        /// Removes list entries beyond the bar count, working from the end so that each RemoveAt
        /// index is still valid; with 8 entries and a count of 5, indexes 7, 6 and 5 are removed.
        /// When the count is equal or larger, nothing is removed and the list is not extended.
        /// </summary>
        private void DeleteUnusedBarCharCDCList()
        {
            int crntBarCharPropCount = BarChartCDC_LocalCopy.BarGraphDataList.Count;
            int newBarCharPropCount = dataPropertiesTabPage.intNumber.Value;

            if (crntBarCharPropCount > newBarCharPropCount)
            {
                for (int bar = crntBarCharPropCount; bar > newBarCharPropCount; bar--)
                {
                    BarChartCDC_LocalCopy.BarGraphDataList.RemoveAt(bar - 1);
                }
            }
        }

        /// <summary>
        /// Each of the three device text boxes is turned into its CDC device value through
        /// GetDeviceAddressForCDCValues and stored in the origin, minimum and maximum fields.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
             BarChartCDC_LocalCopy.OriginDevice =
                GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice);

            BarChartCDC_LocalCopy.MinDevice =
                GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice);

            BarChartCDC_LocalCopy.MaxDevice =
                GetDeviceAddressForCDCValues(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice);
        }

        /// <summary>
        /// Copies the text box contents into the CDC first and then writes those CDC values back
        /// into the same boxes, so each box ends up showing the value produced by
        /// GetDeviceAddressForCDCValues for its own text.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();

            UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice,BarChartCDC_LocalCopy.OriginDevice);
            UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, BarChartCDC_LocalCopy.MinDevice);
            UpdateTextBoxValues(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, BarChartCDC_LocalCopy.MaxDevice);
        }

        #endregion General_Tab

        #region Label_Tab
        /// <summary>
        /// The order matters: events are hooked before the CDC values are loaded, so setting
        /// Checked, Value or SelectedIndex in GetLabelTabDataFromCDC raises the handlers whenever a
        /// value changes. Visibility is set last, because ShowHideLabelTabControls reads the
        /// checkbox states that the load has just set.
        /// </summary>
        protected void InitLabelTab()
        {
            SubscribeEventsForLabelTab();

            FillLabelTabFontCombo(labelPropertiesTabPage.cmbFontXAxis);
            FillLabelTabFontCombo(labelPropertiesTabPage.cmbFontYAxis);          

            // An axis counts as using the text manager only when its label is shown and its own
            // text browser flag (UseTextBrowser for X, YUseTextBrowser for Y) is checked; these
            // two flags drive the text ID controls and the colour pickers' TMC button.
            xUseTextManagerChecked = BarChartCDC_LocalCopy.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED &&
                                     BarChartCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED;

            yUseTextManagerChecked = BarChartCDC_LocalCopy.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED &&
                                     BarChartCDC_LocalCopy.YUseTextBrowser == eCheckState.E_CHECKED;

            labelPropertiesTabPage.colorPickerXAxis.ShowTMCBtn = xUseTextManagerChecked;
            labelPropertiesTabPage.colorPickerYAxis.ShowTMCBtn = yUseTextManagerChecked;

            GetLabelTabDataFromCDC();

            ShowHideLabelTabControls();
        }
        private void SubscribeEventsForLabelTab()
        {
            labelPropertiesTabPage.cmbFontXAxis.SelectedIndexChanged += cmbFontXAxis_SelectedIndexChanged;
            labelPropertiesTabPage.cmbFontYAxis.SelectedIndexChanged += cmbFontYAxis_SelectedIndexChanged;

            labelPropertiesTabPage.chkUseTextManager.CheckedChanged += chkUseTextManager_CheckedChanged;

            labelPropertiesTabPage.chkXAxis.CheckedChanged += chkXAxis_CheckedChanged;
            labelPropertiesTabPage.chkYAxis.CheckedChanged += chkYAxis_CheckedChanged;

            labelPropertiesTabPage.numTextIdXAxis.ValueChanged += numTextIdXAxis_ValueChanged;
            labelPropertiesTabPage.numTextIdYAxis.ValueChanged += numTextIdYAxis_ValueChanged;

            labelPropertiesTabPage.btnTextIdXAxis.Click += btnTextID_Click;
            labelPropertiesTabPage.btnTextIdYAxis.Click += btnTextID_Click;
        }
        /// <summary>
        /// Fills the combo with the font items and then selects the font stored for the axis that
        /// the combo belongs to, matched by control name. A stored index of -1 means no font was
        /// chosen and selects the default font instead.
        /// </summary>
        private void FillLabelTabFontCombo(DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx)
        {
            SetItemsOfFontCombo(comboBoxEx);

            if (comboBoxEx.Name == labelPropertiesTabPage.cmbFontXAxis.Name)
            {
                if (BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex == -1)
                {
                    SetDefaultFont(comboBoxEx);
                }
                else
                {
                    comboBoxEx.SelectedIndex = BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex;
                }
            }
            else if (comboBoxEx.Name == labelPropertiesTabPage.cmbFontYAxis.Name)
            {
                if (BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex == -1)
                {
                    SetDefaultFont(comboBoxEx);
                }
                else
                {
                    comboBoxEx.SelectedIndex = BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex;
                }
            }
        }

        /// <summary>
        /// Copies the CDC label settings into the label tab controls. The shared Use Text Manager
        /// box is checked when either axis has its text browser flag set.
        /// </summary>
        private void GetLabelTabDataFromCDC()
        {
            labelPropertiesTabPage.chkUseTextManager.Checked = BarChartCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED||
                                                               BarChartCDC_LocalCopy.YUseTextBrowser == eCheckState.E_CHECKED ? true : false;

            labelPropertiesTabPage.colorPickerXAxis.SelectedColor =
                BarChartCDC_LocalCopy.AxisData.XScalePageStr.LabelColor;

            labelPropertiesTabPage.colorPickerYAxis.SelectedColor =
                BarChartCDC_LocalCopy.AxisData.YScalePageStr.LabelColor;

            labelPropertiesTabPage.chkXAxis.Checked = BarChartCDC_LocalCopy.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED ? true : false;
            labelPropertiesTabPage.chkYAxis.Checked = BarChartCDC_LocalCopy.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED ? true : false;
           
            //If both the boxes are unchecked than disable the checkbox of usetextmanager
            if(!labelPropertiesTabPage.chkXAxis.Checked && !labelPropertiesTabPage.chkYAxis.Checked)
            {
                labelPropertiesTabPage.chkUseTextManager.Enabled = false;
            }

            labelPropertiesTabPage.numTextIdXAxis.Value = BarChartCDC_LocalCopy.AxisData.XScalePageStr.TextID;
            labelPropertiesTabPage.numTextIdYAxis.Value = BarChartCDC_LocalCopy.AxisData.YScalePageStr.TextID;

            labelPropertiesTabPage.txtTextXAxis.Text = BarChartCDC_LocalCopy.AxisData.XScalePageStr.Text;
            labelPropertiesTabPage.txtTextYAxis.Text = BarChartCDC_LocalCopy.AxisData.YScalePageStr.Text;

            // Here the text browser flags are read from newPartLabelCDC, not from
            // BarChartCDC_LocalCopy. When the flag is set and the label is shown, the text typed
            // in the box is replaced by the message string. The ID is lowered by one before the
            // lookup, so text ID 1 reads entry 0 of the display-text group.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED &&BarChartCDC_LocalCopy.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                labelPropertiesTabPage.txtTextXAxis.Text =
                    WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                    (BarChartCDC_LocalCopy.AxisData.XScalePageStr.TextID - 1));
            }

            if (newPartLabelCDC.YUseTextBrowser == eCheckState.E_CHECKED && BarChartCDC_LocalCopy.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                labelPropertiesTabPage.txtTextYAxis.Text =
                    WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                    (BarChartCDC_LocalCopy.AxisData.YScalePageStr.TextID - 1));
            }

            // The font selection repeats the rule from FillLabelTabFontCombo: -1 selects the
            // default font, and any other value is used directly as the combo index.
            if (BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex == -1)
            {
                SetDefaultFont(labelPropertiesTabPage.cmbFontXAxis);
            }
            else
            {
                labelPropertiesTabPage.cmbFontXAxis.SelectedIndex = BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex;
            }
                      

            if (BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex == -1)
            {
                SetDefaultFont(labelPropertiesTabPage.cmbFontYAxis);
            }
            else
            {
                labelPropertiesTabPage.cmbFontYAxis.SelectedIndex = BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex;
            }
        }
        /// <summary>
        /// Group boxes and their checkboxes are shown according to ShowXAxisGrpBx and
        /// ShowYAxisGrpBx. Each axis is then enabled from its checkbox. The text ID step runs last
        /// and may disable or hide some of the controls just enabled.
        /// </summary>
        protected void ShowHideLabelTabControls()
        {
            labelPropertiesTabPage.grpXAxis.Visible = ShowXAxisGrpBx;
            labelPropertiesTabPage.chkXAxis.Visible = ShowXAxisGrpBx;

            labelPropertiesTabPage.grpYAxis.Visible = ShowYAxisGrpBx;
            labelPropertiesTabPage.chkYAxis.Visible = ShowYAxisGrpBx;

            EnableDisableXAxisLabelTabControls(labelPropertiesTabPage.chkXAxis.Checked);
            EnableDisableYAxisLabelTabControls(labelPropertiesTabPage.chkYAxis.Checked);

            // The text ID controls appear only when the axis label is checked and the axis uses
            // the text manager; in every other case the else branch of the show/hide method sets
            // up free text entry.
            ShowHideXAxisLabelTextIDControls(xUseTextManagerChecked && labelPropertiesTabPage.chkXAxis.Checked);
            ShowHideYAxisLabelTextIDControls(yUseTextManagerChecked && labelPropertiesTabPage.chkYAxis.Checked);
        }

        private void EnableDisableXAxisLabelTabControls(bool enable)
        {
            labelPropertiesTabPage.lblFontXAxis.Enabled = enable;
            labelPropertiesTabPage.cmbFontXAxis.Enabled = enable;

            labelPropertiesTabPage.lblTextXAxis.Enabled = enable;
            labelPropertiesTabPage.txtTextXAxis.Enabled = enable;

            labelPropertiesTabPage.lblColorXAxis.Enabled = enable;
            labelPropertiesTabPage.colorPickerXAxis.Enabled = enable;
        }
        private void EnableDisableYAxisLabelTabControls(bool enable)
        {
            labelPropertiesTabPage.lblFontYAxis.Enabled = enable;
            labelPropertiesTabPage.cmbFontYAxis.Enabled = enable;

            labelPropertiesTabPage.lblTextYAxis.Enabled = enable;
            labelPropertiesTabPage.txtTextYAxis.Enabled = enable;

            labelPropertiesTabPage.lblColorYAxis.Enabled = enable;
            labelPropertiesTabPage.colorPickerYAxis.Enabled = enable;
        }

        /// <summary>
        /// When shown, the label text comes from the message browser for the current text ID and
        /// cannot be edited or restyled. The font is set from the selected language: English picks
        /// index 0, Japanese 1 and Chinese 2. Any other language leaves the current selection. When
        /// hidden, the text box becomes editable only if the axis is checked and Use Text Manager
        /// is unchecked. The font controls follow the axis checkbox, and an unchecked axis keeps
        /// its text visible but disabled.
        /// </summary>
        private void ShowHideXAxisLabelTextIDControls(bool show)
        {
            labelPropertiesTabPage.lblTextIdXAxis.Visible = show;
            labelPropertiesTabPage.numTextIdXAxis.Visible = show;
            labelPropertiesTabPage.btnTextIdXAxis.Visible = show;

            if (show)
            {
                labelPropertiesTabPage.txtTextXAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                    WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (labelPropertiesTabPage.numTextIdXAxis.Value - 1));

                labelPropertiesTabPage.txtTextXAxis.Enabled = false;
                labelPropertiesTabPage.lblTextXAxis.Enabled = false;
                labelPropertiesTabPage.lblTextXAxis.Visible = false;

                labelPropertiesTabPage.lblFontXAxis.Enabled = false;
                labelPropertiesTabPage.cmbFontXAxis.Enabled = false;              

                WindLDR.Globals.WindLDROptions.WindLDROptionsData wnvOptionsData = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;

                if (string.Equals(wnvOptionsData.SelectedLanguage, "English"))
                {
                    labelPropertiesTabPage.cmbFontXAxis.SelectedIndex = 0;
                }
                else if (string.Equals(wnvOptionsData.SelectedLanguage, "Japanese"))
                {
                    labelPropertiesTabPage.cmbFontXAxis.SelectedIndex = 1;
                }
                else if (string.Equals(wnvOptionsData.SelectedLanguage, "Chinese"))
                {
                    labelPropertiesTabPage.cmbFontXAxis.SelectedIndex = 2;
                }
            }
            else
            {
                if (!labelPropertiesTabPage.chkUseTextManager.Checked && labelPropertiesTabPage.chkXAxis.Checked)
                {
                    labelPropertiesTabPage.txtTextXAxis.Enabled = true;
                    labelPropertiesTabPage.txtTextXAxis.Visible = true;
                    labelPropertiesTabPage.lblTextXAxis.Enabled = true;
                    labelPropertiesTabPage.lblTextXAxis.Visible = true;

                }
                else
                {
                    labelPropertiesTabPage.txtTextXAxis.Enabled = false;
                    labelPropertiesTabPage.lblTextXAxis.Enabled = false;
                }

                if (labelPropertiesTabPage.chkXAxis.Checked)
                {
                    labelPropertiesTabPage.lblFontXAxis.Enabled = true;
                    labelPropertiesTabPage.cmbFontXAxis.Enabled = true;
                }
                else if (!labelPropertiesTabPage.chkXAxis.Checked)
                {
                    labelPropertiesTabPage.txtTextXAxis.Enabled = false;
                    labelPropertiesTabPage.txtTextXAxis.Visible = true;
                    labelPropertiesTabPage.lblTextXAxis.Enabled = false;
                    labelPropertiesTabPage.lblTextXAxis.Visible = true;
                }
            }
        }
        /// <summary>
        /// Works like the X axis method, with one difference: when the axis is checked and Use Text
        /// Manager is also checked, neither branch runs. The text and font controls then keep the
        /// state that EnableDisableYAxisLabelTabControls gave them. Here the font controls are also
        /// made visible, not only enabled.
        /// </summary>
        private void ShowHideYAxisLabelTextIDControls(bool show)
        {
            labelPropertiesTabPage.lblTextIdYAxis.Visible = show;
            labelPropertiesTabPage.numTextIdYAxis.Visible = show;
            labelPropertiesTabPage.btnTextIdYAxis.Visible = show;

            if (show)
            {
                labelPropertiesTabPage.txtTextYAxis.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                    WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (labelPropertiesTabPage.numTextIdYAxis.Value - 1));

                labelPropertiesTabPage.txtTextYAxis.Enabled = false;
                labelPropertiesTabPage.lblTextYAxis.Enabled = false;
                labelPropertiesTabPage.lblTextYAxis.Visible = false;   

                labelPropertiesTabPage.cmbFontYAxis.Enabled = false;
                labelPropertiesTabPage.lblFontYAxis.Enabled = false;

                WindLDR.Globals.WindLDROptions.WindLDROptionsData wnvOptionsData = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;

                if (string.Equals(wnvOptionsData.SelectedLanguage, "English"))
                {
                    labelPropertiesTabPage.cmbFontYAxis.SelectedIndex = 0;
                }
                else if (string.Equals(wnvOptionsData.SelectedLanguage, "Japanese"))
                {
                    labelPropertiesTabPage.cmbFontYAxis.SelectedIndex = 1;
                }
                else if (string.Equals(wnvOptionsData.SelectedLanguage, "Chinese"))
                {
                    labelPropertiesTabPage.cmbFontYAxis.SelectedIndex = 2;
                }            
            }
            else
            {
                if (labelPropertiesTabPage.chkYAxis.Checked && !labelPropertiesTabPage.chkUseTextManager.Checked)
                {
                    if (!labelPropertiesTabPage.chkUseTextManager.Checked && labelPropertiesTabPage.chkYAxis.Checked) 
                    {
                        labelPropertiesTabPage.txtTextYAxis.Enabled = true;
                        labelPropertiesTabPage.txtTextYAxis.Visible = true;
                        labelPropertiesTabPage.lblTextYAxis.Enabled = true;
                        labelPropertiesTabPage.lblTextYAxis.Visible = true;

                    }
                    else
                    {
                        labelPropertiesTabPage.txtTextYAxis.Enabled = false;
                        labelPropertiesTabPage.lblTextYAxis.Enabled = false;
                    }

                    if (labelPropertiesTabPage.chkYAxis.Checked)
                    {
                        labelPropertiesTabPage.cmbFontYAxis.Enabled = true;
                        labelPropertiesTabPage.cmbFontYAxis.Visible = true;
                        labelPropertiesTabPage.lblFontYAxis.Enabled = true;
                        labelPropertiesTabPage.lblFontYAxis.Visible = true;
                    }
                }

                else if (!labelPropertiesTabPage.chkYAxis.Checked)
                {
                    labelPropertiesTabPage.txtTextYAxis.Enabled = false;
                    labelPropertiesTabPage.txtTextYAxis.Visible = true;
                    labelPropertiesTabPage.lblTextYAxis.Enabled = false;
                    labelPropertiesTabPage.lblTextYAxis.Visible = true;
                }
            }
        }

        /// <summary>
        /// Writes the label tab controls back into the CDC. Colour, visibility, text ID, text and
        /// font index go to BarChartCDC_LocalCopy, while the two text browser flags go to
        /// newPartLabelCDC and come from the cached flags, not from the checkbox.
        /// </summary>
        protected void SetLabelTabDataInCDC()
        {
            BarChartCDC_LocalCopy.AxisData.XScalePageStr.LabelColor =
                labelPropertiesTabPage.colorPickerXAxis.SelectedColor;

            BarChartCDC_LocalCopy.AxisData.YScalePageStr.LabelColor =
                labelPropertiesTabPage.colorPickerYAxis.SelectedColor;

            BarChartCDC_LocalCopy.AxisData.XScalePageStr.ShowLableCheck =
                labelPropertiesTabPage.chkXAxis.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            BarChartCDC_LocalCopy.AxisData.YScalePageStr.ShowLableCheck =
                labelPropertiesTabPage.chkYAxis.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            newPartLabelCDC.UseTextBrowser =
                xUseTextManagerChecked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            newPartLabelCDC.YUseTextBrowser =
                yUseTextManagerChecked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;  

            BarChartCDC_LocalCopy.AxisData.XScalePageStr.TextID = labelPropertiesTabPage.numTextIdXAxis.Value;
            BarChartCDC_LocalCopy.AxisData.YScalePageStr.TextID = labelPropertiesTabPage.numTextIdYAxis.Value;

            BarChartCDC_LocalCopy.AxisData.XScalePageStr.Text = labelPropertiesTabPage.txtTextXAxis.Text;
            BarChartCDC_LocalCopy.AxisData.YScalePageStr.Text = labelPropertiesTabPage.txtTextYAxis.Text;

            // SelectedIndex is -1 when nothing is selected, and FillLabelTabFontCombo and
            // GetLabelTabDataFromCDC turn that -1 back into the default font the next time the tab
            // is loaded.
            BarChartCDC_LocalCopy.AxisData.XScalePageStr.FontIndex = labelPropertiesTabPage.cmbFontXAxis.SelectedIndex;
            BarChartCDC_LocalCopy.AxisData.YScalePageStr.FontIndex = labelPropertiesTabPage.cmbFontYAxis.SelectedIndex;

        }
        #endregion Label_Tab
    }
}
