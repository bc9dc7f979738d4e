/*
 * Turns the settings of one or more selected preventive-maintenance rows into single values for
 * the dialog's operating-time controls, and writes operation-count settings from the dialog back
 * into those rows. Each getter compares every pair of selected rows in
 * preventiveMaintananceCDC.PreventiveMaintananceArray. When all rows match, it maps the first
 * row's value to a control value; any mismatch gives a neutral result such as an empty string,
 * Indeterminate or -1. The operation-count code resets rows to defaults and spots changes by
 * comparing this handler's snapshot fields with the current control state. It also checks required
 * fields for blanks and copies device text from the dialog into the rows, so state is shared
 * through the array, the IndividualPMSDialog controls and those snapshot fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using System.Globalization;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        /// <summary>
        /// When user select multiple line in list box and the atleast selected line's any parameter are having
        /// the exact value then this function is going to return this parameter value 
        /// and this value going to reflect in UI control.
        /// </summary>
        /// <returns>String Value</returns>
        private String GetOTLevel2ReportDeviceText(List<int> listSelectedRowindexes)
        {
            //------------------Level 2 report device --------------------------------------
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                // The nested loops visit each unordered pair of selected rows, so the common value
                // is returned only if all rows agree. For rows [3, 7, 9] holding "D100", "D100"
                // and "D200", the pair of rows 3 and 9 differs and an empty string is returned. A
                // single selected row skips the loops entirely.
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    Boolean isSame = preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl2.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTReportDeviceLvl2);
                    if (!isSame)
                    {
                        return String.Empty;
                    }
                }
            }
            // After the loops every row holds the same text, so the first row stands for all and
            // is formatted by getDeviceString. The list needs at least one index for this read of
            // element 0.
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTReportDeviceLvl2);
        }

        /// <summary>
        /// Uses the same all-pairs rule for the level-2 numeric threshold, and formats the common
        /// value with the current culture for the up-down control.
        /// </summary>
        private String GetOTlevel2NumericUpDownValue(List<int> listSelectedRowindexes)
        {

            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl2 !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OTThresholdValueLvl2)
                    {

                        // A mismatch also lowers the level-2 up-down control's minimum to 0 before
                        // the empty result is returned, so the control's range changes even though
                        // no value is shown.
                        IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                        return String.Empty;
                    }
                }
            }
            return System.Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OTThresholdValueLvl2, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Maps the level-2 threshold flag of the selected rows to a tri-state check box value.
        /// </summary>
        private CheckState GetOTLevel2CheckBoxState(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTThresholdLvl2e)
                    {
                        // Rows that disagree give Indeterminate, so the check box shows a mixed
                        // selection instead of picking one row's state.
                        return System.Windows.Forms.CheckState.Indeterminate;
                    }
                }
            }
            // Any stored state other than E_CHECKED is shown as Unchecked.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTThresholdLvl2e == eCheckState.E_CHECKED)
                return System.Windows.Forms.CheckState.Checked;
            return System.Windows.Forms.CheckState.Unchecked;
        }

        /// <summary>
        /// Level-1 counterpart of the level-2 report-device getter, with the same all-pairs rule
        /// and the same empty result on mismatch.
        /// </summary>
        private String GetOTLevel1ReportDeviceText(List<int> listSelectedRowindexes)
        {
            //------------------Level 1 report device --------------------------------------
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    Boolean isSame = preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl1.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTReportDeviceLvl1);
                    if (!isSame)
                    {
                        return String.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTReportDeviceLvl1);
        }

        /// <summary>
        /// Level-1 counterpart of the level-2 numeric getter; on a mismatch it sets
        /// ipOTThersholdLV1.Minimum to 0 before returning an empty string.
        /// </summary>
        private String GetOTlevel1NumericUpDownValue(List<int> listSelectedRowindexes)
        {

            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl1 !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OTThresholdValueLvl1)
                    {
                        IndividualPMSDialog.ipOTThersholdLV1.Minimum = 0;
                        return String.Empty;
                    }
                }
            }
            return System.Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OTThresholdValueLvl1, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Switches the operating-time threshold inputs together. The data-type combo, level check
        /// boxes and text boxes are enabled or disabled, while the three level buttons are shown or
        /// hidden instead.
        /// </summary>
        private void EnableDisableControlForBlankThresholdOT(bool enable)
        {
            // The threshold text boxes are always cleared first, whatever enable is, so stale
            // device text does not stay in a control that is about to be disabled.
            BlankOTThresholdDeviceControls();
            IndividualPMSDialog.cmbDataType.Enabled = enable;
            IndividualPMSDialog.ckhLevel2.Enabled = enable;
            IndividualPMSDialog.chkLevel3.Enabled = enable;
            IndividualPMSDialog.txtOTThersholdLV1.Enabled = enable;
            IndividualPMSDialog.txtOTThersholdLV2.Enabled = enable;
            IndividualPMSDialog.txtOTThersholdLV3.Enabled = enable;
            IndividualPMSDialog.btnOTThersholdLV1.Visible = enable;
            IndividualPMSDialog.btnOTThersholdLV2.Visible = enable;
            IndividualPMSDialog.btnOTThersholdLV3.Visible = enable;
        }

        /// <summary>
        /// Reduces the selected rows' threshold kind to one value and returns eAll_Threshold_Resync
        /// when any two rows differ.
        /// </summary>
        private eThreshold GetOTThresholdType(List<int> listSelectedRowindexes)
        {
            //----------------- Threshold Type--- not in UI now-----------------
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTThresholde)
                    {
                        return eThreshold.eAll_Threshold_Resync;
                    }
                }
            }
            // Only E_THRESHOLD_VALUE is passed through; every other stored kind is reported as
            // E_THRESHOLD_DEVICE.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTThresholde == eThreshold.E_THRESHOLD_VALUE)
                return eThreshold.E_THRESHOLD_VALUE;
            return eThreshold.E_THRESHOLD_DEVICE;
        }

        /// <summary>
        /// Empties the three operating-time threshold text boxes;
        /// EnableDisableControlForBlankThresholdOT calls it before toggling the controls.
        /// </summary>
        private void BlankOTThresholdDeviceControls()
        {
            IndividualPMSDialog.txtOTThersholdLV1.Text = String.Empty;
            IndividualPMSDialog.txtOTThersholdLV2.Text = String.Empty;
            IndividualPMSDialog.txtOTThersholdLV3.Text = String.Empty;
        }

        /// <summary>
        /// Gives the tri-state value for the report-on-threshold check box: Indeterminate when rows
        /// disagree, otherwise Checked only for E_CHECKED.
        /// </summary>
        private CheckState GetOTCheckForReportThersholdCheckBoxState(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTReportOnThresholdValuee)
                    {
                        return System.Windows.Forms.CheckState.Indeterminate;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                return System.Windows.Forms.CheckState.Checked;
            return System.Windows.Forms.CheckState.Unchecked;
        }

        /// <summary>
        /// Returns a combo index: -1 when the rows hold different data types, 0 when they all hold
        /// E_DT_WORD, and 1 for any other type they share.
        /// </summary>
        private int GetOTDataTypeIndex(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTDataTypee.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTDataTypee))
                    {
                        return -1;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTDataTypee == eDataType.E_DT_WORD)
                return 0;
            return 1;
        }
        /// <summary>
        /// checkbox for 'Measure operating time'.
        /// </summary>
        /// <param name="listSelectedRowindexes">can be single or multiple rows</param>
        /// <returns>Checked if "TO BE"Checked otherwise Unchecked</returns> 
        /// <remarks>Indeterminate if all are not equal</remarks>
        private CheckState GetOTMeasureOperationTimeCheckBoxState(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTMeasureOperatingTimee !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTMeasureOperatingTimee)
                    {
                        return System.Windows.Forms.CheckState.Indeterminate;
                    }
                }
            }
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTMeasureOperatingTimee == eCheckState.E_CHECKED)
                return System.Windows.Forms.CheckState.Checked;
            return System.Windows.Forms.CheckState.Unchecked;
        }

        /// <summary>
        /// Returns the time-storing device text shared by the selected rows, formatted by
        /// getDeviceString, or an empty string as soon as any two rows differ.
        /// </summary>
        private String GetOTMeasureOperationTimeText(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTTimeDataStoringDevice.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTTimeDataStoringDevice))
                    {
                        return String.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTTimeDataStoringDevice);
        }

        /// <summary>
        /// Applies the same rule to the monitoring device field; the first row supplies the text
        /// once all pairs match.
        /// </summary>
        private String GetOTMonitoringDeviceText(List<int> listSelectedRowindexes)
        {
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].StringMonitoringDevice.
                        Equals(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].StringMonitoringDevice))
                    {
                        return String.Empty;
                    }
                }
            }
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].StringMonitoringDevice);
        }

        /// <summary>
        /// Resets the operation-count threshold and report settings of each selected row. With
        /// updateAll true it also clears the count-storing device, sets the data type to E_DT_WORD
        /// and unticks report-on-threshold. With false, those three fields keep their values.
        /// </summary>
        public void SaveOCDefaultValuesInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                if (updateAll == true)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCCountDataStoringDevice = String.Empty;
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCDataTypee = eDataType.E_DT_WORD;
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                }

                //Threshold
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholde = eThreshold.E_THRESHOLD_VALUE;
                // Levels 2 and 3 are unticked, which leaves level 1 as the only active level after
                // a reset.
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl2e = eCheckState.E_UNCHECKED;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCThresholdLvl3e = eCheckState.E_UNCHECKED;
                // A threshold of 0 is what ValidateOCValueThresholdControlsForBlank treats as
                // blank, so reset rows fail that check until a value is entered.
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl1 = 0;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl2 = 0;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OCThresholdValueLvl3 = 0;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl1 = String.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl2 = String.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCThresholdDeviceLvl3 = String.Empty;

                // The report devices of all three levels are cleared whatever updateAll is.
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl1 = String.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl2 = String.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCReportDeviceLvl3 = String.Empty;
                
            }
        }

        #region IfValueChanged Functions for Operation Count Cdc Value Updations

        /// <summary>
        /// Compares the stored level thresholds with the current up-down values and returns true if
        /// any level moved from 0 to a positive number. For example, a stored level-2 value of 0
        /// with the control now at 5 returns true. Levels are tested in order 1 to 3, and the first
        /// hit returns.
        /// </summary>
        private bool OCNumericUpDownValuesChangedFromBlankToValue()
        {
            if (this.OCThresholdValueLV1 == 0 && IndividualPMSDialog.ipOCThersholdLV1.Value > 0)
                return true;
            if (this.OCThresholdValueLV2 == 0 && IndividualPMSDialog.ipOCThersholdLV2.Value > 0)
                return true;
            if (this.OCThresholdValueLV3 == 0 && IndividualPMSDialog.ipOCThersholdLV3.Value > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true only when the stored level-3 state was Unchecked or Indeterminate and the
        /// check box is now Checked. A mixed selection counts as not yet checked, so ticking it
        /// over a mix counts as a change.
        /// </summary>
        private bool OCLevel3CheckBoxStateChangedFromUncheckedToChecked()
        {
            if (this.OCChkLV3 == System.Windows.Forms.CheckState.Unchecked || this.OCChkLV3 == System.Windows.Forms.CheckState.Indeterminate)
            {
                if (IndividualPMSDialog.ckhOCLevel3.CheckState == System.Windows.Forms.CheckState.Checked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Level-2 version of the same transition check, against the OCChkLV2 snapshot.
        /// </summary>
        private bool OCLevel2CheckBoxStateChangedFromUncheckedToChecked()
        {
            if (this.OCChkLV2 == System.Windows.Forms.CheckState.Unchecked || this.OCChkLV2 == System.Windows.Forms.CheckState.Indeterminate)
            {
                if (IndividualPMSDialog.ckhOCLevel2.CheckState == System.Windows.Forms.CheckState.Checked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same transition check for the report-on-threshold check box, against
        /// OCReportChkBoxState.
        /// </summary>
        private bool OCReportCheckBoxStateChangedFromUncheckedToChecked()
        {
            if (this.OCReportChkBoxState == System.Windows.Forms.CheckState.Unchecked || this.OCReportChkBoxState == System.Windows.Forms.CheckState.Indeterminate)
            {
                if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == System.Windows.Forms.CheckState.Checked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the value radio button moves from false to true; staying checked
        /// or being cleared returns false.
        /// </summary>
        private bool OCValueRadioButtonStateChangedFromUncheckedToChecked()
        {
            if (this.OCRadioValueState == false && IndividualPMSDialog.radioOCValue.Checked == true)
                return true;
            return false;
        }

        /// <summary>
        /// Device radio button counterpart, compared against the OCRadioDEVICEState snapshot.
        /// </summary>
        private bool OCDeviceRadioButtonStateChangedFromUncheckedToChecked()
        {
            if (this.OCRadioDEVICEState == false && IndividualPMSDialog.radioOCDevice.Checked == true)
                return true;
            return false;
        }

        #endregion

        #region UpdateOCDeviceValues

        /// <summary>
        /// The levelScope selects the scope of the check. With 1, level 1 is always required and levels 2
        /// and 3 are required only when their check box is ticked. With 2 or 3, only that level is
        /// checked, and only if it is ticked. Any other levelScope returns true with no check.
        /// </summary>
        private bool ValidateOCReportDeviceControlsForBlank(int levelScope)
        {
            // Level 1 has no check box of its own, so its report device is required whenever scope
            // 1 is checked. Fields are tested in order 1, 2, 3, and the first blank one stops the
            // check.
            if (levelScope == 1)
            {
                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice1.Text))
                {
                    // Text counts as blank only when it is null or empty, so text made of spaces
                    // passes. The blank text box is passed to ShowBlankDeviceError, and every
                    // level here uses the same first argument, 1.
                    ShowBlankDeviceError(1, this.IndividualPMSDialog.txtOCReportDevice1);
                    return false;
                }
                if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice2.Text))
                    {
                        ShowBlankDeviceError(1, this.IndividualPMSDialog.txtOCReportDevice2);
                        return false;
                    }
                }
                if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice3.Text))
                    {
                        ShowBlankDeviceError(1, this.IndividualPMSDialog.txtOCReportDevice3);
                        return false;
                    }
                }
            }
            // Scopes 2 and 3 each test only their own level, and they pass when that level's box
            // is unticked.
            if (levelScope == 2)
            {
                if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice2.Text))
                    {
                        ShowBlankDeviceError(1, this.IndividualPMSDialog.txtOCReportDevice2);
                        return false;
                    }
                }
            }
            if (levelScope == 3)
            {
                if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCReportDevice3.Text))
                    {
                        ShowBlankDeviceError(1, this.IndividualPMSDialog.txtOCReportDevice3);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This uses the same levelScope scheme as the report-device check. A blank field shows the
        /// empty-device message, switches to tab index 1 and focuses the blank text box, so the
        /// user lands on the field to correct.
        /// </summary>
        private bool ValidateOCDeviceThresholdControlsForBlank(int levelScope)
        {
            // Unlike the report-device check, this one shows the message box, switches the tab and
            // sets focus inline. The tab index is set before Focus is called, so the blank text
            // box sits on the selected page when it takes focus.
            if (levelScope == 1)
            {
                if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV1.Text))
                {
                    // The message and caption come from resource keys, and the six blank cases
                    // below share them.
                    System.Windows.Forms.MessageBox.Show(this.IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                        XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                    this.IndividualPMSDialog.txtOCThersholdLV1.Focus();

                    return false;
                }
                if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV2.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this.IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                            XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        this.IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        this.IndividualPMSDialog.txtOCThersholdLV2.Focus();
                        return false;
                    }
                }
                if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV3.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this.IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                            XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        this.IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        this.IndividualPMSDialog.txtOCThersholdLV3.Focus();
                        return false;
                    }
                }
            }
            // Scopes 2 and 3 repeat the ticked-level test for a single level, with the same
            // message, tab switch and focus steps.
            if (levelScope == 2)
            {
                if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV2.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this.IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                            XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        this.IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        this.IndividualPMSDialog.txtOCThersholdLV2.Focus();
                        return false;
                    }
                }
            }
            if (levelScope == 3)
            {
                if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
                {
                    if (String.IsNullOrEmpty(IndividualPMSDialog.txtOCThersholdLV3.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this.IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                            XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        this.IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        this.IndividualPMSDialog.txtOCThersholdLV3.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A value threshold counts as blank when it is 0. Level 1 is required, levels 2 and 3 only
        /// when ticked, and the first zero found stops the check. The third argument to
        /// ShowBlankValueError is the level number.
        /// </summary>
        private bool ValidateOCValueThresholdControlsForBlank()
        {
            if (IndividualPMSDialog.ipOCThersholdLV1.Value == 0)
            {
                ShowBlankValueError(1, this.IndividualPMSDialog.ipOCThersholdLV1, 1);
                return false;
            }
            if (IndividualPMSDialog.ckhOCLevel2.Checked == true)
            {
                if (IndividualPMSDialog.ipOCThersholdLV2.Value == 0)
                {
                    ShowBlankValueError(1, this.IndividualPMSDialog.ipOCThersholdLV2,2);
                    return false;
                }
            }
            if (IndividualPMSDialog.ckhOCLevel3.Checked == true)
            {
                if (IndividualPMSDialog.ipOCThersholdLV3.Value == 0)
                {
                    ShowBlankValueError(1, this.IndividualPMSDialog.ipOCThersholdLV3, 3);
                    return false;
                }
            }

            return true; 
        }

        /// <summary>
        /// With updateAll false, only rows whose level-3 flag and report-on-threshold flag are both
        /// E_CHECKED get the new device; other rows keep their old text. With updateAll true every
        /// selected row is written. For example, with rows [2, 5] where only row 5 has level 3 and
        /// reporting ticked, only row 5 changes.
        /// </summary>
        private void UpdateOCReportDeviceLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            if (updateAll == false)
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCThresholdLvl3e == eCheckState.E_CHECKED &&
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // CheckAndAddNewSymbol runs once for each matching row with the same text.
                        // The text is then converted by GetDeviceAddressForCDCValues and stored.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice3.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice3.Text, null);
                    }
                }
            }
            else
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice3.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice3.Text, null);
                }
            }
        }

        /// <summary>
        /// Level-2 version of the report-device writer; its filter tests eOCThresholdLvl2e together
        /// with the report flag.
        /// </summary>
        private void UpdateOCReportDeviceLV2(List<int> listSelectedRowindexes, bool updateAll)
        {

            if (updateAll == false)
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCThresholdLvl2e == eCheckState.E_CHECKED &&
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice2.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice2.Text, null);
                    }
                }

            }
            else
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice2.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice2.Text, null);
                }
            }
        }

        /// <summary>
        /// Level 1 has no level flag, so with updateAll false the report-on-threshold flag alone
        /// decides which rows are written.
        /// </summary>
        private void UpdateOCReportDeviceLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            if (updateAll == false)
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice1.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice1.Text, null);
                    }
                }
            }
            else
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice1.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice1.Text, null);
                }
            }
        }

        /// <summary>
        /// Threshold-device writer for level 3. With updateAll false, its filter requires the
        /// report-on-threshold flag as well as the level flag, so a row with level 3 ticked but
        /// reporting off keeps its old threshold device.
        /// </summary>
        private void UpdateOCThresholdDeviceLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            if (updateAll == false)
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCThresholdLvl3e == eCheckState.E_CHECKED &&
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV3.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV3.Text, null);
                    }
                }
            }
            else
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV3.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV3.Text, null);
                }
            }
        }

        /// <summary>
        /// Level-2 threshold-device writer, using the same two-flag filter with eOCThresholdLvl2e.
        /// </summary>
        private void UpdateOCThresholdDeviceLV2(List<int> listSelectedRowindexes, bool updateAll)
        {
            if (updateAll == false)
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCThresholdLvl2e == eCheckState.E_CHECKED &&
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].eOCReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV2.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV2.Text, null);
                    }
                }
            }
            else
            {
                for (int k = 0; k < listSelectedRowindexes.Count; k++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV2.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[k]].stringOCThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV2.Text, null);
                }
            }
        }

        #endregion 
    }
}
