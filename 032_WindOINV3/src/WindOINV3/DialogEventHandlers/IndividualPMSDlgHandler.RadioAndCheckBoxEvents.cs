/*
 * Keeps the visibility, enabled state, ranges and values of the dialog's operating time (OT) and
 * operation count (OC) threshold controls in step with its check boxes, radio buttons and data
 * type combo boxes. Each section has a value mode, with numeric threshold inputs whose Maximum
 * follows the selected data type, and a device mode, with text boxes and buttons; its radio
 * handlers show one group and hide the other. The controls form a chain: the measure check box
 * enables the report threshold check box, which shows the mode radio buttons, and level 3 needs
 * level 2 fully checked. One-shot flags such as updateOTCmbDataType and level2OTFlag are cleared
 * after first use.
 */
#region using..

using System;
using System.Windows.Forms;

using WindOINV3.CDC;
using WindOINV3.DialogManager;

#endregion

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        #region Operating time event hnadlers

        //Radio button value changed
        private void radioValue_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when the radio gains and when it loses the check: gaining sets up value
            // mode, losing resets the numeric thresholds in the else branch below.
            if (IndividualPMSDialog.radioValue.Checked)
            {
                IndividualPMSDialog.grpOTValue.Visible = true;
                IndividualPMSDialog.grpDevice.Visible = false;

                #region If multi flag is checked...

                // With MultiFlag set, the data type combo is filled and given a default only when
                // value mode is entered with nothing selected and updateOTCmbDataType is still
                // true.
                if (preventiveMaintananceCDC.MultiFlag)
                {
                    if (updateOTCmbDataType && IndividualPMSDialog.cmbDataType.SelectedIndex == -1)
                    {
                        // The combo is filled before SelectedIndex is set because setting index 0
                        // on an empty ComboBox throws ArgumentOutOfRangeException.
                        FillDataTypeComboBox(0);
                        IndividualPMSDialog.cmbDataType.SelectedIndex = 0;
                        // Clearing the flag makes the fill happen at most once, even if the
                        // selection later returns to -1.
                        updateOTCmbDataType = false;
                    }

                    // The combo is enabled on every value-mode entry under MultiFlag, whether or
                    // not it was just filled.
                    IndividualPMSDialog.cmbDataType.Enabled = true;
                }

                #endregion

                //Enable or disable the threshold LV.1
                if (IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                {
                    // Level 1 input becomes usable only once a data type is chosen; its range is
                    // not changed here.
                    IndividualPMSDialog.ipOTThersholdLV1.Enabled = true;

                    // level2OTFlag enables the level 2 check box only on the first value-mode
                    // entry that has a data type; after that its enabled state is left as other
                    // code sets it.
                    if (level2OTFlag)
                    {
                        IndividualPMSDialog.ckhLevel2.Enabled = true;
                        level2OTFlag = false;
                    }
                }
                else
                    IndividualPMSDialog.ipOTThersholdLV1.Enabled = false;

                #region If the level 2 check box is checked...

                // Level 3 is enabled only while level 2 is fully checked; a check box in the
                // Indeterminate state still reports Checked as true, so the CheckState test keeps
                // that state out.
                if (IndividualPMSDialog.ckhLevel2.Checked && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                    IndividualPMSDialog.chkLevel3.Enabled = true;
                else
                    IndividualPMSDialog.chkLevel3.Enabled = false;

                // Example: with data type index 0 the level 2 range becomes 1 to 65535, the
                // largest 2 byte unsigned value; with index 1 it becomes 1 to 4294967295, the
                // largest 4 byte unsigned value; any other index keeps the previous Maximum.
                if (IndividualPMSDialog.ckhLevel2.Checked && IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                {
                    // Minimum is raised back to 1 because the reset branch below lowers it to 0
                    // when level 2 is unchecked.
                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 1;

                    //if 2 byte unsigned is selected...
                    if (IndividualPMSDialog.cmbDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = 65535;

                    //if 4 byte unsigned is selected...
                    else if (IndividualPMSDialog.cmbDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOTThersholdLV2.Maximum = 4294967295;

                    // The level 2 report device label, text box and button share the threshold
                    // input's enabled state, so the whole row turns on together.
                    IndividualPMSDialog.ipOTThersholdLV2.Enabled = true;
                    IndividualPMSDialog.lblReportDevice2.Enabled = true;
                    IndividualPMSDialog.txtReportDevice2.Enabled = true;
                    IndividualPMSDialog.btnValueOTReportDevice2.Enabled = true;
                }
                else
                {
                    // Without level 2 checked or without a data type the whole level 2 row is
                    // disabled, but its value and range are left as they are.
                    IndividualPMSDialog.ipOTThersholdLV2.Enabled = false;
                    IndividualPMSDialog.lblReportDevice2.Enabled = false;
                    IndividualPMSDialog.txtReportDevice2.Enabled = false;
                    IndividualPMSDialog.btnValueOTReportDevice2.Enabled = false;
                }

                #endregion

                #region If the level 3 check box is checked...

                // Level 3 also requires a data type selection before its limits are set and it is
                // enabled.
                if (IndividualPMSDialog.chkLevel3.Checked && IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                {
                    // Same rules as level 2: Minimum is restored to 1 and, for example, index 1
                    // gives a range of 1 to 4294967295.
                    IndividualPMSDialog.ipOTThersholdLV3.Minimum = 1;

                    //if 2 byte unsigned is selected...
                    if (IndividualPMSDialog.cmbDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOTThersholdLV3.Maximum = 65535;

                    //if 4 byte unsigned is selected...
                    else if (IndividualPMSDialog.cmbDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOTThersholdLV3.Maximum = 4294967295;

                    // The level 3 report device controls are enabled together with the level 3
                    // threshold input.
                    IndividualPMSDialog.ipOTThersholdLV3.Enabled = true;
                    IndividualPMSDialog.lblReportDevice3.Enabled = true;
                    IndividualPMSDialog.txtReportDevice3.Enabled = true;
                    IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.ipOTThersholdLV3.Enabled = false;
                    IndividualPMSDialog.lblReportDevice3.Enabled = false;
                    IndividualPMSDialog.txtReportDevice3.Enabled = false;
                    IndividualPMSDialog.btnValueOTReportDevice3.Enabled = false;
                }

                #endregion
            }
            else
            {
                // Resets the value-mode inputs when the radio loses its check: level 1 returns to
                // 1, and level 2 and level 3 each return to 1 if their check box is checked or to
                // 0 if not.
                IndividualPMSDialog.ipOTThersholdLV1.Value = 1;

                if (IndividualPMSDialog.ckhLevel2.Checked)
                    IndividualPMSDialog.ipOTThersholdLV2.Value = 1;
                else
                {
                    // Minimum is lowered before Value is set to 0 so the new value does not fall
                    // below the range.
                    IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOTThersholdLV2.Value = 0;
                }

                if (IndividualPMSDialog.chkLevel3.Checked)
                    IndividualPMSDialog.ipOTThersholdLV3.Value = 1;
                else
                {
                    // Same order as for level 2: Minimum first, then Value 0.
                    IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;
                    IndividualPMSDialog.ipOTThersholdLV3.Value = 0;
                }
            }

            // Set on both check and uncheck, so every change of this radio sets AltTFlag.
            AltTFlag = true;
        }

        //Radio button device changed
        private void radioDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Device mode is set up only when this radio gains the check; on losing it only the
            // three device threshold text boxes are cleared, and the value-mode inputs are not
            // touched here.
            if (IndividualPMSDialog.radioDevice.Checked)
                SetOTDeviceThreshold();

            //For Value block visibility based on check box and radio button...
            else
            {
                IndividualPMSDialog.txtOTThersholdLV1.Text = string.Empty;
                IndividualPMSDialog.txtOTThersholdLV2.Text = string.Empty;
                IndividualPMSDialog.txtOTThersholdLV3.Text = string.Empty;
            }

            AltTFlag = true;
        }

        //Set operating time device threshold value...
        private void SetOTDeviceThreshold()
        {
            // The device group is shown before EnableDisableControlForBlankThresholdOT and the
            // value group hidden after it; the level rows below set their own controls later, so
            // their states take effect last.
            IndividualPMSDialog.grpDevice.Visible = true;
            EnableDisableControlForBlankThresholdOT(true);
            IndividualPMSDialog.grpOTValue.Visible = false;

            // Same rule as in value mode: level 3 is enabled only while level 2 is fully checked,
            // not indeterminate.
            if (IndividualPMSDialog.ckhLevel2.Checked && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                IndividualPMSDialog.chkLevel3.Enabled = true;
            else
                IndividualPMSDialog.chkLevel3.Enabled = false;

            //For Value block visibility based on level 2 check box...
            if (IndividualPMSDialog.ckhLevel2.Checked)
            {
                // Unlike value mode, device mode does not require a data type; only the level 2
                // check box decides whether its text box, browse button and report device controls
                // are usable.
                IndividualPMSDialog.txtOTThersholdLV2.Enabled = true;
                IndividualPMSDialog.btnOTThersholdLV2.Enabled = true;
                IndividualPMSDialog.lblReportDevice2.Enabled = true;
                IndividualPMSDialog.txtReportDevice2.Enabled = true;
                IndividualPMSDialog.btnValueOTReportDevice2.Enabled = true;
            }
            else
            {
                IndividualPMSDialog.txtOTThersholdLV2.Enabled = false;
                IndividualPMSDialog.btnOTThersholdLV2.Enabled = false;
                IndividualPMSDialog.lblReportDevice2.Enabled = false;
                IndividualPMSDialog.txtReportDevice2.Enabled = false;
                IndividualPMSDialog.btnValueOTReportDevice2.Enabled = false;
            }

            //For Value block visibility based on level 3 check box...
            if (IndividualPMSDialog.chkLevel3.Checked)
            {
                // The level 3 row follows only chkLevel3.Checked, without testing level 2 here.
                IndividualPMSDialog.txtOTThersholdLV3.Enabled = true;
                IndividualPMSDialog.btnOTThersholdLV3.Enabled = true;
                IndividualPMSDialog.lblReportDevice3.Enabled = true;
                IndividualPMSDialog.txtReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
            }
            else
            {
                IndividualPMSDialog.txtOTThersholdLV3.Enabled = false;
                IndividualPMSDialog.btnOTThersholdLV3.Enabled = false;
                IndividualPMSDialog.lblReportDevice3.Enabled = false;
                IndividualPMSDialog.txtReportDevice3.Enabled = false;
                IndividualPMSDialog.btnValueOTReportDevice3.Enabled = false;
            }
        }

        #endregion 
        #region Operation count event handlers

        //Radio button device changed
        private void radioOCDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Operation count counterpart of radioDevice_CheckedChanged: gaining the check sets up
            // device mode, losing it clears the three OC device threshold text boxes.
            if (IndividualPMSDialog.radioOCDevice.Checked)
                SetOCDeviceThreshold();

            //For Value block visibility based on check box and radio button...
            else
            {
                IndividualPMSDialog.txtOCThersholdLV1.Text = string.Empty;
                IndividualPMSDialog.txtOCThersholdLV2.Text = string.Empty;
                IndividualPMSDialog.txtOCThersholdLV3.Text = string.Empty;
            }

            // Set whether the radio gained or lost the check.
            AltTFlag = true;
        }

        //Set operation count device threshold value...
        private void SetOCDeviceThreshold()
        {
            // Operation count counterpart of SetOTDeviceThreshold, with
            // EnableDisableControlForBlankThresholdOC called between showing the device group and
            // hiding the value group.
            IndividualPMSDialog.grpOCDevice.Visible = true;
            EnableDisableControlForBlankThresholdOC(true);
            IndividualPMSDialog.grpOCValue.Visible = false;

            // Level 3 is enabled only while OC level 2 is fully checked, not indeterminate.
            if (IndividualPMSDialog.ckhOCLevel2.Checked && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                IndividualPMSDialog.ckhOCLevel3.Enabled = true;
            else
                IndividualPMSDialog.ckhOCLevel3.Enabled = false;

            //For Value block visibility based on level 2 check box...
            if (IndividualPMSDialog.ckhOCLevel2.Checked)
            {
                // Only the OC level 2 check box decides this row; no data type is required in
                // device mode.
                IndividualPMSDialog.txtOCThersholdLV2.Enabled = true;
                IndividualPMSDialog.btnOCThersholdLV2.Enabled = true;
                IndividualPMSDialog.lblOCReportDevice2.Enabled = true;
                IndividualPMSDialog.txtOCReportDevice2.Enabled = true;
                IndividualPMSDialog.btnValueOcReportDevice2.Enabled = true;
            }
            else
            {
                IndividualPMSDialog.txtOCThersholdLV2.Enabled = false;
                IndividualPMSDialog.btnOCThersholdLV2.Enabled = false;
                IndividualPMSDialog.lblOCReportDevice2.Enabled = false;
                IndividualPMSDialog.txtOCReportDevice2.Enabled = false;
                IndividualPMSDialog.btnValueOcReportDevice2.Enabled = false;
            }

            //For Value block visibility based on level 3 check box...
            if (IndividualPMSDialog.ckhOCLevel3.Checked)
            {
                IndividualPMSDialog.txtOCThersholdLV3.Enabled = true;
                IndividualPMSDialog.btnOCThersholdLV3.Enabled = true;
                IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
            }
            else
            {
                IndividualPMSDialog.txtOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.btnOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.lblOCReportDevice3.Enabled = false;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = false;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = false;
            }
        }

        //Radio button Value changed
        private void radioOCValue_CheckedChanged(object sender, EventArgs e)
        {
            // Operation count counterpart of the operating time value handler: the same one-shot
            // combo fill, the one-shot level 2 enable and the same ranges per data type index.
            if (IndividualPMSDialog.radioOCValue.Checked)
            {
                IndividualPMSDialog.grpOCValue.Visible = true;
                IndividualPMSDialog.grpOCDevice.Visible = false;

                #region If multi flag is checked...

                if (preventiveMaintananceCDC.MultiFlag)
                {
                    // Fills only once per updateOCCmbDataType and only when nothing is selected;
                    // FillDataTypeComboBox runs before SelectedIndex is set so that index 0
                    // exists.
                    if (updateOCCmbDataType && IndividualPMSDialog.cmbOCDataType.SelectedIndex == -1)
                    {
                        FillDataTypeComboBox(1);
                        IndividualPMSDialog.cmbOCDataType.SelectedIndex = 0;
                        updateOCCmbDataType = false;
                    }

                    IndividualPMSDialog.cmbOCDataType.Enabled = true;
                }

                #endregion

                //Enable or Disable threshold LV.1
                if (IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                {
                    IndividualPMSDialog.ipOCThersholdLV1.Enabled = true;

                    // level2OCFlag enables the OC level 2 check box only once, on the first
                    // value-mode entry that has a data type.
                    if (level2OCFlag)
                    {
                        IndividualPMSDialog.ckhOCLevel2.Enabled = true;
                        level2OCFlag = false;
                    }
                }
                else
                    IndividualPMSDialog.ipOCThersholdLV1.Enabled = false;

                #region If the level 2 check box is checked...

                // The CheckState test keeps an indeterminate level 2 from enabling level 3,
                // because Checked is also true in that state.
                if (IndividualPMSDialog.ckhOCLevel2.Checked && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                    IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                else
                    IndividualPMSDialog.ckhOCLevel3.Enabled = false;

                if (IndividualPMSDialog.ckhOCLevel2.Checked && IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                {
                    // Minimum is restored to 1 after the reset branch may have set it to 0; for
                    // example index 0 then gives 1 to 65535.
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 1;

                    //if 2 byte unsigned is selected...
                    if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = 65535;

                    //if 4 byte unsigned is selected...
                    else if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = 4294967295;

                    IndividualPMSDialog.ipOCThersholdLV2.Enabled = true;
                    IndividualPMSDialog.lblOCReportDevice2.Enabled = true;
                    IndividualPMSDialog.txtOCReportDevice2.Enabled = true;
                    IndividualPMSDialog.btnValueOcReportDevice2.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.ipOCThersholdLV2.Enabled = false;
                    IndividualPMSDialog.lblOCReportDevice2.Enabled = false;
                    IndividualPMSDialog.txtOCReportDevice2.Enabled = false;
                    IndividualPMSDialog.btnValueOcReportDevice2.Enabled = false;
                }

                #endregion

                #region If the level 3 check box is checked...

                // Level 3 gets the same range rules, for example index 1 gives 1 to 4294967295,
                // and its report device controls follow its enabled state.
                if (IndividualPMSDialog.ckhOCLevel3.Checked && IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Minimum = 1;

                    //if 2 byte unsigned is selected...
                    if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOCThersholdLV3.Maximum = 65535;

                    //if 4 byte unsigned is selected...
                    else if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOCThersholdLV3.Maximum = 4294967295;

                    IndividualPMSDialog.ipOCThersholdLV3.Enabled = true;
                    IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                    IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                    IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Enabled = false;
                    IndividualPMSDialog.lblOCReportDevice3.Enabled = false;
                    IndividualPMSDialog.txtOCReportDevice3.Enabled = false;
                    IndividualPMSDialog.btnValueOCReportDevice3.Enabled = false;
                }

                #endregion
            }
            else
            {
                // Resets the OC value inputs on losing the check: level 1 to 1, and each other
                // level to 1 if checked or to 0 with Minimum lowered to 0 if not.
                IndividualPMSDialog.ipOCThersholdLV1.Value = 1;

                if (IndividualPMSDialog.ckhOCLevel2.Checked)
                    IndividualPMSDialog.ipOCThersholdLV2.Value = 1;
                else
                {
                    // Minimum is lowered first so that Value 0 is within the range.
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOCThersholdLV2.Value = 0;
                }

                if (IndividualPMSDialog.ckhOCLevel3.Checked)
                    IndividualPMSDialog.ipOCThersholdLV3.Value = 1;
                else
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                    IndividualPMSDialog.ipOCThersholdLV3.Value = 0;
                }
            }

            // Set on both check and uncheck of the OC value radio.
            AltTFlag = true;
        }
        
        #endregion

        //Check chicked changed (check threshold report change)
        private void chkCheckForReportThershold_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on the operating time section. Checking it shows both radios and checks
            // radioValue, which raises that radio's CheckedChanged event if it was unchecked, so
            // value mode becomes the default.
            if (IndividualPMSDialog.chkCheckForReportThershold.Checked)
            {
                IndividualPMSDialog.radioValue.Visible = true;
                IndividualPMSDialog.radioValue.Checked = true;

                // Level 2 can be turned on only when a data type is already selected.
                if (IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                    IndividualPMSDialog.ckhLevel2.Enabled = true;
                else
                    IndividualPMSDialog.ckhLevel2.Enabled = false;

                IndividualPMSDialog.radioDevice.Visible = true;
                IndividualPMSDialog.grpOTThershold.Visible = true;
            }
            else
            {
                // Unchecking resets level 1 to 1, clears the level 1 device threshold and report
                // device text, and hides the radios and every threshold group.
                IndividualPMSDialog.ipOTThersholdLV1.Value = 1;
                IndividualPMSDialog.txtOTThersholdLV1.Text = string.Empty;
                IndividualPMSDialog.txtReportDevice1.Text = string.Empty;
                IndividualPMSDialog.radioDevice.Visible = false;
                IndividualPMSDialog.radioValue.Visible = false;
                IndividualPMSDialog.grpOTValue.Visible = false;

                IndividualPMSDialog.grpOTThershold.Visible = false;
                IndividualPMSDialog.grpDevice.Visible = false;
                // Both level check boxes are cleared before radioValue and radioDevice lose their
                // check, so a reset run on that radio change sees both levels unchecked and sets
                // level 2 and level 3 to 0 with Minimum 0.
                IndividualPMSDialog.ckhLevel2.Checked = false;
                IndividualPMSDialog.chkLevel3.Checked = false;
                IndividualPMSDialog.radioValue.Checked = false;
                IndividualPMSDialog.radioDevice.Checked = false;
            }

            // Set on both check and uncheck of the report threshold check box.
            AltTFlag = true;
        }

        //Check measure operating time change
        private void chkMeasureOpTime_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the check state straight to SetMeasureOperationTime, which does all the work.
            if (IndividualPMSDialog.chkMeasureOpTime.Checked)
                SetMeasureOperationTime(true);
            else
                SetMeasureOperationTime(false);
        }

        //SetMeasureOperationCount change
        private void chkMeasureOCTime_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the check state straight to SetMeasureOperationCount.
            if (IndividualPMSDialog.chkMeasureOCTime.Checked)
                SetMeasureOperationCount(true);
            else
                SetMeasureOperationCount(false);
        }

        //Set measure operating time
        private void SetMeasureOperationTime(bool bFlag)
        {
            // Only turning measurement off clears the time text and unchecks the report threshold
            // check box; turning it on leaves that check box unchecked for the user. The chained
            // assignment after this block sets all five controls' Enabled to bFlag, evaluated
            // right to left.
            if (!bFlag)
            {
                IndividualPMSDialog.txtMeasureOperationTime.Text = string.Empty;
                IndividualPMSDialog.chkCheckForReportThershold.Checked = bFlag;
            }

            //For visibility and enable...
            IndividualPMSDialog.btnMeasureOperationTime.Enabled         =
            IndividualPMSDialog.txtMeasureOperationTime.Enabled         =
            IndividualPMSDialog.lblDataType.Enabled                     =
            IndividualPMSDialog.cmbDataType.Enabled                     = 
            IndividualPMSDialog.chkCheckForReportThershold.Enabled      = bFlag;
        }

        //Set measure operating count
        private void SetMeasureOperationCount(bool bFlag)
        {
            // Turning measurement off clears the count text and unchecks the OC report threshold
            // check box before the chained assignment below disables it along with the other four
            // controls.
            if (!bFlag)
            {
                IndividualPMSDialog.txtMeasureOperationCount.Text = string.Empty;
                IndividualPMSDialog.chkOCCheckForReportThershold.Checked = bFlag;
            }

            //For visibility and enable...
            IndividualPMSDialog.btnMeasureOperationCount.Enabled        =
            IndividualPMSDialog.txtMeasureOperationCount.Enabled        =
            IndividualPMSDialog.lblOCDataType.Enabled                   =
            IndividualPMSDialog.cmbOCDataType.Enabled                   = 
            IndividualPMSDialog.chkOCCheckForReportThershold.Enabled    = bFlag;
        }

        /// <summary>
        /// Shows or hides the number of items controls
        /// depending on the multi flag.
        /// </summary>
        /// <param name="isMulti">True to show the controls</param>
        private void SetMultiFlag(bool isMulti)
        {
            //For label...
            IndividualPMSDialog.ipNumberOfItem.Visible = isMulti;
            // Both controls take the same value, so the label is never shown without the number
            // input.
            IndividualPMSDialog.lblNo.Visible = isMulti;
        }
    }
}
