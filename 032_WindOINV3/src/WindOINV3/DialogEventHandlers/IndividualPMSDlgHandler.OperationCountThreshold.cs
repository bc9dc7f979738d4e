/*
 * Moves operation-count threshold settings between the individualization dialog's controls and the
 * rows of preventiveMaintananceCDC.PreventiveMaintananceArray, which are addressed by lists of row
 * indexes. The Update methods copy control values into each listed row. When updateAll is false,
 * most of them skip rows whose report-on-threshold flag is not E_CHECKED, so that flag and the
 * per-level flags act as gates. The Get methods work the other way: each compares one field across
 * all listed rows and returns the shared value, or an empty string, Indeterminate or ERROR when
 * the rows differ, and InitializeOCThresholdControls uses them to fill the controls.
 * RememberSatateOfOCThresholdGroupBoxControls snapshots the group into fields that
 * CompareSatateOfOCThresholdGroupBoxControls later checks against the live controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        //------------------------------ OC THRESHOLDS ------------------------------------------------
        private void UpdateOCThresholdDeviceLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Writes the level 1 threshold device text into each listed row. When updateAll is
            // false, only rows whose eOCReportOnThresholdValuee is E_CHECKED change; when it is
            // true, every listed row changes. The value/device radio choice is not consulted here,
            // and an empty index list changes nothing.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // CheckAndAddNewSymbol runs with the same text once for each qualifying
                        // row, before GetDeviceAddressForCDCValues converts that text into the
                        // string stored in the row.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV1.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV1.Text, null);
                    }
                }
            }
            else
            {
                // With updateAll true there is no gate, so rows with reporting switched off also
                // receive the device address.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV1.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV1.Text, null);
                }
            }
        }
        private void UpdateOCThresholdValueLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            // When updateAll is false, the level 3 value needs two gates: the row's own
            // eOCThresholdLvl3e flag and its report flag must both be E_CHECKED. For row A (level
            // 3 on, report on) and row B (level 3 off, report on), only A gets the new value.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e == CDC.eCheckState.E_CHECKED
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // For a numeric Value, Convert.ToUInt32 rounds a fraction to the nearest
                        // integer (ties to even) and throws OverflowException below 0 or above
                        // uint.MaxValue. A throw leaves the rows handled earlier in the loop
                        // already updated.
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl3 = Convert.ToUInt32(
                            IndividualPMSDialog.ipOCThersholdLV3.Value);
                    }
                }
            }
            else
            {
                // With updateAll true the level 3 flag is ignored, so rows with level 3 switched
                // off still get a stored value.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl3 = Convert.ToUInt32(
                        IndividualPMSDialog.ipOCThersholdLV3.Value);
                }
            }
        }
        private void UpdateOCLevel3CheckBoxStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Copies the level 3 checkbox into each listed row's eOCThresholdLvl3e. An
            // Indeterminate checkbox matches neither branch, so rows keep their stored flags and a
            // mixed multi-selection stays as it was. When updateAll is false, rows with reporting
            // off are skipped as well.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e = CDC.eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Unchecked
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e = CDC.eCheckState.E_UNCHECKED;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // This branch has no report-flag gate; Indeterminate still leaves the rows
                    // unchanged.
                    if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e = CDC.eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Unchecked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e = CDC.eCheckState.E_UNCHECKED;
                    }
                }
            }
        }
        private void UpdateOCThresholdValueLV2(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Level 2 counterpart of the level 3 value update: when updateAll is false, both
            // eOCThresholdLvl2e and the report flag must be E_CHECKED for a row to be written.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e == CDC.eCheckState.E_CHECKED
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl2 = Convert.ToUInt32(
                            IndividualPMSDialog.ipOCThersholdLV2.Value);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Every listed row is overwritten, whatever its level 2 and report flags hold.
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl2 = Convert.ToUInt32(
                        IndividualPMSDialog.ipOCThersholdLV2.Value);
                }
            }
        }
        private void UpdateOCLevel2CheckBoxStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Copies the level 2 checkbox into eOCThresholdLvl2e. Indeterminate writes nothing,
            // and when updateAll is false, rows with reporting off are skipped.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e = CDC.eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Unchecked
                        && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e = CDC.eCheckState.E_UNCHECKED;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Ungated branch: only the checkbox state decides, and Indeterminate still
                    // leaves rows unchanged.
                    if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e = CDC.eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Unchecked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e = CDC.eCheckState.E_UNCHECKED;
                    }
                }
            }
        }
        private void UpdateOCThresholdValueLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Level 1 has no per-level flag, so when updateAll is false only the report flag gates
            // the write.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl1 = Convert.ToUInt32(
                            IndividualPMSDialog.ipOCThersholdLV1.Value);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl1 = Convert.ToUInt32(
                        IndividualPMSDialog.ipOCThersholdLV1.Value);
                }
            }
        }
        private void UpdateOCRadioButtonStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Sets eOCThresholde from the two radio buttons. If neither is checked, rows keep
            // their stored mode. radioOCValue is tested first, so if both read as checked, the row
            // becomes E_THRESHOLD_VALUE.
            if (!updateAll)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (IndividualPMSDialog.radioOCValue.Checked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde = CDC.eThreshold.E_THRESHOLD_VALUE;
                    }
                    else if (IndividualPMSDialog.radioOCDevice.Checked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde = CDC.eThreshold.E_THRESHOLD_DEVICE;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Same mapping without the report-flag gate.
                    if (IndividualPMSDialog.radioOCValue.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde = CDC.eThreshold.E_THRESHOLD_VALUE;
                    }
                    else if (IndividualPMSDialog.radioOCDevice.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde = CDC.eThreshold.E_THRESHOLD_DEVICE;
                    }
                }
            }
        }
        private void UpdateOCReportCheckBoxStateInCDC(List<int> listSelectedRowindexes)
        {
            // Copies the report checkbox into every listed row without any gate; Indeterminate
            // leaves rows unchanged. The other update methods read eOCReportOnThresholdValuee when
            // updateAll is false, so running this one before or after them changes which rows they
            // touch.
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Checked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee = CDC.eCheckState.E_CHECKED;
                }
                else if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Unchecked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee = CDC.eCheckState.E_UNCHECKED;
                }
            }
        }
        //--------------------------OC DATA TYPE IN CDC------------------------------------------
        private void UpdateOCDataTypeInCDC(List<int> listSelectedRowindexes)
        {
            // Every listed row gets the same data type, with no report-flag gate and no updateAll
            // switch. A null SelectedItem throws NullReferenceException at ToString before any row
            // is written.
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // The selection is matched by its displayed, localized text against the resource
                // string. Any other item, including a translation that does not match, maps to
                // UBIN32(D).
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCDataTypee = IndividualPMSDialog.cmbOCDataType.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50") ? CDC.eDataType.E_DT_BIN16_PLUS : CDC.eDataType.E_DT_BIN32_PLUS;
            }
        }
        private void UpdateMeasureOperationCountDeviceInCDC(List<int> listSelectedRowindexes)
        {
            // The gate here comes from the measure checkbox instead of an updateAll argument. When
            // chkMeasureOCTime is Indeterminate, only rows whose eOCMeasureOperatingCounte is
            // already E_CHECKED receive the device. When it is Checked or Unchecked, every listed
            // row receives the device, including rows with measuring off.
            if (IndividualPMSDialog.chkMeasureOCTime.CheckState == CheckState.Indeterminate)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCMeasureOperatingCounte == eCheckState.E_CHECKED)
                    {
                        // The symbol check runs once for each written row, with the same text,
                        // before the address conversion.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationCount.Text);

                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCCountDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationCount.Text, null);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Ungated path: the same device address goes into every listed row.
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationCount.Text);

                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCCountDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationCount.Text, null);
                }
            }
        }
        private void UpdateMeasureOperationCountCheckBoxStateInCDC(List<int> listSelectedRowindexes)
        {
            // Copies the measure checkbox into eOCMeasureOperatingCounte; Indeterminate writes
            // nothing. In that Indeterminate case this method changes no row, so running it before
            // UpdateMeasureOperationCountDeviceInCDC does not change which rows that method's gate
            // selects.
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                if (IndividualPMSDialog.chkMeasureOCTime.CheckState == CheckState.Checked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCMeasureOperatingCounte = CDC.eCheckState.E_CHECKED;
                }
                else if (IndividualPMSDialog.chkMeasureOCTime.CheckState == CheckState.Unchecked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCMeasureOperatingCounte = CDC.eCheckState.E_UNCHECKED;
                }
            }
        }
        private void RememberSatateOfOCThresholdGroupBoxControls()
        {
            // Snapshots the group so the compare method can later tell whether anything changed.
            // Only one of the two threshold sets is captured, chosen by radioOCValue. In value
            // mode the device snapshot fields keep whatever they held before, and in device mode
            // the value fields do.
            OCReportChkBoxState = IndividualPMSDialog.chkOCCheckForReportThershold.CheckState;
            OCRadioValueState = IndividualPMSDialog.radioOCValue.Checked;
            OCRadioDEVICEState = IndividualPMSDialog.radioOCDevice.Checked;
            if (OCRadioValueState)
            {
                // Convert.ToUInt32 can throw OverflowException for a negative or oversized numeric
                // value, and the fields assigned after this point then keep their older contents.
                OCThresholdValueLV1 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV1.Value);
                OCThresholdValueLV2 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV2.Value);
                OCThresholdValueLV3 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV3.Value);
            }
            else
            {
                OCThresholdDeviceLV1 = IndividualPMSDialog.txtOCThersholdLV1.Text;
                OCThresholdDeviceLV2 = IndividualPMSDialog.txtOCThersholdLV2.Text;
                OCThresholdDeviceLV3 = IndividualPMSDialog.txtOCThersholdLV3.Text;
            }
            // The level checkbox states are captured in both modes, Indeterminate included.
            OCChkLV2 = IndividualPMSDialog.ckhOCLevel2.CheckState;
            OCChkLV3 = IndividualPMSDialog.ckhOCLevel3.CheckState;
        }
        private bool CompareSatateOfOCThresholdGroupBoxControls()
        {
            // Returns true only when every captured control still matches. Radio states are
            // compared first, so the mode-specific check below runs only when the mode is
            // unchanged, and it reads the snapshot fields taken for that mode.
            if ((OCReportChkBoxState != IndividualPMSDialog.chkOCCheckForReportThershold.CheckState) ||
                (OCRadioValueState != IndividualPMSDialog.radioOCValue.Checked) ||
                (OCRadioDEVICEState != IndividualPMSDialog.radioOCDevice.Checked))
            {
                return false;
            }
            // With neither radio button checked in the snapshot, neither threshold set is
            // compared.
            if (OCRadioValueState)
            {
                // The snapshot holds the converted uint while the live side is Value itself, so a
                // fractional Value such as 10.4, stored as 10, reads as changed.
                if ((OCThresholdValueLV1 != IndividualPMSDialog.ipOCThersholdLV1.Value) ||
                (OCThresholdValueLV2 != IndividualPMSDialog.ipOCThersholdLV2.Value) ||
                (OCThresholdValueLV3 != IndividualPMSDialog.ipOCThersholdLV3.Value))
                {
                    return false;
                }
            }
            else if (OCRadioDEVICEState)
            {
                // These strings are compared with ordinal, case-sensitive Equals, so a change only
                // in letter case counts as a difference.
                if ((!OCThresholdDeviceLV1.Equals(IndividualPMSDialog.txtOCThersholdLV1.Text)) ||
                (!OCThresholdDeviceLV2.Equals(IndividualPMSDialog.txtOCThersholdLV2.Text)) ||
                (!OCThresholdDeviceLV3.Equals(IndividualPMSDialog.txtOCThersholdLV3.Text)))
                {
                    return false;
                }
            }

            // Level checkboxes are compared last and in every mode. A change between Checked and
            // Indeterminate also returns false.
            if ((OCChkLV2 != IndividualPMSDialog.ckhOCLevel2.CheckState) ||
                (OCChkLV3 != IndividualPMSDialog.ckhOCLevel3.CheckState))
            {
                return false;
            }
            return true;
        }
        //methods to initialize the OC Threshold controls beginning 
        // of individualization dialog.
        private void InitializeOCThresholdControls()
        {
            // Fills the group from the rows in MultiSelectedRowNumber, one level at a time. Level
            // 2 controls are written only when the level 2 flags are all checked or mixed. Level 3
            // is written only when that holds and its own flags are also checked or mixed.
            // Otherwise those controls keep their current contents. The radio buttons must already
            // show the rows' mode, because they choose between the numeric and the device inputs.
            if (IndividualPMSDialog.radioOCValue.Checked)
            {
                // Text is assigned rather than Value, which lets the empty string returned for
                // mixed rows reach the control.
                IndividualPMSDialog.ipOCThersholdLV1.Text = GetOClevel1NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
            }
            else if (IndividualPMSDialog.radioOCDevice.Checked)
            {
                IndividualPMSDialog.txtOCThersholdLV1.Text = GetOCLevel1ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
            }
            // The level 1 report device is filled in either mode and even when no radio button is
            // checked.
            IndividualPMSDialog.txtOCReportDevice1.Text = GetOCLevel1ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
            CheckState LVL2State = GetOCLevel2CheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
            if (LVL2State == CheckState.Checked || LVL2State == CheckState.Indeterminate)
            {
                // Setting Checked and then CheckState leaves Checked true for Indeterminate as
                // well, because a WinForms CheckBox reports Checked as true in both the Checked
                // and the Indeterminate states.
                IndividualPMSDialog.ckhOCLevel2.Checked = true;
                IndividualPMSDialog.ckhOCLevel2.CheckState = LVL2State;
                if (IndividualPMSDialog.radioOCValue.Checked)
                {
                    IndividualPMSDialog.ipOCThersholdLV2.Text = GetOClevel2NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
                else if (IndividualPMSDialog.radioOCDevice.Checked)
                {
                    IndividualPMSDialog.txtOCThersholdLV2.Text = GetOCLevel2ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
                IndividualPMSDialog.txtOCReportDevice2.Text = GetOCLevel2ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);

                CheckState LVL3State = GetOCLevel3CheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                if (LVL3State == CheckState.Checked || LVL3State == CheckState.Indeterminate)
                {
                    // Level 3 is explicitly enabled here, while ckhOCLevel2 keeps whatever Enabled
                    // state it already had.
                    IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                    IndividualPMSDialog.ckhOCLevel3.Checked = true;
                    IndividualPMSDialog.ckhOCLevel3.CheckState = LVL3State;
                    if (IndividualPMSDialog.radioOCValue.Checked)
                    {
                        IndividualPMSDialog.ipOCThersholdLV3.Text = GetOClevel3NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    else if (IndividualPMSDialog.radioOCDevice.Checked)
                    {
                        IndividualPMSDialog.txtOCThersholdLV3.Text = GetOCLevel3ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    IndividualPMSDialog.txtOCReportDevice3.Text = GetOCLevel3ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
            }
        }
        private string GetOCLevel3ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            // Returns the level 3 threshold device shared by all listed rows, or an empty string
            // as soon as any pair differs. For rows holding A, A, B, the pair (0, 2) differs and
            // the result is empty. With one index the loops do not run and that row's value is
            // returned. An empty list throws at listSelectedRowindexes[0], and a null string in
            // row i throws NullReferenceException at Equals. The shared value is returned as
            // stored, without getDeviceString.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl3.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCThresholdDeviceLvl3)))
                    {
                        return string.Empty;
                    }
                }
            }
            return preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCThresholdDeviceLvl3;
        }
        private string GetOCLevel2ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            // Same pairwise test for level 2. The shared stored string is passed through
            // getDeviceString for display, while the empty result for mixed rows bypasses it.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl2.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCThresholdDeviceLvl2)))
                    {
                        return string.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCThresholdDeviceLvl2);
        }
        private string GetOCLevel1ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            // Level 1 threshold device: the shared value goes through getDeviceString, and mixed
            // rows yield an empty string. An empty index list throws at index 0.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl1.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCThresholdDeviceLvl1)))
                    {
                        return string.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCThresholdDeviceLvl1);
        }
        private string GetOCLevel3ReportDeviceText(List<int> listSelectedRowindexes)
        {
            // Level 3 report device, matched pairwise and returned as stored when all rows agree.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl3.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCReportDeviceLvl3)))
                    {
                        return string.Empty;
                    }
                }
            }
            return preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCReportDeviceLvl3;
        }
        private string GetOClevel3NumericUpDownValue(List<int> listSelectedRowindexes)
        {
            // Returns the shared level 3 value as decimal text: rows 50, 50 give "50" and rows 50,
            // 60 give an empty string. On the mixed path it also sets ipOCThersholdLV3.Minimum to
            // 0 as a side effect, and this method never restores it.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl3 !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OCThresholdValueLvl3)
                    {
                        IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                        return string.Empty;
                    }
                }
            }
            return Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OCThresholdValueLvl3);
        }
        private CheckState GetOCLevel3CheckBoxState(List<int> listSelectedRowindexes)
        {
            // Returns Indeterminate as soon as two rows disagree. Otherwise it returns Checked
            // only for E_CHECKED and Unchecked for any other stored value. An empty list throws at
            // index 0.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCThresholdLvl3e)
                    {
                        return CheckState.Indeterminate;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCThresholdLvl3e == CDC.eCheckState.E_CHECKED)
            {
                return CheckState.Checked;
            }
            return CheckState.Unchecked;
        }
        private string GetOCLevel2ReportDeviceText(List<int> listSelectedRowindexes)
        {
            // Level 2 report device: returns the shared value through getDeviceString, or an empty
            // string when any two rows differ.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl2.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCReportDeviceLvl2)))
                    {
                        return string.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCReportDeviceLvl2);
        }
        private string GetOClevel2NumericUpDownValue(List<int> listSelectedRowindexes)
        {
            // Level 2 counterpart: mixed values give an empty string and set
            // ipOCThersholdLV2.Minimum to 0, and a shared value such as 120 gives "120".
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl2 !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OCThresholdValueLvl2)
                    {
                        IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                        return string.Empty;
                    }
                }
            }
            return Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OCThresholdValueLvl2);
        }
        private CheckState GetOCLevel2CheckBoxState(List<int> listSelectedRowindexes)
        {
            // Level 2 flag summary: rows that disagree give Indeterminate, and agreeing rows give
            // Checked only when they hold E_CHECKED.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCThresholdLvl2e)
                    {
                        return CheckState.Indeterminate;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCThresholdLvl2e == CDC.eCheckState.E_CHECKED)
            {
                return CheckState.Checked;
            }
            return CheckState.Unchecked;
        }
        private string GetOCLevel1ReportDeviceText(List<int> listSelectedRowindexes)
        {
            // Level 1 report device: the shared value goes through getDeviceString, and mixed rows
            // give an empty string.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (!(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl1.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCReportDeviceLvl1)))
                    {
                        return string.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCReportDeviceLvl1);
        }
        private string GetOClevel1NumericUpDownValue(List<int> listSelectedRowindexes)
        {
            // Level 1 value text: mixed rows give an empty string and set ipOCThersholdLV1.Minimum
            // to 0, which stays in effect afterwards.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl1 !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OCThresholdValueLvl1)
                    {
                        IndividualPMSDialog.ipOCThersholdLV1.Minimum = 0;
                        return string.Empty;
                    }
                }
            }
            return Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OCThresholdValueLvl1);
        }
        /// <summary>
        /// Device fields are always blanked, even when enable is true and the controls are being
        /// re-enabled.
        /// </summary>
        private void EnableDisableControlForBlankThresholdOC(bool enable)
        {
            BlankOCThresholdDeviceControls();
            // Only the data type combo, the two level checkboxes and the three device text boxes
            // are toggled. The numeric inputs ipOCThersholdLV1, ipOCThersholdLV2, ipOCThersholdLV3
            // and the report device text boxes keep their state.
            IndividualPMSDialog.cmbOCDataType.Enabled = enable;
            IndividualPMSDialog.ckhOCLevel2.Enabled = enable;
            IndividualPMSDialog.ckhOCLevel3.Enabled = enable;
            IndividualPMSDialog.txtOCThersholdLV1.Enabled = enable;
            IndividualPMSDialog.txtOCThersholdLV2.Enabled = enable;
            IndividualPMSDialog.txtOCThersholdLV3.Enabled = enable;

            // The browse buttons are hidden rather than disabled, so they take no space when enable
            // is false.
            IndividualPMSDialog.btnOCThersholdLV1.Visible = enable;
            IndividualPMSDialog.btnOCThersholdLV2.Visible = enable;
            IndividualPMSDialog.btnOCThersholdLV3.Visible = enable;
        }
        private eThreshold GetOCThresholdType(List<int> listSelectedRowindexes)
        {
            // Returns ERROR when the listed rows use different modes, and otherwise the mode they
            // share. Any stored value other than E_THRESHOLD_VALUE, ERROR included, maps to
            // E_THRESHOLD_DEVICE. A single index returns that row's mode, and an empty list throws
            // at index 0.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; ++i)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; ++j)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCThresholde)
                    {
                        return eThreshold.ERROR;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCThresholde == CDC.eThreshold.E_THRESHOLD_VALUE)
            {
                return eThreshold.E_THRESHOLD_VALUE;
            }
            return eThreshold.E_THRESHOLD_DEVICE;
        }
    }
}
