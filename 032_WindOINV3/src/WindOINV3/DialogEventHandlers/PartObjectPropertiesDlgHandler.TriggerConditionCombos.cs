/*
 * Drives the trigger-condition tab of the part properties dialog. It fills the trigger-type and
 * data-type combo boxes according to the entity type, converts between enum values and the text
 * shown in those combos, limits the length of the device text boxes, and enables, disables, shows
 * or hides controls to match the chosen trigger type. InitInputCondition reads the stored input
 * condition through WNVScreenEntityManager's temp map into the controls, then fills the combos;
 * the index lookups scan the items already in a combo, so a combo must be filled before its
 * selection is restored. The members share objTriggerConditionSettingCDC, initialPartLabelCDC, the
 * condition field and the curTriggerSelectionInput and curTriggerSelectionVisible indices. The
 * enum-to-text and text-to-enum functions must stay exact inverses, because every selection lookup
 * converts item text back to an enum.
 */
#region "USING"

using System;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV4.TagManager;

#endregion "USING"

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class for Part Object tabpage events
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// function to show/hide the controls related to visible condition
        /// </summary>
        /// <param name="IsVisible">parameter based on the parameter the control's visibility is set</param>
        protected virtual void SetVisibleConditionControlsVisibility(bool IsVisible)
        {
            // Every label, text box, combo box and button of the visible-condition group takes the
            // same flag, so the group appears or disappears as a unit. A control added to that
            // group must also be listed here, or it stays on screen when the group is hidden.
            this.triggerConditionPropertiesTabPage.lblCommentsVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblConditionVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblDataTypeVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblTriggertyeVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.txtCommentsVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.btnDeviceConditionVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblLineVisible.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.lblVisibleCondition.Visible = IsVisible;
            this.triggerConditionPropertiesTabPage.txtDeviceVisible.Visible = IsVisible;
        }

        /// <summary>
        /// function to initialize the input condition
        /// </summary>
        private void InitInputCondition()
        {
            // -1 means no input trigger index has been chosen yet;
            // PopulateTriggerTypeComboForInputCondition later replaces it with the index found in
            // the filled combo.
            curTriggerSelectionInput = -1;
            if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.Always)
            {
                condition = string.Empty;
            }
            // The device or alarm condition identifier comes from the initial label's trigger
            // condition. It is used to fetch the condition script for every input trigger type
            // except Timer.
            var deviceOrAlarmCondition = initialPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;
            // For a Timer trigger the stored InputCondition holds the period, so it goes into the
            // period spin control; otherwise the condition script is fetched from the temp map and
            // shown in the device text box. Either way the shared condition field holds the loaded
            // text afterwards.
            if (eTriggerType.Timer == objTriggerConditionSettingCDC.InputTriggerType)
            {
                condition = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(initialPartLabelCDC.TriggerConditionCDC).InputCondition;
                this.triggerConditionPropertiesTabPage.ipspinPeriod.Text = condition;
            }
            else
            {
                condition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceOrAlarmCondition, true);
                this.triggerConditionPropertiesTabPage.txtDevice.Text = condition;
            }
            // Writing the loaded text back keeps the setting object in step with what the controls
            // now show, replacing whatever InputCondition it carried before.
            objTriggerConditionSettingCDC.InputCondition = condition;
            // Only LECTOR_IMPULSIONAL shows the "while not satisfying condition" radio group in
            // place of the input-condition caption and line; every other entity type shows the
            // caption and hides the radios.
            if (eEntityType.LECTOR_IMPULSIONAL == initialPartLabelCDC.EntityType)
            {
                this.ShowHideTriggerConditionControls(true);
            }
            else
            {
                this.ShowHideTriggerConditionControls(false);
            }

            //Populate Trigger Type ComboBox
            PopulateTriggerTypeComboForInputCondition();

            //Populate Data Type ComboBox
            this.PopulateDataTypeCombo(this.triggerConditionPropertiesTabPage.cmbDataType, objTriggerConditionSettingCDC.InputDataType);

            //Select Radio Buttons of 'while not satisfying condition'
            if (eEntityType.E_BITBUTTON == initialPartLabelCDC.EntityType ||
                eEntityType.MAINTAINED_SWITCH == initialPartLabelCDC.EntityType ||
                eEntityType.LECTOR_IMPULSIONAL == initialPartLabelCDC.EntityType)
            {
                if (eWhileNotSatisfyingCondition.E_NOT_DISPLAY_DATA == initialPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition)
                {
                    this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Checked = true;
                }
                else if (eWhileNotSatisfyingCondition.E_NOT_UPGRADE_DATA == initialPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition)
                {
                    this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Checked = true;
                }
                else
                {
                    this.triggerConditionPropertiesTabPage.rdNotShowNumericalData.Checked = true;
                }
            }
            //Populate the text boxes
            this.triggerConditionPropertiesTabPage.txtComment.Text = initialPartLabelCDC.TriggerConditionCDC.InputComment;
        }

        /// <summary>
        /// Function to show hide the trigger condition controls based on entity type
        /// </summary>
        /// <param name="show">parameter based on which the controls are shown hide</param>
        private void ShowHideTriggerConditionControls(bool show)
        {
            // The input-condition caption and line are shown exactly when the radio group is
            // hidden, so the two groups never appear at the same time.
            this.triggerConditionPropertiesTabPage.lblInputLine.Visible = !show;
            this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = !show;
            this.triggerConditionPropertiesTabPage.labelWhileNotSatisfyCondition.Visible = show;
            this.triggerConditionPropertiesTabPage.labelLine.Visible = show;
            this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Visible = show;
            this.triggerConditionPropertiesTabPage.rdNotShowNumericalData.Visible = show;
            this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Visible = show;
        }

        /// <summary>
        /// Function to subscribe trigger condition tap page events
        /// </summary>
        protected virtual void TriggerCoditiontabpageSubscribeEvents()
        {
            // Each += attaches one more handler, so calling this method a second time would make
            // every event below run its handler twice.
            this.triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndexChanged += this.cmbTriggerType_SelectedIndexChanged;
            this.triggerConditionPropertiesTabPage.txtDevice.TextChanged += this.txtDevice_TextChanged;
            this.triggerConditionPropertiesTabPage.btnDeviceCondition.Click += this.btnDeviceCondition_Click;
            this.triggerConditionPropertiesTabPage.txtComment.TextChanged += this.txtComment_TextChanged;
            this.triggerConditionPropertiesTabPage.cmbDataType.SelectedIndexChanged += this.cmbDataType_SelectedIndexChanged;
            this.triggerConditionPropertiesTabPage.txtDeviceVisible.TextChanged += this.txtDeviceVisible_TextChanged;
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedIndexChanged += this.cmbTriggerTypeVisible_SelectedIndexChanged;
            this.triggerConditionPropertiesTabPage.txtCommentsVisible.TextChanged += this.txtCommentVisible_TextChanged;
            this.triggerConditionPropertiesTabPage.btnDeviceConditionVisible.Click += new System.EventHandler(btnDeviceConditionVisible_Click);
            this.triggerConditionPropertiesTabPage.txtDevice.KeyPress += new KeyPressEventHandler(txtDevice_KeyPress);
            this.triggerConditionPropertiesTabPage.txtDeviceVisible.KeyPress += new KeyPressEventHandler(txtDeviceVisible_KeyPress);
            this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.SelectedIndexChanged += new System.EventHandler(cmbDataTypeVisible_SelectedIndexChanged);
            // The period spin reports through ValueChanged, which keeps the write-only-changed
            // check box in step with the period value.
            this.triggerConditionPropertiesTabPage.ipspinPeriod.ValueChanged += new System.EventHandler(this.IpspinPeriod_ValueChanged);
            this.triggerConditionPropertiesTabPage.ipspinPeriod.SetLostFocusAction();
        }

        /// <summary>
        /// Change event handler for Period Data Type
        /// </summary>
        /// <param name="sender">parameter of the event</param>
        /// <param name="e">arguments of the event</param>
        private void IpspinPeriod_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the sender is an IntegerInput. Any other sender throws
                // InvalidCastException, which the catch below logs.
                if (((DevComponents.Editors.IntegerInput)sender).Value == 0)
                {
                    // A period of zero forces the write-only-changed option on and locks it, so
                    // the user cannot clear it while the period is zero.
                    this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Checked = true;
                    this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = false;
                }
                else
                {
                    // A non-zero period only unlocks the check box and keeps whatever checked
                    // state it had. After a zero period that state is still checked.
                    this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged to the shared error log and not rethrown, so a failure
                // inside the handler does not escape into the WinForms event dispatch.
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Change event handler for Visible Data Type
        /// </summary>
        /// <param name="sender">parameter of the event</param>
        /// <param name="e">arguments of the event</param>
        private void cmbDataTypeVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The visible data type field is passed by reference so setCurrentDataType can
                // assign it from the visible data type combo's current selection.
                setCurrentDataType(ref this.CurrentVisibleDataType, this.triggerConditionPropertiesTabPage.cmbDataTypeVisible);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// key pressed event handler for text box (Device for visible condition)
        /// </summary>
        /// <param name="sender">parameter of the event</param>
        /// <param name="e">arguments of the event</param>
        private void txtDeviceVisible_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The 1500 limit matches the input device box and the ValidateMaxBytes call in the
            // text-changed handler. This key-press check counts characters, while ValidateMaxBytes
            // counts UTF-8 bytes.
            this.CheckMaxLength(this.triggerConditionPropertiesTabPage.txtDeviceVisible, 1500, e);
        }

        /// <summary>
        /// key pressed event handler for text box (Device for input condition)
        /// </summary>
        /// <param name="sender">parameter of the event</param>
        /// <param name="e">arguments of the event</param>
        private void txtDevice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same 1500-character key-press limit as the visible device box, applied to the input
            // device box.
            this.CheckMaxLength(this.triggerConditionPropertiesTabPage.txtDevice, 1500, e);
        }

        /// <summary>
        /// function to check max length of a texbox
        /// </summary>
        /// <param name="senderTextBox">text box to be checked</param>
        /// <param name="intAllowedByte">max length of the text box</param>
        /// <param name="e">parameters of the event</param>
        private void CheckMaxLength(DevComponents.DotNetBar.Controls.TextBoxX senderTextBox, int intAllowedByte, KeyPressEventArgs e)
        {
            // The check counts the characters already present plus the one being typed. For
            // example, with a limit of 1500 and 1500 characters present, 1501 > 1500, so the key
            // is swallowed. Pasted text does not raise KeyPress; the TextChanged handlers trim it
            // through ValidateMaxBytes.
            if (senderTextBox.Text.Length + 1 > intAllowedByte)
            {
                // Character 8 is backspace. It is let through even at the limit so the user can
                // still shorten the text.
                if (e.KeyChar == (char)8)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text changed event handler for text box (Device for visible condition)
        /// </summary>
        /// <param name="sender">parameter of the event</param>
        /// <param name="e">arguments of the event</param>
        private void txtDeviceVisible_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trimming runs first, so the device name stored below stays within 1500 UTF-8
                // bytes. When ValidateMaxBytes assigns shorter text, TextChanged fires again and
                // re-enters this handler with text already in range.
                this.ValidateMaxBytes(this.triggerConditionPropertiesTabPage.txtDeviceVisible, 1500);

                // If no visible trigger type is selected, SelectedItem is null and ToString
                // throws. The catch logs the exception, and the rest of the handler is skipped.
                string selectedTriggerType = this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
                WindOINV3.CDC.eTriggerType triggerType = this.GetSelectedTriggerType(selectedTriggerType);
                // For while-on and while-off triggers the box holds a plain device name, kept in
                // deviceNamevisible. For the condition type, any edit clears the stored visible
                // operand and operator lists, except an edit made while
                // isFromTriggerConditionFormClosing is set.
                if (eTriggerType.E_WHILE_ON == triggerType || eTriggerType.E_WHILE_OFF == triggerType)
                {
                    deviceNamevisible = this.triggerConditionPropertiesTabPage.txtDeviceVisible.Text;
                }
                else if (eTriggerType.E_WHILE_SATISFYING_THE_CONDITION == triggerType && !this.isFromTriggerConditionFormClosing)
                {
                    objTriggerConditionSettingCDC.arrVisibleOperands.Clear();
                    objTriggerConditionSettingCDC.arrVisibleOperators.Clear();
                }
                // Runs on every text change whatever the trigger type, including Always Visible,
                // as long as nothing above threw.
                this.UsedForAdvancedPropVisited();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// function to set the max length for the edit box
        /// </summary>
        /// <param name="senderTextBox">text box to be checked</param>
        /// <param name="intAllowedByte">max length of the text box</param>
        protected void ValidateMaxBytes(DevComponents.DotNetBar.Controls.TextBoxX senderTextBox, int intAllowedByte)
        {
            // Works on UTF-8 byte counts, not character counts. For example, with a limit of 4,
            // the text "abcé" is 5 bytes because é takes two. The loop drops é, leaving "abc" at 3
            // bytes, so MaxLength becomes 3 and the box shows "abc".
            string txt = null;
            byte[] bytes = null;

            txt = senderTextBox.Text;
            bytes = System.Text.Encoding.UTF8.GetBytes(txt);
            // Over the limit, characters are removed from the end one at a time and the text is
            // re-encoded after each removal until it fits. MaxLength is then set to the remaining
            // character count, so the box accepts no further typing.
            if (bytes.Length > intAllowedByte)
            {
                while (bytes.Length > intAllowedByte)
                {
                    txt = txt.Remove(txt.Length - 1, 1);
                    bytes = System.Text.Encoding.UTF8.GetBytes(txt);
                }
                senderTextBox.MaxLength = txt.Length;
                // Assigning Text raises TextChanged again, so a handler calling this method runs
                // once more with text that is now within the limit.
                senderTextBox.Text = txt;
                return;
            }

            // Below the limit, MaxLength goes back to the limit value, which the box applies as a
            // character count. At exactly the limit, MaxLength keeps any lower value set by an
            // earlier trim.
            if (bytes.Length < intAllowedByte)
            {
                senderTextBox.MaxLength = intAllowedByte;
            }
        }

        /// <summary>
        /// Function to populate the Data Type Combo for input and visible condition
        /// </summary>
        /// <param name="cmbDataType">Data Type Combobox</param>
        /// <param name="dataType">Current data type</param>
        protected virtual void PopulateDataTypeCombo(DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType, eDataType dataType)
        {
            // Items are added without clearing the combo, so calling this twice on one combo lists
            // every type twice. The order here fixes the indices that GetDataTypeIndexFromEnum
            // returns.
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN16_PLUS));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN16_PLUSMINUS));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN32_PLUS));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN32_PLUSMINUS));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BCD4));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BCD8));
            cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_FLOAT32));

            // Each item's text is converted back with GetSelectedDataType to find the index. An
            // unmatched value such as E_INVALID_DATATYPE gives 0, which selects UBIN16(W).
            int iDataTypeIndex = this.GetDataTypeIndexFromEnum(cmbDataType, dataType);
            cmbDataType.SelectedIndex = iDataTypeIndex;
        }

        /// <summary>
        /// function to populate the trigger condition combo for visible condition
        /// </summary>
        private void PopulateTriggerTypeComboForVisibleCondition()
        {
            // The visible combo always offers the same four trigger types in this order, whatever
            // the entity type.
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items.Add(GetTriggerTypeString(eTriggerType.E_ALWAYS_VISIBLE));
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items.Add(GetTriggerTypeString(eTriggerType.E_WHILE_ON));
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items.Add(GetTriggerTypeString(eTriggerType.E_WHILE_OFF));
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items.Add(GetTriggerTypeString(eTriggerType.E_WHILE_SATISFYING_THE_CONDITION));
            // The stored visible trigger type is turned into an index by scanning the items just
            // added; a type not in the list gives 0, which is Always Visible.
            this.curTriggerSelectionVisible = this.GetVisibleTriggerTypeIndexFromEnum(objTriggerConditionSettingCDC.VisibleTriggerType);
            // Clearing to -1 first makes the final assignment raise SelectedIndexChanged even when
            // the stored index equals the current one, because the event fires only when the index
            // changes.
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedIndex = -1;
            this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedIndex = curTriggerSelectionVisible;
        }

        /// <summary>
        /// function to populate the trigger condition combo 
        /// </summary>
        protected virtual void PopulateTriggerTypeComboForInputCondition()
        {
            // The entity type decides which input triggers are offered: Always plus the three
            // level types, the edge and condition types, or the three level types for alarm lamps.
            // An entity type not listed here adds nothing and leaves the combo empty.
            switch (initialPartLabelCDC.EntityType)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_SELECTORSWITCH:
                case eEntityType.E_POTENTIOMETER:
                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_KEYPAD:
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                case eEntityType.E_PILOTLAMP:
                case eEntityType.E_PICTUREDISPLAY:
                case eEntityType.E_VIDEODISPLAY:
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.E_ALARMLISTDISPLAY:
                case eEntityType.E_ALARMLOGDISPLAY:
                case eEntityType.E_DATALOGDISPLAY:
                case eEntityType.E_NUMERICINPUT:
                case eEntityType.E_NUMERICALDISPLAY:
                case eEntityType.E_CALENDAR:
                case eEntityType.E_QRCODEDISPLAY:
                case eEntityType.E_BARCHART:
                case eEntityType.E_LINECHART:
                case eEntityType.E_PIECHART:
                case eEntityType.E_METER:
                case eEntityType.LAMP_STATIC_RECTANGLE:
                case eEntityType.LAMP_STATIC_CIRCLE:
                case eEntityType.LAMP_STATIC_ELLIPSE:
                case eEntityType.LAMP_STATIC_RECTANGLE_ROUND:
                case eEntityType.LAMP_STATIC_TRIANGLE:
                case eEntityType.GRAPHIC_PICTURE:
                case eEntityType.TextDisplay:
                case eEntityType.MAINTAINED_SWITCH:
                case eEntityType.LECTOR_IMPULSIONAL:
                case eEntityType.NUMERICALDATA_DISPLAY:
                case eEntityType.CHARACTER_SWITCH:
                case eEntityType.SEGMENT_DISPLAY:
                case eEntityType.UNIT_DECORATION:
                case eEntityType.LECTOR_UNSIGNED_INT:
                case eEntityType.STRUCTURE:
                    // Level-style entities list Always first, so index 0, the lookup fallback, is
                    // Always.
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.Always));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_ON));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_OFF));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_SATISFYING_THE_CONDITION));
                    break;
                case eEntityType.UNSIGNED_INT_INPUT:
                case eEntityType.E_CHARACTERINPUT:
                case eEntityType.E_BITWRITECOMMAND:
                case eEntityType.E_WORDWRITECOMMAND:
                case eEntityType.E_GOTOSCREENCOMMAND:
                case eEntityType.E_PRINTCOMMAND:
                case eEntityType.E_SCRIPTCOMMAND:
                case eEntityType.E_MULTIFUNCTION_COMMAND:
                case eEntityType.E_TIMER:
                case eEntityType.COMMENT_INPUT:
                case eEntityType.E_MULTISTATE_LAMP:
                case eEntityType.LAMP_BULB_RECTANGLE:
                case eEntityType.LECTOR_MULTISTAGE:
                case eEntityType.MACRO_MODULE:
                    // Edge-style entities do not offer Always, and rising edge sits at index 0,
                    // the lookup fallback.
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_RISING_EDGE));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_SATISFY_THE_CONDITION));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_SATISFYING_THE_CONDITION));
                    // Only E_MULTISTATE_LAMP also offers the Timer (period) entry, which is the
                    // only way the period spin can become active.
                    if (eEntityType.E_MULTISTATE_LAMP == initialPartLabelCDC.EntityType)
                    {
                        this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.Timer));
                    }
                    break;
                // Alarm lamps get neither Always nor any edge trigger; while-on is the fallback at
                // index 0.
                case eEntityType.ALARM_LAMP_STATIC_RECTANGLE:
                case eEntityType.ALARM_LAMP_STATIC_CIRCLE:
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_ON));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_OFF));
                    this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Add(this.GetTriggerTypeString(eTriggerType.E_WHILE_SATISFYING_THE_CONDITION));
                    break;
            }
            // If InputTriggerType is not among the items just added, the lookup returns 0, so the
            // first listed type is selected. For example, Always stored for an alarm lamp becomes
            // while-on.
            this.curTriggerSelectionInput = this.GetTriggerTypeIndexFromEnum(objTriggerConditionSettingCDC.InputTriggerType);

            // The handler is called directly with null event args after each assignment, so it
            // runs for both the cleared and the restored state even when the index does not
            // change. If the event is already subscribed, it also runs through the event on each
            // real change.
            this.triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex = -1;
            this.cmbTriggerType_SelectedIndexChanged(this.triggerConditionPropertiesTabPage.cmbTriggerType, null);
            this.triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex = curTriggerSelectionInput;
            this.cmbTriggerType_SelectedIndexChanged(this.triggerConditionPropertiesTabPage.cmbTriggerType, null);
        }

        /// <summary>
        /// Function to convert an eTriggerType(enum) to it's corresponding NV3 string representation
        /// </summary>
        /// <param name="triggerType">the trigger type enum</param>
        /// <returns>corresponding NV3 string representation of the enum</returns>
        public string GetTriggerTypeString(eTriggerType triggerType)
        {
            // Display text comes from resource strings looked up by key. GetSelectedTriggerType
            // must use the same keys, or combo items will not convert back. Unlisted values such
            // as NONE give an empty string.
            string strResult = string.Empty;
            switch (triggerType)
            {
                case eTriggerType.Always:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50");
                    break;
                case eTriggerType.E_WHILE_ON:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_ON_50");
                    break;
                case eTriggerType.E_WHILE_OFF:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_OFF_50");
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50");
                    break;
                case eTriggerType.E_RISING_EDGE:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50");
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50");
                    break;
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_SATISFYING_THE_CONDITION_50");
                    break;
                case eTriggerType.Timer:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_PERIOD_50");
                    break;
                case eTriggerType.E_ALWAYS_VISIBLE:
                    strResult = XMLResourceManager.Default.GetMLString("WNV_ALWAYS_VISIBLE_50");
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Function to convert data type cdc enumeration to an equivalent string
        /// </summary>
        /// <param name="dataType">the data type to be converted</param>
        /// <returns>string version of the data type</returns>
        public string GetDataTypeString(eDataType dataType)
        {
            // These labels are literals, not resources, and each must match GetSelectedDataType
            // character for character; otherwise the index lookup falls back to 0. Unlisted values
            // give an empty string.
            string strResult = string.Empty;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    strResult = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    strResult = "BIN16(I)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    strResult = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    strResult = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD4:
                    strResult = "BCD4(B)";
                    break;
                case eDataType.E_DT_BCD8:
                    strResult = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    strResult = "Float32(F)";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Function to get the trigger condition combo's proper index from an eTriggerType(enum) value
        /// </summary>
        /// <param name="triggerType">the trigger type enum</param>
        /// <returns>proper index value for the mumeration value for the combo</returns>
        public int GetTriggerTypeIndexFromEnum(eTriggerType triggerType)
        {
            // A linear scan converts each item's text back to an enum and returns the first match.
            // The fallback 0 cannot be told apart from a real match at index 0.
            for (int iCnt = 0; iCnt < this.triggerConditionPropertiesTabPage.cmbTriggerType.Items.Count; iCnt++)
            {
                if (this.GetSelectedTriggerType(this.triggerConditionPropertiesTabPage.cmbTriggerType.Items[iCnt].ToString()) == triggerType)
                {
                    return iCnt;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to get the visible trigger condition combo's proper index from an eTriggerType(enum) value
        /// </summary>
        /// <param name="triggerType">the trigger type enum</param>
        /// <returns>proper index value for the mumeration value for the combo</returns>
        public int GetVisibleTriggerTypeIndexFromEnum(eTriggerType triggerType)
        {
            // Same scan over the visible combo, independent of the input combo. The fallback 0 is
            // Always Visible there.
            for (int iCnt = 0; iCnt < this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items.Count; iCnt++)
            {
                if (this.GetSelectedTriggerType(this.triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.Items[iCnt].ToString()) == triggerType)
                {
                    return iCnt;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to get the data type combo's proper index from an eDataType(enum) value
        /// </summary>
        /// <param name="cmbDataType">the combobox to be populated</param>
        /// <param name="dataType">the data type enum</param>
        /// <returns>proper index value for the mumeration value for the combo</returns>
        public int GetDataTypeIndexFromEnum(DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType, eDataType dataType)
        {
            // Works on whichever data type combo is passed in, so one function serves both the
            // input and the visible combo.
            for (int iCnt = 0; iCnt < cmbDataType.Items.Count; iCnt++)
            {
                if (this.GetSelectedDataType(cmbDataType.Items[iCnt].ToString()) == dataType)
                {
                    return iCnt;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to convert NV3 string representation to an eTriggerType(enum)
        /// </summary>
        /// <param name="triggerType">corresponding NV3 string representation of the enum</param>
        /// <returns>Trigger Type enum equivalent of the string</returns>
        public eTriggerType GetSelectedTriggerType(string triggerType)
        {
            // Each branch fetches its resource string again and compares it exactly, so text that
            // differs in case or spacing matches nothing and gives NONE.
            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50"))
            {
                return eTriggerType.Always;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_ON_50"))
            {
                return eTriggerType.E_WHILE_ON;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_OFF_50"))
            {
                return eTriggerType.E_WHILE_OFF;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50"))
            {
                return eTriggerType.E_SATISFY_THE_CONDITION;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50"))
            {
                return eTriggerType.E_RISING_EDGE;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50"))
            {
                return eTriggerType.E_FALLING_EDGE;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_SATISFYING_THE_CONDITION_50"))
            {
                return eTriggerType.E_WHILE_SATISFYING_THE_CONDITION;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_PERIOD_50"))
            {
                return eTriggerType.Timer;
            }
            else if (triggerType == XMLResourceManager.Default.GetMLString("WNV_ALWAYS_VISIBLE_50"))
            {
                return eTriggerType.E_ALWAYS_VISIBLE;
            }
            return eTriggerType.NONE;
        }

        /// <summary>
        /// Function to convert NV3 string representation to an eDataType(enum)
        /// </summary>
        /// <param name="dataType">corresponding NV3 string representation of the enum</param>
        /// <returns>Data Type enum equivalent of the string</returns>
        public eDataType GetSelectedDataType(string dataType)
        {
            // Exact, case-sensitive comparison against the same literals GetDataTypeString
            // produces. Any other text gives E_INVALID_DATATYPE.
            if (dataType == "UBIN16(W)")
            {
                return eDataType.E_DT_BIN16_PLUS;
            }
            else if (dataType == "BIN16(I)")
            {
                return eDataType.E_DT_BIN16_PLUSMINUS;
            }
            else if (dataType == "UBIN32(D)")
            {
                return eDataType.E_DT_BIN32_PLUS;
            }
            else if (dataType == "BIN32(L)")
            {
                return eDataType.E_DT_BIN32_PLUSMINUS;
            }
            else if (dataType == "BCD4(B)")
            {
                return eDataType.E_DT_BCD4;
            }
            else if (dataType == "BCD8(EB)")
            {
                return eDataType.E_DT_BCD8;
            }
            else if (dataType == "Float32(F)")
            {
                return eDataType.E_DT_FLOAT32;
            }
            return eDataType.E_INVALID_DATATYPE;
        }

        /// <summary>
        /// Function to register the tirgger condition setting object in the temporary collection
        /// </summary>
        /// <param name="objTriggerConditionSettingCDC">the trigger condition object to be registered</param>
        private void RegisterTriggerCondtn(TriggerConditionSettingCDC objTriggerConditionSettingCDC)
        {
            //if input condition and visible condition are always enabled and visible
            if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.Always)
            {
                // The flag true is passed only when all four tests hold: input Always, input data
                // type UBIN16 or invalid, visible Always Visible, and visible data type UBIN16 or
                // invalid. For example, input Always with Float32 fails the second test and
                // registers with false.
                if (objTriggerConditionSettingCDC.InputDataType == eDataType.E_DT_BIN16_PLUS || objTriggerConditionSettingCDC.InputDataType == eDataType.E_INVALID_DATATYPE)
                {
                    if (objTriggerConditionSettingCDC.VisibleTriggerType == eTriggerType.E_ALWAYS_VISIBLE)
                    {
                        if (objTriggerConditionSettingCDC.VisibleDataType == eDataType.E_DT_BIN16_PLUS || objTriggerConditionSettingCDC.VisibleDataType == eDataType.E_INVALID_DATATYPE)
                        {
                            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(this.newPartLabelCDC.TriggerConditionCDC, objTriggerConditionSettingCDC, true);
                            // The early return ensures exactly one registration call per
                            // invocation, whichever flag is chosen.
                            return;
                        }
                    }
                }
            }
            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(this.newPartLabelCDC.TriggerConditionCDC, objTriggerConditionSettingCDC, false);
        }

        /// <summary>
        /// Function to enable/disable "Data Type" combobox depending on selected trigger condition
        /// </summary>
        /// <param name="a_eSelTriggerType">selected trigger type</param>
        ///<param name="IsVisibleCondition">true if visible condition</param>
        /// <returns>true/false depending on visibility of the control</returns>
        private bool MaskDataTypeCombo(eTriggerType a_eSelTriggerType, bool IsVisibleCondition)
        {
            // For the visible condition, only while-satisfying enables the data type. For the
            // input condition, both satisfy and while-satisfying do. For example,
            // E_SATISFY_THE_CONDITION enables the input data type but would disable the visible
            // one. The return value is the new enabled state.
            if (IsVisibleCondition)
            {
                if (eTriggerType.E_WHILE_SATISFYING_THE_CONDITION != a_eSelTriggerType)
                {
                    this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.Enabled = false;
                    this.triggerConditionPropertiesTabPage.lblDataTypeVisible.Enabled = false;

                    return false;
                }

                this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.Enabled = true;
                this.triggerConditionPropertiesTabPage.lblDataTypeVisible.Enabled = true;
                return true;
            }

            if (eTriggerType.E_SATISFY_THE_CONDITION != a_eSelTriggerType && eTriggerType.E_WHILE_SATISFYING_THE_CONDITION != a_eSelTriggerType)
            {
                this.triggerConditionPropertiesTabPage.cmbDataType.Enabled = false;
                this.triggerConditionPropertiesTabPage.lblDataType.Enabled = false;
                return false;
            }
            this.triggerConditionPropertiesTabPage.cmbDataType.Enabled = true;
            this.triggerConditionPropertiesTabPage.lblDataType.Enabled = true;
            return true;
        }

        /// <summary>
        /// Function to enable/disable "Device Condition" button depending on selected trigger condition
        /// </summary>
        /// <param name="a_eSelTriggerType">selected trigger type</param>
        /// <returns>true/false depending on visibility of the control</returns>
        private bool MaskDeviceConditionButton(eTriggerType a_eSelTriggerType)
        {
            // Always and Timer both disable and hide the device-condition button. Every other
            // value, including NONE, shows and enables it.
            if (a_eSelTriggerType == eTriggerType.Always || eTriggerType.Timer == a_eSelTriggerType)
            {
                this.triggerConditionPropertiesTabPage.btnDeviceCondition.Enabled = false;
                this.triggerConditionPropertiesTabPage.btnDeviceCondition.Visible = false;
                return false;
            }
            this.triggerConditionPropertiesTabPage.btnDeviceCondition.Enabled = true;
            this.triggerConditionPropertiesTabPage.btnDeviceCondition.Visible = true;
            return true;
        }

        /// <summary>
        /// Function to enable/disable Device/Alarm Or Condition edit control based on selected trigger condition
        /// </summary>
        /// <param name="a_eSelTriggerType">selected trigger type</param>
        /// <returns>true/false depending on visibility of the control</returns>
        private bool MaskDeviceOrConditionEditCtrl(eTriggerType a_eSelTriggerType)
        {
            // Only Always disables the device text box and its label. Timer leaves it enabled, but
            // MaskTimerSpinCtrl hides it.
            if (eTriggerType.Always != a_eSelTriggerType)
            {
                this.triggerConditionPropertiesTabPage.txtDevice.Enabled = true;
                this.triggerConditionPropertiesTabPage.lblDevice.Enabled = true;
                return true;
            }
            this.triggerConditionPropertiesTabPage.txtDevice.Enabled = false;
            this.triggerConditionPropertiesTabPage.lblDevice.Enabled = false;
            return false;
        }

        /// <summary>
        /// Function to enable/disable timer spin control depending on selected trigger condition
        /// </summary>
        /// <param name="a_eSelTriggerType">selected trigger type</param>
        /// <returns>true/false depending on visibility of the control</returns>
        private bool MaskTimerSpinCtrl(eTriggerType a_eSelTriggerType)
        {
            // Timer swaps the device text box for the period spin. The return value is false for
            // Timer and true otherwise, which matches the device text box's visibility rather than
            // the spin's.
            if (eTriggerType.Timer == a_eSelTriggerType)
            {
                this.triggerConditionPropertiesTabPage.ipspinPeriod.Enabled = true;
                this.triggerConditionPropertiesTabPage.ipspinPeriod.Visible = true;
                this.triggerConditionPropertiesTabPage.txtDevice.Visible = false;
                return false;
            }
            else
            {
                this.triggerConditionPropertiesTabPage.ipspinPeriod.Enabled = false;
                this.triggerConditionPropertiesTabPage.ipspinPeriod.Visible = false;
                this.triggerConditionPropertiesTabPage.txtDevice.Visible = true;
            }
            return true;
        }
    }
}
