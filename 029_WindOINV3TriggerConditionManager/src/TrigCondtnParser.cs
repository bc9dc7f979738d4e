/*
 * Parses, checks and stores one trigger condition from a setting object, either its input
 * condition or its visible condition, and writes the result back into that object's operand,
 * operator, parenthesis and format-info lists, its condition text and its byte code.
 * ValidateCondition chooses a path by trigger type: the four bit types resolve one device address,
 * the timer type stores one numeric period, and the two condition types check for empty text,
 * tokenize it, classify each operand as a device or a number, and then compile the formatted text
 * as a small if/else script. The constructor copies both condition strings into working fields.
 * Lexing and formatting work on those copies by ref, so each later step sees the text left by the
 * earlier one. Each format-info entry records one token in text order and points by index into the
 * operand, operator or parenthesis list. While reusing screens, converting old projects or
 * ignoring compile errors, several failures are reported as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Text.RegularExpressions;
using WindLDR.ScriptManager;
using WindOINV3.CDC;

namespace WindOINV3.TriggerConditionManager
{
    /// <summary>
    /// One instance is tied to one setting object passed to the constructor. It holds working
    /// copies of both condition strings, the type of the last token seen while tokenizing, and the
    /// ignoreCompileError flag, so calls on the same instance share that state.
    /// </summary>
    public class TrigCondtnParser
    {
        /// <summary>
        /// Working copy of the input condition. It is passed by ref to the lexer and to
        /// FormatTriggerCondition, so it can change during validation, and it is written back to
        /// InputCondition only after a successful compile.
        /// </summary>
        private string m_sConditionWithDeviceAddress = string.Empty;
        private TriggerConditionCDC triggerConditionCDC;
        /// <summary>
        /// The setting object that every validation path reads its trigger and data types from and
        /// writes its results into.
        /// </summary>
        private TriggerConditionSettingCDC triggerConditionSettingCDC;

        /// <summary>
        /// Working copy of the visible condition, with the same role on the visible path as the
        /// input copy has on the input path.
        /// </summary>
        private string VisibleConditionWithDeviceAddress = string.Empty;
        const string BIT = "Bit";

        /// <summary>
        /// Constructure to intializie TrigConditionParser
        /// </summary>
        /// <param name="triggerConditionCDC"> object of TriggerConditionCDC </param>
        public TrigCondtnParser(TriggerConditionCDC objTriggerConditionCDC, TriggerConditionSettingCDC objTriggerConditionSettingCDC, bool ignoreCompileError = false)
        {
            // The null checks guard only the assignments. The lines below read from the setting
            // field at once, so a non-null setting object is required for construction to finish.
            if (objTriggerConditionCDC != null)
            {
                this.triggerConditionCDC = objTriggerConditionCDC;
            }
            if (objTriggerConditionSettingCDC != null)
            {
                this.triggerConditionSettingCDC = objTriggerConditionSettingCDC;
            }

            // Snapshot of both conditions. Later steps work on these copies and touch the
            // setting's condition properties only when a result is written back.
            m_sConditionWithDeviceAddress = triggerConditionSettingCDC.InputCondition;
            VisibleConditionWithDeviceAddress = triggerConditionSettingCDC.VisibleCondition;

            // The flag is passed to every lexer this class creates, and it also makes
            // ValidateCondition and CheckForDeviceError accept input they would otherwise reject.
            this.ignoreCompileError = ignoreCompileError;

        }

        /// <summary>
        /// Signature of an optional device-check callback that takes three strings and returns a
        /// registered-device object.
        /// </summary>
        public delegate WindLDR.Globals.RegisteredDeviceCDC DelValidateDeviceWNV3(string str1, string str2, string str3);
        /// <summary>
        /// Null by default. InitCDCForMultipleOperand calls it only when it is set, passes the
        /// cleaned operand twice plus an empty string, and ignores the value it returns.
        /// </summary>
        public DelValidateDeviceWNV3 delValidateDeviceWNV3 = null;

        /// <summary>
        /// The property and the public field are the same storage, so setting either one sets the
        /// callback.
        /// </summary>
        public DelValidateDeviceWNV3 ValidateDeviceForWNV3
        {
            get { return delValidateDeviceWNV3; }
            set { delValidateDeviceWNV3 = value; }
        }

        /// <summary>
        /// To validate the conditions whether it is valid or not
        /// </summary>
        /// <param name="errMessage">To return the error messages string</param>
        /// <returns>returns true if the codition passed is valide else false</returns>
        public bool ValidateCondition(ref string errMessage, Boolean IsVisibleCondition, bool isInternalOnly = false)
        {
            // Variable to Store validation success or failure
            bool isSucceeded = true;
            // Initialize the error message
            errMessage = string.Empty;

            // If the trigger type is of a Single operand type
            eTriggerType triggerType;
            // Detetmine the trigger type
            if (IsVisibleCondition)
            {
                // The flag picks both the trigger type and, in the called methods, which working
                // string and which set of setting lists are used.
                triggerType = triggerConditionSettingCDC.VisibleTriggerType;
            }
            else
            {
                triggerType = triggerConditionSettingCDC.InputTriggerType;
            }
            // A trigger type not listed below leaves isSucceeded true and returns without reading
            // or writing the setting object.
            switch (triggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_FALLING_EDGE:
                    {
                        // For these four types the whole condition is a single device address,
                        // which is resolved and stored as the only operand.
                        isSucceeded = InitCDCForSingleOperand(ref errMessage, IsVisibleCondition, isInternalOnly);
                    }
                    break;

                case eTriggerType.E_TIMER_CONDITION:
                    {
                        // For the timer type the condition text is a number, which is stored as a
                        // value operand.
                        isSucceeded = ParseTimerPeriod(ref errMessage, IsVisibleCondition);
                    }
                    break;
                // Multiple operand Trigger types
                case eTriggerType.E_SATISFY_THE_CONDITION:
                case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                    {
                        // Check for min/max size of condition
                        isSucceeded = CheckForMinMaxSize(IsVisibleCondition, ref errMessage);
                        if (isSucceeded)
                        {
                            // Tokenize clears and refills the lists from the working string, and
                            // InitCDCForMultipleOperand then reads those lists, so the two calls
                            // must run in this order.
                            Tokenize(IsVisibleCondition);
                            // Initialize CDC with the tokenized conditions
                            isSucceeded = InitCDCForMultipleOperand(IsVisibleCondition, ref errMessage, isInternalOnly);
                        }
                        if (isSucceeded)
                        {
                            // Compiling comes after operand classification. CreateScript formats
                            // the working string in place before it is compiled and written back.
                            isSucceeded = CompileTriggerCondition(IsVisibleCondition, ref errMessage);
                            if (!isSucceeded)
                            {
                                // Only a non-empty compiler message is replaced with one of the
                                // two localized messages; an empty message is left empty.
                                if (errMessage != string.Empty)
                                {
                                    SetErrorMessageForInvalidCondition(ref errMessage);
                                }
                            }
                        }
                        if (isSucceeded == false)
                        {
                            // In reuse-screen mode, old-project conversion or with
                            // ignoreCompileError set, any failure of this branch is reported as
                            // success, but errMessage keeps whatever text was already set.
                            if (WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject || ignoreCompileError == true)
                            {
                                isSucceeded = true;
                            }
                        }
                    }
                    break;
            }
            return isSucceeded;
        }

        /// <summary>
        /// Replaces the compiler's text with a localized message: the arithmetic-on-bit message
        /// when the compiler text holds the marker that GetErrorTypeOfTrigger looks for, the
        /// generic invalid-condition message otherwise.
        /// </summary>
        private void SetErrorMessageForInvalidCondition(ref string errMessage)
        {
            if (GetErrorTypeOfTrigger(errMessage) == ErrorTypeForTrigger.ERROR_ARITHMETIC_USED_FOR_BIT)
            {
                errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_ARITHMATIC_OP_ERROR_50");
            }
            else
            {
                errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
            }
        }

        /// <summary>
        /// Searches the message for the localized text of the resource key
        /// IN_CASE_OF_BIT_DEVICE_ARITHME_0. Any other message is classed as an invalid condition.
        /// </summary>
        private ErrorTypeForTrigger GetErrorTypeOfTrigger(string errMessage)
        {
            ErrorTypeForTrigger currentErrorType = ErrorTypeForTrigger.ERROR_INVALID_CONDITION;
            if (errMessage.Contains(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IN_CASE_OF_BIT_DEVICE_ARITHME_0")))
            {
                currentErrorType = ErrorTypeForTrigger.ERROR_ARITHMETIC_USED_FOR_BIT;
            }
            return currentErrorType;
        }
        /// <summary>
        /// Reads the input copy, or the visible copy when isVisibleCondition is set. Null or empty
        /// text fails with the period error. Otherwise the text becomes a value operand that is
        /// appended to the chosen list without clearing it first.
        /// </summary>
        public bool ParseTimerPeriod(ref string errMessage, bool isVisibleCondition)
        {
            string timerPerioValue;
            timerPerioValue = m_sConditionWithDeviceAddress;
            if (isVisibleCondition)
            {
                timerPerioValue = VisibleConditionWithDeviceAddress;
            }
            if (string.IsNullOrEmpty(timerPerioValue))
            {
                errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_PERIOD_ERR_50");
                return false;
            }
            sTriggerOperandInfo triggerOperandInfo = new sTriggerOperandInfo();
            triggerOperandInfo.m_dValue = Convert.ToDouble(timerPerioValue, System.Globalization.CultureInfo.InvariantCulture);
            triggerOperandInfo.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
            if (isVisibleCondition)
            {
                triggerConditionSettingCDC.arrVisibleOperands.Add(triggerOperandInfo);
            }
            else
            {
                // The list is not cleared, so calling this twice on the same setting leaves two
                // period operands.
                triggerConditionSettingCDC.arrInputOperands.Add(triggerOperandInfo);
            }
            return true;
        }
        /// <summary>
        /// This function return the Tag name  by giving device name
        /// </summary>
        /// <param name="devicename">device name</param>
        /// <returns></returns>
        private string GetTagNamebydevicename(string devicename)
        {
            // Looks up a device tag by its display name. The text is compared against the device
            // keys with all spaces removed, and when nothing matches the text is returned with its
            // brackets stripped.
            try
            {
                string tagname = devicename;
                // Both bracket characters are removed wherever they occur, not only at the ends.
                tagname = tagname.Replace("[", string.Empty);
                tagname = tagname.Replace("]", string.Empty);
                // Both sides drop their spaces before comparing, so "[ D 0 ]" matches a key "D0".
                // When no key matches, FirstOrDefault returns a default pair whose Key is null.
                var item = TCE.TCEManager.Instance.Devices.FirstOrDefault(x => x.Key.Replace(" ", string.Empty).ToString() == tagname.Replace(" ", string.Empty));
                if (item.Key != null)
                    tagname = item.Value.Tag.ToString();
                // An empty tag falls back to the original name, brackets included.
                if (string.IsNullOrEmpty(tagname))
                {
                    tagname = devicename;
                }
                return tagname;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To store the single operands in CDC
        /// </summary>
        /// <param name="errMessage">Error message string</param>
        /// <returns>Returns True if the validation is passed of single operands else false </returns>
        private bool InitCDCForSingleOperand(ref string errMessage, bool IsVisibleCondition, bool isInternalOnly = false)
        {
            // Takes the trimmed working copy for the chosen side and reduces it to a bare device
            // address before checking it.
            string deviceAddress;
            string tempDeviceName = string.Empty;

            if (IsVisibleCondition)
            {
                deviceAddress = VisibleConditionWithDeviceAddress.Trim();
            }
            else
            {
                deviceAddress = m_sConditionWithDeviceAddress.Trim();
            }
            // Matches a bracket pair holding only whitespace, such as "[]" or "[   ]", which
            // counts as no device at all.
            Regex invalidDeviceAddress = new Regex("^\\[\\s*\\]$", RegexOptions.CultureInvariant);
            if (!WindOINV4.TagManager.NV3HelperFunctions.IsVelledexString(deviceAddress))
            {
                // Not the Velledex form: an empty bracket pair is an error. Otherwise the outer
                // brackets are removed only when the text both starts with '[' and ends with ']'.
                if (invalidDeviceAddress.IsMatch(deviceAddress))
                {
                    errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_DEVICE_50");
                    return false;
                }
                if (deviceAddress.Contains('[') && deviceAddress.Contains(']'))
                {
                    CleanOperandForDevice(ref deviceAddress);
                }
            }
            else
            {
                if (deviceAddress.StartsWith("[") && deviceAddress.Contains("]"))
                {
                    // Velledex form: the first and last characters are dropped whenever the text
                    // starts with '[' and holds a ']' anywhere. For example, "[D0]" becomes "D0".
                    deviceAddress = deviceAddress.Substring(1, deviceAddress.Length - 2);
                }
            }
            // Validate the device address
            if (CheckForDeviceError(ref deviceAddress, ref errMessage, IsVisibleCondition, false, isInternalOnly))
            {
                // Create structure of operand and store in CDC
                deviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress);
                // After the check, deviceAddress may hold the address returned by
                // CheckForDeviceError. Its CDC form goes into strDeviceID and the condition
                // property, and the display form made from it goes into m_sVal.
                tempDeviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceAddress, true);
                sTriggerOperandInfo triggerOperandInfo = new sTriggerOperandInfo();
                triggerOperandInfo.m_sVal = tempDeviceName;
                triggerOperandInfo.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                triggerOperandInfo.strDeviceID = deviceAddress;
                sFormatInfo formatInfo = new sFormatInfo();
                // Initialize the tokens with a constant index
                formatInfo.m_eTokenType = eTokenType.E_DEVICE_OR_VAL;
                // Index 0 is right because the operand list is cleared just below and this operand
                // is its only entry.
                formatInfo.m_iIndex = 0;
                if (IsVisibleCondition)
                {
                    // The condition text is overwritten with the CDC-form address. The lists are
                    // reset to one operand, no operators, no parentheses and one format entry
                    // pointing at that operand.
                    triggerConditionSettingCDC.VisibleCondition = deviceAddress;
                    triggerConditionSettingCDC.arrVisibleOperands.Clear();
                    triggerConditionSettingCDC.arrVisibleOperands.Add(triggerOperandInfo);
                    triggerConditionSettingCDC.arrVisibleOperators.Clear();
                    triggerConditionSettingCDC.arrVisibleParentheses.Clear();

                    // Reset operand details
                    triggerConditionSettingCDC.arrVisibleFormatInfo.Clear();
                    triggerConditionSettingCDC.arrVisibleFormatInfo.Add(formatInfo);
                }
                else
                {
                    // The input side gets the same reset as the visible side: one operand, one
                    // format entry, and empty operator and parenthesis lists.
                    triggerConditionSettingCDC.InputCondition = deviceAddress;
                    triggerConditionSettingCDC.arrInputOperands.Clear();
                    triggerConditionSettingCDC.arrInputOperands.Add(triggerOperandInfo);
                    triggerConditionSettingCDC.arrInputOperators.Clear();
                    triggerConditionSettingCDC.arrInputParentheses.Clear();

                    // Remove operator if any when single device is present
                    triggerConditionSettingCDC.arrInputFormatInfo.Clear();
                    triggerConditionSettingCDC.arrInputFormatInfo.Add(formatInfo);
                }

                return true;
            }
            // On failure the lists are left as they were, but the condition property still
            // receives deviceAddress. That is the bracket-stripped text, or any address the device
            // check returned while failing.
            if (IsVisibleCondition)
            {
                //this is required to show issue while validating visible condition
                triggerConditionSettingCDC.VisibleCondition = deviceAddress;
            }
            else
            {
                triggerConditionSettingCDC.InputCondition = deviceAddress;
            }
            return false;
        }

        /// <summary>
        /// A function to check if any errors if found in the device specified
        /// </summary>
        /// <param name="deviceName">name of the device</param>
        /// <param name="errMessage">output parameter error message string</param>
        /// <returns>True if no error found else false</returns>
        public bool CheckForDeviceError(ref string deviceName, ref string errMessage, bool isVisibleCondition, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // The result starts false, and only a successful address check or a forgiving mode
            // sets it true. errMessage is cleared on entry, so any earlier message from the caller
            // is lost.
            bool isValid = false;
            string tempDeviceAddress = string.Empty;
            errMessage = string.Empty;
            // A null or empty name passes only in the forgiving modes. Otherwise it fails with the
            // invalid-condition message.
            if (string.IsNullOrEmpty(deviceName))
            {
                if (WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject || ignoreCompileError)
                {
                    isValid = true;
                }
                else
                {
                    errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                }
            }
            else
            {
                // DoDeviceValidation turns the trigger type of the chosen side into the category
                // string that ValidateDeviceAddressInTCE receives.
                string triggerType = string.Empty;
                if (isVisibleCondition)
                {
                    triggerType = DoDeviceValidation(triggerConditionSettingCDC.VisibleTriggerType);
                }
                else
                {
                    triggerType = DoDeviceValidation(triggerConditionSettingCDC.InputTriggerType);
                }

                // On success the name is replaced by the address returned through the out
                // parameter, so callers continue with the resolved form.
                if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceName, triggerType, out tempDeviceAddress, isCDCStoreDevice, isInternalOnly))
                {
                    deviceName = tempDeviceAddress;
                    isValid = true;
                }
                else
                {
                    // In the forgiving modes the name is emptied and the result is true. The
                    // message below is still set, and the name may be refilled from
                    // tempDeviceAddress, so a caller can get true together with a non-empty
                    // errMessage.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject || ignoreCompileError)
                    {
                        //this is required for cross screen reference(internal device) while import ob/ntv3, so that it won't be copy again
                        deviceName = string.Empty;
                        isValid = true;
                    }
                    // The device-invalid message is used only when a method on the call stack has
                    // one of the names in IsPartObjectUsed and a bit trigger type is set. The test
                    // reads both the input and the visible types whatever side is being checked,
                    // and for the visible type it accepts only WHILE_ON and WHILE_OFF.
                    if (IsPartObjectUsed())
                    {
                        if (triggerConditionSettingCDC.InputTriggerType == eTriggerType.E_WHILE_ON ||
                            triggerConditionSettingCDC.InputTriggerType == eTriggerType.E_WHILE_OFF ||
                            triggerConditionSettingCDC.InputTriggerType == eTriggerType.E_RISING_EDGE ||
                            triggerConditionSettingCDC.InputTriggerType == eTriggerType.E_FALLING_EDGE ||
                            triggerConditionSettingCDC.VisibleTriggerType == eTriggerType.E_WHILE_ON ||
                            triggerConditionSettingCDC.VisibleTriggerType == eTriggerType.E_WHILE_OFF)
                        {
                            errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
                        }
                        else
                        {
                            errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                        }
                    }
                    else
                    {
                        errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                    }
                    // An address returned by a failed check is still handed back to the caller in
                    // deviceName.
                    if (!string.IsNullOrEmpty(tempDeviceAddress))
                    {
                        deviceName = tempDeviceAddress;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// The four bit trigger types map to "BIT_R_RW" and every other type maps to "ALL".
        /// </summary>
        private string DoDeviceValidation(eTriggerType triggerType)
        {
            string validationType = string.Empty;
            switch (triggerType)
            {
                case eTriggerType.E_WHILE_ON:
                case eTriggerType.E_WHILE_OFF:
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_FALLING_EDGE:
                    {
                        validationType = "BIT_R_RW";
                    }
                    break;
                default:
                    {
                        validationType = "ALL";
                    }
                    break;
            }
            return validationType;
        }

        /// <summary>
        /// This function checks for valid min and max size of the condition which should be valid
        /// </summary>
        /// <returns>true if all goes well else returns false</returns>
        private bool CheckForMinMaxSize(bool isVisibleCondition, ref string errorMessage)
        {
            // Checks only for empty text: a zero-length working copy fails for the two condition
            // types, and every other type or length passes. No upper limit is tested.
            eTriggerType triggerType;
            bool isSuccess = true;
            int conditionLength;
            if (isVisibleCondition)
            {
                triggerType = triggerConditionSettingCDC.VisibleTriggerType;
                conditionLength = VisibleConditionWithDeviceAddress.Length;
            }
            else
            {
                triggerType = triggerConditionSettingCDC.InputTriggerType;
                conditionLength = m_sConditionWithDeviceAddress.Length;
            }
            if (conditionLength.Equals(0))
            {
                switch (triggerType)
                {
                    //for expression comparison and Expression bit trigger
                    case eTriggerType.E_SATISFY_THE_CONDITION:
                    case eTriggerType.E_WHILE_SATISFYING_THE_CONDITION:
                        errorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTYCONDITION_ERROR_50");
                        isSuccess = false;
                        break;
                    default:
                        //ignore all others as there is no condition required to process.
                        break;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// The result depends on who called this method, not on its data. It walks every frame of
        /// the current call stack and returns true at the first method name that contains one of
        /// the four listed substrings.
        /// </summary>
        private bool IsPartObjectUsed()
        {
            bool isTrue = false;
            StackTrace objStackTrace = new StackTrace();
            StackFrame[] stackFrame = objStackTrace.GetFrames();
            string methoname = string.Empty;
            for (int i = 0; i < stackFrame.Length; i++)
            {
                methoname = stackFrame[i].GetMethod().Name;
                // Contains is a substring test, so a longer method name that includes one of these
                // names also matches.
                if (methoname.Contains("ValidationTriggerCondition") || methoname.Contains("ValidationTriggerVisibleCondition") || methoname.Contains("validateTriggerCondition") || methoname.Contains("UpdateDeviceForTriggerCondition"))
                {
                    isTrue = true;
                    break;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// A Function to cleanup input trigger (arr formalinfo, operand,operator,parenthesis)
        /// </summary>
        private void CleanupInputTrigger()
        {
            //Reset Till Now
            triggerConditionSettingCDC.arrInputFormatInfo.Clear();
            // Empties the four input lists that Tokenize refills. Byte code and condition text are
            // not touched.
            triggerConditionSettingCDC.arrInputOperands.Clear();
            triggerConditionSettingCDC.arrInputOperators.Clear();
            triggerConditionSettingCDC.arrInputParentheses.Clear();
        }
        /// <summary>
        /// A Function to cleanup Visible trigger (arr formalinfo, operand,operator,parenthesis)
        /// </summary>
        private void CleanupVisibleTrigger()
        {
            // Empties the four visible lists that Tokenize refills. Byte code and condition text
            // are not touched.
            triggerConditionSettingCDC.arrVisibleFormatInfo.Clear();
            triggerConditionSettingCDC.arrVisibleOperands.Clear();
            triggerConditionSettingCDC.arrVisibleOperators.Clear();
            triggerConditionSettingCDC.arrVisibleParentheses.Clear();
        }

        /// <summary>
        /// A Function to get the value of Structure sTriggerOperandInfo by refering the
        /// member of m_eNotOperator in it
        /// </summary>
        /// <param name="objTriggerOperandInfo">object of sTriggerOperandInfo</param>
        /// <param name="operandNo">index of the operand in array</param>
        private void TTNOT(Boolean IsVisibleCondition, out sTriggerOperandInfo objTriggerOperandInfo, int operandNo)
        {
            // Builds a placeholder operand with NOT checked and an empty value. It is appended
            // only when operandNo is at or past the end of the list. The out value is then read
            // back from the list, so an entry that already exists keeps its own NOT state.
            objTriggerOperandInfo = new sTriggerOperandInfo();
            objTriggerOperandInfo.m_eNotOperator = eCheckState.E_CHECKED;
            objTriggerOperandInfo.m_sVal = string.Empty;
            if (IsVisibleCondition)
            {
                // Tokenize ignores the out value; the appended placeholder is what counts. For
                // "![D0]" the NOT token appends a placeholder at index 0, and the following
                // operand token finds Count 1, updates only m_sVal, and so keeps NOT checked.
                if (triggerConditionSettingCDC.arrVisibleOperands.Count <= operandNo)
                {
                    // Update the current array with the element
                    triggerConditionSettingCDC.arrVisibleOperands.Add(objTriggerOperandInfo);
                }
                objTriggerOperandInfo = triggerConditionSettingCDC.arrVisibleOperands[operandNo];
            }
            else
            {
                if (triggerConditionSettingCDC.arrInputOperands.Count <= operandNo)
                {
                    // Update the current array with the element

                    triggerConditionSettingCDC.arrInputOperands.Add(objTriggerOperandInfo);
                }
                objTriggerOperandInfo = triggerConditionSettingCDC.arrInputOperands[operandNo];
            }

        }
        /// <summary>
        /// A Function to check if the current operator is "&&" or "& or "||" or "|"
        /// </summary>
        /// <returns>true if the current token is of type "&&" or "& or "||" or "|" else false</returns>
        private bool IsANDOR()
        {
            // Reads lastTokeType, which during TTLogicalNOT still holds the token before the
            // current operator, so this reports whether that earlier token was && or ||.
            bool isAndOr = false;
            if (lastTokeType == CTRIGLex.OP_LOGICALANDOP || lastTokeType == CTRIGLex.OP_LOGICALOROP)
            {
                isAndOr = true;

            }
            return isAndOr;
        }
        //created a common methode to add the arr Operators and ArrFormatinfo into CDC
        private void AddFormatInfo(bool isVisibleCondition, ref sTriggerOperatorInfo objTriggerOperatorInfo)
        {
            // Turns the operator text into its enum, appends the operator, finds its position with
            // IndexOf, and appends a binary-operator format entry carrying that position.
            objTriggerOperatorInfo.m_eOperator = GetOperatorEnumFromString(objTriggerOperatorInfo.m_sOperator);
            int iArrIndex;
            sFormatInfo objSFormatInfo = new sFormatInfo();
            objSFormatInfo.m_eTokenType = eTokenType.E_BINARY_OPERATOR;
            if (isVisibleCondition)
            {
                triggerConditionSettingCDC.arrVisibleOperators.Add(objTriggerOperatorInfo);
                iArrIndex = triggerConditionSettingCDC.arrVisibleOperators.IndexOf(objTriggerOperatorInfo);
                objSFormatInfo.m_iIndex = iArrIndex;
                triggerConditionSettingCDC.arrVisibleFormatInfo.Add(objSFormatInfo);
            }
            else
            {
                triggerConditionSettingCDC.arrInputOperators.Add(objTriggerOperatorInfo);
                iArrIndex = triggerConditionSettingCDC.arrInputOperators.IndexOf(objTriggerOperatorInfo);
                objSFormatInfo.m_iIndex = iArrIndex;
                triggerConditionSettingCDC.arrInputFormatInfo.Add(objSFormatInfo);
            }
        }

        /// <summary>
        /// A Function to get the value of Structure sTriggerOperandInfo by refering the
        /// member of sTriggerOperandInfo then assign a operator to the member of m_eNotOperator
        /// </summary>
        /// <param name="objTriggerOperatorInfo">object of sTriggerOperandInfo</param>
        /// <param name="objTrgCondtnLexAnalyzer">instance of CParseTrigCondtn</param>
        /// <param name="IsVisibleCondition">To check if the given condition is the visible condition</param>

        private void TTLogicalNOT(ref sTriggerOperatorInfo objTriggerOperatorInfo, ref TrgCondtnLexAnalyzer objTrgCondtnLexAnalyzer, Boolean IsVisibleCondition)
        {
            // Retreive the value of operator
            objTriggerOperatorInfo.m_sOperator = objTrgCondtnLexAnalyzer.GetStrValue();
            // Handles every operator token, not only NOT. The merge below needs at least one
            // stored operator, because it overwrites the last operator and the last format entry.
            if ((IsVisibleCondition && triggerConditionSettingCDC.arrVisibleOperators.Count != 0) || (!IsVisibleCondition && triggerConditionSettingCDC.arrInputOperators.Count != 0))
            {
                if (IsANDOR())
                {
                    // && to & and || to | special handling only for conversion from sam7x to wv3
                    if ((objTriggerOperatorInfo.m_sOperator == "&") || (objTriggerOperatorInfo.m_sOperator == "|"))
                    {
                        if (objTriggerOperatorInfo.m_sOperator == "&")
                        {
                            objTriggerOperatorInfo.m_sOperator = "&&";
                            // The enum is set here directly because GetOperatorEnumFromString has
                            // no case for "&&" or "||".
                            objTriggerOperatorInfo.m_eOperator = eOperator.E_AND;
                        }
                        if (objTriggerOperatorInfo.m_sOperator == "|")
                        {
                            objTriggerOperatorInfo.m_sOperator = "||";
                            objTriggerOperatorInfo.m_eOperator = eOperator.E_OR;
                        }
                        int iArrIndex;
                        if (IsVisibleCondition)
                        {
                            triggerConditionSettingCDC.arrVisibleOperators[triggerConditionSettingCDC.arrVisibleOperators.Count - 1] = objTriggerOperatorInfo;
                            iArrIndex = triggerConditionSettingCDC.arrVisibleOperators.IndexOf(objTriggerOperatorInfo);
                            sFormatInfo objSFormatInfoVisible = new sFormatInfo();

                            objSFormatInfoVisible.m_eTokenType = eTokenType.E_BINARY_OPERATOR;
                            objSFormatInfoVisible.m_iIndex = iArrIndex;
                            // Replacing the last format entry is safe only because the previous
                            // token was that operator, so it was the last entry added.
                            triggerConditionSettingCDC.arrVisibleFormatInfo[triggerConditionSettingCDC.arrVisibleFormatInfo.Count - 1] = objSFormatInfoVisible;
                        }
                        else
                        {
                            triggerConditionSettingCDC.arrInputOperators[triggerConditionSettingCDC.arrInputOperators.Count - 1] = objTriggerOperatorInfo;
                            int iArrIndex1;

                            iArrIndex1 = triggerConditionSettingCDC.arrInputOperators.IndexOf(objTriggerOperatorInfo);
                            sFormatInfo objSFormatInfo = new sFormatInfo();

                            objSFormatInfo.m_eTokenType = eTokenType.E_BINARY_OPERATOR;
                            objSFormatInfo.m_iIndex = iArrIndex1;
                            triggerConditionSettingCDC.arrInputFormatInfo[triggerConditionSettingCDC.arrInputFormatInfo.Count - 1] = objSFormatInfo;
                        }
                    }
                    else
                    {
                        // Any other text after && or || is appended as a new operator.
                        AddFormatInfo(IsVisibleCondition, ref objTriggerOperatorInfo);
                    }
                }
                else
                {
                    AddFormatInfo(IsVisibleCondition, ref objTriggerOperatorInfo);
                }
            }
            else
            {
                AddFormatInfo(IsVisibleCondition, ref objTriggerOperatorInfo);
            }
        }
        /// <summary>
        /// A function to begin with Tokenization on the condition and decide the arrangements of them
        /// </summary>
        private void Tokenize(bool isVisibleCondition)
        {
            // Rebuilds the chosen side's lists from its working string. It creates a lexer over
            // that string by ref and clears the four lists before the first token, so earlier
            // results never mix with new ones.
            TrgCondtnLexAnalyzer instance;
            //Reset Till Now
            if (isVisibleCondition)
            {
                instance = new TrgCondtnLexAnalyzer(ref VisibleConditionWithDeviceAddress, ignoreCompileError);
                CleanupVisibleTrigger();
            }
            else
            {
                instance = new TrgCondtnLexAnalyzer(ref m_sConditionWithDeviceAddress, ignoreCompileError);
                CleanupInputTrigger();
            }

            int tokenType;
            // Counts the operand tokens seen so far. It is both the operand's list index and the
            // index stored in its format entry.
            int operand_no = 0;
            // One operator struct is reused by ref for every operator token, so a field that
            // TTLogicalNOT does not set carries over from the previous operator.
            sTriggerOperatorInfo triggerOperatorInfo = new sTriggerOperatorInfo();

            // Lexer Token call
            tokenType = instance.NextToken();
            // Keep track of the last token type
            lastTokeType = tokenType;
            // Iterate till the tokenization is completed
            while (CTRIGLex.END != tokenType)
            {
                switch (tokenType)
                {
                    case CTRIGLex.OP_NOTOP:
                        {
                            // Retreive the operand
                            sTriggerOperandInfo operandInfo;
                            // A NOT token adds no format entry; it only leaves a placeholder so
                            // that the next operand keeps the NOT flag.
                            TTNOT(isVisibleCondition, out operandInfo, operand_no);
                            break;
                        }
                    case CTRIGLex.OP_EQUAL:
                    case CTRIGLex.OP_NOTEQUAL:
                    case CTRIGLex.OP_GREATEREQUAL:
                    case CTRIGLex.OP_LESSEQUAL:
                    case CTRIGLex.OP_GREATER:
                    case CTRIGLex.OP_LESS:
                    case CTRIGLex.OP_ADDOP:
                    case CTRIGLex.OP_SUBOP:
                    case CTRIGLex.OP_MULTOP:
                    case CTRIGLex.OP_DIVOP:
                    case CTRIGLex.OP_MODOP:
                    case CTRIGLex.OP_BITAND:
                    case CTRIGLex.OP_BITOROP:
                    case CTRIGLex.OP_BITXOROP:
                    case CTRIGLex.OP_LOGICALOROP:
                    case CTRIGLex.OP_LOGICALANDOP:
                    case CTRIGLex.OP_SHIFTLEFTOP:
                    case CTRIGLex.OP_SHIFTRIGHTOP:
                    case CTRIGLex.OP_TILD:
                    case CTRIGLex.OP_NOT:
                        {
                            // Every arithmetic, bitwise, comparison, logical and unary operator
                            // token is stored through TTLogicalNOT, in text order.
                            TTLogicalNOT(ref triggerOperatorInfo, ref instance, isVisibleCondition);
                        }
                        break;
                    case CTRIGLex.OP_OPENPARENTHESES:
                    case CTRIGLex.OP_CLOSEPARENTHESES:
                        {
                            TTOPENCLOSEPARENTHESES(tokenType, isVisibleCondition);
                        }
                        break;
                    case CTRIGLex.DEVICE:
                    case CTRIGLex.NUMBER:
                    case CTRIGLex.FNUMBER:
                    case CTRIGLex.STRING:
                    case CTRIGLex.STRINGLITERAL:
                        {
                            // The operand's raw text is stored now; InitCDCForMultipleOperand
                            // later decides whether it is a device or a value.
                            sTriggerOperandInfo objTriggerOperandInfo = new sTriggerOperandInfo();
                            objTriggerOperandInfo.m_sVal = instance.GetStrValue();
                            sFormatInfo objSFormatInfo = new sFormatInfo();
                            objSFormatInfo.m_eTokenType = eTokenType.E_DEVICE_OR_VAL;
                            objSFormatInfo.m_iIndex = operand_no;
                            if (isVisibleCondition)
                            {
                                // The operand is appended when its slot is new; otherwise only
                                // m_sVal of the existing slot is set, keeping a placeholder made
                                // by TTNOT.
                                if (triggerConditionSettingCDC.arrVisibleOperands.Count <= operand_no)
                                {
                                    triggerConditionSettingCDC.arrVisibleOperands.Add(objTriggerOperandInfo);
                                }
                                else
                                {
                                    //object is already initialized in this else operation
                                    sTriggerOperandInfo tmp = triggerConditionSettingCDC.arrVisibleOperands[operand_no];
                                    tmp.m_sVal = instance.GetStrValue();
                                    triggerConditionSettingCDC.arrVisibleOperands[operand_no] = tmp;
                                }
                                triggerConditionSettingCDC.arrVisibleFormatInfo.Add(objSFormatInfo);
                            }
                            else
                            {
                                if (triggerConditionSettingCDC.arrInputOperands.Count <= operand_no)
                                {
                                    triggerConditionSettingCDC.arrInputOperands.Add(objTriggerOperandInfo);
                                }
                                else
                                {
                                    //object is already initialized in this else operation
                                    sTriggerOperandInfo tmp = triggerConditionSettingCDC.arrInputOperands[operand_no];
                                    tmp.m_sVal = instance.GetStrValue();
                                    triggerConditionSettingCDC.arrInputOperands[operand_no] = tmp;
                                }
                                triggerConditionSettingCDC.arrInputFormatInfo.Add(objSFormatInfo);
                            }
                            operand_no++;
                        }
                        break;
                    default: //char
                        //Need to handle incase of not defined keyword
                        tokenType = CTRIGLex.DEVICE;
                        continue;
                }
                // Keepp track of lasttoken type
                lastTokeType = tokenType;
                // Get the next token
                tokenType = instance.NextToken();
            }
        }

        /// <summary>
        /// A Function to get the value of Structure sParenthesesInfo
        /// </summary>
        /// <param name="tokenType">It is the type of token given</param>
        private void TTOPENCLOSEPARENTHESES(int tokenType, bool isVisibleCondition)
        {
            // Stores '(' or ')' in the parenthesis list, then adds a parentheses format entry
            // whose index is the position IndexOf finds for it.
            sParenthesesInfo objSTrigForParenthesis = new sParenthesesInfo();
            int ArrIndex;
            objSTrigForParenthesis.m_cChar = (tokenType == CTRIGLex.OP_OPENPARENTHESES) ? SMALLOPENBRACKET : SMALLCLOSEBRACKET;
            // check for visible condition
            if (isVisibleCondition)
            {
                // Update the current array with the element
                triggerConditionSettingCDC.arrVisibleParentheses.Add(objSTrigForParenthesis);
                ArrIndex = triggerConditionSettingCDC.arrVisibleParentheses.IndexOf(objSTrigForParenthesis);
            }
            else
            {
                // Update the current array with the element
                triggerConditionSettingCDC.arrInputParentheses.Add(objSTrigForParenthesis);
                ArrIndex = triggerConditionSettingCDC.arrInputParentheses.IndexOf(objSTrigForParenthesis);
            }
            sFormatInfo objFormtInfo = new sFormatInfo();
            objFormtInfo.m_eTokenType = eTokenType.E_PARENTHESES;
            objFormtInfo.m_iIndex = ArrIndex;
            // To check if it is in visible condition
            if (isVisibleCondition)
            {
                triggerConditionSettingCDC.arrVisibleFormatInfo.Add(objFormtInfo);
            }
            else
            {
                triggerConditionSettingCDC.arrInputFormatInfo.Add(objFormtInfo);
            }

        }

        /// <summary>
        /// A Function to Get Type of Operator as enum from the given value of 
        /// string operators
        /// </summary>
        /// <param name="strOperator">string value of the operator</param>
        /// <returns>enum value of the operator</returns>
        private eOperator GetOperatorEnumFromString(string soperator)
        {
            // Maps single-token operator text to its enum. Any other text, "&&" and "||" included,
            // gives E_INVALID_Operator.
            eOperator operatorEnum = eOperator.E_INVALID_Operator;
            switch (soperator)
            {
                case "<=":
                    operatorEnum = eOperator.E_LESS_THAN_OR_EQUALS;
                    break;
                case ">=":
                    operatorEnum = eOperator.E_GREATER_THAN_OR_EQUALS;
                    break;
                case "!=":
                    operatorEnum = eOperator.E_NOT_EQUALS;
                    break;
                case "==":
                    operatorEnum = eOperator.E_EQUALS;
                    break;
                case ">>":
                    operatorEnum = eOperator.E_RIGHT_SHIFT;
                    break;
                case "<<":
                    operatorEnum = eOperator.E_LEFT_SHIFT;
                    break;
                case ">":
                    operatorEnum = eOperator.E_GREATER_THAN;
                    break;
                case "<":
                    operatorEnum = eOperator.E_LESS_THAN;
                    break;
                case "+":
                    operatorEnum = eOperator.E_PLUS;
                    break;
                case "-":
                    operatorEnum = eOperator.E_MINUS;
                    break;
                case "*":
                    operatorEnum = eOperator.E_MULTIPLY;
                    break;
                case "/":
                    operatorEnum = eOperator.E_DIVIDE;
                    break;
                case "%":
                    operatorEnum = eOperator.E_PERCENT;
                    break;
                case "&":
                    operatorEnum = eOperator.E_BIT_AND;
                    break;
                case "|":
                    operatorEnum = eOperator.E_BIT_OR;
                    break;
                case "^":
                    operatorEnum = eOperator.E_BIT_XOR;
                    break;
                case "~":
                    operatorEnum = eOperator.E_NOT;
                    break;
                case "!":
                    operatorEnum = eOperator.E_LOGICAL_NOT;
                    break;
            }
            return operatorEnum;
        }
        #region TriggerConditionSettingCDC to string

        /// <summary>
        /// A Function to parse all the device, values and operators as text in the structure given
        /// </summary>
        /// <returns>true if passed else false</returns>
        private bool InitCDCForMultipleOperand(bool IsVisibleCondition, ref string errMessage, bool isInternalOnly = false)
        {
            // The three locals start as new lists but are then pointed at the setting's own lists,
            // so SetOperandValue writes into the same lists this loop reads.
            bool isSuccess = true;

            List<sFormatInfo> arrFormatInfo = new List<sFormatInfo>();
            List<sTriggerOperandInfo> arrOperands = new List<sTriggerOperandInfo>();
            List<sTriggerOperatorInfo> arrOperators = new List<sTriggerOperatorInfo>();

            if (IsVisibleCondition == true)
            {
                arrFormatInfo = triggerConditionSettingCDC.arrVisibleFormatInfo;
                arrOperands = triggerConditionSettingCDC.arrVisibleOperands;
                arrOperators = triggerConditionSettingCDC.arrVisibleOperators;
            }
            else
            {
                arrFormatInfo = triggerConditionSettingCDC.arrInputFormatInfo;
                arrOperands = triggerConditionSettingCDC.arrInputOperands;
                arrOperators = triggerConditionSettingCDC.arrInputOperators;
            }

            // Walks the format entries in text order and checks only operand entries whose index
            // is in range. Operator and parenthesis entries pass through, and the loop stops at
            // the first failure.
            for (int iIndex = 0; iIndex < arrFormatInfo.Count; ++iIndex)
            {
                sFormatInfo currFormatInfo = arrFormatInfo[iIndex];

                // Check for the validitiy of the device / number
                if (currFormatInfo.m_eTokenType == eTokenType.E_DEVICE_OR_VAL && (currFormatInfo.m_iIndex >= 0) && (currFormatInfo.m_iIndex < arrOperands.Count))
                {
                    WindLDR.Globals.RegisteredDeviceCDC registeredDeviceCDC = new WindLDR.Globals.RegisteredDeviceCDC();
                    sTriggerOperandInfo refOperandInfo = arrOperands[currFormatInfo.m_iIndex];
                    string operand = refOperandInfo.m_sVal;
                    // A bracketed operand is a device: for example, "[D0]" is stripped to "D0",
                    // passed to the optional callback, checked, and stored in CDC form marked as a
                    // device.
                    if (IsDeviceOperand(operand) == true)
                    {
                        CleanOperandForDevice(ref operand);
                        if (!string.IsNullOrEmpty(operand) && ValidateDeviceForWNV3 != null)
                        {
                            ValidateDeviceForWNV3(operand, operand, string.Empty);
                        }
                        // Each device check overwrites isSuccess, so the result after the loop
                        // reflects the operand where it stopped.
                        isSuccess = CheckForDeviceError(ref operand, ref errMessage, IsVisibleCondition, false, isInternalOnly);

                        if (isSuccess == true)
                        {
                            refOperandInfo.m_sVal = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(operand);
                            refOperandInfo.strDeviceID = refOperandInfo.m_sVal;
                            refOperandInfo.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                            SetOperandValue(IsVisibleCondition, ref refOperandInfo, currFormatInfo.m_iIndex);
                        }

                    }
                    else if (IsValueOperand(IsVisibleCondition, operand) == true)
                    {
                        refOperandInfo.m_dValue = GetValue(IsVisibleCondition, operand);
                        refOperandInfo.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                        SetOperandValue(IsVisibleCondition, ref refOperandInfo, currFormatInfo.m_iIndex);
                    }
                    else if (IsDeviceOperand(operand) != true && IsValueOperand(IsVisibleCondition, operand) != true)
                    {
                        errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                        isSuccess = false;
                    }
                }
                if (isSuccess == false)
                {
                    break;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// A function to assign value to the given array with new values if changed 
        /// </summary>
        /// <param name="refOperandInfo">sTriggerOperandInfo object with new values</param>
        /// <param name="iIndex">Arrary index</param>
        private void SetOperandValue(bool IsVisibleCondition, ref sTriggerOperandInfo refOperandInfo, int iIndex)
        {
            // Writes the updated operand back at its index in the visible or input list.
            if (IsVisibleCondition == true)
            {
                triggerConditionSettingCDC.arrVisibleOperands[iIndex] = refOperandInfo;
            }
            else
            {
                triggerConditionSettingCDC.arrInputOperands[iIndex] = refOperandInfo;
            }
        }

        /// <summary>
        /// A Function to determine if the given string is a device operand or not
        /// </summary>
        /// <param name="operand">value of the operator</param>
        /// <returns>true if the string given is device operand</returns>
        private bool IsDeviceOperand(string operand)
        {
            // Any text holding both bracket characters counts as a device, wherever they appear
            // and in any order, so "D[0]" also counts.
            if (operand.Contains('[') && operand.Contains(']'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A Function to determine if the given string is a value operand or not
        /// </summary>
        /// <param name="operand">value of the operator</param>
        /// <returns>true if the string given is value operand</returns>
        private bool IsValueOperand(bool IsVisibleCondition, string operand)
        {
            // Trimmed empty text is not a value. The data type of the chosen side decides which
            // test is used.
            operand = operand.Trim();
            if (string.IsNullOrEmpty(operand))
                return false;

            eDataType currentDataType = eDataType.E_INVALID_DATATYPE;
            if (IsVisibleCondition == true)
            {
                currentDataType = triggerConditionSettingCDC.VisibleDataType;
            }
            else
            {
                currentDataType = triggerConditionSettingCDC.InputDataType;
            }
            // For the float type the test is delegated to CanConvertToFloatData on a new
            // TriggerConditionManager.
            if (currentDataType == eDataType.E_DT_FLOAT32 ||
                currentDataType == eDataType.E_DT_FLOAT32)
            {
                TriggerConditionManager ConditionManager = new TriggerConditionManager();
                if (ConditionManager.CanConvertToFloatData(operand))
                    return true;
                else
                    return false;
            }
            // For every other type, a sign is allowed only as the first character and every other
            // character must be a digit: "-12" passes, but "1.5" and "1e3" fail.
            for (int iIndex = 0, iSize = operand.Length; iIndex < iSize; ++iIndex)
            {
                if (iIndex == 0 && (operand[iIndex] == '-' || operand[iIndex] == '+'))
                {
                }
                else if (!Char.IsDigit(operand[iIndex]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// To get interger as well as float Value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private double GetValue(bool IsVisibleCondition, string value)
        {
            // Parses a value operand using the same data-type choice as IsValueOperand, so only
            // text that passed that test is expected here.
            double resultValue = 0;
            TriggerConditionManager ConditionManager = new TriggerConditionManager();
            eDataType currentDataType = eDataType.E_INVALID_DATATYPE;
            if (IsVisibleCondition == true)
            {
                currentDataType = triggerConditionSettingCDC.VisibleDataType;
            }
            else
            {
                currentDataType = triggerConditionSettingCDC.InputDataType;
            }
            if (currentDataType == eDataType.E_DT_FLOAT32 ||
                currentDataType == eDataType.E_DT_FLOAT32)

            {
                // For the float type, any text TryParse rejects becomes 0 instead of an error.
                if (Double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out resultValue) == false)
                {
                    resultValue = 0;
                }
            }
            else
            {
                // For the other types Convert.ToInt64 uses the current culture. A digit string
                // outside the Int64 range makes it throw OverflowException, and nothing here
                // catches it.
                resultValue = Convert.ToInt64(value);
            }

            return resultValue;
        }
        /// <summary>
        /// To get the number of Devices in the Condition
        /// </summary>
        /// <returns></returns>
        private int GetDeviceCount(bool isVisibleCondition)
        {
            // Counts the operands of the chosen side that are marked as devices. Values and
            // unclassified operands are not counted.
            int deviceCount = 0;
            int operandArrayCount;
            if (isVisibleCondition)
            {
                operandArrayCount = triggerConditionSettingCDC.arrVisibleOperands.Count;
            }
            else
            {
                operandArrayCount = triggerConditionSettingCDC.arrInputOperands.Count;
            }
            for (int iIndex = 0; iIndex < operandArrayCount; ++iIndex)
            {
                if (isVisibleCondition)
                {
                    if (triggerConditionSettingCDC.arrVisibleOperands[iIndex].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                    {
                        deviceCount++;
                    }
                }
                else
                {
                    if (triggerConditionSettingCDC.arrInputOperands[iIndex].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                    {
                        deviceCount++;
                    }
                }
            }
            return deviceCount;
        }
        /// <summary>
        /// Used for tracking the first character if it is not an operator an it should not contain '+'pluse operator at first position 
        /// </summary>
        /// <param name="operatorValue"></param>
        /// <returns>return true if operator is not equal to '+' else false</returns>
        private bool isNotPlusOperator(eOperator operatorValue)
        {
            // Returns false for the fourteen listed arithmetic, bitwise and logical operators, and
            // true for any other value, such as the six comparisons or E_INVALID_Operator.
            bool isTrue = false;
            if (eOperator.E_PLUS != operatorValue &&
                eOperator.E_MINUS != operatorValue &&
                eOperator.E_MULTIPLY != operatorValue &&
                eOperator.E_DIVIDE != operatorValue &&
                eOperator.E_PERCENT != operatorValue &&
                eOperator.E_BIT_AND != operatorValue &&
                eOperator.E_BIT_OR != operatorValue &&
                eOperator.E_BIT_XOR != operatorValue &&
                eOperator.E_LEFT_SHIFT != operatorValue &&
                eOperator.E_RIGHT_SHIFT != operatorValue &&
                eOperator.E_NOT != operatorValue &&
                eOperator.E_AND != operatorValue &&
                eOperator.E_OR != operatorValue &&
                eOperator.E_LOGICAL_NOT != operatorValue)
            {
                isTrue = true;
            }
            return isTrue;

        }
        /// <summary>
        /// Used for tracking the first character if it is not an operator an it should not contain '+'pluse operator at first position 
        /// </summary>
        /// <param name="operatorValue"></param>
        /// <returns>return true if operator is not equal to '+' else false</returns>
        private bool IsEqualOREqualNot(eOperator operatorvalue)
        {
            // Returns true only for the six comparison operators: equals, not equals, less,
            // greater, less-or-equal and greater-or-equal.
            bool isTrue = false;
            if (operatorvalue == eOperator.E_EQUALS || eOperator.E_NOT_EQUALS == operatorvalue || eOperator.E_LESS_THAN == operatorvalue ||
                eOperator.E_GREATER_THAN == operatorvalue || eOperator.E_LESS_THAN_OR_EQUALS == operatorvalue || eOperator.E_GREATER_THAN_OR_EQUALS == operatorvalue)
            {
                isTrue = true;
            }
            return isTrue;
        }
        /// <summary>
        /// A Function to cleanup the operand from '[',']'
        /// </summary>
        /// <param name="operand"></param>
        private void CleanOperandForDevice(ref string operand)
        {
            // Trims the text, removes one outer bracket pair only when it is at both ends, then
            // trims again: "  [ D0 ]  " becomes "D0", "[[D0]]" becomes "[D0]", and "D[0]" is
            // unchanged.
            operand = operand.Trim();
            if (operand.StartsWith("[") && operand.EndsWith("]"))
            {
                operand = operand.Remove(operand.Length - 1, 1);
                operand = operand.Remove(0, 1);
            }
            operand = operand.Trim();
        }
        /// <summary>
        /// A Function to check the syntax of '!' operator
        /// </summary>
        /// <param name="deviceAddress">value of the operator</param>
        /// <param name="errMessage">To return the error message</param>
        /// <returns>true if the syntax is passed else false</returns>
        private bool CheckNotOperatorSyntax(ref string deviceAddress, ref string errMessage)
        {
            // Runs a separate lexer over the text. After each NOT token the next token must be a
            // device, a number, a float or a string literal, so a plain STRING token or an opening
            // parenthesis after "!" fails.
            bool isTrue = true;

            TrgCondtnLexAnalyzer lexAnalyzer = new TrgCondtnLexAnalyzer(ref deviceAddress, ignoreCompileError);
            int nTok = lexAnalyzer.NextToken();
            while (CTRIGLex.END != nTok)
            {
                if (nTok == CTRIGLex.OP_NOTOP)
                {
                    // The token after NOT is read here, checked, and then passed over by the read
                    // at the end of the loop.
                    nTok = lexAnalyzer.NextToken();
                    if (CTRIGLex.DEVICE != nTok && CTRIGLex.NUMBER != nTok && CTRIGLex.FNUMBER != nTok && CTRIGLex.STRINGLITERAL != nTok)
                    {
                        errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                        isTrue = false;
                        break;
                    }
                }
                nTok = lexAnalyzer.NextToken();
            }
            return isTrue;
        }
        /// <summary>
        /// To check the limit of Trigger Operands and Operators
        /// </summary>
        /// <param name="errMessage">To return the error message</param>
        /// <returns> if Condition passed true else false </returns>
        private bool CheckOperandOperatorLimit(ref string errMessage)
        {

            // The input side allows at most 5 operands and 4 operators. For example, 5 operands
            // with 4 operators pass, and a sixth operand fails with the invalid-condition message.
            if (triggerConditionSettingCDC.arrInputOperands.Count > 5 || triggerConditionSettingCDC.arrInputOperators.Count > 4)
            {
                errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                return false;
            }
            return true;
        }
        /// <summary>
        /// To check the limit of Trigger Operands and Operators for VisibleCondition
        /// </summary>
        /// <param name="errMessage">To return the error message</param>
        /// <returns> if Condition passed true else false </returns>
        private bool CheckOperandOperatorLimitForVisibleCondition(ref string errMessage)
        {
            // The same limits of 5 operands and 4 operators, applied to the visible lists.
            if (triggerConditionSettingCDC.arrVisibleOperands.Count > 5 || triggerConditionSettingCDC.arrVisibleOperators.Count > 4)
            {
                errMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50");
                return false;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// A function to compile the trigger condition
        /// </summary>
        /// <returns>true if the given condition is compiled passed else false</returns>
        private bool CompileTriggerCondition(Boolean IsVisibleCondition, ref string errorMessage)
        {
            // Compiles the chosen working string as a script and, on success, copies the resulting
            // byte code into the setting object.
            bool result = false;

            // Retreive the ConfigurationManager instance
            WindLDR.ConfigurationManagement.ConfigurationManager conMgr = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;

            // Check if the Script instructions required is available
            if (WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WNVScriptInstructions == null)
            {
                // The script instruction set is loaded into the ConfigManager singleton the first
                // time it is needed and reused on later calls.
                WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WNVScriptInstructions =
                                                                                    conMgr.GetWNVScriptInstructions();
            }

            // Set up the data required for the compilation
            WindLDR.ScriptManager.ConfigurationManager.ConfigManager configManager = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance;

            // CreateScript formats the working string in place, so the condition text written back
            // on success is the formatted one.
            WindLDR.ScriptManager.Interfaces.IScript script = CreateScript(IsVisibleCondition);

            // create result ByteCode
            ScriptManager.ScriptInterfaces.IScriptCode resultCode = script.ScriptCode;

            string errorMsg = string.Empty;
            // Call the compiler handler instance for compiling
            if (WindLDR.ScriptManager.ScriptHandler.Instance.Compile(script.ScriptData, configManager.GetDataType(script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV), WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref resultCode, false, out errorMsg, null, CalledFunction.TriggerCondition).Equals(1))
            {
                if (IsVisibleCondition)
                {
                    // On success the working string, now formatted, replaces the condition
                    // property.
                    triggerConditionSettingCDC.VisibleCondition = VisibleConditionWithDeviceAddress;
                    triggerConditionSettingCDC.ArrVisibleByteCode.Clear();
                    // The byte code is read from the static CCode.ArrByteCode that Compile has
                    // just filled, so it must be copied before another compile overwrites it.
                    for (int i = 0; i < WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode.Count; i++)
                    {
                        triggerConditionSettingCDC.ArrVisibleByteCode.Add(WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode[i]);
                    }
                }
                else
                {
                    triggerConditionSettingCDC.InputCondition = m_sConditionWithDeviceAddress;
                    triggerConditionSettingCDC.ArrInputByteCode.Clear();
                    for (int i = 0; i < WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode.Count; i++)
                    {
                        triggerConditionSettingCDC.ArrInputByteCode.Add(WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode[i]);
                    }
                }
                result = true;
            }
            else
            {
                //this is required to show issue while validating visible condition
                if (IsVisibleCondition)
                {
                    // On failure the chosen byte code list is emptied, the condition property is
                    // left alone, and the compiler's message is handed back.
                    triggerConditionSettingCDC.ArrVisibleByteCode.Clear();
                }
                else
                {
                    triggerConditionSettingCDC.ArrInputByteCode.Clear();
                }
                errorMessage = errorMsg;
            }
            return result;
        }

        private WindLDR.ScriptManager.Interfaces.IScript CreateScript(Boolean IsVisibleCondition)
        {
            // Formats the chosen working string in place through TriggerConditionManager.Default
            // and takes the script data type from the chosen side's data type.
            WindLDR.ScriptManager.Interfaces.IScript dataResult = new WindLDR.ScriptManager.ScriptClass.Script();

            string strIfCondition = string.Empty;
            if (IsVisibleCondition)
            {
                TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref VisibleConditionWithDeviceAddress, true, triggerConditionSettingCDC);
                strIfCondition = VisibleConditionWithDeviceAddress;
                dataResult.ScriptDataType = CDC.Helper.GetScriptDataType(triggerConditionSettingCDC.VisibleDataType);
            }
            else
            {
                TriggerConditionManager.Default.FormatTriggerCondition(ref m_sConditionWithDeviceAddress, true, triggerConditionSettingCDC);
                strIfCondition = m_sConditionWithDeviceAddress;
                dataResult.ScriptDataType = CDC.Helper.GetScriptDataType(triggerConditionSettingCDC.InputDataType);
            }

            // Currently added only TRUEFLAG = 1 due to Compiler limitation
            // TRUEFLAG is added to resolve the condtion when the condition if for Bit PT,AT//
            // BIT- SC0 == 0 . To resolve it. which results in invalid code so
            // now get the valid code by adding if(idf)
            dataResult.ScriptData = "if(" + strIfCondition + "){TRUEFLAG = 1;}else{TRUEFLAG = 0;}";
            return dataResult;
        }

        public eDataType GetDataType(short dataType)
        {
            // Maps a short type code to the data-type enum. Codes other than 1, 2, 3, 9, 10, 11
            // and 13 give E_INVALID_DATATYPE.
            eDataType mDataType = eDataType.E_INVALID_DATATYPE;
            // Check for the various types of DataType
            switch (dataType)
            {
                case 1:
                    {
                        mDataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                    }
                case 2:
                    {
                        mDataType = eDataType.E_DT_BIT;
                        break;
                    }
                case 3:
                    {
                        mDataType = eDataType.E_DT_STRING;
                        break;
                    }
                case 9:
                    {
                        mDataType = eDataType.E_DT_BIN32_PLUS;
                        break;
                    }
                case 10:
                    {
                        mDataType = eDataType.E_DT_BIN16_PLUSMINUS;
                        break;
                    }
                case 11:
                    {
                        mDataType = eDataType.E_DT_BIN32_PLUSMINUS;
                        break;
                    }
                case 13:
                    {
                        mDataType = eDataType.E_DT_FLOAT32;
                        break;
                    }
            }
            return mDataType;
        }

        private TCE.ICore.Data.DeviceProperty FindDevPropertyWNV3(byte deviceID, byte portNumber,out bool isHostDevice, out string hostPlcName)
        {
            // Forwards to NV3HelperFunctions.FindDevProperty, passing null as the last argument.
            return WindOINV4.TagManager.NV3HelperFunctions.FindDevProperty(deviceID, portNumber, out isHostDevice, out hostPlcName, null);
        }

        /// <summary>
        /// Type of the last handled token. Tokenize sets it at its first token and after each token
        /// it handles, and IsANDOR reads it.
        /// </summary>
        int lastTokeType = 0;

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private bool ignoreCompileError = false;

        /// <summary>
        /// Characters stored in the parenthesis list for the open and close parenthesis tokens.
        /// </summary>
        protected const char SMALLOPENBRACKET = '(';

        protected const char SMALLCLOSEBRACKET = ')';

        const char OP_MINUS = '-';
        const char OP_PLUS = '+';
    }
}
