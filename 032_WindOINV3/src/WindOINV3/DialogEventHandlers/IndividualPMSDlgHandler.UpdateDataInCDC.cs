/*
 * Copies the operating-time and operation-count settings from the Individual PMS dialog into the
 * individualPMSCDC object, then stores that object in
 * preventiveMaintananceCDC.PreventiveMaintananceArray at index SingleRowNumber - 1, so
 * SingleRowNumber is treated as 1-based (row 1 goes to index 0). SetOCThersholdLevel3EnableDisable
 * keeps the operation-count level-2 inputs and the level-3 checkbox consistent with the chosen
 * threshold kind (device, value or neither) and the chosen data type. UpdateDataInCDC reads those
 * same controls, so the enabling and clearing done here shapes what gets saved. Each device
 * address typed into the dialog is passed as raw text to CheckAndAddNewSymbol and also converted
 * to CDC form with NV3HelperFunctions.GetDeviceAddressForCDCValues before it is stored.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogEventHandlers;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class is developed to handle the events of Individual PMS Dialog
    /// </summary>
    public partial class IndividualPMSDlgHandler
    {
        #region Operations/Messages

        /// <summary>
        /// Method is developed to enable/disable the control of level 3 of operation count
        /// </summary>
        /// <param name="isFlag">True or False</param>
        private void SetOCThersholdLevel3EnableDisable(Boolean isFlag)
        {
            // The radio buttons pick one of three branches: device threshold, value threshold, or
            // neither checked. isFlag is the new enabled state for level 2, and level 3 can never
            // be turned on unless level 2 is being enabled.
            if (IndividualPMSDialog.radioOCDevice.Checked)
            {
                // ckhOCLevel3 is enabled only when level 2 is being enabled and ckhOCLevel2 is
                // checked. Turning level 2 off therefore always disables the level-3 checkbox as
                // well.
                if (isFlag && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                    IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                else
                    IndividualPMSDialog.ckhOCLevel3.Enabled = false;

                // In device mode, level 2 is entered as a device address in a text box with a
                // picker button. Only these text controls follow isFlag; ipOCThersholdLV2 is not
                // touched in this branch.
                IndividualPMSDialog.txtOCThersholdLV2.Enabled = isFlag;
                IndividualPMSDialog.btnOCThersholdLV2.Enabled = isFlag;
                IndividualPMSDialog.lblOCReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.txtOCReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.btnValueOcReportDevice2.Enabled = isFlag;

                // Disabling level 2 blanks its threshold and report addresses, so a disabled level
                // shows no address in the dialog.
                if (!isFlag)
                {
                    IndividualPMSDialog.txtOCThersholdLV2.Text = string.Empty;
                    IndividualPMSDialog.txtOCReportDevice2.Text = string.Empty;
                }
            }
            else if (IndividualPMSDialog.radioOCValue.Checked)
            {
                // Value mode adds one more condition: a data type must be chosen (SelectedIndex !=
                // -1). The value's range depends on the data type, so level 3 stays disabled until
                // a type is picked.
                if (isFlag && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked && IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                    IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                else
                    IndividualPMSDialog.ckhOCLevel3.Enabled = false;

                // For the same reason, the numeric level-2 threshold input stays disabled until a
                // data type is selected. Example: isFlag true with SelectedIndex -1 leaves it
                // disabled, while the report-device controls below still get enabled.
                if (isFlag && IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                    IndividualPMSDialog.ipOCThersholdLV2.Enabled = true;
                else
                    IndividualPMSDialog.ipOCThersholdLV2.Enabled = false;


                IndividualPMSDialog.lblOCReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.txtOCReportDevice2.Enabled = isFlag;
                IndividualPMSDialog.btnValueOcReportDevice2.Enabled = isFlag;


                // On disable, Minimum is lowered to 0 before Value is set to 0. Doing it in this
                // order keeps Value inside the control's range, because the enable path below
                // raises Minimum to 1.
                if (!isFlag)
                {
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOCThersholdLV2.Value = 0;
                    IndividualPMSDialog.txtOCReportDevice2.Text = string.Empty;
                }
                else
                {
                    // While enabled, a threshold must be at least 1. The upper limit follows the
                    // data-type index: index 0 gives 1..65535 and index 1 gives 1..4294967295
                    // (uint.MaxValue). Any other index, including -1, leaves Maximum as it was.
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 1;
                    if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = 65535;
                    else if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = uint.MaxValue;
                }

            }
            else
            {
                // With neither radio checked, no threshold or report input is enabled or disabled
                // here. Only the level-3 checkbox follows isFlag and level 2.
                if (isFlag && IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                    IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                else
                    IndividualPMSDialog.ckhOCLevel3.Enabled = false;

                // Both the text threshold and the numeric threshold are reset here, because
                // neither radio says which one is in use.
                if (!isFlag)
                {
                    IndividualPMSDialog.txtOCThersholdLV2.Text = String.Empty;
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                    IndividualPMSDialog.ipOCThersholdLV2.Value = 0;
                    IndividualPMSDialog.txtOCReportDevice2.Text = String.Empty;
                }
                else
                {
                    // The same range rule as value mode applies: Minimum is 1, and Maximum is
                    // 65535 or uint.MaxValue depending on the data-type index.
                    IndividualPMSDialog.ipOCThersholdLV2.Minimum = 1;
                    if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 0)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = 65535;
                    else if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 1)
                        IndividualPMSDialog.ipOCThersholdLV2.Maximum = uint.MaxValue;
                }

            }

        }


        /// <summary>
        /// Method is developed to update the data in the CDC
        /// </summary>
        private void UpdateDataInCDC()
        {
            // Update the operation time conditions
            if (IndividualPMSDialog.chkMeasureOpTime.Checked == true)
            {
                // Rebuilds the whole operating-time part of individualPMSCDC and then the
                // operation-count part, writing every field in every branch. A field is either
                // filled from the dialog or forced to a default (unchecked, zero or empty). Each
                // stored device address is converted with GetDeviceAddressForCDCValues, and its
                // raw text is first passed to CheckAndAddNewSymbol.
                individualPMSCDC.eOTMeasureOperatingTimee = eCheckState.E_CHECKED;
                // The raw dialog text goes to CheckAndAddNewSymbol, and only the CDC-converted
                // form is stored on the object.
                CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationTime.Text);
                individualPMSCDC.stringOTTimeDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationTime.Text);

                // Operation Time - Data Type
                if (IndividualPMSDialog.cmbDataType.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"))
                    individualPMSCDC.eOTDataTypee = eDataType.E_DT_BIN16_PLUS;
                else
                    individualPMSCDC.eOTDataTypee = eDataType.E_DT_BIN32_PLUS;

                // Threshold details are stored only when reporting on a threshold is checked.
                // Otherwise the else branch below stores the neutral defaults.
                if (IndividualPMSDialog.chkCheckForReportThershold.Checked == true)
                {
                    individualPMSCDC.eOTReportOnThresholdValuee = eCheckState.E_CHECKED;

                    // The threshold kind comes from the radio pair. If neither radio is checked it
                    // becomes eThreshold.None, and neither of the two detail blocks below runs.
                    if (IndividualPMSDialog.radioDevice.Checked)
                        individualPMSCDC.eOTThresholde = eThreshold.E_THRESHOLD_DEVICE;
                    else if (IndividualPMSDialog.radioValue.Checked)
                        individualPMSCDC.eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                    else
                        individualPMSCDC.eOTThresholde = eThreshold.None;

                    // Value mode stores a number for each level. Convert.ToUInt32 throws
                    // OverflowException for a negative value or one above uint.MaxValue, so the
                    // input controls' Minimum and Maximum must stay within that range.
                    if (IndividualPMSDialog.radioValue.Checked)
                    {
                        // Level 1 has no checkbox of its own, so whenever value mode is active its
                        // threshold and report device are always stored.
                        individualPMSCDC.OTThresholdValueLvl1 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV1.Value); ;
                        individualPMSCDC.stringOTReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice1.Text);
                        // A checked level stores its flag, threshold and report device. An
                        // unchecked level stores E_UNCHECKED, 0 and an empty string, so the object
                        // never keeps an earlier save's data for that level.
                        if (IndividualPMSDialog.ckhLevel2.Checked)
                        {
                            individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_CHECKED;
                            individualPMSCDC.OTThresholdValueLvl2 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV2.Value);
                            individualPMSCDC.stringOTReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice2.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.OTThresholdValueLvl2 = 0;
                            individualPMSCDC.stringOTReportDeviceLvl2 = string.Empty;
                        }

                        // Level 3 is decided by chkLevel3 alone and is not tested against
                        // ckhLevel2 here. The stored level-3 state is therefore exactly what the
                        // checkbox shows.
                        if (IndividualPMSDialog.chkLevel3.Checked)
                        {
                            individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_CHECKED;
                            individualPMSCDC.OTThresholdValueLvl3 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV3.Value);
                            individualPMSCDC.stringOTReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice3.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.OTThresholdValueLvl3 = 0;
                            individualPMSCDC.stringOTReportDeviceLvl3 = string.Empty;
                        }
                    }

                    // Device mode stores device addresses for the thresholds instead of numbers.
                    // This block writes only the level flags and the threshold and report device
                    // strings.
                    if (IndividualPMSDialog.radioDevice.Checked)
                    {
                        // Each threshold device and each report device is converted for the CDC
                        // object and also passed as raw text to CheckAndAddNewSymbol. The two
                        // calls come in pairs for every address.
                        individualPMSCDC.stringOTThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV1.Text);
                        individualPMSCDC.stringOTReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice1.Text);
                        // A checked level 2 stores both its threshold device and its report
                        // device. An unchecked one stores E_UNCHECKED and two empty strings.
                        if (IndividualPMSDialog.ckhLevel2.Checked)
                        {
                            individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_CHECKED;
                            individualPMSCDC.stringOTThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV2.Text);
                            individualPMSCDC.stringOTReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice2.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.stringOTThresholdDeviceLvl2 = string.Empty;
                            individualPMSCDC.stringOTReportDeviceLvl2 = string.Empty;
                        }

                        // As in value mode, level 3 here depends only on chkLevel3.
                        if (IndividualPMSDialog.chkLevel3.Checked)
                        {
                            individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_CHECKED;
                            individualPMSCDC.stringOTThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV3.Text);
                            individualPMSCDC.stringOTReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice3.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.stringOTThresholdDeviceLvl3 = string.Empty;
                            individualPMSCDC.stringOTReportDeviceLvl3 = string.Empty;
                        }
                    }
                }
                else
                {
                    // With reporting off, the threshold kind is still stored as E_THRESHOLD_VALUE
                    // rather than None. Every level value, device and flag is cleared, matching
                    // the state stored when operating time is not measured at all.
                    individualPMSCDC.eOTReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                    individualPMSCDC.eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                    individualPMSCDC.OTThresholdValueLvl1 = 0;
                    individualPMSCDC.OTThresholdValueLvl2 = 0;
                    individualPMSCDC.OTThresholdValueLvl3 = 0;
                    individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                    individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_UNCHECKED;

                    individualPMSCDC.stringOTThresholdDeviceLvl1 = string.Empty;
                    individualPMSCDC.stringOTThresholdDeviceLvl2 = string.Empty;
                    individualPMSCDC.stringOTThresholdDeviceLvl3 = string.Empty;

                    individualPMSCDC.stringOTReportDeviceLvl1 = string.Empty;
                    individualPMSCDC.stringOTReportDeviceLvl2 = string.Empty;
                    individualPMSCDC.stringOTReportDeviceLvl3 = string.Empty;
                }
            }
            else
            {
                // Unmeasured operating time is stored with its defaults: data type UBIN16(W), threshold
                // kind Value, all levels zero or empty.
                individualPMSCDC.eOTMeasureOperatingTimee = eCheckState.E_UNCHECKED;
                individualPMSCDC.stringOTTimeDataStoringDevice = string.Empty;
                individualPMSCDC.eOTDataTypee = eDataType.E_DT_BIN16_PLUS;

                individualPMSCDC.eOTReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                individualPMSCDC.eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                individualPMSCDC.OTThresholdValueLvl1 = 0;
                individualPMSCDC.OTThresholdValueLvl2 = 0;
                individualPMSCDC.OTThresholdValueLvl3 = 0;
                individualPMSCDC.eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                individualPMSCDC.eOTThresholdLvl3e = eCheckState.E_UNCHECKED;

                individualPMSCDC.stringOTThresholdDeviceLvl1 = string.Empty;
                individualPMSCDC.stringOTThresholdDeviceLvl2 = string.Empty;
                individualPMSCDC.stringOTThresholdDeviceLvl3 = string.Empty;

                individualPMSCDC.stringOTReportDeviceLvl1 = string.Empty;
                individualPMSCDC.stringOTReportDeviceLvl2 = string.Empty;
                individualPMSCDC.stringOTReportDeviceLvl3 = string.Empty;
            }

            // Update the operation count conditions
            if (IndividualPMSDialog.chkMeasureOCTime.Checked == true)
            {
                // The operation-count section follows the same steps as the operating-time
                // section, using the OC controls and the OC fields of individualPMSCDC.
                individualPMSCDC.eOCMeasureOperatingCounte = eCheckState.E_CHECKED;
                // The count's storing device is registered through CheckAndAddNewSymbol and stored
                // in CDC form, just as the operating-time device is.
                CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationCount.Text);
                individualPMSCDC.stringOCCountDataStoringDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationCount.Text);

                // Operation Count - Data Type
                if (IndividualPMSDialog.cmbOCDataType.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"))
                    individualPMSCDC.eOCDataTypee = eDataType.E_DT_BIN16_PLUS;
                else
                    individualPMSCDC.eOCDataTypee = eDataType.E_DT_BIN32_PLUS;

                // Operation-count threshold details are stored only when its report-on-threshold
                // box is checked.
                if (IndividualPMSDialog.chkOCCheckForReportThershold.Checked == true)
                {
                    individualPMSCDC.eOCReportOnThresholdValuee = eCheckState.E_CHECKED;

                    // As with operating time, having neither OC radio checked stores
                    // eThreshold.None and skips both detail blocks.
                    if (IndividualPMSDialog.radioOCDevice.Checked)
                        individualPMSCDC.eOCThresholde = eThreshold.E_THRESHOLD_DEVICE;
                    else if (IndividualPMSDialog.radioOCValue.Checked)
                        individualPMSCDC.eOCThresholde = eThreshold.E_THRESHOLD_VALUE;
                    else
                        individualPMSCDC.eOCThresholde = eThreshold.None;

                    // In value mode the OC level values go through Convert.ToUInt32.
                    // ipOCThersholdLV2's range, set by SetOCThersholdLevel3EnableDisable, is at
                    // most uint.MaxValue, which keeps that conversion in range.
                    if (IndividualPMSDialog.radioOCValue.Checked)
                    {
                        // Level 1 is always stored in value mode. Its report device is converted
                        // for the CDC object and registered as a symbol.
                        individualPMSCDC.OCThresholdValueLvl1 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV1.Value); ;
                        individualPMSCDC.stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice1.Text);

                        // Level 2 follows ckhOCLevel2. When it is unchecked, its value, report
                        // device and flag are all reset.
                        if (IndividualPMSDialog.ckhOCLevel2.Checked)
                        {
                            individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_CHECKED;
                            individualPMSCDC.OCThresholdValueLvl2 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV2.Value);
                            individualPMSCDC.stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice2.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.OCThresholdValueLvl2 = 0;
                            individualPMSCDC.stringOCReportDeviceLvl2 = string.Empty;
                        }

                        // ckhOCLevel3 can only be ticked while it is enabled, and
                        // SetOCThersholdLevel3EnableDisable enables it only when level 2 is on.
                        // The value read here depends on that logic.
                        if (IndividualPMSDialog.ckhOCLevel3.Checked)
                        {
                            individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_CHECKED;
                            individualPMSCDC.OCThresholdValueLvl3 = Convert.ToUInt32(IndividualPMSDialog.ipOCThersholdLV3.Value);
                            individualPMSCDC.stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice3.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.OCThresholdValueLvl3 = 0;
                            individualPMSCDC.stringOCReportDeviceLvl3 = string.Empty;
                        }



                    }

                    // Device mode for operation count stores level threshold devices and report
                    // devices, pairing each conversion with a CheckAndAddNewSymbol call.
                    if (IndividualPMSDialog.radioOCDevice.Checked)
                    {
                        individualPMSCDC.stringOCThresholdDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV1.Text);
                        individualPMSCDC.stringOCReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice1.Text);
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice1.Text);

                        // When level 2 is unchecked, both of its device strings are stored empty.
                        if (IndividualPMSDialog.ckhOCLevel2.Checked)
                        {
                            individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_CHECKED;
                            individualPMSCDC.stringOCThresholdDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV2.Text);
                            individualPMSCDC.stringOCReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice2.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice2.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.stringOCThresholdDeviceLvl2 = string.Empty;
                            individualPMSCDC.stringOCReportDeviceLvl2 = string.Empty;
                        }

                        // When level 3 is unchecked, its flag is E_UNCHECKED and both of its
                        // device strings are empty.
                        if (IndividualPMSDialog.ckhOCLevel3.Checked)
                        {
                            individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_CHECKED;
                            individualPMSCDC.stringOCThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCThersholdLV3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCThersholdLV3.Text);
                            individualPMSCDC.stringOCReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOCReportDevice3.Text);
                            CheckAndAddNewSymbol(IndividualPMSDialog.txtOCReportDevice3.Text);
                        }
                        else
                        {
                            individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_UNCHECKED;
                            individualPMSCDC.stringOCThresholdDeviceLvl3 = string.Empty;
                            individualPMSCDC.stringOCReportDeviceLvl3 = string.Empty;
                        }
                    }
                }
                else
                {
                    // With OC reporting off, the stored threshold kind falls back to
                    // E_THRESHOLD_VALUE, and every level flag and device string is cleared.
                    individualPMSCDC.eOCReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                    individualPMSCDC.eOCThresholde = eThreshold.E_THRESHOLD_VALUE;
                    individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_UNCHECKED;
                    individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_UNCHECKED;

                    individualPMSCDC.stringOCThresholdDeviceLvl1 = string.Empty;
                    individualPMSCDC.stringOCThresholdDeviceLvl2 = string.Empty;
                    individualPMSCDC.stringOCThresholdDeviceLvl3 = string.Empty;

                    individualPMSCDC.stringOCReportDeviceLvl1 = string.Empty;
                    individualPMSCDC.stringOCReportDeviceLvl2 = string.Empty;
                    individualPMSCDC.stringOCReportDeviceLvl3 = string.Empty;
                }
            }
            else
            {
                // When operation count is not measured, every OC field is set to its default:
                // unchecked, data type E_DT_BIN16_PLUS, threshold kind Value, zero values and
                // empty devices.
                individualPMSCDC.eOCMeasureOperatingCounte = eCheckState.E_UNCHECKED;
                individualPMSCDC.eOCDataTypee = eDataType.E_DT_BIN16_PLUS;
                individualPMSCDC.eOCReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                individualPMSCDC.eOCThresholde = eThreshold.E_THRESHOLD_VALUE;

                individualPMSCDC.stringOCCountDataStoringDevice = string.Empty;
                individualPMSCDC.OCThresholdValueLvl1 = 0;
                individualPMSCDC.OCThresholdValueLvl2 = 0;
                individualPMSCDC.OCThresholdValueLvl3 = 0;
                individualPMSCDC.eOCThresholdLvl2e = eCheckState.E_UNCHECKED;
                individualPMSCDC.eOCThresholdLvl3e = eCheckState.E_UNCHECKED;

                individualPMSCDC.stringOCThresholdDeviceLvl1 = string.Empty;
                individualPMSCDC.stringOCThresholdDeviceLvl2 = string.Empty;
                individualPMSCDC.stringOCThresholdDeviceLvl3 = string.Empty;

                individualPMSCDC.stringOCReportDeviceLvl1 = string.Empty;
                individualPMSCDC.stringOCReportDeviceLvl2 = string.Empty;
                individualPMSCDC.stringOCReportDeviceLvl3 = string.Empty;
            }

            //Add the IndividualPMS Object to the array
            preventiveMaintananceCDC.PreventiveMaintananceArray[preventiveMaintananceCDC.SingleRowNumber - 1] = individualPMSCDC;
        }

        /// <summary>
        /// Every device address that UpdateDataInCDC stores is also handed, as the raw dialog text,
        /// to WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice through this single method.
        /// </summary>
        private void CheckAndAddNewSymbol(string deviceAddress)
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(deviceAddress);
        }
        /// <summary>
        /// Returns NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues for devName, passing true
        /// as its second argument.
        /// </summary>
        private string getDeviceString(string devName)
        {
            return WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(devName, true);
        }
        #endregion Operations/Messages
    }
}
