using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        #region OT LEVEL


        /// <summary>
        /// method for updating the cdc for OT Threshold Device Level 2
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTThresholdDeviceLV2(List<int> listSelectedRowindexes, bool updateAll)
        {
            // When updateAll is false, a row gets the level 2 device only if it already has level
            // 2 and threshold reporting turned on. Other rows in a mixed selection keep their own
            // device.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Both flags are read from the row as it is now. If the checkbox updates run
                    // first, the values written by them decide which rows are changed here.
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e == eCheckState.E_CHECKED &&
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // This runs once for every row with the same text. The symbol check is
                        // repeated for each row but the input does not change.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV2.Text);
                        // get the device address if it is a tag
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV2.Text);
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // In update-all mode every selected row is overwritten, whatever its level 2
                    // or report flag says.
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV2.Text);
                    // get the device address if it is a tag
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl2 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV2.Text);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for OT Threshold Device Level 1
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTThresholdDeviceLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Level 1 has no enable checkbox, so the report flag is the only condition for writing
            // the device to a row.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // A row whose report flag is Unchecked or mixed keeps its old level 1 device.
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // The text is resolved through GetDeviceAddressForCDCValues, so a tag name
                        // is stored as its device address and not as the typed name.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV1.Text);
                        // get the device address if it is a tag
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV1.Text);
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // In update-all mode every selected row gets the level 1 device, with no flag
                    // check.
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV1.Text);
                    // get the device address if it is a tag
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl1 = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV1.Text);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for OT Threshold value Level 3
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTThresholdValueLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Both the level 3 flag and the report flag must be Checked for a row to receive the
            // value in selective mode.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e == eCheckState.E_CHECKED &&
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)

                    {
                        // Convert.ToUInt32 on a decimal rounds to the nearest whole number, with
                        // halves going to the even number (2.5 becomes 2, 3.5 becomes 4). A
                        // negative value, or one above uint.MaxValue, throws OverflowException.
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl3 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV3.Value);
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // The same conversion and overflow rule applies here, but every selected row
                    // is written.
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl3 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV3.Value);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox States for OT Threshold Level 3
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTLevel3CheckBoxStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // In selective mode the level 3 flag is changed only on rows whose report flag is
            // Checked. Rows that do not report keep their level 3 state.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // An Indeterminate checkbox matches neither branch, so the row's level 3 state
                    // is left as it was. This keeps the mix when several rows were shown together.
                    if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e = eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Unchecked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e = eCheckState.E_UNCHECKED;
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Even in update-all mode an Indeterminate checkbox writes nothing. Only
                    // Checked or Unchecked changes a row.
                    if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e = eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Unchecked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e = eCheckState.E_UNCHECKED;
                    }
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for OT Threshold value Level 2
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTThresholdValueLV2(List<int> listSelectedRowindexes, bool updateAll)
        {
            // The condition mirrors the level 2 device update: the value is written only where
            // level 2 and reporting are both Checked.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e == eCheckState.E_CHECKED &&
                         preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // Same rounding and overflow behaviour as the level 3 value: half goes to
                        // even, and negative input throws.
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl2 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV2.Value);
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Every selected row is overwritten with the dialog value.
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl2 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV2.Value);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox States for OT Threshold Level 2
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTLevel2CheckBoxStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Rows whose report flag is not Checked keep their level 2 state. An Indeterminate
            // checkbox changes no row.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // The dialog checkbox state is read again on each loop pass, but it does not
                    // change during the loop.
                    if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e = eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Unchecked && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // In update-all mode the report flag is ignored. Indeterminate still leaves
                    // rows alone.
                    if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e = eCheckState.E_CHECKED;
                    }
                    else if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Unchecked)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                    }
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for OT Threshold value Level 1
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTThresholdValueLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Level 1 is written wherever reporting is Checked, because it has no separate enable
            // flag.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // Same rounding and overflow behaviour as the other threshold values.
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl1 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV1.Value);
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl1 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV1.Value);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for RadioButton States for OT Threshold Level
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        /// <param name="updateAll"> update all flag</param>
        private void UpdateOTRadioButtonStateInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // If neither radio button is checked, no row's threshold kind is changed.
            if (updateAll == false)
            {
                //Update the selected rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // Value is tested first, so if both radio buttons somehow read Checked, Value
                    // wins.
                    if (IndividualPMSDialog.radioValue.Checked == true && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                    }
                    else if (IndividualPMSDialog.radioDevice.Checked == true && preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde = eThreshold.Tag;
                    }
                }
            }
            else
            {
                //Update All rows
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // In update-all mode the report flag is not consulted. The radio buttons alone
                    // decide the kind.
                    if (IndividualPMSDialog.radioValue.Checked == true)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                    }
                    else if (IndividualPMSDialog.radioDevice.Checked == true)
                    {
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde = eThreshold.Tag;
                    }
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox States
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        private void UpdateOTReportCheckBoxStateInCDC(List<int> listSelectedRowindexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // An Indeterminate report checkbox writes nothing, so each row keeps its own
                // report flag.
                if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee = eCheckState.E_CHECKED;
                }
                else if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Unchecked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for Data type
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        private void UpdateOTDataTypeInCDC(List<int> listSelectedRowindexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // Any selected item other than the localized UBIN16(W) text is stored as UBIN32(D). If
                // SelectedItem is null, ToString throws NullReferenceException.
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTDataTypee = IndividualPMSDialog.cmbDataType.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50") ? eDataType.E_DT_BIN16_PLUS : eDataType.E_DT_BIN32_PLUS;
            }
        }

        /// <summary>
        /// method for updating the cdc for the Measure Operating Time device
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        private void UpdateMeasureOperatingTimeDeviceInCDC(List<int> listSelectedRowindexes)
        {            
            // When the measure checkbox is mixed, only rows that already measure operating time
            // get the storing device. The others stay without one.
            if (IndividualPMSDialog.chkMeasureOpTime.CheckState == CheckState.Indeterminate)
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTMeasureOperatingTimee == eCheckState.E_CHECKED)
                    {
                        // Each row resolves the same text again, turning a tag into its device
                        // address.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationTime.Text);
                        // get the device address if it is a tag
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTTimeDataStoringDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationTime.Text);
                    }
                }
            }
            else
            {
                // When the checkbox is Checked or Unchecked, every selected row gets the device.
                // This includes the Unchecked case.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtMeasureOperationTime.Text);
                    // get the device address if it is a tag
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTTimeDataStoringDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMeasureOperationTime.Text);
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox States
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        private void UpdateMeasureOperatingTimeCheckBoxStateInCDC(List<int> listSelectedRowindexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // An Indeterminate checkbox leaves each row's measure flag unchanged.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState == CheckState.Checked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTMeasureOperatingTimee = eCheckState.E_CHECKED;
                }
                else if (IndividualPMSDialog.chkMeasureOpTime.CheckState == CheckState.Unchecked)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTMeasureOperatingTimee = eCheckState.E_UNCHECKED;
                }
            }
        }      

        /// <summary>
        /// method for updating the cdc for CheckBox operating time
        /// </summary>
        /// <param name="listSelectedRowIndexes"> list of selected row index</param>
        private void UpdataMessasureeOperatingTimeForIndeterminate(List<int> listSelectedRowIndexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowIndexes.Count; i++)
            {
                // This turns a mixed measure-time checkbox into Checked on every selected row.
                // After it runs, no row is left Unchecked for this flag.
                if (IndividualPMSDialog.chkMeasureOpTime.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOTMeasureOperatingTimee = eCheckState.E_CHECKED;
                }

                // The operating-count flag is handled independently of the time flag, in the same
                // loop.
                if (IndividualPMSDialog.chkMeasureOCTime.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOCMeasureOperatingCounte = eCheckState.E_CHECKED;
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox States
        /// </summary>
        /// <param name="listSelectedRowIndexes"> list of selected row index</param>
        private void UpdataReportOperatorCheckbox(List<int> listSelectedRowIndexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowIndexes.Count; i++)
            {
                // A mixed report checkbox becomes Checked on all selected rows. This changes which
                // rows pass the report-flag tests in the update methods above.
                if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOTReportOnThresholdValuee = eCheckState.E_CHECKED;
                }

                // The OC report flag follows the same rule, independently of the OT flag.
                if (IndividualPMSDialog.chkOCCheckForReportThershold.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOCReportOnThresholdValuee = eCheckState.E_CHECKED;
                }

            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox for Level 2 Preset
        /// </summary>
        /// <param name="listSelectedRowIndexes"> list of selected row index</param>
        private void UpdataLevel2(List<int> listSelectedRowIndexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowIndexes.Count; i++)
            {
                // A mixed level 2 checkbox forces level 2 on for every selected row. Rows that had
                // it off are switched on.
                if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOTThresholdLvl2e = eCheckState.E_CHECKED;
                }
                // The OC level 2 flag is converted by the same rule, checked separately.
                if (IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOCThresholdLvl2e = eCheckState.E_CHECKED;
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for CheckBox for Level 3 Preset
        /// </summary>
        /// <param name="listSelectedRowIndexes"> list of selected row index</param>
        private void UpdataLevel3(List<int> listSelectedRowIndexes)
        {
            //Update the selected rows
            for (int i = 0; i < listSelectedRowIndexes.Count; i++)
            {
                // A mixed level 3 checkbox forces level 3 on for every selected row.
                if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOTThresholdLvl3e = eCheckState.E_CHECKED;
                }
                // The OC level 3 flag follows the same rule on its own checkbox.
                if (IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowIndexes[i]].eOCThresholdLvl3e = eCheckState.E_CHECKED;
                }
            }
        }

        /// <summary>
        /// method for updating the cdc for Monitoring device
        /// </summary>
        /// <param name="listSelectedRowindexes"> list of selected row index</param>
        private void UpdateMonitoringDiviceInCDC(List<int> listSelectedRowindexes)
        {
            // The monitoring device is shared by operating-time and operating-count measurement. A
            // row gets it if either of the two is Checked.
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // Rows measuring neither keep their old monitoring device.
                if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCMeasureOperatingCounte == eCheckState.E_CHECKED ||
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTMeasureOperatingTimee == eCheckState.E_CHECKED)
                {
                    // The typed text is passed to CheckAndAddNewSymbol before it is resolved to an
                    // address, for each qualifying row.
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtMonitorDevice.Text);
                    // Get the device address if tag.
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].StringMonitoringDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtMonitorDevice.Text);
                }
            }
        }

        /// <summary>
        /// Method to Remeber the OT Group Box States
        /// </summary>
        private void RememberSatateOfOTThresholdGroupBoxControls()
        {
            // These snapshots are compared later by CompareSatateOfOTThresholdGroupBoxControls to
            // tell whether the group box was edited.
            OTReportChkBoxState = IndividualPMSDialog.chkCheckForReportThershold.CheckState;
            OTRadioValueState = IndividualPMSDialog.radioValue.Checked;
            OTRadioDEVICEState = IndividualPMSDialog.radioDevice.Checked;
            // Only the fields of the active mode are captured. The other mode's fields keep
            // whatever they held from an earlier call.
            if (OTRadioValueState == true)
            {
                // The same decimal-to-uint rounding applies here. A value that was rounded on
                // capture will later compare unequal to the unrounded control value.
                OTThresholdValueLV1 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV1.Value);
                OTThresholdValueLV2 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV2.Value);
                OTThresholdValueLV3 = Convert.ToUInt32(IndividualPMSDialog.ipOTThersholdLV3.Value);
            }
            else if (OTRadioDEVICEState == true)
            {
                OTThresholdDeviceLV1 = IndividualPMSDialog.txtOTThersholdLV1.Text;
                OTThresholdDeviceLV2 = IndividualPMSDialog.txtOTThersholdLV2.Text;
                OTThresholdDeviceLV3 = IndividualPMSDialog.txtOTThersholdLV3.Text;
            }
            // Level checkbox states are captured in both modes, since the comparison always checks
            // them.
            OTChkLV2 = IndividualPMSDialog.ckhLevel2.CheckState;
            OTChkLV3 = IndividualPMSDialog.chkLevel3.CheckState;
        }
        /// <summary>
        /// method to compare the OT Group Box States
        /// </summary>
        /// <returns>true or false</returns>
        private bool CompareSatateOfOTThresholdGroupBoxControls()
        {
            // Any change to the report checkbox or to either radio button counts as an edit,
            // before the per-level values are looked at.
            if (OTReportChkBoxState != IndividualPMSDialog.chkCheckForReportThershold.CheckState || //Report checkbox state change
                OTRadioValueState != IndividualPMSDialog.radioValue.Checked || //Radio Device or Value state change
                OTRadioDEVICEState != IndividualPMSDialog.radioDevice.Checked)
            {
                return false;
            }
            // Only the values of the mode that was captured are compared. Edits made in the hidden
            // mode's fields are not detected.
            if (OTRadioValueState == true) //Value Radio button state
            {
                // The stored uint is widened to decimal for the comparison, so 5 matches 5.0. A
                // fractional control value never matches.
                if (OTThresholdValueLV1 != IndividualPMSDialog.ipOTThersholdLV1.Value || //OT Threshold Level 1  value change
                   OTThresholdValueLV2 != IndividualPMSDialog.ipOTThersholdLV2.Value || //OT Threshold Level 2  value change
                   OTThresholdValueLV3 != IndividualPMSDialog.ipOTThersholdLV3.Value)  //OT Threshold Level 3  value        
                {
                    return false;
                }
            }
            else if (OTRadioDEVICEState == true) //Device Radio button state
            {
                // Device names are compared with exact, case-sensitive string equality. If the
                // stored text is null, Equals throws NullReferenceException.
                if (!OTThresholdDeviceLV1.Equals(IndividualPMSDialog.txtOTThersholdLV1.Text) || //OT Threshold Level 1 device change
                   !OTThresholdDeviceLV2.Equals(IndividualPMSDialog.txtOTThersholdLV2.Text) || //OT Threshold Level 2 device change
                   !OTThresholdDeviceLV3.Equals(IndividualPMSDialog.txtOTThersholdLV3.Text)) //OT Threshold Level 3 device change                      
                {
                    return false;
                }
            }

            //Check box state change for level 2 or 3
            if (OTChkLV2 != IndividualPMSDialog.ckhLevel2.CheckState ||
                OTChkLV3 != IndividualPMSDialog.chkLevel3.CheckState)
            {
                return false;
            }
            // Returns true only when every captured control still matches its snapshot.
            return true;
        }

        /// <summary>
        /// Initialize the user control between Value-Device Threshold for common screen
        /// </summary>
        private void InitializeOTThresholdControls()
        {
            // Only the control of the active mode is filled. The other mode's field keeps its
            // current content.
            if (IndividualPMSDialog.radioValue.Checked)
            {
                IndividualPMSDialog.ipOTThersholdLV1.Text = GetOTlevel1NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
            }
            else if (IndividualPMSDialog.radioDevice.Checked)
            {
                IndividualPMSDialog.txtOTThersholdLV1.Text = GetOTLevel1ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
            }
            // The level 1 report device is filled in both modes.
            IndividualPMSDialog.txtReportDevice1.Text = GetOTLevel1ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);

            //If check box level 2 is indeterminate or checked
            CheckState cs2 = GetOTLevel2CheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
            // Level 2 fields are loaded only when at least one selected row has level 2 on.
            // Otherwise the level 2 and level 3 controls are left as they are.
            if (cs2 == CheckState.Checked || cs2 == CheckState.Indeterminate)
            {
                // Checked is set before the exact state is assigned, so an Indeterminate result
                // still ends as Indeterminate.
                IndividualPMSDialog.ckhLevel2.Checked = true;
                IndividualPMSDialog.ckhLevel2.CheckState = cs2;
                if (IndividualPMSDialog.radioValue.Checked)
                {
                    IndividualPMSDialog.ipOTThersholdLV2.Text = GetOTlevel2NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
                else if (IndividualPMSDialog.radioDevice.Checked)
                {
                    IndividualPMSDialog.txtOTThersholdLV2.Text = GetOTLevel2ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
                IndividualPMSDialog.txtReportDevice2.Text = GetOTLevel2ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);

                // check for check box level 3 state
                CheckState cs3 = GetOTLevel3CheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                // Level 3 is examined only inside the level 2 branch. Level 3 is never loaded when
                // level 2 is off on all selected rows.
                if (cs3 == CheckState.Checked || cs3 == CheckState.Indeterminate)
                {
                    // Level 3 is enabled before its state is set, so a mixed or checked level 3 is
                    // shown as editable.
                    IndividualPMSDialog.chkLevel3.Enabled = true;
                    IndividualPMSDialog.chkLevel3.Checked = true;
                    IndividualPMSDialog.chkLevel3.CheckState = cs3;
                    if (IndividualPMSDialog.radioValue.Checked)
                    {
                        IndividualPMSDialog.ipOTThersholdLV3.Text = GetOTlevel3NumericUpDownValue(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    else if (IndividualPMSDialog.radioDevice.Checked)
                    {
                        IndividualPMSDialog.txtOTThersholdLV3.Text = GetOTLevel3ThresholdDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    }
                    IndividualPMSDialog.txtReportDevice3.Text = GetOTLevel3ReportDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                }
            }
        }

        /// <summary>
        /// method for getting the OT level3 device text
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private string GetOTLevel3ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            //if all selected row shares same device then return OT Device Level 3
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                // Every pair of selected rows is compared, so the cost grows with the square of
                // the selection size. A single selected row skips the loop and returns its own
                // device.
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // If the stored level 3 device of row i is null, Equals throws
                    // NullReferenceException.
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl3.Equals(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTThresholdDeviceLvl3))
                    {
                        // An empty string means the selected rows disagree. The device box is
                        // shown blank instead of picking one row's value.
                        return String.Empty;//blank
                    }
                }
            }
            // An empty selection list throws ArgumentOutOfRangeException here, because index 0 is
            // read without a count check.
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTThresholdDeviceLvl3);

        }

        /// <summary>
        /// method for getting the OT level 2 device text
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private string GetOTLevel2ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            //if all selected row shares same device then return OT Device Level 2
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // Comparison is exact and case-sensitive. Two rows with the same address in
                    // different case count as different and give a blank.
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl2.Equals(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTThresholdDeviceLvl2))
                    {
                        return String.Empty;//blank
                    }
                }
            }
            // Reached only when all rows agree, so the value from the first row stands for all of
            // them.
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTThresholdDeviceLvl2);
        }

        /// <summary>
        /// method for getting the OT level 1 device text
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private string GetOTLevel1ThresholdDeviceText(List<int> listSelectedRowindexes)
        {
            //if all selected row shares same device then return OT Device Level 1
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // The same pairwise rule applies for level 1. Any disagreement blanks the box.
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl1.Equals(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTThresholdDeviceLvl1))
                    {
                        return String.Empty;//blank
                    }
                }
            }
            // An empty list throws here as well, since index 0 is used.
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTThresholdDeviceLvl1);
        }

        /// <summary>
        /// method for getting the OT level3 Report device text
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private string GetOTLevel3ReportDeviceText(List<int> listSelectedRowindexes)
        {
            //if all selected row shares same device then return OT Report Device Level 3
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // The report device is the stored report field, not the threshold device, and
                    // it is compared the same way.
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl3.Equals(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOTReportDeviceLvl3))
                    {
                        return String.Empty;//blank
                    }
                }
            }
            // The shared report device of the first row is returned only when all rows agree.
            return getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOTReportDeviceLvl3);
        }

        /// <summary>
        /// method for getting the OT level3 numeric up down value for threshold
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private string GetOTlevel3NumericUpDownValue(List<int> listSelectedRowindexes)
        {
            //if all selected rows shares the same numeric up-down value then return that value else minimum of numeric up down
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // Any two rows with different level 3 values make the field blank.
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl3 != preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].OTThresholdValueLvl3)
                    {
                        // The minimum is dropped to 0 before the control is blanked. This change
                        // stays on the control after this call.
                        IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;
                        return String.Empty;//blank
                    }
                }
            }
            // With one selected row, or when all rows agree, the first row's value is shown as
            // decimal text, such as 100 giving "100".
            return Convert.ToString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].OTThresholdValueLvl3);
        }

        /// <summary>
        /// method for getting the OT level 3 check box state
        /// </summary>
        /// <param name="listSelectedRowindexes">list of selected row</param>
        private CheckState GetOTLevel3CheckBoxState(List<int> listSelectedRowindexes)
        {
            //if all selected rows shares the same CheckState then return that State else indeterminate
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    // The first pair that differs ends the search with Indeterminate, so the
                    // dialog shows a mixed state.
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e != preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOTThresholdLvl3e)
                    {
                        return CheckState.Indeterminate;
                    }
                }
            }
            // Any stored state other than Checked is shown as Unchecked.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOTThresholdLvl3e == eCheckState.E_CHECKED)
                return CheckState.Checked;
            else
                return CheckState.Unchecked;

        }
        #endregion
    }
}
