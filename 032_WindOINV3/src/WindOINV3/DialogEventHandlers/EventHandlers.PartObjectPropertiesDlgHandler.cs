/*
 * Moves the option-tab choices of a part properties dialog between the tab's controls and the
 * part's CDC object (newPartLabelCDC) plus the layerOrderFrontBack field, and resets both to
 * defaults. ValidateOptionTabControlData checks an arithmetic expression in stages: text rules,
 * device verification, then a script compile of "RETURN = expr;". On success it rewrites the box
 * in normalized display form and copies the compiler's used-device names into the CDC's input or
 * display device list. Key buttons inside a group component have their CDC values and any
 * registered trigger condition cleared. The comment box is cut to 80 bytes as the user types, and
 * security grid events are wired to helper calls whose exceptions go to the error log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        #region " Option tab page "

        /// <summary>
        /// Copies the option tab's controls into newPartLabelCDC, with each block gated by the
        /// part's entity type, and sets layerOrderFrontBack from the tri-state front-layer box.
        /// </summary>
        public virtual void UpdateOptionTabDataInCDC()
        {
            // Only adjust mode takes the user's choices; every other mode falls to the else
            // branch, which writes fixed defaults whatever the boxes show.
            if (newPartLabelCDC.CurrentMode == CDC.eCurrentMode.ADJUST_MODE)
            {
                // This objects do not have this property 
                if (newPartLabelCDC.EntityType != CDC.eEntityType.ENTITY_TYPE_MOMENT_SW_PART
                    && newPartLabelCDC.EntityType != CDC.eEntityType.ENTITY_TYPE_NUMERICAL_DISPLAY_PART)
                {
                    // The delay time is taken from the input only while the box is checked, so a
                    // stale number in the input is not stored for an unchecked delay.
                    if (optionPropertiesTabPage.chkOnDelay.Checked)
                    {
                        newPartLabelCDC.IsONDelay = CDC.eCheckState.E_CHECKED;
                        // The input's value is narrowed to short for the CDC field.
                        newPartLabelCDC.TimeSec = (short)optionPropertiesTabPage.ipTimeSec.Value;
                    }
                    else
                    {
                        newPartLabelCDC.IsONDelay = CDC.eCheckState.E_UNCHECKED;
                        // An unchecked delay always stores zero seconds, keeping flag and time
                        // consistent.
                        newPartLabelCDC.TimeSec = 0;
                    }
                }

                // This objects do not have this property 
                if (newPartLabelCDC.EntityType != CDC.eEntityType.ENTITY_TYPE_MOMENT_SW_PART
                   || newPartLabelCDC.EntityType == CDC.eEntityType.ENTITY_TYPE_ALTERNATE_SW_PART)
                {
                    // The check box maps one-to-one onto the CDC's two-value check state.
                    if (optionPropertiesTabPage.chkNoCheckSound.Checked)
                    {
                        newPartLabelCDC.NoTouchSound = CDC.eCheckState.E_CHECKED;
                    }
                    else
                    {
                        newPartLabelCDC.NoTouchSound = CDC.eCheckState.E_UNCHECKED;
                    }
                }

                // Display and input arithmetic are written only for numerical input and alternate
                // switch parts; other part types keep whatever their CDC already holds.
                if (newPartLabelCDC.EntityType == CDC.eEntityType.ENTITY_TYPE_NUMERICAL_INPUT_PART
                    || newPartLabelCDC.EntityType == CDC.eEntityType.ENTITY_TYPE_ALTERNATE_SW_PART)
                {
                    //Arithmatic operation
                    if (optionPropertiesTabPage.chkArithmeticOperation.Checked)
                    {
                        newPartLabelCDC.DisplayArithmatic = CDC.eCheckState.E_CHECKED;
                        // The box holds the expression in display form, so its device addresses
                        // are converted to CDC form before storing; ValidateOptionTabControlData
                        // performs the reverse conversion when it rewrites the box.
                        newPartLabelCDC.Display_Arithmatic = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(optionPropertiesTabPage.textArithmeticOperation.Text);
                    }
                    else
                    {
                        // Unchecked clears the stored expression text as well as the flag, so a
                        // later reopen does not show an old expression.
                        newPartLabelCDC.Display_Arithmatic = System.String.Empty;
                        newPartLabelCDC.DisplayArithmatic = CDC.eCheckState.E_UNCHECKED;
                    }

                    if (optionPropertiesTabPage.chkInputArithmatic.Checked)
                    {
                        newPartLabelCDC.InputArithmatic = CDC.eCheckState.E_CHECKED;
                        // Same display-to-CDC address conversion as the display expression,
                        // applied to the input expression box.
                        newPartLabelCDC.Input_Arithmatic = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(optionPropertiesTabPage.txtInputArithmatic.Text);
                    }
                    else
                    {
                        newPartLabelCDC.Input_Arithmatic = System.String.Empty;
                        newPartLabelCDC.InputArithmatic = CDC.eCheckState.E_UNCHECKED;
                    }
                }
                // Front Layer
                layerOrderFrontBack = GetFrontLayerForOptionTab();
            }
            else
            {
                // OnDelay
                newPartLabelCDC.IsONDelay = CDC.eCheckState.E_UNCHECKED;
                // Outside adjust mode the delay, touch sound, display arithmetic and security IDs
                // are forced to their reset values, and the layer falls back to LayerNone.
                newPartLabelCDC.TimeSec = 0;

                //NoTouchSound    
                newPartLabelCDC.NoTouchSound = CDC.eCheckState.E_UNCHECKED;

                //Arithmatic operation    
                newPartLabelCDC.Display_Arithmatic = System.String.Empty;
                newPartLabelCDC.DisplayArithmatic = CDC.eCheckState.E_UNCHECKED;

                ////SecurityDevice// reset the display security
                newPartLabelCDC.DisplaySecurityGroupID = 0;
                // Zero is the value this file uses for "no security group" in every reset path.
                newPartLabelCDC.InputSecurityGroupID = 0;

                // Front Layer
                layerOrderFrontBack = CDC.LayerOrderFrontBack.LayerNone;
            }
        }

        /// <summary>
        /// Maps the tri-state box: Checked is front, Indeterminate is back and Unchecked is none
        /// (LayerNone, the back layer a new part has).
        /// </summary>
        protected CDC.LayerOrderFrontBack GetFrontLayerForOptionTab()
        {
            // Starts at LayerNone so any check state outside the three cases still yields the
            // no-layer value.
            CDC.LayerOrderFrontBack layerFrontBack = CDC.LayerOrderFrontBack.LayerNone;
            switch (optionPropertiesTabPage.frontLayer.CheckState)
            {
                // Example: a box left in its third, indeterminate state returns BACK_LAYER.
                case CheckState.Checked:
                    layerFrontBack = CDC.LayerOrderFrontBack.FRONT_LAYER;
                    break;
                case CheckState.Indeterminate:
                    layerFrontBack = CDC.LayerOrderFrontBack.BACK_LAYER;
                    break;
                case CheckState.Unchecked:
                    layerFrontBack = CDC.LayerOrderFrontBack.LayerNone;
                    break;
            }

            return layerFrontBack;
        }

        /// <summary>
        /// This is the inverse of GetFrontLayerForOptionTab, so a stored layer shows the same box
        /// state when reopened; the back layer (LayerNone) shows unchecked.
        /// </summary>
        protected void SetFrontLayerForOptionTab(CDC.LayerOrderFrontBack layer)
        {
            // Sets the box's check state from a stored layer value, the reverse of
            // GetFrontLayerForOptionTab.
            switch (layer)
            {
                case CDC.LayerOrderFrontBack.LayerNone:
                  optionPropertiesTabPage.frontLayer.CheckState = CheckState.Unchecked;
                    break;
                case CDC.LayerOrderFrontBack.FRONT_LAYER:
                    optionPropertiesTabPage.frontLayer.CheckState = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// Clears the option tab's controls, when the tab page exists, and always resets the
        /// matching CDC fields and layerOrderFrontBack, so CDC and controls agree even if the page
        /// was never built.
        /// </summary>
        protected void ResetOptionTabSettings()
        {
            //Reset option tab settings
            if (optionPropertiesTabPage != null)
            {
                // Arithmatic operation
                optionPropertiesTabPage.chkArithmeticOperation.Checked = false;

                //Input Arithmatic operation
                optionPropertiesTabPage.chkInputArithmatic.Checked = false;

                //On Delay
                optionPropertiesTabPage.chkOnDelay.Checked = false;
                // The delay input is zeroed together with its box so re-enabling the delay starts
                // from 0 seconds.
                optionPropertiesTabPage.ipTimeSec.Value = 0;

                //No Check Sound
                optionPropertiesTabPage.chkNoCheckSound.Checked = false;

                //Front Layer
                optionPropertiesTabPage.frontLayer.Checked = false;
            }

            //Reset CDC to original values

            //Arithmatic operation
            newPartLabelCDC.Display_Arithmatic = System.String.Empty;
            // Both the display and input expressions are cleared here, with their flags, and the
            // two security group IDs go to zero.
            newPartLabelCDC.DisplayArithmatic = CDC.eCheckState.E_UNCHECKED;

            //Input Arithmatic operation
            newPartLabelCDC.Input_Arithmatic = System.String.Empty;
            newPartLabelCDC.InputArithmatic = CDC.eCheckState.E_UNCHECKED;

            //SecurityDevice
            newPartLabelCDC.DisplaySecurityGroupID = 0;
            newPartLabelCDC.InputSecurityGroupID = 0;

            //On Delay
            newPartLabelCDC.IsONDelay = CDC.eCheckState.E_UNCHECKED;
            newPartLabelCDC.TimeSec = 0;

            // No Check Sound
            newPartLabelCDC.NoTouchSound = CDC.eCheckState.E_UNCHECKED;

            //Front Layer
            layerOrderFrontBack = CDC.LayerOrderFrontBack.LayerNone;

        }

        #endregion
       
        /// <summary>
        /// Acts only when the selected component is a group: each direct child whose type is
        /// KEYBUTTON has its key button CDC reset. A null or non-group selection does nothing.
        /// </summary>
        protected void ResetAllKeyButton(
        WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent)
        {
            if (selectedComponent != null && selectedComponent.ComponentType == "GROUP")
            {
                foreach (WindOINV3.Common.IComponent comp in
                (selectedComponent as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    // Children are matched by their component type string, and only direct
                    // children are visited; nested groups are not walked.
                    if (comp.ComponentType == "KEYBUTTON")
                    {
                        ResetKeyButton
                        ((comp as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as CDC.KeyButtonCDC);
                    }
                }
            }
        }

        /// <summary>
        /// Puts a key button's CDC back to its default state: normal view, empty reference device,
        /// scroll size 1, clear-on-unsatisfied trigger behavior, no arithmetic, security, delay or
        /// touch-sound settings, and no trigger.
        /// </summary>
        private void ResetKeyButton(CDC.KeyButtonCDC keyButtonCDC)
        {
            // MonitorMode
            keyButtonCDC.ViewMode = CDC.eViewMode.VIEW_MODE_NORMAL;

            //CommandType
            keyButtonCDC.SReferenceOrTriggerDevice = System.String.Empty;

            // ScrollSizeNo
            keyButtonCDC.ScrollSizeNo = 1;

            // whilenotsatisfyingcondition
            keyButtonCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = CDC.eWhileNotSatisfyingCondition.WNSC_CLEAR;

            // Display Arithmatic operation
            keyButtonCDC.Display_Arithmatic = System.String.Empty;
            keyButtonCDC.DisplayArithmatic = CDC.eCheckState.E_UNCHECKED;

            // Input Arithmatic operation
            keyButtonCDC.Input_Arithmatic = System.String.Empty;
            keyButtonCDC.InputArithmatic = CDC.eCheckState.E_UNCHECKED;

            //SecurityDevice
            keyButtonCDC.DisplaySecurityGroupID = 0;
            keyButtonCDC.InputSecurityGroupID = 0;

            //On Delay
            keyButtonCDC.IsONDelay = CDC.eCheckState.E_UNCHECKED;
            keyButtonCDC.TimeSec = 0;

            // No Check Sound
            keyButtonCDC.NoTouchSound = CDC.eCheckState.E_UNCHECKED;

            // Trigger section
            keyButtonCDC.TriggerConditionCDC.InputSelectedTriggerType = CDC.eTriggerType.Trigger_None;
            // Input trigger goes to none while the visible trigger goes to ignore; the two
            // settings take different defaults.
            keyButtonCDC.TriggerConditionCDC.VisibleSelectedTriggerType = CDC.eTriggerType.Trigger_Ignore;

            // Remove earlier Trigger Condition 
            if (keyButtonCDC.TriggerConditionCDC.DeviceORTriggerCondtnID != 0)
            {
                // The registration is removed from the shared trigger condition map using the
                // current ID as key, so this must happen before the ID is zeroed; afterwards 0
                // means no condition is registered for this button.
                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.
                RegTrigCondtnMap.Remove(keyButtonCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                keyButtonCDC.TriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            }
        }

        /// <summary>
        /// Returns true when the box is unchecked, without any checks. Otherwise each failure
        /// switches to the option tab, shows an error and returns false. On success the box text is
        /// normalized and the compiler's used devices are stored in the CDC list that matches the
        /// box passed in.
        /// </summary>
        protected bool ValidateOptionTabControlData(TextBoxX txtArithmeticOperator, CheckBoxX chkArithmeticOperation)
        {

            if (chkArithmeticOperation.Checked)
            {
                string condition = txtArithmeticOperator.Text;

                //Check whether the "@" condition exists.
                if (string.IsNullOrEmpty(condition))
                {
                    // The option tab is brought forward before every message box on this path so
                    // the user sees the field being reported.
                    MovetoOptionTab();

                    MessageBox.Show(errMessageConditionIsEmpty,
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Exactly one '@' is accepted; zero and more than one get separate messages.
                int atTheRateCount = condition.Count(chr => chr == '@');

                //Validate @ sign not used
                if (atTheRateCount == 0)
                {
                    MovetoOptionTab();

                    MessageBox.Show(errMessageAtTheRateNotUsed,
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Validate @ sign used more than once
                if (atTheRateCount > 1)
                {
                    MovetoOptionTab();

                    MessageBox.Show(errMessageAtTheRateUsedMoreThanOnce,
                          dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The scan below walks the text once: '<' and '>' must come in doubled pairs, and
                // the first non-space character after '@' must not be a digit. Any failure stops
                // the scan early.
                int index = 0;

                // Validate no number follows @

                bool isBracketUsedSuccessfully = true;
                bool doesOperandFollowsQualifier = true;

                while (index < condition.Length)
                {
                    // Example: "a<<2" consumes both '<' and continues; "a<2" fails; "a<<<2"
                    // consumes the first pair, then fails on the third '<' because '2' follows it.
                    if (condition[index].Equals('<'))
                    {
                        index++;
                        if (index < condition.Length && condition[index].Equals('<'))
                        {
                            isBracketUsedSuccessfully = true;
                            index++;
                        }
                        else
                        {
                            isBracketUsedSuccessfully = false;
                            break;
                        }
                    }
                    else if (condition[index].Equals('>'))
                    {
                        index++;
                        if (index < condition.Length && condition[index].Equals('>'))
                        {
                            isBracketUsedSuccessfully = true;
                            index++;
                        }
                        else
                        {
                            isBracketUsedSuccessfully = false;
                            break;
                        }
                    }
                    else if (condition[index].Equals('@'))
                    {
                        index++;
                        // Spaces after '@' are skipped before the digit check, so "@ 5" fails just
                        // like "@5", while "@+5" passes.
                        int backtrack = index;
                        while (backtrack < condition.Length && condition[backtrack].Equals(' '))
                        {
                            backtrack++;
                        }

                        //Design says no operand should follow @
                        if ((backtrack < condition.Length) && (Char.IsDigit(condition[backtrack])))
                        {
                            doesOperandFollowsQualifier = false;
                            break;
                        }
                        doesOperandFollowsQualifier = true;
                        index++;
                    }
                    else
                    {
                        index++;
                    }
                }

                // Validate '=','&&','||','!','~' and single '<','>'

                if (condition.Contains("=") || condition.Contains("&&") || condition.Contains("||")
                    || condition.Contains("!") || condition.Contains("~") || !isBracketUsedSuccessfully)
                {
                    // Assignment, logical and bitwise-not operators, plus any unpaired angle
                    // bracket found by the scan, share one message; this branch shows it without
                    // switching tabs first.
                    MessageBox.Show(errMessageOperatorCannotUsed,
                           dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!doesOperandFollowsQualifier)
                {
                    MovetoOptionTab();

                    MessageBox.Show(errMessageExpressionInvalid,
                           dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // condition string never have compare operator at start '=', '>' , etc are not present
                bool isNumericalOnly = false;

                // The shared verified-device list is emptied so only entries produced by the call
                // below reach UpdateVerifiedDeviceAddress.
                WindOINV4.TagManager.NV3HelperFunctions.VerifiedDeviceInfo.Clear();
                if (!WindOINV4.TagManager.NV3HelperFunctions.VerifyDeviceInBracket(ref condition, ref isNumericalOnly, false, true))
                {
                    MovetoOptionTab();
                    // The verifier takes the expression by reference and may have changed it, so
                    // the box is updated with the text it produced before the error is shown.
                    txtArithmeticOperator.Text = condition;

                    // The verifier's numeric-only flag chooses which of the two invalid-device
                    // messages is shown.
                    if (isNumericalOnly)
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_DEVICE_50"),
                                   dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMARICALINPUT_OPTIONS_INVALID_DEVICE_50"),
                                   dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                //if the option has atleast one device(or Verified) then verify the validity of the script expression
                //or check whether the user has intentionally typed the expression.
                //for example a+b can also be sometimes valid expression.
                //sometimes if user intentionally enters the value then checking range.
                UpdateVerifiedDeviceAddress(ref condition);

                // Builds a script object and loads the current script instruction set into the
                // script configuration before compiling.
                WindLDR.ScriptManager.Interfaces.IScript scriptObj = new WindLDR.ScriptManager.ScriptClass.Script();
                WindLDR.ConfigurationManagement.ConfigurationManager cnfg = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WNVScriptInstructions = cnfg.GetWNVScriptInstructions(); ;

                WindLDR.ScriptManager.ConfigurationManager.ConfigManager scriptcng = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance;
                // append ';' for script to be valid
                scriptObj.ScriptData = "RETURN = " + condition + ";";
                // The script data type follows the dialog's current data type, so the same
                // expression can compile for one type and fail for another.
                scriptObj.ScriptDataType = WindOINV4.TagManager.NV3HelperFunctions.GetScriptDataType(CurrentDataType);
                ScriptManager.ScriptInterfaces.IScriptCode scriptCode = scriptObj.ScriptCode;

                // Delegates for the current symbol table are registered before compiling.
                WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);

                string errorMessages = string.Empty;

                // The expression is compiled as "RETURN = expr;" purely to validate it. A return
                // value of 0 means failure, and errorMessages, when not empty, is shown in place
                // of the generic message.
                int retVal = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(scriptObj.ScriptData, scriptcng.GetDataType(scriptObj.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                    WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref scriptCode, false, out errorMessages, null, WindOINV3.CDC.CalledFunction.WNV_FUNCTION_CALLED);

                if (retVal.Equals((int)0))   //error has occured while validating script
                {
                    MovetoOptionTab();
                    if (string.IsNullOrEmpty(errorMessages))
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.
                    GetMLString("WNV_NUMERICAL_PROPERTIES_OPTION_EXPRESSION_INVALID_ERROR"),
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(errorMessages,
                           dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                // Normalization: trim, append ';', convert display to CDC and back to display,
                // then remove every ';'. Example: " D0+1 " becomes "D0+1;", goes through the round
                // trip, and ends as the display form without the ';'.
                condition = condition.Trim();
                condition = condition + ";";
                condition = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(condition));
                condition = condition.Replace(";", System.String.Empty);

                // The box now shows the normalized text, which UpdateOptionTabDataInCDC later
                // converts back to CDC form.
                txtArithmeticOperator.Text = condition;

                List<string> DevNameList = new List<string>();

                //Dev In value options
                if (txtArithmeticOperator.Equals(optionPropertiesTabPage.txtInputArithmatic))
                {
                    // The used-device names come from the compiler's static used-device list, so
                    // this must run after the Compile call above; running it elsewhere would pick
                    // up another compile's devices.
                    newPartLabelCDC.InputDeviceIDArr.Clear();
                    DevNameList.Clear();
                    // Names are copied into a fresh list each time, replacing the previous input
                    // device list rather than adding to it.
                    for (int iii = 0; iii < WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; iii++)
                    {
                        DevNameList.Add(WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[iii].m_sDeviceName);
                    }
                    newPartLabelCDC.InputDeviceIDArr = new List<string>(DevNameList);
                }

                //Display Value conditions
                if (txtArithmeticOperator.Equals(optionPropertiesTabPage.textArithmeticOperation))
                {
                    // Same copy as above, but into the display device list, chosen when the box
                    // passed in is the display expression box.
                    newPartLabelCDC.DisplayDeviceIDArr.Clear();
                    DevNameList.Clear();
                    for (int iii = 0; iii < WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo.Count; iii++)
                    {
                        DevNameList.Add(WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo[iii].m_sDeviceName);
                    }
                    newPartLabelCDC.DisplayDeviceIDArr = new List<string>(DevNameList);
                }
            }
            // Reached either with the box unchecked or after every check passed and the device
            // lists were updated.
            return true;
        }

        /// <summary>
        /// Replaces each originally typed device text in the expression with its verified form,
        /// using the positions recorded by the verifier. Does nothing when the list is empty.
        /// </summary>
        private void UpdateVerifiedDeviceAddress(ref string condition)
        {
            if (WindOINV4.TagManager.NV3HelperFunctions.VerifiedDeviceInfo.Count > 0)
            {
                string conditionCopy = condition;
                int length = 0;
                foreach (WindOINV4.TagManager.NV3HelperFunctions.VerifiedDeviceInfoStruct verifiedDev in WindOINV4.TagManager.NV3HelperFunctions.VerifiedDeviceInfo)
                {
                    // Each StartIndex is a position in the text before any replacement, so the
                    // running offset is added. Example: "d1" at 0 replaced by "D0001" adds 3, and
                    // a device recorded at 5 is edited at 8.
                    conditionCopy = conditionCopy.Remove(verifiedDev.StartIndex + length, verifiedDev.OriginalDevice.Length);
                    conditionCopy = conditionCopy.Insert(verifiedDev.StartIndex + length, verifiedDev.VerifiedDevice);
                    // The offset grows by this step's length change because condition is
                    // reassigned to the copy right after.
                    length += conditionCopy.Length - condition.Length;
                    condition = conditionCopy;
                }
            }
        }

        /// <summary>
        /// Switches the dialog's tab control to the option tab item.
        /// </summary>
        private void MovetoOptionTab()
        {
            partObjectPropertiesDialog.tabControl1.SelectedTab = optionTbItem;
        }

        #region " Comment tab page "

        /// <summary>
        /// Hooks the comment box's text-change event to the byte-limit check.
        /// </summary>
        private void CommentTabSubscribeEvents()
        {
            this.commentPropertiesTabPage.txtCommentDescription.TextChanged += new System.EventHandler(this.txtCommentDescription_TextChanged);
        }

        /// <summary>
        /// Errors from the check are written to the error log instead of escaping the event
        /// handler.
        /// </summary>
        private void txtCommentDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateCommentData();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keeps the comment at 80 bytes or fewer, measured with the CDC byte counter rather than
        /// by character count.
        /// </summary>
        private void ValidateCommentData()
        {
            StringBuilder sb = new StringBuilder();
            bool isMaxCommentSize = false;

            if (CDC.Helper.GetByteCount(commentPropertiesTabPage.txtCommentDescription.Text) > 80)
            {
                foreach (char c in commentPropertiesTabPage.txtCommentDescription.Text)
                {
                    // Characters are added until the next one would push the total past 80.
                    // Example: 79 bytes kept and a 2-byte character next gives 81, so the loop
                    // stops at 79.
                    if (CDC.Helper.GetByteCount(sb.ToString()) <= 80 &&
                        (CDC.Helper.GetByteCount(sb.ToString()) + CDC.Helper.GetByteCount(c.ToString()) > 80))
                    {
                        isMaxCommentSize = true;
                        break;
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }

                if (isMaxCommentSize)
                {
                    // Setting the text raises the text-change event again, but the shortened text
                    // is within 80 bytes, so the second call changes nothing.
                    commentPropertiesTabPage.txtCommentDescription.Text = sb.ToString();
                }

                // The caret moves to the end so typing continues after the truncated text.
                commentPropertiesTabPage.txtCommentDescription.Select(commentPropertiesTabPage.txtCommentDescription.Text.Length, 0);

            }
        }

        // initialize property sheet comment tab 
        public void InitializeCommentTab()
        {
            try
            {

                // Data is loaded before the handler is attached, so filling the box during setup
                // does not trigger the byte-limit check.
                SetCommentTabData();
                CommentTabSubscribeEvents();
            }
            catch { }

        }

        #endregion

        #region " Security tab page "

        public void InitializeSecurityTab()
        {

            // Builds the security grid, fills it from the CDC's display and input security
            // settings and the same-security and input-column flags, then attaches the grid and
            // button handlers.
            InitSecurityGroup(securityPropertiesTabPage.dgvSecurityGroup);
            CDC.Helper.SetSecurityGroupDataGridView(newPartLabelCDC.DisplaySecurity, newPartLabelCDC.InputSecurity, isSameDisplaySecurity, isSameInputSecurity, isShowInputColumn, this.securityPropertiesTabPage.dgvSecurityGroup);

            SecurityTabSubscribeEvents();

        }

        private void SecurityTabSubscribeEvents()
        {
            // Wires the settings button, the permitted and prohibited buttons, and the grid's
            // double-click and mouse-down events.
            this.securityPropertiesTabPage.btnOpenSecuritySettings.Click += new System.EventHandler(this.btnOpenSecuritySettings_Click);
            this.securityPropertiesTabPage.btnPermittedOnGrid.Click += new System.EventHandler(this.btnPermittedOnGrid_Click);
            this.securityPropertiesTabPage.btnProhibitedOnGrid.Click += new System.EventHandler(this.btnProhibitedOnGroup_Click);
            this.securityPropertiesTabPage.dgvSecurityGroup.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSecurityGroup_CellDoubleClick);
            this.securityPropertiesTabPage.dgvSecurityGroup.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvSecurityGroup_CellMouseDown);

        }

        private void btnOpenSecuritySettings_Click(object sender, EventArgs e)
        {
            // The row count is captured before the grid is rebuilt and is passed to
            // SetSelectedCells afterwards.
            int SecurityGroupArrayLength = this.securityPropertiesTabPage.dgvSecurityGroup.RowCount;

            // The grid's current state is written into the CDC first, because the grid is rebuilt
            // from the CDC below.
            UpdateSecurityTabDataInComponent(this.newPartLabelCDC, isShowInputColumn);
            WindOINV4.WNVHelp.WNVHelpFile.GetSelectedCells(this.securityPropertiesTabPage.dgvSecurityGroup, this.isShowInputColumn);

            Common.CDC.GroupPasswordCDC groupPasswordCDC = new Common.CDC.GroupPasswordCDC();
            // The group password data starts with ID -1, the same value passed as the first
            // argument to the dialog handler.
            groupPasswordCDC.GroupID = -1;

            NewSecurityGroupDialogHandler dlgHandler = new NewSecurityGroupDialogHandler
                (-1, false, WindOINV3.CDC.UserManagerCDC.Instance.AllSecurityGroupsArry, true, groupPasswordCDC);

            // Rebuilds the grid from the CDC with the same arguments as InitializeSecurityTab,
            // then calls SetSelectedCells with the earlier row count.
            CDC.Helper.SetSecurityGroupDataGridView(newPartLabelCDC.DisplaySecurity, newPartLabelCDC.InputSecurity, isSameDisplaySecurity, isSameInputSecurity, isShowInputColumn, this.securityPropertiesTabPage.dgvSecurityGroup);
            WindOINV4.WNVHelp.WNVHelpFile.SetSelectedCells(this.securityPropertiesTabPage.dgvSecurityGroup, this.isShowInputColumn, SecurityGroupArrayLength);
        }

        /// <summary>
        /// Passes the grid to the permitted helper; any exception goes to the error log.
        /// </summary>
        private void btnPermittedOnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.SecurityPermittedOnGridClick(this.securityPropertiesTabPage.dgvSecurityGroup, 1);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes the grid to the prohibited helper; any exception goes to the error log.
        /// </summary>
        private void btnProhibitedOnGroup_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.SecurityProhibitedOnGroupClick(securityPropertiesTabPage.dgvSecurityGroup, 1);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The sender is cast to the grid type before the try block, so only the helper call's
        /// exceptions are logged.
        /// </summary>
        private void dgvSecurityGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX dgv = (DataGridViewX)sender;
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.SecurityCellDoubleClick(dgv, e);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Passes the grid, the mouse event and the tab's context menu and its button to the
        /// context-menu helper; exceptions are logged.
        /// </summary>
        private void dgvSecurityGroup_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewX dgv = (DataGridViewX)sender;
            try
            {
                WindOINV4.WNVHelp.WNVHelpFile.DisplayContextMenu(dgv, e, 1, this.securityPropertiesTabPage.contextMenu, this.securityPropertiesTabPage.btnContextMenuOnDgv);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion

    }
}
