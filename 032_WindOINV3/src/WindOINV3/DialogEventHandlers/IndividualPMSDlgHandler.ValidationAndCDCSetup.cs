/*
 * Checks the preventive-maintenance dialog's inputs and loads a stored settings object into its
 * two threshold tabs: tab 0 for operating time and tab 1 for operation count. CreateTabControl
 * fills and selects both data-type combos, then calls SetCDC, which picks the tab and runs
 * SetCDCInOPCount before SetCDCInOPTime to set check states, visibility, enabled state and texts
 * from the settings. Each validator that can fail switches to the failing field's tab, focuses the
 * field, shows a modal error and returns false, so a caller can stop at the first false result.
 * All the methods share the IndividualPMSDialog form and the individualPMSCDC and
 * preventiveMaintananceCDC settings objects.
 */
using System;

using System.Windows.Forms;

using WindOINV4.NV4Converter;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindOINV4.CommonDialog;
using WindOINV4.TagManager;


namespace WindOINV3.DialogEventHandlers
{
    public partial class IndividualPMSDlgHandler
    {
        #region Validate Device For LKR Device
        /// <summary>
        /// Does no checking of its own: the caller decides the address is invalid, and this method
        /// only reports it the same way Validate does. It switches to tabIndex, focuses the
        /// DotNetBar text box and then shows the invalid-device message.
        /// </summary>
        private void ErrorMessageForLKRDevice(DevComponents.DotNetBar.Controls.TextBoxX textBox, int tabIndex)
        {
            IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = tabIndex;
            textBox.Focus();
            MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion  

        #region  Validate Device
        /// <summary>
        /// Returns true only when the text is non-empty and ValidateDeviceAddressInTCE accepts it
        /// under deviceTypeFilter and isInternalOnly. On any failure the user is moved to the field
        /// before the error shows. multiFlag plays no part in the result.
        /// </summary>
        private bool Validate(TextBox txtBox, bool multiFlag, int tabIndex, string deviceTypeFilter, bool isInternalOnly = false)
        {
            bool validationResult = false;

            // Empty text fails at once, without calling the address validator. The tab is switched
            // before Focus because a control on a page that is not shown cannot take focus.
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = tabIndex;
                txtBox.Focus();
                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return validationResult;
            }

            if (!string.IsNullOrEmpty(txtBox.Text))
            {
                string lResultAddress = string.Empty;
                // The fourth argument is passed as false on every call from here. The out value is
                // the address string the helper hands back, and the next steps decide whether it
                // replaces what the user typed.
                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(txtBox.Text, deviceTypeFilter, out lResultAddress, false, isInternalOnly))
                {
                    // On success the box shows the helper's returned form of the address rather
                    // than the raw input, so later reads of txtBox.Text see that returned form.
                    txtBox.Text = lResultAddress;
                    validationResult = true;

                }
                else // Address is not correct
                {
                    // The failure path follows the same order as the empty case: select the tab,
                    // update the text if allowed, focus, then show the message.
                    IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = tabIndex;
                    // On failure the returned address is written back only when it is non-empty
                    // and the check was not internal-only. For example, with isInternalOnly true
                    // the user's original text is left untouched even if the helper returned
                    // something.
                    if (!string.IsNullOrEmpty(lResultAddress) && !isInternalOnly)
                    {
                        txtBox.Text = lResultAddress;
                    }
                    txtBox.Focus();
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return validationResult;
                }
            }
            return validationResult;
        }
        #endregion
        
        
        #region ValidateOTThresholdValue
        /// <summary>
        /// Enforces strictly rising operating-time threshold levels, and only in value mode. Device
        /// mode, or value mode with only level 1 set, always passes. Errors are reported on tab 0
        /// with the dialog as the message box owner, so the box stays over the dialog.
        /// </summary>
        private bool ValidateOTThresholdValue()
        {
            if (IndividualPMSDialog.radioValue.Checked)
            {
                if (IndividualPMSDialog.ckhLevel2.Checked)
                {
                    // The comparison is >=, so equal levels fail too. For example, LV1 = 100 and
                    // LV2 = 100 fails and focuses LV1, while LV1 = 100 and LV2 = 101 passes.
                    if (IndividualPMSDialog.ipOTThersholdLV1.Value >= IndividualPMSDialog.ipOTThersholdLV2.Value)
                    {
                        // The "1" and "2" arguments fill the placeholders of the localized message
                        // to name the two levels in conflict.
                        MessageBox.Show(IndividualPMSDialog, string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_INVALID_VAlUE_SETTING"), "1", "2"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 0;
                        IndividualPMSDialog.ipOTThersholdLV1.Focus();
                        return false;
                    }
                }
                // This check runs whenever level 3 is ticked, whatever the level 2 box says, and
                // always compares LV2 with LV3. For example, LV2 = 500 and LV3 = 400 fails with
                // "2", "3" and focuses LV2.
                if (IndividualPMSDialog.chkLevel3.Checked)
                {
                    if (IndividualPMSDialog.ipOTThersholdLV2.Value >= IndividualPMSDialog.ipOTThersholdLV3.Value)
                    {
                        MessageBox.Show(IndividualPMSDialog, string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_INVALID_VAlUE_SETTING"), "2", "3"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 0;
                        IndividualPMSDialog.ipOTThersholdLV2.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region ValidateOCThresholdValue
        /// <summary>
        /// The operation-count counterpart of ValidateOTThresholdValue. It uses the same
        /// strict-increase rule on the OC inputs, but only when radioOCValue is checked, and
        /// reports on tab 1.
        /// </summary>
        private bool ValidateOCThresholdValue()
        {
            if (IndividualPMSDialog.radioOCValue.Checked)
            {
                // LV1 must be strictly below LV2. For example, LV1 = 10 and LV2 = 10 fails here
                // and focuses ipOCThersholdLV1.
                if (IndividualPMSDialog.ckhOCLevel2.Checked)
                {
                    if (IndividualPMSDialog.ipOCThersholdLV1.Value >= IndividualPMSDialog.ipOCThersholdLV2.Value)
                    {
                        MessageBox.Show(IndividualPMSDialog, string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_INVALID_VAlUE_SETTING"), "1", "2"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        IndividualPMSDialog.ipOCThersholdLV1.Focus();
                        return false;
                    }
                }
                // Like the operating-time version, level 3 is compared against LV2 without
                // checking the level 2 box first.
                if (IndividualPMSDialog.ckhOCLevel3.Checked)
                {
                    if (IndividualPMSDialog.ipOCThersholdLV2.Value >= IndividualPMSDialog.ipOCThersholdLV3.Value)
                    {
                        MessageBox.Show(IndividualPMSDialog, string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_INVALID_VAlUE_SETTING"), "2", "3"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
                        IndividualPMSDialog.ipOCThersholdLV2.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region ValidateOTAndOCCheck
        /// <summary>
        /// Rejects a setup where neither measurement is enabled. Either box alone passes. Focus
        /// goes to the OK button because the error belongs to no single tab or field.
        /// </summary>
        private bool ValidateOTAndOCCheck()
        {
            if (!(IndividualPMSDialog.chkMeasureOpTime.Checked || IndividualPMSDialog.chkMeasureOCTime.Checked))
            {
                MessageBox.Show(IndividualPMSDialog, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_ERRMSG_NEITHER_MOT_OR_MOC_CHECKED"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                IndividualPMSDialog.btnOK.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Create Tab Control
        /// <summary>
        /// Prepares both tabs for a settings object. It fills each data-type combo and then chooses
        /// its item, so that SelectedItem has an entry to match. After that it hands off to SetCDC
        /// to load the remaining fields.
        /// </summary>
        private void CreateTabControl()
        {
            // The combo must be filled before SelectedItem is assigned, because selection can only
            // pick an entry that is already in Items.
            FillDataTypeComboBox(0);
            // Only E_DT_BIN16_PLUS maps to the first data-type entry. Every other eDataType value
            // falls to the second entry.
            if (individualPMSCDC.eOTDataTypee == CDC.eDataType.E_DT_BIN16_PLUS)
            {
                IndividualPMSDialog.cmbDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50");
            }
            else
            {
                IndividualPMSDialog.cmbDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50");
            }
            FillDataTypeComboBox(1);
            // The operation-count combo follows the same rule, using the eOCDataTypee field
            // instead of the operating-time one.
            if (individualPMSCDC.eOCDataTypee == CDC.eDataType.E_DT_BIN16_PLUS)
            {
                IndividualPMSDialog.cmbOCDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50");
            }
            else
            {
                IndividualPMSDialog.cmbOCDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50");
            }
            // The display option picks which tab opens first. Operating time and both open the
            // operating-time tab; every other option opens the operation-count tab.
            if (preventiveMaintananceCDC.eDisplayOption == CDC.eDisplay.OPERATING_TIME_AND_COUNT || preventiveMaintananceCDC.eDisplayOption == CDC.eDisplay.E_OPERATING_TIME)
            {
                SetCDC(individualPMSCDC, 0);
            }
            else
            {
                SetCDC(individualPMSCDC, 1);
            }
        }
        #endregion

        #region FillDataTypeComboBox
        /// <summary>
        /// thresholdTabIndex 0 fills the operating-time combo and any other value fills the operation-count
        /// combo. Clearing first means repeated calls never leave duplicate entries.
        /// </summary>
        private void FillDataTypeComboBox(int thresholdTabIndex)
        {
            if (thresholdTabIndex == 0)
            {
                IndividualPMSDialog.cmbDataType.Items.Clear();
                IndividualPMSDialog.cmbDataType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"));
                IndividualPMSDialog.cmbDataType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50"));
            }
            else
            {
                IndividualPMSDialog.cmbOCDataType.Items.Clear();
                IndividualPMSDialog.cmbOCDataType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50"));
                IndividualPMSDialog.cmbOCDataType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50"));
            }
        }
        #endregion

        #region SetCDC
        /// <summary>
        /// thresholdTabIndex only chooses the selected tab. Both tabs are always filled from the same settings
        /// object: count first, then time.
        /// </summary>
        private void SetCDC(CDC.IndividualPMSCDC lIndividualPMSCDC, int thresholdTabIndex)
        {
            if (thresholdTabIndex == 0)
            {
                IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 0;
            }
            else
            {
                IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex = 1;
            }
            SetCDCInOPCount(lIndividualPMSCDC);
            SetCDCInOPTime(lIndividualPMSCDC);
        }
        #endregion

        #region SetCDCInOPTime
        /// <summary>
        /// Loads the operating-time tab from a new IndividualPMSCDC built from the argument. The
        /// report-on-threshold part decides which of two control sets is shown: numeric inputs for
        /// value mode, or device text boxes for device mode. It also sets which level 2 and 3
        /// controls can be edited.
        /// </summary>
        private void SetCDCInOPTime(CDC.IndividualPMSCDC lIndividualPMSCDC)
        {
            CDC.IndividualPMSCDC lindividualPMSCDC = new CDC.IndividualPMSCDC(lIndividualPMSCDC);
            // The checkbox and SetMeasureOperationTime always get the same flag, so the box's
            // state and the controls it governs are set together.
            if (lindividualPMSCDC.eOTMeasureOperatingTimee == CDC.eCheckState.E_CHECKED)
            {
                IndividualPMSDialog.chkMeasureOpTime.Checked = true;
                SetMeasureOperationTime(true);
            }
            else
            {
                IndividualPMSDialog.chkMeasureOpTime.Checked = false;
                SetMeasureOperationTime(false);
            }
            // Device fields are always passed through getDeviceString before display, both here
            // and for every threshold and report device below.
            IndividualPMSDialog.txtMeasureOperationTime.Text = getDeviceString(lindividualPMSCDC.stringOTTimeDataStoringDevice);
            // This repeats the data-type selection CreateTabControl already made, so SetCDC also
            // sets the combo correctly when called on its own.
            if (lindividualPMSCDC.eOTDataTypee == CDC.eDataType.E_DT_BIN16_PLUS)
            {
                IndividualPMSDialog.cmbDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE1_50");
            }
            else
            {
                IndividualPMSDialog.cmbDataType.SelectedItem = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PMS_DATATYPE2_50");
            }
            // When reporting is off this whole block is skipped. The report checkbox, radio
            // buttons, groups and report-device texts keep whatever state they already had, and
            // nothing here clears them.
            if (lindividualPMSCDC.eOTReportOnThresholdValuee == CDC.eCheckState.E_CHECKED)
            {
                IndividualPMSDialog.chkCheckForReportThershold.Checked = true;
                // Both radio buttons and both group boxes are made visible first. The mode
                // branches below then hide the group that does not apply.
                IndividualPMSDialog.radioDevice.Visible = true;
                IndividualPMSDialog.radioValue.Visible = true;
                IndividualPMSDialog.grpOTValue.Visible = true;
                IndividualPMSDialog.grpOTThershold.Visible = true;
                // In value mode the level values go into the ipOTThersholdLV numeric inputs as
                // text, and the device-mode text boxes are left unchanged.
                if (lindividualPMSCDC.eOTThresholde == CDC.eThreshold.E_THRESHOLD_VALUE)
                {
                    IndividualPMSDialog.radioValue.Checked = true;
                    if (IndividualPMSDialog.radioValue.Checked)
                    {
                        IndividualPMSDialog.grpOTValue.Visible = true;
                        IndividualPMSDialog.grpDevice.Visible = false;
                        IndividualPMSDialog.ipOTThersholdLV1.Text= lindividualPMSCDC.OTThresholdValueLvl1.ToString();
                        // Level 3's checkbox is enabled only when level 2 is checked, so level 3
                        // can be edited only on top of level 2. The level 2 value is written only
                        // in the checked case.
                        if (lindividualPMSCDC.eOTThresholdLvl2e == CDC.eCheckState.E_CHECKED)
                        {
                            IndividualPMSDialog.ckhLevel2.Checked = true;
                            IndividualPMSDialog.chkLevel3.Enabled = true;
                            IndividualPMSDialog.ipOTThersholdLV2.Enabled = true;
                            IndividualPMSDialog.lblReportDevice2.Enabled = true;
                            IndividualPMSDialog.txtReportDevice2.Enabled = true;
                            IndividualPMSDialog.btnValueOTReportDevice2.Enabled = true;
                            IndividualPMSDialog.ipOTThersholdLV2.Text = lindividualPMSCDC.OTThresholdValueLvl2.ToString();
                        }
                        else
                        {
                            IndividualPMSDialog.ckhLevel2.Checked = false;
                            IndividualPMSDialog.chkLevel3.Enabled = false;
                            IndividualPMSDialog.ipOTThersholdLV2.Enabled = false;
                            IndividualPMSDialog.lblReportDevice2.Enabled = false;
                            IndividualPMSDialog.txtReportDevice2.Enabled = false;
                            IndividualPMSDialog.btnValueOTReportDevice2.Enabled = false;
                        }
                        // Level 3's state is set from its own flag. Its checkbox may still be
                        // disabled if level 2 was unchecked above.
                        if (lindividualPMSCDC.eOTThresholdLvl3e == CDC.eCheckState.E_CHECKED)
                        {
                            IndividualPMSDialog.chkLevel3.Checked = true;
                            IndividualPMSDialog.ipOTThersholdLV3.Enabled = true;
                            IndividualPMSDialog.lblReportDevice3.Enabled = true;
                            IndividualPMSDialog.txtReportDevice3.Enabled = true;
                            IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
                            IndividualPMSDialog.ipOTThersholdLV3.Text = lindividualPMSCDC.OTThresholdValueLvl3.ToString();
                        }
                        else
                        {
                            IndividualPMSDialog.chkLevel3.Checked = false;
                            IndividualPMSDialog.ipOTThersholdLV3.Enabled = false;
                            IndividualPMSDialog.lblReportDevice3.Enabled = false;
                            IndividualPMSDialog.txtReportDevice3.Enabled = false;
                            IndividualPMSDialog.btnValueOTReportDevice3.Enabled = false;
                        }
                    }
                }
                // This is a separate if, not an else, so a threshold mode other than value or
                // device leaves both radios unchecked while the value group stays visible from the
                // step above.
                if (lindividualPMSCDC.eOTThresholde == CDC.eThreshold.E_THRESHOLD_DEVICE)
                {
                    IndividualPMSDialog.radioDevice.Checked = true;
                    IndividualPMSDialog.grpDevice.Visible = true;
                    IndividualPMSDialog.grpOTValue.Visible = false;
                    IndividualPMSDialog.txtOTThersholdLV1.Text= getDeviceString(lindividualPMSCDC.stringOTThresholdDeviceLvl1);
                    // This has the same level 2 gating as value mode, but it enables and fills the
                    // txtOTThersholdLV device text boxes instead of the numeric inputs.
                    if (lindividualPMSCDC.eOTThresholdLvl2e == CDC.eCheckState.E_CHECKED)
                    {
                        IndividualPMSDialog.ckhLevel2.Checked = true;
                        IndividualPMSDialog.chkLevel3.Enabled = true;
                        IndividualPMSDialog.txtOTThersholdLV2.Enabled = true;
                        IndividualPMSDialog.lblReportDevice2.Enabled = true;
                        IndividualPMSDialog.txtReportDevice2.Enabled = true;
                        IndividualPMSDialog.btnValueOTReportDevice2.Enabled = true;
                        IndividualPMSDialog.txtOTThersholdLV2.Text = getDeviceString(lindividualPMSCDC.stringOTThresholdDeviceLvl2);
                    }
                    else
                    {
                        IndividualPMSDialog.ckhLevel2.Checked = false;
                        IndividualPMSDialog.chkLevel3.Enabled = false;
                        IndividualPMSDialog.txtOTThersholdLV2.Enabled = false;
                        IndividualPMSDialog.lblReportDevice2.Enabled = false;
                        IndividualPMSDialog.txtReportDevice2.Enabled = false;
                        IndividualPMSDialog.btnValueOTReportDevice2.Enabled = false;
                    }
                    if (lindividualPMSCDC.eOTThresholdLvl3e == CDC.eCheckState.E_CHECKED)
                    {
                        IndividualPMSDialog.chkLevel3.Checked = true;
                        IndividualPMSDialog.txtOTThersholdLV3.Enabled = true;
                        IndividualPMSDialog.lblReportDevice3.Enabled = true;
                        IndividualPMSDialog.txtReportDevice3.Enabled = true;
                        IndividualPMSDialog.btnValueOTReportDevice3.Enabled = true;
                        IndividualPMSDialog.txtOTThersholdLV3.Text = getDeviceString(lindividualPMSCDC.stringOTThresholdDeviceLvl3);
                    }
                    else
                    {
                        IndividualPMSDialog.chkLevel3.Checked = false;
                        IndividualPMSDialog.txtOTThersholdLV3.Enabled = false;
                        IndividualPMSDialog.lblReportDevice3.Enabled = false;
                        IndividualPMSDialog.txtReportDevice3.Enabled = false;
                        IndividualPMSDialog.btnValueOTReportDevice3.Enabled = false;
                    }
                }
                // The three report-device texts are filled in either threshold mode. Level 2 and 3
                // are filled even when their controls were disabled above.
                IndividualPMSDialog.txtReportDevice1.Text = getDeviceString(lindividualPMSCDC.stringOTReportDeviceLvl1);
                IndividualPMSDialog.txtReportDevice2.Text = getDeviceString(lindividualPMSCDC.stringOTReportDeviceLvl2);
                IndividualPMSDialog.txtReportDevice3.Text = getDeviceString(lindividualPMSCDC.stringOTReportDeviceLvl3);
            }
        }
        #endregion

        #region SetCDCInOPCount
        /// <summary>
        /// The operation-count mirror of SetCDCInOPTime. It drives the OC checkbox,
        /// SetMeasureOperationCount, the storing-device text, the data-type combo and the OC
        /// threshold controls on tab 1.
        /// </summary>
        private void SetCDCInOPCount(CDC.IndividualPMSCDC lIndividualPMSCDC)
        {
            CDC.IndividualPMSCDC lindividualPMSCDC = new CDC.IndividualPMSCDC(lIndividualPMSCDC);
            // Setting Checked raises CheckedChanged when the value changes, so any handler
            // attached to these boxes also runs while settings are being loaded.
            if (lindividualPMSCDC.eOCMeasureOperatingCounte == CDC.eCheckState.E_CHECKED)
            {
                IndividualPMSDialog.chkMeasureOCTime.Checked = true;
                SetMeasureOperationCount(true);
            }
            else
            {
                IndividualPMSDialog.chkMeasureOCTime.Checked = false;
                SetMeasureOperationCount(false);
            }
            IndividualPMSDialog.txtMeasureOperationCount.Text = getDeviceString(lindividualPMSCDC.stringOCCountDataStoringDevice);
            if (lindividualPMSCDC.eOCDataTypee == CDC.eDataType.E_DT_BIN16_PLUS)
            {
                IndividualPMSDialog.cmbOCDataType.SelectedItem = "UBIN16(W)";
            }
            else
            {
                IndividualPMSDialog.cmbOCDataType.SelectedItem = "UBIN32(D)";
            }
            // As on the operating-time tab, nothing below runs when reporting on threshold is off.
            if (lindividualPMSCDC.eOCReportOnThresholdValuee == CDC.eCheckState.E_CHECKED)
            {
                IndividualPMSDialog.chkOCCheckForReportThershold.Checked = true;
                IndividualPMSDialog.radioOCDevice.Visible = true;
                IndividualPMSDialog.radioOCValue.Visible = true;
                IndividualPMSDialog.grpOCValue.Visible = true;
                IndividualPMSDialog.grpOperationCountThershold.Visible = true;
                // In value mode the numbers go into ipOCThersholdLV1–3. Level 2's flag controls
                // whether ckhOCLevel3 can be ticked.
                if (lindividualPMSCDC.eOCThresholde == CDC.eThreshold.E_THRESHOLD_VALUE)
                {
                    IndividualPMSDialog.radioOCValue.Checked = true;
                    if (IndividualPMSDialog.radioOCValue.Checked)
                    {
                        IndividualPMSDialog.grpOCValue.Visible = true;
                        IndividualPMSDialog.grpOCDevice.Visible = false;
                        IndividualPMSDialog.ipOCThersholdLV1.Text = lindividualPMSCDC.OCThresholdValueLvl1.ToString();
                        if (lindividualPMSCDC.eOCThresholdLvl2e == CDC.eCheckState.E_CHECKED)
                        {
                            IndividualPMSDialog.ckhOCLevel2.Checked = true;
                            IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                            IndividualPMSDialog.ipOCThersholdLV2.Enabled = true;
                            IndividualPMSDialog.lblOCReportDevice2.Enabled = true;
                            IndividualPMSDialog.txtOCReportDevice2.Enabled = true;
                            IndividualPMSDialog.btnValueOcReportDevice2.Enabled = true;
                            IndividualPMSDialog.ipOCThersholdLV2.Text = lindividualPMSCDC.OCThresholdValueLvl2.ToString();
                        }
                        else
                        {
                            IndividualPMSDialog.ckhOCLevel2.Checked = false;
                            IndividualPMSDialog.ckhOCLevel3.Enabled = false;
                            IndividualPMSDialog.ipOCThersholdLV2.Enabled = false;
                            IndividualPMSDialog.lblOCReportDevice2.Enabled = false;
                            IndividualPMSDialog.txtOCReportDevice2.Enabled = false;
                            IndividualPMSDialog.btnValueOcReportDevice2.Enabled = false;
                        }
                        if (lindividualPMSCDC.eOCThresholdLvl3e == CDC.eCheckState.E_CHECKED)
                        {
                            IndividualPMSDialog.ckhOCLevel3.Checked = true;
                            IndividualPMSDialog.ipOCThersholdLV3.Enabled = true;
                            IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                            IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                            IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
                            IndividualPMSDialog.ipOCThersholdLV3.Text = lindividualPMSCDC.OCThresholdValueLvl3.ToString();
                        }
                        else
                        {
                            IndividualPMSDialog.ckhOCLevel3.Checked = false;
                            IndividualPMSDialog.ipOCThersholdLV3.Enabled = false;
                            IndividualPMSDialog.lblOCReportDevice3.Enabled = false;
                            IndividualPMSDialog.txtOCReportDevice3.Enabled = false;
                            IndividualPMSDialog.btnValueOCReportDevice3.Enabled = false;
                        }
                    }
                }
                // Device mode fills the txtOCThersholdLV text boxes through getDeviceString. It is
                // a separate if, the same as on the operating-time tab.
                if (lindividualPMSCDC.eOCThresholde == CDC.eThreshold.E_THRESHOLD_DEVICE)
                {
                    IndividualPMSDialog.radioOCDevice.Checked = true;
                    IndividualPMSDialog.grpOCDevice.Visible = true;
                    IndividualPMSDialog.grpOCValue.Visible = false;
                    IndividualPMSDialog.txtOCThersholdLV1.Text = getDeviceString(lindividualPMSCDC.stringOCThresholdDeviceLvl1);
                    if (lindividualPMSCDC.eOCThresholdLvl2e == CDC.eCheckState.E_CHECKED)
                    {
                        IndividualPMSDialog.ckhOCLevel2.Checked = true;
                        IndividualPMSDialog.ckhOCLevel3.Enabled = true;
                        IndividualPMSDialog.txtOCThersholdLV2.Enabled = true;
                        IndividualPMSDialog.lblOCReportDevice2.Enabled = true;
                        IndividualPMSDialog.txtOCReportDevice2.Enabled = true;
                        IndividualPMSDialog.btnValueOcReportDevice2.Enabled = true;
                        IndividualPMSDialog.txtOCThersholdLV2.Text = getDeviceString(lindividualPMSCDC.stringOCThresholdDeviceLvl2);
                    }
                    else
                    {
                        IndividualPMSDialog.ckhOCLevel2.Checked = false;
                        IndividualPMSDialog.ckhOCLevel3.Enabled = false;
                        IndividualPMSDialog.txtOCThersholdLV2.Enabled = false;
                        IndividualPMSDialog.lblOCReportDevice2.Enabled = false;
                        IndividualPMSDialog.txtOCReportDevice2.Enabled = false;
                        IndividualPMSDialog.btnValueOcReportDevice2.Enabled = false;
                    }
                    if (lindividualPMSCDC.eOCThresholdLvl3e == CDC.eCheckState.E_CHECKED)
                    {
                        IndividualPMSDialog.ckhOCLevel3.Checked = true;
                        IndividualPMSDialog.txtOCThersholdLV3.Enabled = true;
                        IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                        IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                        IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
                        IndividualPMSDialog.txtOCThersholdLV3.Text = getDeviceString(lindividualPMSCDC.stringOCThresholdDeviceLvl3);
                    }
                    else
                    {
                        IndividualPMSDialog.ckhOCLevel3.Checked = false;
                        IndividualPMSDialog.txtOCThersholdLV3.Enabled = false;
                        IndividualPMSDialog.lblOCReportDevice3.Enabled = false;
                        IndividualPMSDialog.txtOCReportDevice3.Enabled = false;
                        IndividualPMSDialog.btnValueOCReportDevice3.Enabled = false;
                    }
                }
                // OC report devices are filled whatever the threshold mode, in the same way as the
                // operating-time report devices.
                IndividualPMSDialog.txtOCReportDevice1.Text = getDeviceString(lindividualPMSCDC.stringOCReportDeviceLvl1);
                IndividualPMSDialog.txtOCReportDevice2.Text = getDeviceString(lindividualPMSCDC.stringOCReportDeviceLvl2);
                IndividualPMSDialog.txtOCReportDevice3.Text = getDeviceString(lindividualPMSCDC.stringOCReportDeviceLvl3);
            }
        }
        #endregion

        /// <summary>
        /// Keeps level 3 dependent on level 2 when the user toggles level 2. Checking it lets level
        /// 3 be enabled. Unchecking it clears and locks level 3 so a level 3 setting cannot remain
        /// without level 2.
        /// </summary>
        private void ckhOCLevel2_CheckedChanged(object sender, EventArgs e)
        {
            if (IndividualPMSDialog.ckhOCLevel2.Checked)
            {
                SetOCThersholdLevel3EnableDisable(true);
            }
            else
            {
                SetOCThersholdLevel3EnableDisable(false);
                // Clearing level 3 here means ValidateOCThresholdValue will not compare LV2 with
                // LV3 once level 2 is off.
                IndividualPMSDialog.ckhOCLevel3.Checked = false;
                // Only the input for the active mode is reset. Device mode disables the text box
                // and its browse button, and value mode disables and zeroes the numeric input.
                if (IndividualPMSDialog.radioOCDevice.Checked)
                {
                    IndividualPMSDialog.txtOCThersholdLV3.Enabled = false;
                    IndividualPMSDialog.btnOCThersholdLV3.Enabled = false;
                }
                else
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Enabled = false;
                    // Minimum is lowered to 0 before Value is set, so the assigned 0 is never
                    // below the input's allowed range.
                    IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                    IndividualPMSDialog.ipOCThersholdLV3.Value = 0;
                }
            }
            AltTFlag = false;
        }

    }
}
