/*
 * Validates and saves the settings of the individual preventive-maintenance dialog when OK is
 * clicked. First it runs blank, device-kind, LKR and range checks on the monitor, operating-time
 * (OT) and operation-count (OC) fields. The first failure returns without setting DialogResult and
 * before anything is written. When preventiveMaintananceCDC.MultiFlag is set, every write goes
 * through a helper that takes MultiSelectedRowNumber. Each three-state checkbox then decides,
 * field by field, whether a value is written with true, written with false, or left as each row
 * already holds it. Otherwise only the single item named by ipNumberOfItem is stored, through
 * UpdateDataInCDC.
 */
using System.Runtime.CompilerServices;
using System;
using System.Windows.Forms;
using ScreenEntityManager;
using WindOINV3.CDC;
using Globals;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindOINV3.DeviceCommunication;
using TCE.ICore;
using System.ServiceModel;
using WindOINV4.WebPageEditor;
using WindOINV4.NV4Converter;
using WindOINV3.Drawing;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        /// <summary>
        /// To handle the OK button of individual PMS dialog
        /// </summary>
        /// <param name="sender">Object of the btnOK button</param>
        /// <param name="e">event object passes to the btnOK button</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Two paths: multi-select applies the dialog to every row in MultiSelectedRowNumber,
            // where a CheckState of Indeterminate means the rows differ and their values are kept;
            // the single path validates strictly and saves one item.
            if (preventiveMaintananceCDC.MultiFlag == true)
            {

                // True when the operating-time threshold controls still match their state at
                // dialog open, so the OT blank checks and the OT threshold write-back below are
                // skipped.
                bool checkit = CompareSatateOfOTThresholdGroupBoxControls();
                // Same comparison for the operation-count threshold controls; it gates the OC
                // blank checks and the OC threshold write-back.
                bool checkitOC = CompareSatateOfOCThresholdGroupBoxControls();

                // The OT blank checks run only for controls the user moved from unchecked or blank
                // to set, so rows whose mixed values were left alone are not forced to be filled
                // in.
                if (checkit == false)
                {
                    // Turning reporting on needs a level 1 threshold in whichever form, value or
                    // device, the radio buttons select, and a level 1 report device.
                    if (OTReportCheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // The value and device forms are tested by separate ifs rather than if and
                        // else. The result therefore does not depend on the two radio buttons
                        // excluding each other, and with neither checked no threshold blank check
                        // runs at this step.
                        if (IndividualPMSDialog.radioValue.Checked == true)
                        {
                            // Returning here leaves DialogResult unset and happens before any
                            // write, so nothing in the CDC has been changed by this handler yet.
                            if (ValidateOTValueThresholdControlsForBlank() == false)
                                return;
                        }
                        // In device form the argument limits the blank check to level 1, because
                        // turning reporting on is what makes level 1 required.
                        if (IndividualPMSDialog.radioDevice.Checked == true)
                        {
                            // A false result ends the click, so the checks further down, the
                            // report device one included, do not run.
                            if (ValidateOTDeviceThresholdControlsForBlank(1) == false)
                                return;
                        }
                        // This report device check sits outside both radio tests, so it runs even
                        // when neither threshold form is selected.
                        if (ValidateOTReportDeviceControlsForBlank(1) == false)
                            return;
                    }
                    // Switching to the value form makes the value threshold required even if the
                    // report box itself did not change.
                    if (OTValueRadioButtonStateChangedFromUncheckedToChecked() == true)
                    {
                        // If the report box also changed in this click, this same check already
                        // ran once above; it runs again here with no shortcut.
                        if (ValidateOTValueThresholdControlsForBlank() == false)
                            return;
                    }
                    // Switching to the device form makes the level 1 threshold device required.
                    if (OTDeviceRadioButtonStateChangedFromUncheckedToChecked() == true)
                    {
                        // The argument 1 is used even when levels 2 and 3 are enabled; those
                        // levels are checked only through their own checkbox triggers below.
                        if (ValidateOTDeviceThresholdControlsForBlank(1) == false)
                            return;
                    }
                    // Enabling level 2 needs its threshold and its report device; the argument 2
                    // picks the level 2 controls.
                    if (OTLevel2CheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // The level 2 checks are triggered by the level 2 box alone, whether or
                        // not the report box changed.
                        if (IndividualPMSDialog.radioValue.Checked == true)
                        {
                            // The value-form helper takes no level, so enabling level 2 in value
                            // form makes the same call as for level 1.
                            if (ValidateOTValueThresholdControlsForBlank() == false)
                                return;
                        }
                        if (IndividualPMSDialog.radioDevice.Checked == true)
                        {
                            // Argument 2 limits this device blank check to the level 2 threshold
                            // controls.
                            if (ValidateOTDeviceThresholdControlsForBlank(2) == false)
                                return;
                        }
                        // The level 2 report device is required whenever level 2 is turned on,
                        // whichever threshold form applies.
                        if (ValidateOTReportDeviceControlsForBlank(2) == false)
                            return;
                    }
                    // Enabling level 3 needs its threshold and its report device; the argument 3
                    // picks the level 3 controls.
                    if (OTLevel3CheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // Level 3 is triggered on its own; nothing in this check requires level 2
                        // to be enabled first.
                        if (IndividualPMSDialog.radioValue.Checked == true)
                        {
                            if (ValidateOTValueThresholdControlsForBlank() == false)
                                return;
                        }
                        if (IndividualPMSDialog.radioDevice.Checked == true)
                        {
                            // Argument 3 limits this device blank check to the level 3 threshold
                            // controls.
                            if (ValidateOTDeviceThresholdControlsForBlank(3) == false)
                                return;
                        }
                        // This is the last OT trigger tied to a checkbox; the value-form trigger
                        // below depends on the numeric controls instead.
                        if (ValidateOTReportDeviceControlsForBlank(3) == false)
                            return;
                    }
                    // A value threshold typed into a field that was blank at open must be complete
                    // across the enabled levels.
                    if (IndividualPMSDialog.radioValue.Checked == true)
                    {
                        // Only the value form has this trigger. In device form, a threshold text
                        // box going from blank to filled is handled by the Validate calls on the
                        // threshold devices further down.
                        if (OTNumericUpDownValuesChangedFromBlankToValue() == true)
                        {
                            // Runs even if an earlier trigger already ran the same check in this
                            // click.
                            if (ValidateOTValueThresholdControlsForBlank() == false)
                                return;
                        }
                    }

                }

                // The operation-count checks mirror the operating-time ones above, using the OC
                // controls.
                if (checkitOC == false)
                {
                    // Turning OC reporting on needs a level 1 OC threshold and a level 1 OC report
                    // device.
                    if (OCReportCheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // The OC value and device forms are tested independently, as on the OT
                        // side, through radioOCValue and radioOCDevice.
                        if (IndividualPMSDialog.radioOCValue.Checked == true)
                        {
                            if (ValidateOCValueThresholdControlsForBlank() == false)
                                return;
                        }
                        if (IndividualPMSDialog.radioOCDevice.Checked == true)
                        {
                            // Argument 1 restricts the OC device blank check to the level 1 OC
                            // threshold.
                            if (ValidateOCDeviceThresholdControlsForBlank(1) == false)
                                return;
                        }
                        // Required whenever OC reporting is newly on, with or without a selected
                        // threshold form.
                        if (ValidateOCReportDeviceControlsForBlank(1) == false)
                            return;
                    }
                    // The two OC radio triggers check only the threshold controls; unlike the
                    // report and level triggers, they add no report device check.
                    if (OCValueRadioButtonStateChangedFromUncheckedToChecked() == true)
                    {
                        if (ValidateOCValueThresholdControlsForBlank() == false)
                            return;
                    }
                    if (OCDeviceRadioButtonStateChangedFromUncheckedToChecked() == true)
                    {
                        // Level 1 is passed because switching to device form makes the base OC
                        // threshold device required.
                        if (ValidateOCDeviceThresholdControlsForBlank(1) == false)
                            return;
                    }
                    // Enabling OC level 2 needs its threshold and its report device.
                    if (OCLevel2CheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // The OC level 2 checks are triggered by the OC level 2 box alone.
                        if (IndividualPMSDialog.radioOCValue.Checked == true)
                        {
                            if (ValidateOCValueThresholdControlsForBlank() == false)
                                return;
                        }
                        if (IndividualPMSDialog.radioOCDevice.Checked == true)
                        {
                            // Argument 2 selects the level 2 OC threshold controls.
                            if (ValidateOCDeviceThresholdControlsForBlank(2) == false)
                                return;
                        }
                        // The OC level 2 report device is required on enabling level 2 in either
                        // threshold form.
                        if (ValidateOCReportDeviceControlsForBlank(2) == false)
                            return;
                    }
                    // Enabling OC level 3 needs its threshold and its report device.
                    if (OCLevel3CheckBoxStateChangedFromUncheckedToChecked() == true)
                    {
                        // Level 3 is not made to depend on level 2 here either.
                        if (IndividualPMSDialog.radioOCValue.Checked == true)
                        {
                            if (ValidateOCValueThresholdControlsForBlank() == false)
                                return;
                        }
                        if (IndividualPMSDialog.radioOCDevice.Checked == true)
                        {
                            // Argument 3 selects the level 3 OC threshold controls.
                            if (ValidateOCDeviceThresholdControlsForBlank(3) == false)
                                return;
                        }
                        if (ValidateOCReportDeviceControlsForBlank(3) == false)
                            return;
                    }
                    // As on the OT side, only the value form has the blank-to-value trigger; OC
                    // device thresholds go through the Validate calls further down instead.
                    if (IndividualPMSDialog.radioOCValue.Checked == true)
                    {
                        if (OCNumericUpDownValuesChangedFromBlankToValue() == true)
                        {
                            // This is the last blank check; the monitor and cross checks that
                            // follow run whatever the two comparison flags say.
                            if (ValidateOCValueThresholdControlsForBlank() == false)
                                return;
                        }
                    }
                }


                // The monitor device must be a bit device; in multi mode the flag and the selected
                // threshold tab go along so the check and its message match the mode and the
                // visible page.
                if (Validate(IndividualPMSDialog.txtMonitorDevice, preventiveMaintananceCDC.MultiFlag, IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex, "BIT_R_RW", false) == false)
                    return;

                // This cross check runs before any per-field device check so a bad OT and OC
                // combination is reported first.
                if (ValidateOTAndOCCheck() == false)
                    return;

                // Indeterminate counts as in use here, because some selected rows already measure
                // operating time.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState != CheckState.Unchecked)
                {
                    // The tab index 0 marks the operating-time page.
                    if (Validate(IndividualPMSDialog.txtMeasureOperationTime, true, 0, "WORD_RW", true) == false)
                        return;
                }
                // The LKR check runs whenever text is present, whatever the checkbox state, so an
                // entry left from an indeterminate state is checked too.
                if (String.IsNullOrEmpty(IndividualPMSDialog.txtMeasureOperationTime.Text) == false)
                {
                    // The raw text is passed here, not the CDC address form that the single path
                    // builds for the monitor device. A false result shows ErrorMessageForLKRDevice
                    // with tab index 0, the OT page.
                    if (NV3HelperFunctions.CheckForLKRDevice(IndividualPMSDialog.txtMeasureOperationTime.Text) == false)
                    {
                        ErrorMessageForLKRDevice(IndividualPMSDialog.txtMeasureOperationTime, 0);
                        // Returning after the message keeps every later check and every write from
                        // running.
                        return;
                    }
                }

                // Range checks on the OT value thresholds run only when the threshold controls
                // changed and a data type is selected; SelectedIndex -1 means none.
                if (checkit == false)
                {
                    // With no data type selected, ValidateOTThresholdValue is skipped altogether,
                    // even when value thresholds were typed; the single path has no such gate.
                    if (IndividualPMSDialog.cmbDataType.SelectedIndex != -1)
                    {
                        // Runs after the device and LKR checks on the measure operating-time
                        // field, so a device error stops the click before a range error can.
                        if (ValidateOTThresholdValue() == false)
                            return;
                    }
                }


                // In device form each enabled level's threshold must be a readable word device;
                // level 3 is checked only after level 2 passes.
                if (IndividualPMSDialog.radioDevice.Checked == true)
                {
                    // Level 1 is checked whenever the device form is on, even with reporting
                    // unchecked or mixed. The OC level 1 threshold device further down also needs
                    // OC reporting checked.
                    if (Validate(IndividualPMSDialog.txtOTThersholdLV1, true, 0, "WORD_R_RW", true) == false)
                        return;

                    // The multi path tests the level boxes with Checked here, while the write-back
                    // further down branches on CheckState.
                    if (IndividualPMSDialog.ckhLevel2.Checked == true)
                    {

                        // Level 2 uses the same kind string and tab index 0 as level 1.
                        if (Validate(IndividualPMSDialog.txtOTThersholdLV2, true, 0, "WORD_R_RW", true) == false)
                            return;
                        else
                        {
                            // Nested in the else, so level 3 is not checked while level 2 is off,
                            // even if the level 3 box is checked. Every level 3 Validate call in
                            // this handler uses the same nesting.
                            if (IndividualPMSDialog.chkLevel3.Checked == true)
                            {
                                // Reached only after the level 2 threshold device passed.
                                if (Validate(IndividualPMSDialog.txtOTThersholdLV3, true, 0, "WORD_R_RW", true) == false)
                                    return;
                            }
                        }
                    }
                }

                // Level 1 report device is checked in value or device form with reporting checked.
                if (IndividualPMSDialog.chkCheckForReportThershold.Checked == true)
                {
                    // With neither radio button checked, report device 1 is not validated, even
                    // while reporting is checked.
                    if (IndividualPMSDialog.radioValue.Checked == true || IndividualPMSDialog.radioDevice.Checked == true)
                    {
                        // Report devices are validated with the BIT_RW kind, thresholds with
                        // WORD_R_RW, the measure fields with WORD_RW and the monitor with
                        // BIT_R_RW.
                        if (Validate(IndividualPMSDialog.txtReportDevice1, true, 0, "BIT_RW", true) == false)
                            return;
                    }
                }
                // Level 2 and 3 report devices are checked whenever the level is enabled, whatever
                // the threshold form.
                if (IndividualPMSDialog.ckhLevel2.Checked == true)
                {
                    // No report-box or radio condition applies here, so report device 2 is
                    // validated whenever level 2 is checked, even with reporting off.
                    if (Validate(IndividualPMSDialog.txtReportDevice2, true, 0, "BIT_RW", true) == false)
                        return;
                    else
                    {
                        if (IndividualPMSDialog.chkLevel3.Checked == true)
                        {
                            // Reached only when report device 2 passed and level 3 is checked.
                            if (Validate(IndividualPMSDialog.txtReportDevice3, true, 0, "BIT_RW", true) == false)
                                return;
                        }
                    }
                }


                // Indeterminate counts as in use; the tab index 1 marks the operation-count page.
                if (IndividualPMSDialog.chkMeasureOCTime.CheckState != CheckState.Unchecked)
                {
                    // Every Validate call in this handler passes true as the last argument except
                    // the two for the monitor device, which pass false.
                    if (Validate(IndividualPMSDialog.txtMeasureOperationCount, true, 1, "WORD_RW", true) == false)
                        return;
                }

                // The LKR check runs on any operation-count text present, whatever the checkbox
                // state.
                if (String.IsNullOrEmpty(IndividualPMSDialog.txtMeasureOperationCount.Text) == false)
                {
                    // Mirrors the OT LKR check and runs on any text present.
                    if (NV3HelperFunctions.CheckForLKRDevice(IndividualPMSDialog.txtMeasureOperationCount.Text) == false)
                    {
                        // Tab index 1 marks the OC page for the message.
                        ErrorMessageForLKRDevice(IndividualPMSDialog.txtMeasureOperationCount, 1);
                        return;
                    }
                }

                // Range checks on the OC value thresholds run only when the OC threshold controls
                // changed and an OC data type is selected.
                if (checkitOC == false)
                {
                    // Without an OC data type selected, ValidateOCThresholdValue is skipped
                    // entirely.
                    if (IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                    {
                        // A false range result stops the click before the OC device checks below.
                        if (ValidateOCThresholdValue() == false)
                            return;
                    }
                }

                // The OC level 1 threshold device is checked only when OC reporting is checked and
                // the device form is chosen.
                if (IndividualPMSDialog.chkOCCheckForReportThershold.Checked == true)
                {
                    // The OC level 1 threshold device needs both OC reporting checked and the
                    // device form; the OT level 1 threshold device above needs only the device
                    // form.
                    if (IndividualPMSDialog.radioOCDevice.Checked == true)
                    {
                        // Tab index 1 and the WORD_R_RW kind match the other OC threshold checks.
                        if (Validate(IndividualPMSDialog.txtOCThersholdLV1, true, 1, "WORD_R_RW", true) == false)
                            return;
                    }
                }

                // OC level 2 and 3 threshold devices are checked only in device form; level 3 only
                // after level 2 passes.
                if (IndividualPMSDialog.radioOCDevice.Checked == true)
                {
                    // The OC level 2 and 3 thresholds are tested only in device form, with no OC
                    // report-box condition.
                    if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                    {
                        if (Validate(IndividualPMSDialog.txtOCThersholdLV2, true, 1, "WORD_R_RW", true) == false)
                            return;
                        else
                        {
                            if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                            {
                                // Reached only after the OC level 2 threshold passed and level 3
                                // is checked.
                                if (Validate(IndividualPMSDialog.txtOCThersholdLV3, true, 1, "WORD_R_RW", true) == false)
                                    return;
                            }
                        }
                    }
                }

                // The OC level 1 report device is checked whenever OC reporting is checked,
                // whatever the threshold form.
                if (IndividualPMSDialog.chkOCCheckForReportThershold.Checked == true)
                {
                    // Checked in either threshold form, and even with neither radio button
                    // selected.
                    if (Validate(IndividualPMSDialog.txtOCReportDevice1, true, 1, "BIT_RW", true) == false)
                        return;
                }

                // OC level 2 and 3 report devices are checked only in device form.
                if (IndividualPMSDialog.radioOCDevice.Checked == true)
                {
                    // The OC report devices for levels 2 and 3 require the device form, while the
                    // OT report devices for levels 2 and 3 need only their level boxes.
                    if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                    {
                        if (Validate(IndividualPMSDialog.txtOCReportDevice2, true, 1, "BIT_RW", true) == false)
                            return;
                        else
                        {
                            if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                            {
                                // Reached only after OC report device 2 passed.
                                if (Validate(IndividualPMSDialog.txtOCReportDevice3, true, 1, "BIT_RW", true) == false)
                                    return;
                            }
                        }
                    }
                }

                // Validation is done; writes start here. A new monitor device turns measuring on
                // for every selected row where the checkbox is checked, before the device is
                // stored.
                if (String.IsNullOrEmpty(IndividualPMSDialog.txtMonitorDevice.Text) == false)
                {
                    // Runs only when monitor text is present; each selected row's OC measure flag
                    // is set directly on its array element.
                    if (IndividualPMSDialog.chkMeasureOCTime.Checked == true)
                    {
                        // MultiSelectedRowNumber holds indexes into PreventiveMaintananceArray; an
                        // empty list writes nothing.
                        for (int rowNumber = 0; rowNumber < preventiveMaintananceCDC.MultiSelectedRowNumber.Count; rowNumber++)
                        {
                            // rowNumber is a position in the selection list, and row is the array
                            // index stored there. For a selection holding 4 and 7, rowNumber runs
                            // 0 and 1 while row takes 4 and then 7.
                            int row = preventiveMaintananceCDC.MultiSelectedRowNumber[rowNumber];
                            // Only the OC measure flag is touched here; thresholds, devices and
                            // data types come from later helpers.
                            preventiveMaintananceCDC.PreventiveMaintananceArray[row].eOCMeasureOperatingCounte = eCheckState.E_CHECKED;
                        }
                    }

                    // The two loops set different fields, so their order does not change the
                    // outcome.
                    if (IndividualPMSDialog.chkMeasureOpTime.Checked == true)
                    {
                        for (int rowNumber = 0; rowNumber < preventiveMaintananceCDC.MultiSelectedRowNumber.Count; rowNumber++)
                        {
                            int row = preventiveMaintananceCDC.MultiSelectedRowNumber[rowNumber];
                            // Same indexing as the OC loop, writing the OT measure flag instead.
                            preventiveMaintananceCDC.PreventiveMaintananceArray[row].eOTMeasureOperatingTimee = eCheckState.E_CHECKED;
                        }
                    }

                    // Called after both flag loops, and only when monitor text is present; with
                    // blank monitor text no monitoring device update is made for the selected
                    // rows.
                    UpdateMonitoringDiviceInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // Indeterminate leaves each row's own operating-time flag as it is; only a
                // definite state is copied to all rows.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState != CheckState.Indeterminate)
                {
                    // Called for Checked and for Unchecked alike.
                    UpdateMeasureOperatingTimeCheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // With either measure box indeterminate, this helper settles rows whose measure
                // states differ.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState == CheckState.Indeterminate || IndividualPMSDialog.chkMeasureOCTime.CheckState == CheckState.Indeterminate)
                {
                    // One call covers both boxes. It receives only the row list, so which box is
                    // mixed is not passed through its argument.
                    UpdataMessasureeOperatingTimeForIndeterminate(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // With either report box mixed, report flags are reconciled row by row.
                if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate || IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                {
                    // Like the other reconcile helpers, this call comes before the OT and OC
                    // writes below, so any definite state written later is applied after it.
                    UpdataReportOperatorCheckbox(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // With a level 2 box mixed, level 2 flags are reconciled row by row.
                if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate || IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate)
                {
                    // Level 2 is reconciled once for OT and OC together.
                    UpdataLevel2(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // With a level 3 box mixed, level 3 flags are reconciled row by row.
                if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate || IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate)
                {
                    // Level 3 is reconciled after level 2, matching the order used in the writes
                    // that follow.
                    UpdataLevel3(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // The OT settings are written only while operating-time measuring is on or mixed;
                // if it is unchecked, the else branch resets the OT fields to defaults.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState != CheckState.Unchecked)
                {
                    // A blank device field means the rows keep the device they already have.
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtMeasureOperationTime.Text) == false)
                    {
                        // IsNullOrEmpty treats text made only of spaces as present, so such text
                        // reaches this update.
                        UpdateMeasureOperatingTimeDeviceInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }

                    // A blank data type means the rows keep the data type they already have.
                    if (String.IsNullOrEmpty(IndividualPMSDialog.cmbDataType.Text) == false)
                    {
                        // This write is gated on the combo box Text, whereas the range check
                        // earlier was gated on SelectedIndex.
                        UpdateOTDataTypeInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    // The OT threshold fields are rewritten only when those controls changed.
                    if (checkit == false)
                    {
                        // A mixed report box is left alone so each row keeps its own report flag.
                        if (IndividualPMSDialog.chkCheckForReportThershold.CheckState != CheckState.Indeterminate)
                        {
                            // Also written when reporting is Unchecked, just before the else
                            // branch resets the threshold fields.
                            UpdateOTReportCheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                        }

                        // If reporting is unchecked, the else branch resets the OT threshold
                        // fields instead.
                        if (IndividualPMSDialog.chkCheckForReportThershold.CheckState != CheckState.Unchecked)
                        {
                            // In each pair below, true is passed when reporting is Checked and
                            // false when it is Indeterminate; from the calls alone, the flag
                            // appears to tell the helper whether the setting applies to every row
                            // or only to rows already reporting.
                            if (IndividualPMSDialog.radioValue.Checked == true || IndividualPMSDialog.radioDevice.Checked == true)
                            {
                                if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                {
                                    // Reached only when one of the radio buttons is checked; with
                                    // neither, the rows' threshold form is not written.
                                    UpdateOTRadioButtonStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                }
                                else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                {
                                    // Reporting cannot be Unchecked inside this block, so one of
                                    // these two calls is always made when a radio button is
                                    // checked.
                                    UpdateOTRadioButtonStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                            }

                            // The value and device branches are joined by else if, so a click
                            // writes thresholds in one form only.
                            if (IndividualPMSDialog.radioValue.Checked == true)
                            {
                                // A zero in the LV1 value control is not written, so existing row
                                // values are kept.
                                if (IndividualPMSDialog.ipOTThersholdLV1.Value != 0)
                                {
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        // Example: report Checked with LV1 500 calls with true;
                                        // report Indeterminate with LV1 500 calls with false; LV1
                                        // 0 makes no call in either state.
                                        UpdateOTThresholdValueLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdValueLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // A mixed level 2 box keeps each row's own level 2 flag.
                                if (IndividualPMSDialog.ckhLevel2.CheckState != CheckState.Indeterminate)
                                {
                                    // The level 2 state is written when Checked or Unchecked; only
                                    // a mixed box skips it.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // Level 2 value: written when set and level 2 is checked; when the
                                // box is mixed, written with false; when level 2 is unchecked, the
                                // call is made even if the value is zero.
                                if (IndividualPMSDialog.ipOTThersholdLV2.Value != 0 && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                                {
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        // First case: a nonzero value with level 2 Checked, with
                                        // the flag taken from the report box.
                                        UpdateOTThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                                else if (IndividualPMSDialog.ipOTThersholdLV2.Value != 0 && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate)
                                {
                                    // Second case: a nonzero value with a mixed level 2 box passes
                                    // false whatever the report box shows.
                                    UpdateOTThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                                else if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Unchecked)
                                {
                                    // A zero value with level 2 Checked fits none of the three
                                    // cases, so no level 2 value call is made; the same holds for
                                    // a zero value with a mixed box.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // A mixed level 3 box keeps each row's own level 3 flag.
                                if (IndividualPMSDialog.chkLevel3.CheckState != CheckState.Indeterminate)
                                {
                                    // The level 3 state is written the same way as level 2, after
                                    // the level 2 value.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // Level 3 follows the same three cases as level 2.
                                if (IndividualPMSDialog.ipOTThersholdLV3.Value != 0 && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                                {
                                    // Example: an LV3 value of 0 with level 3 Indeterminate fails
                                    // both nonzero cases and is not Unchecked, so level 3 gets no
                                    // value call.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                                else if (IndividualPMSDialog.ipOTThersholdLV3.Value != 0 && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed level 3 box with a nonzero value passes false in
                                    // either report state.
                                    UpdateOTThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                                else if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Unchecked)
                                {
                                    // Level 3 Unchecked calls the helper whatever the level 3
                                    // value is.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                            }
                            else if (IndividualPMSDialog.radioDevice.Checked == true)
                            {
                                // A blank LV1 device field keeps the devices already in the rows.
                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV1.Text) == false)
                                {
                                    // An empty LV1 text skips both calls, so rows keep their
                                    // device even when reporting is Checked.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // The level 2 box state is written here as in the value branch;
                                // only one branch runs per click, so it is not written twice.
                                if (IndividualPMSDialog.ckhLevel2.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // Level 2 device: written when present and level 2 is checked,
                                // written with false when the box is mixed, and the call is made
                                // anyway when level 2 is unchecked.
                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV2.Text) == false && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                                {
                                    // Same three-case chain as the value branch, with a blank text
                                    // box in place of a zero value.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                                else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV2.Text) == false && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed level 2 box with a device present passes false in
                                    // either report state.
                                    UpdateOTThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                                else if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Unchecked)
                                {
                                    // Example: level 2 Unchecked with report Checked calls with
                                    // true even though the level 2 text box is empty.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // The level 3 state follows the level 2 device write, in the same
                                // order as the value branch.
                                if (IndividualPMSDialog.chkLevel3.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }

                                // Level 3 device follows the same three cases as level 2.
                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV3.Text) == false && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                                {
                                    // First case for level 3: text present and level 3 Checked.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                                else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV3.Text) == false && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate)
                                {
                                    // Mixed level 3 with text present passes false.
                                    UpdateOTThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                                else if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Unchecked)
                                {
                                    // Level 3 Unchecked calls the helper whether or not the level
                                    // 3 text box is empty.
                                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOTThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                    }
                                    else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOTThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reporting is off, so the OT threshold fields go back to defaults;
                            // the false flag differs from the call made when measuring itself is
                            // off.
                            SaveOTDefaultValuesInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                    }

                    // Report devices are written outside the checkit gate, so they are saved even
                    // when the threshold controls did not change.
                    if (IndividualPMSDialog.chkCheckForReportThershold.CheckState != CheckState.Unchecked)
                    {
                        // A blank LV1 report device keeps each row's existing one.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice1.Text) == false)
                        {
                            // Report device 1 is written only with text present, for both Checked
                            // and mixed reporting; with the report box Unchecked this block is
                            // skipped and the rows' report devices are not written here.
                            if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOTReportDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOTReportDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }

                        // The level 2 and 3 report devices follow the same three cases as the
                        // thresholds: set and checked, set and mixed, or unchecked.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice2.Text) == false && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                        {
                            // First case: report device 2 present with level 2 Checked.
                            if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOTReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOTReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                        else if (String.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice2.Text) == false && IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate)
                        {
                            // Mixed level 2 with a device present passes false in either report
                            // state.
                            UpdateOTReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                        else if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Unchecked)
                        {
                            // Level 2 Unchecked calls the helper whether or not report device 2
                            // has text.
                            if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOTReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOTReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }

                        // Report device 3 follows the same chain with the level 3 box.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice3.Text) == false && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                        {
                            if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOTReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOTReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                        else if (String.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice3.Text) == false && IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate)
                        {
                            // Mixed level 3 with a device present passes false.
                            UpdateOTReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                        else if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Unchecked)
                        {
                            // Level 3 Unchecked calls the helper even when report device 3 is
                            // blank.
                            if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOTReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOTReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                    }
                }
                else
                {
                    // Operating-time measuring is unchecked for all rows, so every OT field is
                    // reset; true marks this full reset.
                    SaveOTDefaultValuesInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                }

                // The operation-count part mirrors the operating-time part; a mixed measure box
                // keeps each row's own flag.
                if (IndividualPMSDialog.chkMeasureOCTime.CheckState != CheckState.Indeterminate)
                {
                    // No OC-only indeterminate helper is called here; the earlier call that tests
                    // both measure boxes covers a mixed OC box.
                    UpdateMeasureOperationCountCheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }

                // The OC settings are written while measuring is on or mixed; if it is unchecked,
                // the else branch resets the OC fields.
                if (IndividualPMSDialog.chkMeasureOCTime.CheckState != CheckState.Unchecked)
                {
                    // A blank OC measure device keeps each row's existing one.
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtMeasureOperationCount.Text) == false)
                    {
                        UpdateMeasureOperationCountDeviceInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }

                    // Gated on Text, as on the OT side.
                    if (String.IsNullOrEmpty(IndividualPMSDialog.cmbOCDataType.Text) == false)
                    {
                        UpdateOCDataTypeInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    // The OC threshold fields are rewritten only when the OC threshold controls
                    // changed.
                    if (checkitOC == false)
                    {
                        if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState != CheckState.Indeterminate)
                        {
                            // A mixed OC report box keeps each row's own OC report flag.
                            UpdateOCReportCheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber);
                        }

                        // In each pair below, true is passed for Checked and false for
                        // Indeterminate, as in the OT part.
                        if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState != CheckState.Unchecked)
                        {
                            // With neither OC radio button checked, the OC threshold form is not
                            // written.
                            if (IndividualPMSDialog.radioOCValue.Checked == true || IndividualPMSDialog.radioOCDevice.Checked == true)
                            {
                                if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                {
                                    // OC reporting cannot be Unchecked inside this block, so one
                                    // of the two calls runs whenever a radio button is checked.
                                    UpdateOCRadioButtonStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                                }
                                else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                {
                                    UpdateOCRadioButtonStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                                }
                            }

                            // The value and device branches are exclusive, as on the OT side.
                            if (IndividualPMSDialog.radioOCValue.Checked == true)
                            {
                                // A zero in the OC LV1 value control is not written.
                                if (IndividualPMSDialog.ipOCThersholdLV1.Value != 0)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        // Example: OC report Checked with LV1 10 calls with true;
                                        // mixed with 10 calls with false; 0 makes no call.
                                        UpdateOCThresholdValueLV1(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdValueLV1(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // The OC level 2 state is written when Checked or Unchecked and
                                // skipped when mixed.
                                if (IndividualPMSDialog.ckhOCLevel2.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // Level 2 value: written when set and checked, written with false
                                // when the box is mixed, and the call is made anyway when level 2
                                // is unchecked.
                                if (IndividualPMSDialog.ipOCThersholdLV2.Value != 0 && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                                {
                                    // First case: a nonzero OC level 2 value with the level box
                                    // Checked.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                                else if (IndividualPMSDialog.ipOCThersholdLV2.Value != 0 && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed OC level 2 box with a nonzero value passes false.
                                    UpdateOCThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                }
                                else if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Unchecked)
                                {
                                    // OC level 2 Unchecked calls the helper whatever the value,
                                    // zero included.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdValueLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // The OC level 3 state is written after the OC level 2 value.
                                if (IndividualPMSDialog.ckhOCLevel3.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                if (IndividualPMSDialog.ipOCThersholdLV3.Value != 0 && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        // A zero OC level 3 value with the box Checked or mixed
                                        // makes no call.
                                        UpdateOCThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                                else if (IndividualPMSDialog.ipOCThersholdLV3.Value != 0 && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed OC level 3 box with a nonzero value passes false.
                                    UpdateOCThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                }
                                else if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Unchecked)
                                {
                                    // OC level 3 Unchecked calls the helper whatever the value.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdValueLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                            }
                            else if (IndividualPMSDialog.radioOCDevice.Checked == true)
                            {
                                // A blank OC LV1 device field keeps the existing devices.
                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV1.Text) == false)
                                {
                                    // A blank OC LV1 device text skips both calls.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // Written here as in the value branch; only one branch runs per
                                // click.
                                if (IndividualPMSDialog.ckhOCLevel2.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCLevel2CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV2.Text) == false && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        // First case: OC level 2 device present with the box
                                        // Checked.
                                        UpdateOCThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                                else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV2.Text) == false && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed OC level 2 box with a device present passes false.
                                    UpdateOCThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                }
                                else if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Unchecked)
                                {
                                    // OC level 2 Unchecked calls the helper even with a blank
                                    // device text.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // The OC level 3 state follows the level 2 device write.
                                if (IndividualPMSDialog.ckhOCLevel3.CheckState != CheckState.Indeterminate)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCLevel3CheckBoxStateInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }

                                // The same three cases apply to the OC level 3 device.
                                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV3.Text) == false && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked)
                                {
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                                else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV3.Text) == false && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate)
                                {
                                    // A mixed OC level 3 box with a device present passes false.
                                    UpdateOCThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                }
                                else if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Unchecked)
                                {
                                    // OC level 3 Unchecked calls the helper even with a blank
                                    // device text.
                                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                                    {
                                        UpdateOCThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, true);
                                    }
                                    else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                                    {
                                        UpdateOCThresholdDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // OC reporting is off, so the OC threshold fields return to defaults.
                            SaveOCDefaultValuesInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                    }

                    // OC report devices are written outside the checkitOC gate.
                    if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState != CheckState.Unchecked)
                    {
                        // OC report device 1 is written only with text present; Checked passes
                        // true and mixed passes false.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice1.Text) == false)
                        {
                            if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOCReportDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOCReportDeviceLV1(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }

                        // First case: OC report device 2 present with level 2 Checked.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice2.Text) == false && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                        {
                            if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOCReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOCReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                        else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice2.Text) == false && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate)
                        {
                            // A mixed OC level 2 box with a device present passes false.
                            UpdateOCReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                        else if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Unchecked)
                        {
                            // OC level 2 Unchecked calls the helper even when OC report device 2
                            // is blank.
                            if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOCReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOCReportDeviceLV2(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }

                        // OC report device 3 follows the same chain with the OC level 3 box.
                        if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice3.Text) == false && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked)
                        {
                            if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOCReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOCReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                        else if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice3.Text) == false && IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate)
                        {
                            // A mixed OC level 3 box with a device present passes false.
                            UpdateOCReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                        }
                        else if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Unchecked)
                        {
                            // OC level 3 Unchecked calls the helper even when OC report device 3
                            // is blank.
                            if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                            {
                                UpdateOCReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                            }
                            else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                            {
                                UpdateOCReportDeviceLV3(preventiveMaintananceCDC.MultiSelectedRowNumber,false);
                            }
                        }
                    }
                }
                else
                {
                    // Operation-count measuring is unchecked, so every OC field is reset.
                    SaveOCDefaultValuesInCDC(preventiveMaintananceCDC.MultiSelectedRowNumber,true);
                }
            }
            else
            {
                // Single item: no Indeterminate states, so each check follows plain Checked
                // values.
                if (Validate(IndividualPMSDialog.txtMonitorDevice, false, IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex, "BIT_R_RW", false) == false)
                    return;

                // Runs after the monitor check, as in the multi path, so a failing monitor device
                // stops the click before the cross check.
                if (ValidateOTAndOCCheck() == false)
                    return;

                // The OT device, threshold and report checks run only while measuring is checked,
                // so leftover text in disabled fields is ignored.
                if (IndividualPMSDialog.chkMeasureOpTime.Checked == true)
                {
                    // False as the second argument marks single mode; tab index 0 selects the OT
                    // page.
                    if (Validate(IndividualPMSDialog.txtMeasureOperationTime, false, 0, "WORD_RW", true) == false)
                        return;
                    else
                    {
                        // The LKR check runs only after the device has passed general validation.
                        if (NV3HelperFunctions.CheckForLKRDevice(IndividualPMSDialog.txtMeasureOperationTime.Text) == false)
                        {
                            // Tab index 0 matches the OT page argument given to Validate for this
                            // field.
                            ErrorMessageForLKRDevice(IndividualPMSDialog.txtMeasureOperationTime, 0);
                            // Nothing has been written yet, so returning here leaves the item
                            // unchanged.
                            return;
                        }

                        // Threshold and report devices matter only when reporting is on; the value
                        // form runs the range check in place of device checks.
                        if (IndividualPMSDialog.chkCheckForReportThershold.Checked == true)
                        {
                            // The value form runs the range check with no data type gate, unlike
                            // the multi path, which skips it when no data type is selected.
                            if (IndividualPMSDialog.radioValue.Checked == true)
                            {
                                if (ValidateOTThresholdValue() == false)
                                    return;
                            }
                            else if (IndividualPMSDialog.radioDevice.Checked == true)
                            {
                                // Here the LV1 threshold device is validated only with reporting
                                // checked, while the multi path validates it whenever the device
                                // form is on.
                                if (Validate(IndividualPMSDialog.txtOTThersholdLV1, false, 0, "WORD_R_RW", true) == false)
                                    return;

                                // The level 2 threshold device is validated only when level 2 is
                                // checked.
                                if (IndividualPMSDialog.ckhLevel2.Checked == true)
                                {
                                    if (Validate(IndividualPMSDialog.txtOTThersholdLV2, false, 0, "WORD_R_RW", true) == false)
                                        return;
                                    else
                                    {
                                        // Nested under level 2, as in the multi path.
                                        if (IndividualPMSDialog.chkLevel3.Checked == true)
                                        {
                                            if (Validate(IndividualPMSDialog.txtOTThersholdLV3, false, 0, "WORD_R_RW", true) == false)
                                                return;
                                        }
                                    }
                                }
                            }

                            // Report device 1 is required in both the value and the device form.
                            if (Validate(IndividualPMSDialog.txtReportDevice1, false, 0, "BIT_RW", true) == false)
                                return;

                            // The level 2 report device is validated only with reporting checked,
                            // unlike the multi path, where the level 2 box alone triggers it.
                            if (IndividualPMSDialog.ckhLevel2.Checked == true)
                            {
                                if (Validate(IndividualPMSDialog.txtReportDevice2, false, 0, "BIT_RW", true) == false)
                                    return;
                                else
                                {
                                    // Reached only after report device 2 passed.
                                    if (IndividualPMSDialog.chkLevel3.Checked == true)
                                    {
                                        if (Validate(IndividualPMSDialog.txtReportDevice3, false, 0, "BIT_RW", true) == false)
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }

                // The operation-count checks mirror the operating-time ones with tab index 1.
                if (IndividualPMSDialog.chkMeasureOCTime.Checked == true)
                {
                    // Tab index 1 marks the OC page.
                    if (Validate(IndividualPMSDialog.txtMeasureOperationCount, false, 1, "WORD_RW", true) == false)
                        return;
                    else
                    {
                        // The LKR check runs only after the device passes Validate.
                        if (NV3HelperFunctions.CheckForLKRDevice(IndividualPMSDialog.txtMeasureOperationCount.Text) == false)
                        {
                            // Tab index 1 matches the OC page argument given to Validate.
                            ErrorMessageForLKRDevice(IndividualPMSDialog.txtMeasureOperationCount, 1);
                            return;
                        }

                        if (IndividualPMSDialog.chkOCCheckForReportThershold.Checked == true)
                        {
                            // As on the OT side, the value form runs the range check without a
                            // data type gate.
                            if (IndividualPMSDialog.radioOCValue.Checked == true)
                            {
                                if (ValidateOCThresholdValue() == false)
                                    return;
                            }
                            else if (IndividualPMSDialog.radioOCDevice.Checked == true)
                            {
                                // In single mode the OC LV1 threshold device needs OC reporting
                                // and the device form, the same conditions as in the multi path.
                                if (Validate(IndividualPMSDialog.txtOCThersholdLV1, false, 1, "WORD_R_RW", true) == false)
                                    return;

                                // The OC level 2 threshold device is validated only when OC level
                                // 2 is checked.
                                if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                                {
                                    if (Validate(IndividualPMSDialog.txtOCThersholdLV2, false, 1, "WORD_R_RW", true) == false)
                                        return;
                                    else
                                    {
                                        if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                                        {
                                            if (Validate(IndividualPMSDialog.txtOCThersholdLV3, false, 1, "WORD_R_RW", true) == false)
                                                return;
                                        }
                                    }
                                }
                            }

                            // OC report device 1 is required in both OC threshold forms.
                            if (Validate(IndividualPMSDialog.txtOCReportDevice1, false, 1, "BIT_RW", true) == false)
                                return;

                            // In single mode OC report devices 2 and 3 depend on the level boxes,
                            // not on the device form as in the multi path.
                            if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                            {
                                if (Validate(IndividualPMSDialog.txtOCReportDevice2, false, 1, "BIT_RW", true) == false)
                                    return;
                                else
                                {
                                    // Reached only after OC report device 2 passed.
                                    if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                                    {
                                        if (Validate(IndividualPMSDialog.txtOCReportDevice3, false, 1, "BIT_RW", true) == false)
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }

                // The item number is recorded before the CDC update, so the data is written for
                // this item.
                preventiveMaintananceCDC.SingleRowNumber = IndividualPMSDialog.ipNumberOfItem.Value;
                // The monitor device is converted to its CDC address form before storing.
                individualPMSCDC.StringMonitoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMonitorDevice.Text);
                // The symbol is registered before the data is saved.
                CheckAndAddNewSymbol(IndividualPMSDialog.txtMonitorDevice.Text);
                // Called last in the single path, after SingleRowNumber, StringMonitoringDevice
                // and the symbol step have run.
                UpdateDataInCDC();
            }
            // This is reached only when every check passed; any failure returns earlier and leaves
            // the dialog open.
            IndividualPMSDialog.DialogResult = DialogResult.OK;
        }
    }
}
