/*
 * Runs the individual preventive-maintenance settings dialog for operating time (OT) and operating
 * count (OC) thresholds, and writes the user's choices back into the rows of a shared
 * PreventiveMaintenanceCDC. The constructor stores the CDC and at once creates, localizes, fills
 * and modally shows the dialog, so all setup happens before the constructor returns. When the
 * CDC's MultiFlag is set, controls are filled from the selected rows through the Get... helpers;
 * otherwise the single row at SingleRowNumber is wrapped in an IndividualPMSCDC and the tabs are
 * built by CreateTabControl. Fields such as OTChkLV2, OTRadioValueState and OTThresholdValueLV1
 * hold earlier control states that the ...ChangedFrom... checks compare with the live controls.
 * The validation methods stop at the first blank entry, show an error, switch tab and focus the
 * control, and the Update and Save methods write per row index into PreventiveMaintananceArray.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DeviceCommunication;
using WindOINV4.TagManager;
using System.Collections.Generic;
using System.Linq;
using Data;
using Core = Data.Core;
using WindOINV4.MonitorManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        #region Private Member
        /// <summary>
        /// Dialog created in OnInitDialog; every other method reads or writes its controls, so it
        /// must exist before any of them runs.
        /// </summary>
        IndividualPMSDialog mIndividualPMSDialog;
        /// <summary>
        /// Row store shared with the caller; the Save and Update methods write straight into its
        /// PreventiveMaintananceArray using the row indexes they are given. It is assigned only
        /// when the constructor argument is not null.
        /// </summary>
        PreventiveMaintenanceCDC preventiveMaintananceCDC;
        /// <summary>
        /// Built empty in multi mode, and from the row at SingleRowNumber - 1 in individual mode.
        /// </summary>
        IndividualPMSCDC individualPMSCDC;
        /// <summary>
        /// Set to true in multi mode once the OT report-threshold check box has been loaded as
        /// checked or indeterminate; updateOCCmbDataType below does the same for the OC tab.
        /// </summary>
        bool updateOTCmbDataType = false;
        bool updateOCCmbDataType = false;
        /// <summary>
        /// Starts as the integer value of eCheckState.E_UNCHECKED.
        /// </summary>
        int levelFlag = (int)eCheckState.E_UNCHECKED;
        /// <summary>
        /// Set to true in multi mode when the selected rows' OT threshold type is neither value nor
        /// device, just before the OT threshold controls are initialized; level2OCFlag does the
        /// same for OC.
        /// </summary>
        bool level2OTFlag = false;
        bool level2OCFlag = false;

        string deviceName = string.Empty;
        bool AltTFlag = true;

        /// <summary>
        /// Device names for OT thresholds at levels 1 to 3; all start empty.
        /// </summary>
        string OTThresholdDeviceLV1 = string.Empty;
        string OTThresholdDeviceLV2 = string.Empty;
        string OTThresholdDeviceLV3 = string.Empty;

        /// <summary>
        /// Device names for OC thresholds at levels 1 to 3; all start empty.
        /// </summary>
        string OCThresholdDeviceLV1 = string.Empty;
        string OCThresholdDeviceLV2 = string.Empty;
        string OCThresholdDeviceLV3 = string.Empty;

        /// <summary>
        /// Earlier radio button states; OTNumericUpDown... and the OT radio checks compare
        /// OTRadioValueState with radioValue and OTRadioDEVICEState with radioDevice.
        /// </summary>
        bool OTRadioValueState;
        bool OTRadioDEVICEState;
        /// <summary>
        /// Earlier OT threshold values for levels 1 to 3; a zero here counts as blank in
        /// OTNumericUpDownValuesChangedFromBlankToValue.
        /// </summary>
        uint OTThresholdValueLV1;
        uint OTThresholdValueLV2;
        uint OTThresholdValueLV3;
        /// <summary>
        /// Earlier check states: OTChkLV2 is compared with ckhLevel2, OTChkLV3 with chkLevel3, and
        /// OTReportChkBoxState with chkCheckForReportThershold.
        /// </summary>
        CheckState OTChkLV2;
        CheckState OTChkLV3;
        CheckState OTReportChkBoxState;

        /// <summary>
        /// OC counterparts of the OT state fields above, one for each OC radio button, threshold
        /// level and check box.
        /// </summary>
        bool OCRadioValueState;
        bool OCRadioDEVICEState;
        uint OCThresholdValueLV1;
        uint OCThresholdValueLV2;
        uint OCThresholdValueLV3;
        CheckState OCChkLV2;
        CheckState OCChkLV3;
        CheckState OCReportChkBoxState;

        /// <summary>
        /// Both start false.
        /// </summary>
        bool isOpenedOTDataTypeFlag = false;
        bool isOpenedOCDataTypeFlag = false;
        string oldData;
        #endregion

        #region Public Member
        /// <summary>
        /// Gets or sets PMS dialog.
        /// </summary>
        public IndividualPMSDialog IndividualPMSDialog
        {
            get
            {
                return mIndividualPMSDialog;
            }
            set
            {
                mIndividualPMSDialog = value;
            }
        }
        #endregion

        /// <summary>
        /// Creates a new instance of IndividualPMSDlgHandler.
        /// </summary>
        /// <param name="pPreventiveMaintenanceCDC"></param>
        public IndividualPMSDlgHandler(PreventiveMaintenanceCDC pPreventiveMaintenanceCDC)
        {
            if (pPreventiveMaintenanceCDC != null)
            {
                preventiveMaintananceCDC = pPreventiveMaintenanceCDC;
            }

            // OnInitDialog ends with ShowDialog, so the constructor does not return until the user
            // closes the dialog.
            OnInitDialog();
        }

        /// <summary>
        /// Initialize dialog and its controls.
        /// </summary>
        private void OnInitDialog()
        {
            //Create dialog instance.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.IndividualPMSDialog;
            // DialogType has to be set before CreateDialog, because the factory builds whichever
            // dialog type was last set; the result is cast with as.
            IndividualPMSDialog = DialogFactory.Default.CreateDialog() as IndividualPMSDialog;

            //Multilingual for title and tab page text
            IndividualPMSDialog.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50");
            // Each Tag holds "TXT=" followed by the localized text, and UpdateStrings is then
            // called on the whole dialog after all three tags are set.
            IndividualPMSDialog.tabOperationTime.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_PM_OP_TIME_50");
            IndividualPMSDialog.tabOperationCount.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_PM_OP_COUNT_50");
            MultiLanguage.Default.UpdateStrings(IndividualPMSDialog);
            //End

            SubscribeEvents();
            // Has to run after the dialog exists, since it sets properties on the dialog's text
            // boxes.
            SetDeviceImeModeFromAutoChangeIME();

            // MultiFlag chooses between filling the controls from several selected rows and
            // editing one row.
            if (preventiveMaintananceCDC.MultiFlag)
            {
                ///Multi dialog
                SetMultiFlag(false);
                individualPMSCDC = new IndividualPMSCDC();

                // Minimum and value are forced to 0 so level 2 and 3 can show zero, which the
                // validation treats as blank; the same is done for the OC controls further down.
                IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                IndividualPMSDialog.ipOTThersholdLV2.Value = 0;
                IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOTThersholdLV3.Value = 0;

                // txtMonitorDevice is filled with the OT text here and overwritten with the OC
                // text before the dialog is shown.
                IndividualPMSDialog.txtMonitorDevice.Text = GetOTMonitoringDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                // Argument 0 fills the OT data type combo box and argument 1 fills the OC one.
                FillDataTypeComboBox(0);
                CheckState measureOperationTimeCheckBoxCheckState = GetOTMeasureOperationTimeCheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                // Indeterminate is handled like Checked. Setting Checked to true first and then
                // assigning CheckState keeps a three-state value: for example an Indeterminate
                // value ends as Indeterminate rather than Checked.
                if (measureOperationTimeCheckBoxCheckState == CheckState.Checked || measureOperationTimeCheckBoxCheckState == CheckState.Indeterminate)
                {
                    IndividualPMSDialog.chkMeasureOpTime.Checked = true;
                    IndividualPMSDialog.chkMeasureOpTime.CheckState = measureOperationTimeCheckBoxCheckState;

                    // Measurement text and data type are loaded only when the measurement check
                    // box is on.
                    IndividualPMSDialog.txtMeasureOperationTime.Text = GetOTMeasureOperationTimeText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    IndividualPMSDialog.cmbDataType.SelectedIndex = GetOTDataTypeIndex(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    CheckState checkForReportThersholdCheckBoxCheckState = GetOTCheckForReportThersholdCheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    if (checkForReportThersholdCheckBoxCheckState == CheckState.Checked || checkForReportThersholdCheckBoxCheckState == CheckState.Indeterminate)
                    {
                        IndividualPMSDialog.chkCheckForReportThershold.Checked = true;
                        IndividualPMSDialog.chkCheckForReportThershold.CheckState = checkForReportThersholdCheckBoxCheckState;

                        // Three cases: value type checks radioValue, device type checks
                        // radioDevice, and any other type clears both radio buttons, hides the
                        // value group, sets level2OTFlag, sets the device threshold and disables
                        // the threshold controls.
                        eThreshold thresholdType = GetOTThresholdType(preventiveMaintananceCDC.MultiSelectedRowNumber);
                        if (thresholdType == eThreshold.E_THRESHOLD_VALUE)
                        {
                            IndividualPMSDialog.radioValue.Checked = true;
                            InitializeOTThresholdControls();

                        }
                        else if (thresholdType == eThreshold.E_THRESHOLD_DEVICE)
                        {

                            IndividualPMSDialog.radioDevice.Checked = true;
                            InitializeOTThresholdControls();
                        }
                        else
                        {

                            IndividualPMSDialog.radioValue.Checked = false;
                            IndividualPMSDialog.radioDevice.Checked = false;
                            IndividualPMSDialog.grpOTValue.Visible = false;
                            level2OTFlag = true;
                            InitializeOTThresholdControls();
                            SetOTDeviceThreshold();
                            EnableDisableControlForBlankThresholdOT(false);
                        }
                        // Reached only when the report-threshold check box was loaded as on.
                        updateOTCmbDataType = true;
                    }
                    else
                    {
                        IndividualPMSDialog.chkCheckForReportThershold.Checked = false;
                    }
                }
                else
                {
                    // With measurement off, SetMeasureOperationTime(false) is called and the data
                    // type falls back to index 0.
                    IndividualPMSDialog.chkMeasureOpTime.Checked = false;
                    SetMeasureOperationTime(false);
                    IndividualPMSDialog.cmbDataType.SelectedIndex = 0;
                }
                // Runs after every OT control has its loaded value, so it works with the state
                // taken from the rows rather than designer defaults.
                RememberSatateOfOTThresholdGroupBoxControls();

                IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                IndividualPMSDialog.ipOCThersholdLV2.Value = 0;
                IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOCThersholdLV3.Value = 0;

                // Replaces the OT monitoring text set earlier; from here on the box shows the OC
                // value.
                IndividualPMSDialog.txtMonitorDevice.Text = GetOCMonitoringDeviceText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                FillDataTypeComboBox(1);
                CheckState measureOperationCountCheckBoxCheckState = GetOCMeasureOperationCountCheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                // Same Indeterminate handling as on the OT tab.
                if (measureOperationCountCheckBoxCheckState == CheckState.Checked || measureOperationCountCheckBoxCheckState == CheckState.Indeterminate)
                {
                    IndividualPMSDialog.chkMeasureOCTime.Checked = true;
                    IndividualPMSDialog.chkMeasureOCTime.CheckState = measureOperationCountCheckBoxCheckState;

                    IndividualPMSDialog.txtMeasureOperationCount.Text = GetOCMeasureOperationCountText(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    IndividualPMSDialog.cmbOCDataType.SelectedIndex = GetOCDataTypeIndex(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    CheckState checkForReportThersholdCheckBoxCheckState = GetOCCheckForReportThersholdCheckBoxState(preventiveMaintananceCDC.MultiSelectedRowNumber);
                    if (checkForReportThersholdCheckBoxCheckState == CheckState.Checked || checkForReportThersholdCheckBoxCheckState == CheckState.Indeterminate)
                    {
                        IndividualPMSDialog.chkOCCheckForReportThershold.Checked = true;
                        IndividualPMSDialog.chkOCCheckForReportThershold.CheckState = checkForReportThersholdCheckBoxCheckState;

                        // Same three cases as OT: value, device, or neither, where both OC radio
                        // buttons are cleared and the OC value group is hidden.
                        eThreshold thresholdType = GetOCThresholdType(preventiveMaintananceCDC.MultiSelectedRowNumber);
                        if (thresholdType == eThreshold.E_THRESHOLD_VALUE)
                        {
                            IndividualPMSDialog.radioOCValue.Checked = true;
                            InitializeOCThresholdControls();
                        }
                        else if (thresholdType == eThreshold.E_THRESHOLD_DEVICE)
                        {
                            IndividualPMSDialog.radioOCDevice.Checked = true;
                            InitializeOCThresholdControls();
                        }
                        else
                        {
                            IndividualPMSDialog.radioOCValue.Checked = false;
                            IndividualPMSDialog.radioOCDevice.Checked = false;
                            IndividualPMSDialog.grpOCValue.Visible = false;
                            level2OCFlag = true;
                            InitializeOCThresholdControls();
                            SetOCDeviceThreshold();
                            EnableDisableControlForBlankThresholdOC(false);
                        }
                        // Reached only when the OC report-threshold check box was loaded as on.
                        updateOCCmbDataType = true;
                    }
                    else
                    {
                        IndividualPMSDialog.chkOCCheckForReportThershold.Checked = false;
                    }
                }
                else
                {
                    // With counting off, SetMeasureOperationCount(false) is called and the OC data
                    // type falls back to index 0.
                    IndividualPMSDialog.chkMeasureOCTime.Checked = false;
                    SetMeasureOperationCount(false);
                    IndividualPMSDialog.cmbOCDataType.SelectedIndex = 0;
                }
                // Runs only after all OC controls are loaded, in the same way as the OT call
                // above.
                RememberSatateOfOCThresholdGroupBoxControls();

                // In multi mode the tab opened first follows the display option: Operating time or
                // both open the operation time tab, and any other option opens the operation
                // count tab.
                if (preventiveMaintananceCDC.eDisplayOption == eDisplay.E_OPERATING_TIME || preventiveMaintananceCDC.eDisplayOption == eDisplay.OPERATING_TIME_AND_COUNT)
                { 
                    // Tab index 0 is the operation time page and index 1 the operation count page.
                    IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 0; //consider OperationTime tab page if User Selectes Multi.
                }
                else
                {
                    IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                }

                //Enable Device Selection Button for Default Devices having no devices text
                IndividualPMSDialog.btnMonitorDevice.Enabled = true;
            }
            else
            {
                ///Individual dialog
                individualPMSCDC = new IndividualPMSCDC(preventiveMaintananceCDC.PreventiveMaintananceArray[preventiveMaintananceCDC.SingleRowNumber - 1]);
                // The row wrapped above is SingleRowNumber - 1 because SingleRowNumber is
                // one-based: row 3 reads array element 2.
                SetMultiFlag(true);
                // Item numbers range from 1 to the row count and start at the current row; with 10
                // rows the control accepts 1 to 10.
                IndividualPMSDialog.ipNumberOfItem.MaxValue = preventiveMaintananceCDC.PreventiveMaintananceArray.Count();
                IndividualPMSDialog.ipNumberOfItem.MinValue = 1;
                IndividualPMSDialog.ipNumberOfItem.Value = preventiveMaintananceCDC.SingleRowNumber;
                // The monitoring device text comes from the single row wrapped in
                // individualPMSCDC.
                NV3HelperFunctions.UpdateTextBoxValues(IndividualPMSDialog.txtMonitorDevice, individualPMSCDC.StringMonitoringDevice);

                // Same zero minimum and value as in multi mode, for both the OT and OC level 2 and
                // 3 controls.
                IndividualPMSDialog.ipOTThersholdLV2.Minimum = 0;
                IndividualPMSDialog.ipOTThersholdLV2.Value = 0;
                IndividualPMSDialog.ipOTThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOTThersholdLV3.Value = 0;

                IndividualPMSDialog.ipOCThersholdLV2.Minimum = 0;
                IndividualPMSDialog.ipOCThersholdLV2.Value = 0;
                IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOCThersholdLV3.Value = 0;

                // In individual mode the tab pages are filled by CreateTabControl instead of the
                // per-row Get... helpers used in multi mode.
                CreateTabControl();
            }

            // Modal: blocks until the dialog closes, and runs after either branch has filled the
            // controls.
            IndividualPMSDialog.ShowDialog();
        }

        /// <summary>
        /// Method is used to SetDeviceImeModeFromAutoChangeIME for device textboxes.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // The IME mode is read once and applied to all fifteen device text boxes on both tabs,
            // so every device entry box behaves the same.
            ImeMode tempImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            IndividualPMSDialog.txtMonitorDevice.ImeMode = tempImeMode;
            IndividualPMSDialog.txtMeasureOperationTime.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOTThersholdLV1.ImeMode = tempImeMode;
            IndividualPMSDialog.txtReportDevice1.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOTThersholdLV2.ImeMode = tempImeMode;
            IndividualPMSDialog.txtReportDevice2.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOTThersholdLV3.ImeMode = tempImeMode;
            IndividualPMSDialog.txtReportDevice3.ImeMode = tempImeMode;
            IndividualPMSDialog.txtMeasureOperationCount.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCThersholdLV1.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCReportDevice1.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCThersholdLV2.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCReportDevice2.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCThersholdLV3.ImeMode = tempImeMode;
            IndividualPMSDialog.txtOCReportDevice3.ImeMode = tempImeMode;
        }

        /// <summary>
        /// This method set PreventiveMaintenanceCDC threshold type and device name according
        /// to select threshold type and device of the dialog.
        /// </summary>
        /// <param name="listSelectedRowindexes">selected index list.</param>
        /// <param name="updateAll">if true updates all device value.</param>
        public void SaveOTDefaultValuesInCDC(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Loops over zero-based array indexes; an empty list changes nothing. Each listed row
            // loses all OT threshold settings.
            for (int i = 0; i < listSelectedRowindexes.Count; i++)
            {
                // updateAll also clears the data storing device, sets the data type to BIN32
                // plus-minus and turns off report on threshold.
                if (updateAll)
                {
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTTimeDataStoringDevice = string.Empty;
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTDataTypee = eDataType.E_DT_BIN32_PLUSMINUS;
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee = eCheckState.E_UNCHECKED;
                }
                // In either case the threshold type becomes value, levels 2 and 3 are unchecked,
                // the three values go to 0 and every threshold and report device string is
                // emptied.
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholde = eThreshold.E_THRESHOLD_VALUE;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e = eCheckState.E_UNCHECKED;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e = eCheckState.E_UNCHECKED;

                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl1 = 0;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl2 = 0;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].OTThresholdValueLvl3 = 0;
                
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl1 = string.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl2 = string.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl3 = string.Empty;

                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl1 = string.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl2 = string.Empty;
                preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl3 = string.Empty;
            }
        }

        /// <summary>
        /// Method is used to Check the overflow when switching from the device to the value of the threshold (OT)
        /// </summary>
        /// <returns>Returns true , if the device threshold values is to be updated to the CDC.</returns>
        bool OTNumericUpDownValuesChangedFromBlankToValue()
        {
            // Returns true as soon as any level whose stored value is 0 now has a positive control
            // value. For example stored LV1 0 and control 5 gives true, while stored 5 and control
            // 7 gives false because only a change away from zero counts. Levels 2 and 3 are
            // checked whatever the level check boxes show.
            var isChanged = false;

            if (OTThresholdValueLV1 == 0 && IndividualPMSDialog.ipOTThersholdLV1.Value > 0)
            {
                return true;
            }

            if (OTThresholdValueLV2 == 0 && IndividualPMSDialog.ipOTThersholdLV2.Value > 0)
            {
                return true;
            }

            if (OTThresholdValueLV3 == 0 && IndividualPMSDialog.ipOTThersholdLV3.Value > 0)
            {
                return true;
            }
            return isChanged;
        }

        /// <summary>
        /// This method is used to Check the LV3 checkbox checked status on the dialog.
        /// </summary>
        /// <returns>Returns true , if the LV3 checkbox state checked & changes from unchecked.</returns>
        bool OTLevel3CheckBoxStateChangedFromUncheckedToChecked()
        {
            var isChanged = false;

            // A stored Indeterminate counts as not checked, so Indeterminate to Checked returns
            // true; Checked to Checked returns false, and a live Indeterminate never returns true.
            if ((OTChkLV3 == CheckState.Unchecked) || (OTChkLV3 == CheckState.Indeterminate))
            {
                if (IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                {
                    return true;
                }
            }
            return isChanged;
        }

        /// <summary>
        /// This method is used to Check the LV2 checkbox checked status on the dialog.
        /// </summary>
        /// <returns>Returns true , if the LV2 checkbox state checked & changes from unchecked.</returns>
        bool OTLevel2CheckBoxStateChangedFromUncheckedToChecked()
        {
            var isChanged = false;

            // Same rule as level 3, applied to the stored OTChkLV2 and the live ckhLevel2.
            if (OTChkLV2 == CheckState.Unchecked || OTChkLV2 == CheckState.Indeterminate)
            {
                if (IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                {
                    return true;
                }
            }
            return isChanged;
        }

        /// <summary>
        /// This method is used to Check the Report checkbox checked status on the dialog.
        /// </summary>
        /// <returns>Returns true , if the Report checkbox state checked & changes from unchecked.</returns>
        bool OTReportCheckBoxStateChangedFromUncheckedToChecked()
        {
            var isChanged = false;

            // Same rule again, applied to the report-threshold check box.
            if (OTReportChkBoxState == CheckState.Unchecked || OTReportChkBoxState == CheckState.Indeterminate)
            {
                if (IndividualPMSDialog.chkCheckForReportThershold.CheckState == CheckState.Checked)
                {
                    return true;
                }
            }
            return isChanged;
        }

        /// <summary>
        /// Method is used to Check the overflow when switching from the device to the value of the threshold (OT)
        /// </summary>
        /// <returns>Returns true , if the device threshold values is to be updated to the CDC.</returns>
        bool OTValueRadioButtonStateChangedFromUncheckedToChecked()
        {
            var isChanged = false;
            // True only when the value radio button was stored as unchecked and is checked now;
            // any other combination gives false.
            if (((OTRadioValueState == false) && (IndividualPMSDialog.radioValue.Checked == true)))
            {
                return true;
            }
            return isChanged;
        }

        /// <summary>
        /// This method is used to Check the Device checkbox checked status on the dialog.
        /// </summary>
        /// <returns>Returns true , if the Device checkbox state checked & changes from unchecked.</returns>
        bool OTDeviceRadioButtonStateChangedFromUncheckedToChecked()
        {
            var isChanged = false;
            // True only when the device radio button was stored as unchecked and is checked now.
            if (((OTRadioDEVICEState == false) && (IndividualPMSDialog.radioDevice.Checked == true)))
            {
                return true;
            }
            return isChanged;
        }

        /// <summary>
        /// This method is used to Validate Report Device Controls For Blank.
        /// </summary>
        /// <param name="levelScope">Validation flag.</param>
        /// <returns>Show error if device text box is blank.</returns>
        bool ValidateOTReportDeviceControlsForBlank(int levelScope)
        {
            // Scope 1 always checks report device 1, then devices 2 and 3 only when their level
            // check boxes are on; scope 2 or 3 checks only that level; any other scope returns
            // true without checking. It stops and returns false at the first blank box.
            switch (levelScope)
            {
                case 1:
                    if (string.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice1.Text))
                    {
                        // The tab to switch to is passed as the integer value of
                        // eDisplay.E_OPERATING_TIME.
                        ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtReportDevice1);
                        return false;
                    }

                    // A blank level 2 device is an error only while level 2 is checked.
                    if (IndividualPMSDialog.ckhLevel2.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice2.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtReportDevice2);
                            return false;
                        }
                    }

                    if (IndividualPMSDialog.chkLevel3.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice3.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtReportDevice3);
                            return false;
                        }
                    }

                    break;

                case 2:
                    if (IndividualPMSDialog.ckhLevel2.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice2.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtReportDevice2);
                            return false;
                        }
                    }
                    break;

                case 3:
                    if (IndividualPMSDialog.chkLevel3.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtReportDevice3.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtReportDevice3);
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// This method is used to Show Device Blank Error.
        /// </summary>
        /// <param name="flagOTorOC">Flag is set for showing OT or OC tab.</param>
        /// <param name="txtBox">TextBox instance.</param>
        void ShowBlankDeviceError(int flagOTorOC, TextBox txtBox)
        {
            // The error box is owned by the dialog, so it is modal to it. The tab is switched
            // before Focus so the focused box is on the page that is shown.
            MessageBox.Show(IndividualPMSDialog, XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"), XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = flagOTorOC;
            txtBox.Focus();
        }

        /// <summary>
        /// This method is used to Show Device Blank Error.
        /// </summary>
        /// <param name="levelScope">Flag for threshold levels.</param>
        /// <returns>Show error if device text is blank.</returns>
        bool ValidateOTDeviceThresholdControlsForBlank(int levelScope)
        {
            // Same scope rules and order as the report device check, applied to the OT threshold
            // device text boxes.
            switch (levelScope)
            {
                case 1:
                    // Level 1 is always required at scope 1; levels 2 and 3 are checked only when
                    // their check boxes are on.
                    if (string.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV1.Text))
                    {
                        ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtOTThersholdLV1);
                        return false;
                    }

                    if (IndividualPMSDialog.ckhLevel2.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV2.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtOTThersholdLV2);
                            return false;
                        }
                    }

                    if (IndividualPMSDialog.chkLevel3.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV3.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtOTThersholdLV3);
                            return false;
                        }

                    }
                    break;

                case 2:
                    if (IndividualPMSDialog.ckhLevel2.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV2.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtOTThersholdLV2);
                            return false;
                        }
                    }
                    break;

                case 3:
                    if (IndividualPMSDialog.chkLevel3.Checked == true)
                    {
                        if (string.IsNullOrEmpty(IndividualPMSDialog.txtOTThersholdLV3.Text))
                        {
                            ShowBlankDeviceError((int)eDisplay.E_OPERATING_TIME, IndividualPMSDialog.txtOTThersholdLV3);
                            return false;
                        }

                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// This method is used to Show Blank Value Error.
        /// </summary>
        /// <param name="flagOTorOC">Flag is set for showing OT or OC tab.</param>
        /// <param name="NumUpDown">Numeric Up Down.</param>
        /// <param name="levelNo">level number.</param>
        void ShowBlankValueError(int flagOTorOC, NumericUpDown NumUpDown, int levelNo)
        {
            // A levelNo outside 1 to 3 leaves the level text empty, and the message is then
            // formatted with an empty string.
            string level = string.Empty;

            if (levelNo == 1)
            {
                level = "1";
            }
            else if (levelNo == 2)
            {
                level = "2";
            }
            else if (levelNo == 3)
            {
                level = "3";
            }

            // The localized message is used as a format string and filled with the level number,
            // then the tab is switched and the control focused.
            MessageBox.Show(IndividualPMSDialog, string.Format(XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_VAlUE_INVALID"),level), XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = flagOTorOC;
            NumUpDown.Focus();
        }

        /// <summary>
        /// This method is used to Validate All Threshold NumericUpDowns For Blank.
        /// </summary>
        /// <returns>Show error if threshold value is equal to zero.</returns>
        bool ValidateOTValueThresholdControlsForBlank()
        {
            // Zero counts as blank. Level 1 is always required and levels 2 and 3 only when
            // checked, and the check stops at the first zero. The tab index is the literal 0.
            if (IndividualPMSDialog.ipOTThersholdLV1.Value == 0)
            {
                ShowBlankValueError(0, IndividualPMSDialog.ipOTThersholdLV1, 1);
                return false;
            }

            if (IndividualPMSDialog.ckhLevel2.Checked == true)
            {
                if (IndividualPMSDialog.ipOTThersholdLV2.Value == 0)
                {
                    ShowBlankValueError(0, IndividualPMSDialog.ipOTThersholdLV2, 2);
                    return false;
                }
            }

            if (IndividualPMSDialog.chkLevel3.Checked == true)
            {
                if (IndividualPMSDialog.ipOTThersholdLV3.Value == 0)
                {
                    ShowBlankValueError(0, IndividualPMSDialog.ipOTThersholdLV3, 3);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This method is used to set OT uptdate report thershold device LV3.
        /// </summary>
        /// <param name="listSelectedRowindexes">selected index list.</param>
        /// <param name="updateAll">if true updates all device value.</param>
        void UpdateOTReportDeviceLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Without updateAll, only rows whose level 3 and report-on-threshold flags are both
            // E_CHECKED in the CDC get the device; with updateAll every listed row gets it. Every
            // written row receives the same text from txtReportDevice3.
            if (!updateAll)
            {
                ///check each selected rows.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    // The flags are read from the stored row, not from the dialog's check boxes,
                    // so a row's own settings decide whether it is written.
                    if ((eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e == eCheckState.E_CHECKED && (eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // CheckAndAddNewSymbol is called once for each written row, so with
                        // several rows it repeats with the same text before the text is turned
                        // into a CDC address.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice3.Text);
                        // The address is built with a null document cast to Core.Document.
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice3.Text, (Core.Document)null);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice3.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice3.Text, (Core.Document)null);
                }
            }
        }

        /// <summary>
        /// This method is used to set OT uptdate report thershold device LV2.
        /// </summary>
        /// <param name="listSelectedRowindexes">selected index list.</param>
        /// <param name="updateAll">if true updates all device value.</param>
        void UpdateOTReportDeviceLV2(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Same pattern as level 3, but a row qualifies when its level 2 and report flags are
            // both E_CHECKED.
            if (!updateAll)
            {
                ///check each selected rows.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if ((eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl2e == eCheckState.E_CHECKED && (eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice2.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice2.Text, (Core.Document)null);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice2.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice2.Text, (Core.Document)null);
                }
            }
        }

        /// <summary>
        /// This method is used to set OT uptdate report thershold device LV1.
        /// </summary>
        /// <param name="listSelectedRowindexes">selected index list.</param>
        /// <param name="updateAll">if true updates all device value.</param>
        void UpdateOTReportDeviceLV1(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Level 1 has no check box of its own, so without updateAll a row qualifies when its
            // report-on-threshold flag alone is E_CHECKED.
            if (!updateAll)
            {
                ///check each selected rows.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if ((eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice1.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice1.Text, (Core.Document)null);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtReportDevice1.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTReportDeviceLvl1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtReportDevice1.Text, (Core.Document)null);
                }
            }
        }

        /// <summary>
        /// This method is used to set OT uptdate threshold device LV3.
        /// </summary>
        /// <param name="listSelectedRowindexes">selected index list.</param>
        /// <param name="updateAll">if true updates all device value.</param>
        void UpdateOTThresholdDeviceLV3(List<int> listSelectedRowindexes, bool updateAll)
        {
            // Uses the same row test as the level 3 report device, level 3 and report both
            // E_CHECKED, but writes the threshold device string from txtOTThersholdLV3.
            if (!updateAll)
            {
                ///check each selected rows.
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    if ((eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTThresholdLvl3e == eCheckState.E_CHECKED && (eCheckState)preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOTReportOnThresholdValuee == eCheckState.E_CHECKED)
                    {
                        // As in the report updates, the symbol check runs for each qualifying row
                        // before the address is stored.
                        CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV3.Text);
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV3.Text, (Core.Document)null);
                    }
                }
            }
            else
            {
                for (int i = 0; i < listSelectedRowindexes.Count; i++)
                {
                    CheckAndAddNewSymbol(IndividualPMSDialog.txtOTThersholdLV3.Text);
                    preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOTThresholdDeviceLvl3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(IndividualPMSDialog.txtOTThersholdLV3.Text, (Core.Document)null);
                }
            }
        }
    }
}
