using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Update the Trigger condition and Trigger condition Setting CDC with the data in form
        /// </summary>
        private void UpdateTriggerConditionTabDataInCDC()
        {
            string strTriggerConditionType = string.Empty;
            // A disabled trigger combo is treated as "always enable", whatever item it shows.
            if (triggerConditionPropertiesTabPage.cmbTriggerType.Enabled)
            {
                strTriggerConditionType = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
            }
            else
            {
                strTriggerConditionType = XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50");
            }
            //get trigger condition type
            eTriggerType selectedTriggerType = GetSelectedTriggerType(strTriggerConditionType);
            newPartLabelCDC.TriggerConditionCDC.InputSelectedTriggerType = selectedTriggerType;
            objTriggerConditionSettingCDC.InputTriggerType = selectedTriggerType;

            // The data type is read only when MaskDataTypeCombo returns true for this trigger
            // type; otherwise the stored data type is kept.
            if (MaskDataTypeCombo(selectedTriggerType, false))
            {
                objTriggerConditionSettingCDC.InputDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataType.SelectedItem.ToString());
            }
            // Update the condition based on selected Trigger condition type
            // If it is always disable then condition is empty
            if (selectedTriggerType == eTriggerType.ALWAYS_DISABLE)
            {
                // ALWAYS_DISABLE keeps no condition; for DELAY the spin box text is the period.
                condition = string.Empty;
            }
            else if (eTriggerType.DELAY == selectedTriggerType)
            {
                condition = triggerConditionPropertiesTabPage.ipspinPeriod.Text;
            }
            else if (triggerConditionPropertiesTabPage.cmbTriggerType.Enabled)
            {
                condition = triggerConditionPropertiesTabPage.txtDevice.Text;
            }

            objTriggerConditionSettingCDC.InputCondition = condition;
            if (triggerConditionPropertiesTabPage.cmbTriggerType.Enabled)
            {
                newPartLabelCDC.TriggerConditionCDC.InputComment = triggerConditionPropertiesTabPage.txtComment.Text;
            }
            //Add the 'While not satisfying' field updating condition to the TriggerConditionCDC 
            //of the EAV. This field 
            // is available only for Numeric display,Numeric Entry, Bar Graph and Gauge.
            if (initialPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY ||
                initialPartLabelCDC.EntityType == eEntityType.NUMERIC_ENTRY ||
                initialPartLabelCDC.EntityType == eEntityType.E_BARCHART || 
                initialPartLabelCDC.EntityType == eEntityType.GAUGE)
            {
                // Each radio pair belongs to a different part type; only the pair shown for this
                // part can be checked, and when neither is checked the result falls back to
                // DISPLAY_BLANK.
                if (triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Checked || triggerConditionPropertiesTabPage.rdoNotDisplayMessage.Checked)
                {
                    newPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.E_NOT_DISPLAY_DATA;
                }
                else if (triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Checked || triggerConditionPropertiesTabPage.rdNotUpdatePictureDisplay.Checked)
                {
                    newPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.E_NOT_UPGRADE_DATA;
                }
                else
                {
                    newPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.DISPLAY_BLANK;
                }
            }
            //Write only I/O data that is changed.
            if (initialPartLabelCDC.EntityType == eEntityType.IMAGE_ICON_DISPLAY)
            {
                // Only image icon displays have the "write only changed" option; other parts keep
                // their stored value.
                objTriggerConditionSettingCDC.OnlyWriteChanged = triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Checked;
            }
        }

        /// <summary>
        /// Update the Visible Trigger condition and Trigger condition Setting CDC with the data in form
        /// </summary>
        private void UpdateTriggerVisibleConditionTabDataInCDC()
        {
            string strTriggerConditionType = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
            //get trigger condition type
            eTriggerType selectedTriggerType = GetSelectedTriggerType(strTriggerConditionType);
            newPartLabelCDC.TriggerConditionCDC.VisibleSelectedTriggerType = selectedTriggerType;
            objTriggerConditionSettingCDC.VisibleTriggerType = selectedTriggerType;

            if (MaskDataTypeCombo(selectedTriggerType, true))
            {
                objTriggerConditionSettingCDC.VisibleDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataTypeVisible.SelectedItem.ToString());
            }

            // Update the Visible condition based on selected Trigger condition type
            // If it is always enable then condition is empty
            if (eTriggerType.E_ALWAYS_ON == selectedTriggerType)
            {
                // ALWAYS_ENABLE has no visible condition; when the combo is disabled,
                // visiblecondition keeps its earlier value.
                visiblecondition = string.Empty;
            }
            else if (triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Enabled)
            {
                visiblecondition = triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
            }

            objTriggerConditionSettingCDC.VisibleCondition = visiblecondition;

            //Add the comments to CDC as well
            newPartLabelCDC.TriggerConditionCDC.VisibleComment = triggerConditionPropertiesTabPage.txtCommentsVisible.Text;
        }

        protected bool ValidationTriggerCondition(TriggerConditionSettingCDC objTriggerConditionSettingsCDC, ref string errMessage)
        {          
            // The input result is cleared first so values from an earlier validation do not remain
            // when this one runs.
            TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingsCDC);
            
            bool result = true;

            TriggerConditionCDC triggerConditionCDC = newPartLabelCDC.TriggerConditionCDC;


            // DELAY holds a period rather than a device expression, so it is validated directly
            // without checking brackets.
            if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.DELAY)
            {
                result = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errMessage);
            }
            else
            {
                if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.Condition ||
                    objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.COMPARISON)
                {
                    if (!string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                    {
                        bool isArrayDiscrepencyExists = false;
                        string deviceName = triggerConditionPropertiesTabPage.txtDevice.Text;
                        // When the bracket check fails, the adjusted device name it returns is
                        // written back to the text box; when it passes, the text is left as it is.
                        if (!NV3HelperFunctions.VerifyDeviceInBracket(ref deviceName, ref isArrayDiscrepencyExists))
                            triggerConditionPropertiesTabPage.txtDevice.Text = deviceName;
                    }
                }

                result = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingsCDC, ref errMessage);
            }
            // ValidateCondition takes the CDC by ref and may replace it, so the result is stored
            // back on the part.
            newPartLabelCDC.TriggerConditionCDC = triggerConditionCDC;

            return result;
        }

        private bool ValidationTriggerVisibleCondition(ref TriggerConditionSettingCDC objTriggerConditionSettingCDC, ref string errMessage)
        {                      
            bool result = true;
            TriggerConditionCDC triggerConditionCDC = newPartLabelCDC.TriggerConditionCDC;

            // ALWAYS_ENABLE has no visible condition to check, so it counts as valid and the CDC
            // is left unchanged.
            if (objTriggerConditionSettingCDC.VisibleTriggerType != eTriggerType.E_ALWAYS_ON)
            {
                if (objTriggerConditionSettingCDC.VisibleTriggerType == eTriggerType.Condition ||
                    objTriggerConditionSettingCDC.VisibleTriggerType == eTriggerType.COMPARISON)
                {
                    if (!string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDeviceVisible.Text))
                    {
                        bool isArrayDiscrepencyExists = false;
                        string deviceName = triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
                        if (!NV3HelperFunctions.VerifyDeviceInBracket(ref deviceName, ref isArrayDiscrepencyExists))
                            triggerConditionPropertiesTabPage.txtDeviceVisible.Text = deviceName;
                    }
                }
                // The final argument true makes ValidateCondition check the visible fields rather
                // than the input fields.
                result = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingCDC, ref errMessage, true);
            }
            newPartLabelCDC.TriggerConditionCDC = triggerConditionCDC;
            return result;
        }

        public void ResetTriggerConditionSettings()
        {
            //Reset the dialog.
            triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex = 0;
            triggerConditionPropertiesTabPage.txtDevice.Text = string.Empty;
            triggerConditionPropertiesTabPage.cmbDataType.SelectedIndex = 0;
            // Both radio groups are set because only the group for this part type is shown; this
            // matches NOT_DISPLAY below.
            triggerConditionPropertiesTabPage.rdoNotDisplayMessage.Checked = true;
            triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Checked = true;

            triggerConditionPropertiesTabPage.txtComment.Text = string.Empty;

            //Update the Triggercondition setting
            objTriggerConditionSettingCDC.InputTriggerType = eTriggerType.ALWAYS_DISABLE;
            objTriggerConditionSettingCDC.InputDataType = eDataType.BOOL;
            objTriggerConditionSettingCDC.InputCondition = string.Empty;

            newPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.E_NOT_DISPLAY_DATA;
            newPartLabelCDC.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.ALWAYS_DISABLE;

            // An ID of 0 means no registered condition, so the map entry is removed only when one
            // exists, and the ID is then cleared so it is never removed twice.
            if (newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID != 0)
            {
                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Remove(newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            }
        }

        public void ResetVisibleTriggerConditionSettings()
        {
            //Reset the dialog.
            triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedIndex = 0;
            triggerConditionPropertiesTabPage.txtDeviceVisible.Text = string.Empty;
            triggerConditionPropertiesTabPage.cmbDataTypeVisible.SelectedIndex = 0;

            triggerConditionPropertiesTabPage.txtCommentsVisible.Text = string.Empty;

            //Update the Triggercondition setting
            objTriggerConditionSettingCDC.VisibleTriggerType = eTriggerType.E_ALWAYS_ON;
            objTriggerConditionSettingCDC.VisibleDataType = eDataType.BOOL;
            objTriggerConditionSettingCDC.VisibleCondition = string.Empty;

            newPartLabelCDC.TriggerConditionCDC.VisibleSelectedTriggerType = eTriggerType.E_ALWAYS_ON;

            // Input and visible conditions share DeviceORTriggerCondtnID, so resetting either one
            // also removes the registered entry for the other.
            if (newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID != 0)
            {
                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Remove(newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                newPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            }
        }

        private void cmbTriggerTypeVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedTriggerTypeIndex = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedIndex;
                // SelectedIndex becomes -1 while the items are cleared or reloaded; looking up an
                // item then would throw.
                if (selectedTriggerTypeIndex == -1)
                    return;
                UsedForAdvancedPropVisited();
                eTriggerType selectedTriggerType = GetSelectedTriggerType(triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items[selectedTriggerTypeIndex].ToString());
                SetVisibleConditionControlsEnability(selectedTriggerType);
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        private void btnDeviceConditionVisible_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResultVisible = DialogResult.OK;
                // get description
                string strTriggerConditionTypeVisible = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
                eTriggerType selectedTriggerTypeVisible = GetSelectedTriggerType(strTriggerConditionTypeVisible);
                if (eTriggerType.COMPARISON == selectedTriggerTypeVisible)
                {
                    visiblecondition = GetDeviceAddressForCDCValues(triggerConditionPropertiesTabPage.txtDeviceVisible);
                    setCurrentDataType(ref CurrentVisibleDataType, triggerConditionPropertiesTabPage.cmbDataTypeVisible);
                    objTriggerConditionSettingCDC.VisibleCondition = visiblecondition;
                    objTriggerConditionSettingCDC.VisibleDataType = CurrentVisibleDataType;
                    objTriggerConditionSettingCDC.VisibleTriggerType = eTriggerType.COMPARISON;
                    TriggerConditionCDC triggerConditionCDCTemp = new TriggerConditionCDC();
                    string errorMessage = string.Empty;
                    string oldTriggerConditionValue = triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
                    // Validation runs against a throwaway TriggerConditionCDC so the part's own
                    // TriggerConditionCDC is left untouched; it fills arrVisibleOperands and
                    // arrVisibleOperators, which the count check below reads.
                    if (TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDCTemp, ref objTriggerConditionSettingCDC, ref errorMessage, isVisibleCondition: true))
                    {
                        // Validation can pass and still exceed the settings dialog's limit of 5
                        // operands and 4 operators; the user is then asked whether to continue,
                        // and Cancel stops the dialog from opening.
                        if (objTriggerConditionSettingCDC.arrVisibleOperands.Count > 5 || objTriggerConditionSettingCDC.arrVisibleOperators.Count > 4)
                        {
                            ShowFormatTriggerConditionErrorMessage(ref dialogResultVisible, ref errorMessage);
                        }
                    }
                    else
                    {
                        // An empty condition fails validation silently; the message and the
                        // fallback text apply only when the user had typed something.
                        if (!string.IsNullOrEmpty(visiblecondition))
                        {
                            MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Parenthesised text gets a second, OK/Cancel warning; choosing Cancel
                            // leaves dialogResultVisible at Cancel and the settings dialog is not
                            // opened.
                            if (IfConditionUsesParenthesis(oldTriggerConditionValue))
                            {
                                ShowFormatTriggerConditionErrorMessage(ref dialogResultVisible, ref errorMessage);
                            }
                            // After a failed validation the editor opens on the neutral condition
                            // "0 == 0" instead of the rejected text, so the settings dialog never
                            // starts from an expression it cannot parse.
                            oldTriggerConditionValue = "0 == 0";
                        }
                    }
                    if (dialogResultVisible == DialogResult.OK)
                    {
                        tcSettingsHandler = new TriggerConditionSettingsDialogHandler(oldTriggerConditionValue, CurrentVisibleDataType, ref objTriggerConditionSettingCDC, _isFromVisibleCondition: true);
                        // The closing handler copies the edited text back into txtDeviceVisible
                        // before DialogResult is read below, so visiblecondition picks up the new
                        // text.
                        tcSettingsHandler.triggerConditionSettingDialog.FormClosing += new FormClosingEventHandler(triggerConditionSettingDialogue_FormClosing);
                        tcSettingsHandler.ValidateTriggerConditionOnOKClick += tcSettingsHandler_ValidateTriggerConditionOnOKClick;
                        tcSettingsHandler.showTCDialog();
                        // Any other result leaves visiblecondition as set from the text box before
                        // the dialog opened.
                        if (DialogResult.OK == tcSettingsHandler.triggerConditionSettingDialog.DialogResult)
                        {
                            visiblecondition = triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
                        }
                    }
                }
                else
                {
                    // set the string to device address text box
                    string deviceNameCalling = triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
                    // Square brackets are removed before the text is passed to the picker, which
                    // is given the bare address.
                    deviceNameCalling = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(deviceNameCalling);
                    // The picker is limited to readable or read-write bit devices; an empty return
                    // means the user cancelled, and the text box is left as it was.
                    deviceNameCalling = NV3HelperFunctions.ShowTCEDialogForAll(deviceNameCalling, "BIT_R_RW");
                    if (!string.IsNullOrEmpty(deviceNameCalling))
                    {
                        triggerConditionPropertiesTabPage.txtDeviceVisible.Text = deviceNameCalling;
                        visiblecondition = deviceNameCalling;
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDeviceCondition_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult dialogResult = DialogResult.OK;
                string strTriggerConditionType = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
                eTriggerType newTriggerType = GetSelectedTriggerType(strTriggerConditionType);
                // CONDITION and COMPARISON use the expression editor; every other type opens the
                // bit device picker instead.
                if (eTriggerType.Condition == newTriggerType || eTriggerType.COMPARISON == newTriggerType)
                {
                    condition = GetDeviceAddressForCDCValues(triggerConditionPropertiesTabPage.txtDevice);
                    setCurrentDataType(ref CurrentDataType, triggerConditionPropertiesTabPage.cmbDataType);
                    TriggerConditionCDC triggerConditionCDCTemp = new TriggerConditionCDC();
                    // The trigger type is forced to COMPARISON even when CONDITION is selected, so
                    // the settings dialog and validation always handle it as a comparison
                    // expression.
                    objTriggerConditionSettingCDC.InputTriggerType = eTriggerType.COMPARISON;
                    objTriggerConditionSettingCDC.InputCondition = condition;
                    objTriggerConditionSettingCDC.InputDataType = CurrentDataType;
                    string errorMessage = string.Empty;
                    string oldTriggerConditionValue = triggerConditionPropertiesTabPage.txtDevice.Text;
                    if (TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDCTemp, ref objTriggerConditionSettingCDC, ref errorMessage))
                    {
                        // A valid condition with more than 5 operands or 4 operators cannot be
                        // shown in the settings dialog; the user must confirm before it opens.
                        if (objTriggerConditionSettingCDC.arrInputOperands.Count > 5 || objTriggerConditionSettingCDC.arrInputOperators.Count > 4)
                        {
                            ShowFormatTriggerConditionErrorMessage(ref dialogResult, ref errorMessage);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(condition))
                        {
                            MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // The OK/Cancel warning for parenthesised text can set dialogResult to
                            // Cancel, which skips opening the settings dialog.
                            if (IfConditionUsesParenthesis(oldTriggerConditionValue))
                            {
                                ShowFormatTriggerConditionErrorMessage(ref dialogResult, ref errorMessage);
                            }
                            // Same fallback as the visible path: a condition that failed
                            // validation is replaced by "0 == 0" as the starting text of the
                            // editor.
                            oldTriggerConditionValue = "0 == 0";
                        }
                    }
                    if (dialogResult == DialogResult.OK)
                    {
                        tcSettingsHandler = new TriggerConditionSettingsDialogHandler(oldTriggerConditionValue, CurrentDataType, ref objTriggerConditionSettingCDC);
                        tcSettingsHandler.triggerConditionSettingDialog.FormClosing += new FormClosingEventHandler(triggerConditionSettingDialogue_FormClosing);
                        tcSettingsHandler.ValidateTriggerConditionOnOKClick += tcSettingsHandler_ValidateTriggerConditionOnOKClick;
                        tcSettingsHandler.showTCDialog();
                        if (DialogResult.OK == tcSettingsHandler.triggerConditionSettingDialog.DialogResult)
                        {
                            condition = triggerConditionPropertiesTabPage.txtDevice.Text;
                        }
                    }
                }
                else
                {
                    // set the string to device address text box
                    string deviceNameCalling = triggerConditionPropertiesTabPage.txtDevice.Text;
                    deviceNameCalling = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(deviceNameCalling);
                    deviceNameCalling = NV3HelperFunctions.ShowTCEDialogForAll(deviceNameCalling, "BIT_R_RW");
                    if (!string.IsNullOrEmpty(deviceNameCalling))
                    {
                        triggerConditionPropertiesTabPage.txtDevice.Text = deviceNameCalling;
                        condition = deviceNameCalling;
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// For showing the format error message while validating trigger condition for a parameter having maximum of 5 operands and 
        /// 4 operators
        /// </summary>
        /// <param name="dialogResult"></param>
        /// <param name="errorMessage"></param>
        private void ShowFormatTriggerConditionErrorMessage(ref DialogResult dialogResult, ref string errorMessage)
        {
            // errorMessage is replaced with the format text, so the caller sees this message and
            // not the validator's.
            errorMessage = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS");
            dialogResult = MessageBox.Show(errorMessage, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Check if trigger condtion used any parenthesis
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private bool IfConditionUsesParenthesis(string condition)
        {
            // Checks the text before validation to decide whether to show the extra format
            // warning; one bracket of either kind is enough.
            return condition.Contains('(') || condition.Contains(')');
         }

        private bool tcSettingsHandler_ValidateTriggerConditionOnOKClick(ref string p_triggerCondition, ref string errMessage, bool isVisibleCondition)
        {
            // A fresh settings object is used so that checking the editor text on OK never changes
            // objTriggerConditionSettingCDC; only the normalised text is returned through
            // p_triggerCondition.
            TriggerConditionSettingCDC objTriggerConditionSettingCDCTemp = new TriggerConditionSettingCDC();
            if (isVisibleCondition)
            {
                objTriggerConditionSettingCDCTemp.VisibleDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataTypeVisible.SelectedItem.ToString());
                objTriggerConditionSettingCDCTemp.VisibleCondition = p_triggerCondition;
            }
            else
            {
                objTriggerConditionSettingCDCTemp.InputDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataType.SelectedItem.ToString());
                objTriggerConditionSettingCDCTemp.InputCondition = p_triggerCondition;
            }
            TriggerConditionCDC triggerConditionCDC = newPartLabelCDC.TriggerConditionCDC;

            // InputTriggerType is set to COMPARISON for both paths; the visible path also sets
            // VisibleTriggerType below.
            objTriggerConditionSettingCDCTemp.InputTriggerType = eTriggerType.COMPARISON;
            if (isVisibleCondition)
            {
                objTriggerConditionSettingCDCTemp.VisibleTriggerType = eTriggerType.COMPARISON;
                objTriggerConditionSettingCDCTemp.VisibleDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataTypeVisible.SelectedItem.ToString());
            }
            else
            {
               objTriggerConditionSettingCDCTemp.InputDataType = GetSelectedDataType(triggerConditionPropertiesTabPage.cmbDataType.SelectedItem.ToString()); 
            }
            
            if (isVisibleCondition)
            {
                bool returnvalue = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingCDCTemp, ref errMessage, isVisibleCondition: true);
                // The condition text is replaced only when validation passes; on failure the
                // caller keeps the user's text and receives errMessage.
                if (returnvalue)
                {
                    p_triggerCondition = objTriggerConditionSettingCDCTemp.VisibleCondition;
                }
                return returnvalue;
            }
            else
            {
                bool returnvalue = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref objTriggerConditionSettingCDCTemp, ref errMessage);
                if (returnvalue)
                {
                    p_triggerCondition = objTriggerConditionSettingCDCTemp.InputCondition;
                }
                return returnvalue;
            }
                
        }

        private void triggerConditionSettingDialogue_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (tcSettingsHandler.isFromOk)
                {
                    if (tcSettingsHandler.isFromVisibleCondition == true)
                    {
                        // The flag is raised only while the text is written back, so
                        // txtDevice_TextChanged keeps the operand and operator lists the settings
                        // dialog just filled.
                        isFromTriggerConditionFormClosing = true;
                        triggerConditionPropertiesTabPage.txtDeviceVisible.Text = tcSettingsHandler.conditionValue;
                        isFromTriggerConditionFormClosing = false;
                    }
                    else
                    {
                        isFromTriggerConditionFormClosing = true;
                        triggerConditionPropertiesTabPage.txtDevice.Text = tcSettingsHandler.conditionValue;
                        isFromTriggerConditionFormClosing = false;
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            UsedForAdvancedPropVisited();
            newPartLabelCDC.TriggerConditionCDC.InputComment = triggerConditionPropertiesTabPage.txtComment.Text;
        }

        private void txtCommentVisible_TextChanged(object sender, EventArgs e)
        {
            UsedForAdvancedPropVisited();
            newPartLabelCDC.TriggerConditionCDC.VisibleComment = triggerConditionPropertiesTabPage.txtCommentsVisible.Text;
        }

        private void txtDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Limits the device text to 1500 bytes before anything else reads it.
                ValidateMaxBytes(triggerConditionPropertiesTabPage.txtDevice, 1500);
                string strTriggerConditionType = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
                eTriggerType newTriggerType = GetSelectedTriggerType(strTriggerConditionType);
                // Only bit types record the raw text as deviceName; other types leave deviceName
                // unchanged.
                if (eTriggerType.E_WHILE_ON == newTriggerType || eTriggerType.E_WHILE_OFF == newTriggerType)
                {
                    deviceName = triggerConditionPropertiesTabPage.txtDevice.Text;
                }
                else if (eTriggerType.COMPARISON == newTriggerType && !isFromTriggerConditionFormClosing)
                {
                    // A manual edit of a comparison makes the stored operand and operator lists
                    // stale, so they are cleared; edits written back from the settings dialog skip
                    // this step.
                    objTriggerConditionSettingCDC.arrInputOperands.Clear();
                    objTriggerConditionSettingCDC.arrInputOperators.Clear();
                }
                UsedForAdvancedPropVisited();
            }
            catch (Exception ex)
            {

                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UsedForAdvancedPropVisited();
                setCurrentDataType(ref CurrentDataType, triggerConditionPropertiesTabPage.cmbDataType);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void setCurrentDataType(ref eDataType dataType,  DevComponents.DotNetBar.Controls.ComboBoxEx cmbBx)
        {
            // Relies on the combo's item order BOOL, WORD, INT32, REAL, SINT16, BYTE, STRING; any
            // other index, including -1, leaves dataType unchanged.
            switch (cmbBx.SelectedIndex)
            {
                case (0):
                    dataType = eDataType.BOOL;
                    break;
                case (1):
                    dataType = eDataType.E_DT_WORD;
                    break;
                case (2):
                    dataType = eDataType.INT32;
                    break;
                case (3):
                    dataType = eDataType.Real;
                    break;
                case (4):
                    dataType = eDataType.SINT16;
                    break;
                case (5):
                    dataType = eDataType.BYTE;
                    break;
                case (6):
                    dataType = eDataType.E_DT_STRING;
                    break;
            }
        }

        private void UsedForAdvancedPropVisited()
        {
            // Shapes, text, image icon and animation parts do not count as visiting the advanced
            // properties, so editing them never sets the flag.
            if (initialPartLabelCDC.EntityType != eEntityType.LINE_OBJ &&
                initialPartLabelCDC.EntityType != eEntityType.RECTANGLE_OBJ &&
                initialPartLabelCDC.EntityType != eEntityType.ELLIPSE_OBJ &&
                initialPartLabelCDC.EntityType != eEntityType.POLYGON_OBJ &&
                initialPartLabelCDC.EntityType != eEntityType.IMAGE_ICON_DISPLAY &&
                initialPartLabelCDC.EntityType != eEntityType.ANIMATION_MULTISTATE &&
                initialPartLabelCDC.EntityType != eEntityType.TEXT_OBJ)
            {
                isAdvancedPropVisited = true;
            }
        }
    }
}
