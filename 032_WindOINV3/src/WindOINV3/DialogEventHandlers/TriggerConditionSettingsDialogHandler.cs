/*
 * Edits a trigger condition made of two to five operand rows joined by operators, shown in a modal
 * TriggerConditionSettingsDialogue. Construction fills the operator combos, wires the control
 * handlers and then loads the rows. The rows come from the CDC operand/operator lists, or from
 * tokenizing the conditionValue string when those lists are empty. On OK, device rows are checked
 * and the visible or input list pair (picked by isFromVisibleCondition) is rebuilt. conditionValue
 * is also rebuilt, with '~' for NOT and brackets around devices, and the
 * ValidateTriggerConditionOnOKClick subscriber must accept it before the dialog closes. An
 * operator index of 16 ends the chain, and E_DT_FLOAT32 swaps the numeric spinners for formatted
 * text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogManager;
using WindOINV4.CommonDialog;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using GartaVan;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Callers build it with a parameterized constructor, attach ValidateTriggerConditionOnOKClick,
    /// call showTCDialog and, after it returns, read isFromOk, conditionValue and the CDC lists.
    /// The row data lives in the dialog's controls. The handler keeps no copy of it apart from the
    /// tokenizer fields that SetDialogueInfoFromString fills and consumes.
    /// </summary>
    internal class TriggerConditionSettingsDialogHandler
    {
        #region Events
        /// <summary>
        /// Raised by ValidateTriggerCondition as the last OK step. It receives the rebuilt
        /// condition string and an initially empty error string, both by ref, plus the visible
        /// flag. Returning true lets the dialog close; returning false keeps it open and shows
        /// whatever error text the handler set. A handler must be attached before OK is pressed,
        /// because invoking the event with no subscriber throws NullReferenceException.
        /// </summary>
        public event validateTriggerConditionOnOKClick ValidateTriggerConditionOnOKClick;
        /// <summary>
        /// True only after OK has passed the device checks, the float checks and the event
        /// subscriber. It is set false at initialization and on Cancel, so after showTCDialog
        /// returns the caller can tell an accepted edit from a dismissed dialog.
        /// </summary>
        public bool isFromOk
        {
            get;
            set;
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// The form whose controls hold all row state. It is created in the parameterless
        /// constructor, which the other constructors chain to, so it exists before
        /// InitializeTheWhileSatisfiedDialog sets its title and Init touches its controls.
        /// </summary>
        public TriggerConditionSettingsDialogue triggerConditionSettingDialog;
        /// <summary>
        /// Condition text in the dialog's string form. On entry it seeds SetDialogueInfo: blank
        /// means default rows, otherwise it may be tokenized. On OK it is rebuilt from the rows and
        /// passed by ref to the validation event, so afterwards it holds whatever the subscriber
        /// left in it. It must not be null when Init runs, because SetDialogueInfo calls Trim on
        /// it.
        /// </summary>
        public string conditionValue;
        /// <summary>
        /// Operator text the tokenizer found after operands 1 to 4. An empty entry means no
        /// operator followed, and SetDialogueInfoFromString uses that to decide which later rows to
        /// fill.
        /// </summary>
        private string conditionOperator_1 = string.Empty;
        private string conditionOperator_2 = string.Empty;
        private string conditionOperator_3 = string.Empty;
        private string conditionOperator_4 = string.Empty;
        /// <summary>
        /// Operand text the tokenizer found, with brackets and any leading '-' kept. Inside
        /// btnOk_Click, locals of the same names and a different type shadow these fields, so that
        /// method never touches them.
        /// </summary>
        private string operand_1 = string.Empty;
        private string operand_2 = string.Empty;
        private string operand_3 = string.Empty;
        private string operand_4 = string.Empty;
        private string operand_5 = string.Empty;
        /// <summary>
        /// Data type of the edited value. E_DT_FLOAT32 moves value entry from the numeric spinners
        /// to the text boxes with scientific formatting, and it turns on the range test in
        /// ValidateValue. The other listed types only set the spinner limits in SetRanges.
        /// </summary>
        private eDataType CurrentDataType;
        /// <summary>
        /// Localized title for the window caption. It also captions the message boxes in
        /// ValidateValue and ValidateSelectedDeviceNameForInvalidCase.
        /// </summary>
        private string dialogTitle = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS_TITLE_50");
        /// <summary>
        /// Shown when ValidateDeviceAddressInTCE rejects a device row's address.
        /// </summary>
        protected string errMessageInvalidAddress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
        /// <summary>
        /// Shown by ValidateValue for rejected text, whether it is blank, non-numeric or outside
        /// the float32 limits.
        /// </summary>
        protected string errMessageInvalidValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_MESSAGE_VALIDATION_FLOAT32_RANGE_50");
        /// <summary>
        /// Last range computed by SetRanges. Because these are fields, a data type that SetRanges
        /// has no case for reuses the previous values; they start at 0, which gives a 0-to-0
        /// spinner on the first call.
        /// </summary>
        protected double lowerLimit = 0;
        protected double upperLimit = 0;
        /// <summary>
        /// Chooses which CDC list pair is read and written: arrVisibleOperands/arrVisibleOperators
        /// when true, arrInputOperands/arrInputOperators when false. It is also passed to the
        /// validation event.
        /// </summary>
        public bool isFromVisibleCondition = false;
        /// <summary>
        /// When true, DisplayTagEditor uses ShowTCEDialogForInternal instead of
        /// ShowTCEDialogForAll. The flag is also passed to ValidateDeviceAddressInTCE, and it stops
        /// a failed validation from writing the helper's output back into the text box.
        /// </summary>
        public bool isInternalDevice = false;
        /// <summary>
        /// Object the rows are loaded from and written back to on OK. Only the list pair chosen by
        /// isFromVisibleCondition is replaced, but SetDialogueInfoFromString reads
        /// arrInputOperands[0] in either mode.
        /// </summary>
        public TriggerConditionSettingCDC objTriggerConditionSettingsCDC;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the form only. It does not call Init, so no handlers are wired and
        /// conditionValue stays null; the other constructors chain here and then initialize.
        /// </summary>
        public TriggerConditionSettingsDialogHandler()
        {
            triggerConditionSettingDialog = new TriggerConditionSettingsDialogue();
        }

        /// <summary>
        /// The CDC argument is stored in objTriggerConditionSettingsCDC, which later receives the
        /// new lists on OK. _isFromVisibleCondition defaults to false, so this overload edits the
        /// input list pair unless told otherwise.
        /// </summary>
        public TriggerConditionSettingsDialogHandler(string _conditionValue, eDataType dataType, ref TriggerConditionSettingCDC _triggerConditionSettingsCDC, bool _isFromVisibleCondition = false)
            : this()
        {
            InitializeTheWhileSatisfiedDialog(_conditionValue, dataType, _triggerConditionSettingsCDC, _isFromVisibleCondition);
        }

        /// <summary>
        /// Same as the four-argument overload, plus isInternalDevice. Setting the flag after
        /// initialization is enough, because only the tag editor and device validation read it, and
        /// both run later from user actions.
        /// </summary>
        public TriggerConditionSettingsDialogHandler(string _conditionValue, eDataType dataType, ref TriggerConditionSettingCDC _triggerConditionSettingsCDC, bool _isFromVisibleCondition,bool isInternal)
            : this()
        {
            InitializeTheWhileSatisfiedDialog(_conditionValue, dataType, _triggerConditionSettingsCDC, _isFromVisibleCondition);
            isInternalDevice = isInternal;
        }

        /// <summary>
        /// Stores the inputs before calling Init, since SetDialogueInfo reads conditionValue,
        /// CurrentDataType, isFromVisibleCondition and the CDC lists while it fills the rows.
        /// </summary>
        private void InitializeTheWhileSatisfiedDialog(string _conditionValue, eDataType dataType, TriggerConditionSettingCDC _triggerConditionSettingsCDC,bool _isFromVisibleCondition)
        {
            this.objTriggerConditionSettingsCDC = _triggerConditionSettingsCDC;
            conditionValue = _conditionValue;
            // Reset so that any close other than an accepted OK reports no result.
            isFromOk = false;
            this.CurrentDataType = dataType;
            this.isFromVisibleCondition = _isFromVisibleCondition;
            triggerConditionSettingDialog.Text = dialogTitle;
            Init();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the form modally and blocks until it closes. Only btnOk_Click (on acceptance) and
        /// btnCancel_Click close it from this class; the outcome is then in isFromOk,
        /// conditionValue and the CDC.
        /// </summary>
        public void showTCDialog()
        {
            triggerConditionSettingDialog.ShowDialog();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The order matters. The operator combos must hold their items before SetDialogueInfo
        /// selects index 16 or any other index. The handlers must be subscribed before loading, so
        /// the radio buttons and combos set during loading run their CheckedChanged and
        /// SelectedIndexChanged logic to show, hide and disable the right controls.
        /// </summary>
        private void Init()
        {
            LoadComboboxes();
            SetDeviceImeModeFromAutoChangeIME();
            subscribeEvents();
            SetDialogueInfo();
        }

        /// <summary>
        /// Applies the IME mode returned by WNVManager.GetImeModeFromAutoChangeIME to the five
        /// device/value text boxes, so typing in them starts in that mode.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            var autoChangeIMEValue = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.triggerConditionSettingDialog.txtDisplayDevice_1.ImeMode = autoChangeIMEValue;
            this.triggerConditionSettingDialog.txtDisplayDevice_2.ImeMode = autoChangeIMEValue;
            this.triggerConditionSettingDialog.txtDisplayDevice_3.ImeMode = autoChangeIMEValue;
            this.triggerConditionSettingDialog.txtDisplayDevice_4.ImeMode = autoChangeIMEValue;
            this.triggerConditionSettingDialog.txtDisplayDevice_5.ImeMode = autoChangeIMEValue;
        }

        
        /// <summary>
        /// Sets one spinner's Minimum and Maximum from CurrentDataType. SetDialogueInfo calls it
        /// for all five spinners before any value is loaded, so the clamping in setOperand compares
        /// against these limits.
        /// </summary>
        private void SetRanges(WindOINV3.Global.WNVNumericUpDownControl numericEntry)
        {
            switch (CurrentDataType)
            {
                case eDataType.UnsignedInt:
                    // Casting to double first keeps the arithmetic out of integer math. Here 32767
                    // * 2 + 1 = 65535; for UNSIGNED_LONG below, 2147483647 * 2 + 1 = 4294967295,
                    // which would not fit in Int32.
                    upperLimit = (double)Int16.MaxValue * 2 + 1;
                    lowerLimit = 0;
                    break;
                case eDataType.UNSIGNED_LONG:
                    lowerLimit = 0;
                    upperLimit = (double)Int32.MaxValue * 2 + 1;
                    break;
                case eDataType.SignInteger:
                    lowerLimit = (double)Int16.MinValue;
                    upperLimit = (double)Int16.MaxValue;
                    break;
                case eDataType.SignLong:
                    lowerLimit = (double)Int32.MinValue;
                    upperLimit = (double)Int32.MaxValue;
                    break;
                case eDataType.ELLong:
                    lowerLimit = 0;
                    upperLimit = 9999;
                    break;
                case eDataType.ELFlag:
                    lowerLimit = -999;
                    upperLimit = 9999;
                    break;
                case eDataType.ELWord:
                    lowerLimit = 0;
                    upperLimit = 99999999;
                    break;
                case eDataType.ELSWord:
                    lowerLimit = -9999999;
                    upperLimit = 99999999;
                    break;
                case eDataType.E_DT_FLOAT32:
                    lowerLimit = -9999999;
                    upperLimit = 99999999;
                    break;
                case eDataType.SingleFlag:
                    lowerLimit = -999;
                    upperLimit = 9999;
                    break;
                case eDataType.ELSInteger:
                    lowerLimit = -9999999;
                    upperLimit = 99999999;
                    break;
            }

            // The double limits are converted to decimal for the control; the listed limits are
            // whole numbers well inside decimal's range, so they convert exactly.
            numericEntry.Minimum = (decimal)lowerLimit;
            numericEntry.Maximum = (decimal)upperLimit;

        }

        /// <summary>
        /// Wires the browse buttons, radios, operator combos, text boxes and OK/Cancel to their
        /// handlers. The five text boxes share txtDisplayDevice_1_LostFocus, which works out the
        /// row from the sender.
        /// </summary>
        private void subscribeEvents()
        {
            triggerConditionSettingDialog.btnDisplayDevice_1.Click += new EventHandler(btnDisplayDevice_1_Click);
            triggerConditionSettingDialog.btnDisplayDevice_2.Click += new EventHandler(btnDisplayDevice_2_Click);
            triggerConditionSettingDialog.btnDisplayDevice_3.Click += new EventHandler(btnDisplayDevice_3_Click);
            triggerConditionSettingDialog.btnDisplayDevice_4.Click += new EventHandler(btnDisplayDevice_4_Click);
            triggerConditionSettingDialog.btnDisplayDevice_5.Click += new EventHandler(btnDisplayDevice_5_Click);

            triggerConditionSettingDialog.rbDevice_1.CheckedChanged += new EventHandler(rbDevice_1_CheckedChanged);
            triggerConditionSettingDialog.rbDevice_2.CheckedChanged += new EventHandler(rbDevice_2_CheckedChanged);
            triggerConditionSettingDialog.rbDevice_3.CheckedChanged += new EventHandler(rbDevice_3_CheckedChanged);
            triggerConditionSettingDialog.rbDevice_4.CheckedChanged += new EventHandler(rbDevice_4_CheckedChanged);
            triggerConditionSettingDialog.rbDevice_5.CheckedChanged += new EventHandler(rbDevice_5_CheckedChanged);

            triggerConditionSettingDialog.rbValue_1.CheckedChanged += new EventHandler(rbValue_1_CheckedChanged);
            triggerConditionSettingDialog.rbValue_2.CheckedChanged += new EventHandler(rbValue_2_CheckedChanged);
            triggerConditionSettingDialog.rbValue_3.CheckedChanged += new EventHandler(rbValue_3_CheckedChanged);
            triggerConditionSettingDialog.rbValue_4.CheckedChanged += new EventHandler(rbValue_4_CheckedChanged);
            triggerConditionSettingDialog.rbValue_5.CheckedChanged += new EventHandler(rbValue_5_CheckedChanged);

            // Combo 1's handler has no body; combos 2 to 4 cascade the "nothing" choice to later
            // rows.
            triggerConditionSettingDialog.cmbOperatorType_1.SelectedIndexChanged += new EventHandler(cmbOperatorType_1_SelectedIndexChanged);
            triggerConditionSettingDialog.cmbOperatorType_2.SelectedIndexChanged += new EventHandler(cmbOperatorType_2_SelectedIndexChanged);
            triggerConditionSettingDialog.cmbOperatorType_3.SelectedIndexChanged += new EventHandler(cmbOperatorType_3_SelectedIndexChanged);
            triggerConditionSettingDialog.cmbOperatorType_4.SelectedIndexChanged += new EventHandler(cmbOperatorType_4_SelectedIndexChanged);
            triggerConditionSettingDialog.txtDisplayDevice_1.LostFocus += new EventHandler(txtDisplayDevice_1_LostFocus);
            triggerConditionSettingDialog.txtDisplayDevice_2.LostFocus += new EventHandler(txtDisplayDevice_1_LostFocus);
            triggerConditionSettingDialog.txtDisplayDevice_3.LostFocus += new EventHandler(txtDisplayDevice_1_LostFocus);
            triggerConditionSettingDialog.txtDisplayDevice_4.LostFocus += new EventHandler(txtDisplayDevice_1_LostFocus);
            triggerConditionSettingDialog.txtDisplayDevice_5.LostFocus += new EventHandler(txtDisplayDevice_1_LostFocus);

            triggerConditionSettingDialog.btnOk.Click += new EventHandler(btnOk_Click);
            triggerConditionSettingDialog.btnCancel.Click += new System.EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// Opens the tag editor seeded with row 5's current text and writes back the returned
        /// address. A null or empty result leaves the box as it was. The handlers for rows 1 to 4
        /// follow the same pattern.
        /// </summary>
        private void btnDisplayDevice_5_Click(object sender, EventArgs e)
        {
            var deviceAddress = DisplayTagEditor(triggerConditionSettingDialog.txtDisplayDevice_5.Text);
            if (!String.IsNullOrEmpty(deviceAddress))
            {
                triggerConditionSettingDialog.txtDisplayDevice_5.Text = deviceAddress;
            }
        }

        private void btnDisplayDevice_4_Click(object sender, EventArgs e)
        {
            var deviceAddress = DisplayTagEditor(triggerConditionSettingDialog.txtDisplayDevice_4.Text);
            if (!String.IsNullOrEmpty(deviceAddress))
            {
                triggerConditionSettingDialog.txtDisplayDevice_4.Text = deviceAddress;
            }
        }

        private void btnDisplayDevice_3_Click(object sender, EventArgs e)
        {
            var deviceAddress = DisplayTagEditor(triggerConditionSettingDialog.txtDisplayDevice_3.Text);
            if (!String.IsNullOrEmpty(deviceAddress))
            {
                triggerConditionSettingDialog.txtDisplayDevice_3.Text = deviceAddress;
            }
        }

        private void btnDisplayDevice_2_Click(object sender, EventArgs e)
        {
            var deviceAddress = DisplayTagEditor(triggerConditionSettingDialog.txtDisplayDevice_2.Text);
            if (!String.IsNullOrEmpty(deviceAddress))
            {
                triggerConditionSettingDialog.txtDisplayDevice_2.Text = deviceAddress;
            }
        }

        /// <summary>
        /// Shared LostFocus handler for all five text boxes. Code also calls it directly after
        /// setting a float value, so the text is shown in the #.0000#e+000 style.
        /// </summary>
        private void txtDisplayDevice_1_LostFocus(object sender, EventArgs e)
        {
            SetDefualtDataForFloatInMinMax(sender);
        }

        /// <summary>
        /// Clears isFromOk and closes with DialogResult.Cancel. This handler writes nothing to
        /// conditionValue or to the CDC.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            isFromOk = false;
            triggerConditionSettingDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            triggerConditionSettingDialog.Close();
        }

        /// <summary>
        /// Parses with NumberStyles.Any and the invariant culture, so '.' is the decimal point and
        /// signs and exponents are accepted: "1.5e3" counts as numeric, "abc" does not. The parsed
        /// number is discarded.
        /// </summary>
        protected bool IsNumeric(string val)
        {
            double result;
            return Double.TryParse(val, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Checks one typed float value and returns it through returnValue. Blank or non-numeric
        /// text fails; for E_DT_FLOAT32 a number also fails when it lies outside the normal float32
        /// magnitudes. On failure it shows errMessageInvalidValue, sets returnValue to 0 and
        /// returns false, leaving focus to the caller.
        /// </summary>
        protected bool ValidateValue(String strValue, string errorMessage, out double returnValue)
        {
            bool isValid = true;
            string value = strValue;
            double dblValue = 0;

            // Null, empty and whitespace-only text are rejected before any parsing.
            if (String.IsNullOrWhiteSpace(value))
            {
                isValid = false;
            }
            else
            {
                isValid = IsNumeric(value);

                if (isValid)
                {
                    dblValue = Double.Parse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);

                    // The range test applies only to E_DT_FLOAT32. It accepts 0 and magnitudes
                    // from 1.18e-38 to 3.4e38 of either sign. For example, 1e-40 fails because it
                    // lies between 0 and 1.18e-38; -5 passes; 5e38 fails. 0 passes because the
                    // small-magnitude tests require a value strictly above or below 0.
                    if (CurrentDataType == eDataType.E_DT_FLOAT32)
                    {
                        double negativeNormalizedMaxLimit = -1.18e-38;
                        double negativeNormalizedMinLimit = -3.4e38;
                        double positiveNormalizedMinLimit = 1.18e-38;
                        double positiveNormalizedMaxLimit = 3.4e38;

                        if (dblValue < negativeNormalizedMinLimit ||
                            (dblValue > negativeNormalizedMaxLimit && dblValue < 0) ||
                            dblValue > positiveNormalizedMaxLimit ||
                            (dblValue < positiveNormalizedMinLimit && dblValue > 0))
                        {
                            isValid = false;
                        }
                    }

                }
            }

            // The failure path reports and zeroes the out value in one place, so the callers in
            // btnOk_Click only need to set focus and return.
            if (!isValid)
            {
                System.Windows.Forms.MessageBox.Show(errMessageInvalidValue, dialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                returnValue = 0;
                return false;
            }
            else
            {
                returnValue = dblValue;
                return true;
            }
        }

        /// <summary>
        /// Turns the five rows into operand/operator records and the condition string, in row
        /// order. It stops after row 2, 3 or 4 when the following operator combo is at index 16.
        /// Float value rows are re-validated and can abort the OK. Example: row 1 device D0 without
        /// NOT, operator item T, row 2 value 5 and combo 2 at 16 give conditionValue "[D0]" + T +
        /// "5", operands [device D0, value 5] and operators [T].
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Device addresses are checked before the lists are touched. The lists are replaced
            // with empty ones only when validation passes, so after a failed OK the caller's
            // previous operands and operators are kept.
            bool isValidData = ValidateData();
            // Fresh lists replace the chosen pair, so the rows below are appended to empty lists.
            // The result holds n operands and n - 1 operators, with n from 2 to 5.
            if (isValidData && isFromVisibleCondition)
            {
                objTriggerConditionSettingsCDC.arrVisibleOperands = new List<sTriggerOperandInfo>();
                objTriggerConditionSettingsCDC.arrVisibleOperators = new List<sTriggerOperatorInfo>();
            }
            else if (isValidData)
            {
                objTriggerConditionSettingsCDC.arrInputOperands = new List<sTriggerOperandInfo>();
                objTriggerConditionSettingsCDC.arrInputOperators = new List<sTriggerOperatorInfo>();
            }
            if (isValidData)
            {
                // The string is rebuilt from scratch: row 1 assigns it and the later rows append
                // to it.
                conditionValue = string.Empty;

                // One record per possible row. A record is added to a list only when its row is
                // part of the chain.
                sTriggerOperandInfo operand_1 = new sTriggerOperandInfo();
                sTriggerOperandInfo operand_2 = new sTriggerOperandInfo();
                sTriggerOperandInfo operand_3 = new sTriggerOperandInfo();
                sTriggerOperandInfo operand_4 = new sTriggerOperandInfo();
                sTriggerOperandInfo operand_5 = new sTriggerOperandInfo();

                sTriggerOperatorInfo condition_1 = new sTriggerOperatorInfo();
                sTriggerOperatorInfo condition_2 = new sTriggerOperatorInfo();
                sTriggerOperatorInfo condition_3 = new sTriggerOperatorInfo();
                sTriggerOperatorInfo condition_4 = new sTriggerOperatorInfo();

                // Non-float value rows read the spinner. m_sVal is formatted with the invariant
                // culture, so the stored text uses '.' as the decimal point whatever the user's
                // locale.
                if (triggerConditionSettingDialog.rbValue_1.Checked &&
                    CurrentDataType != eDataType.E_DT_FLOAT32)
                {
                    operand_1.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                    operand_1.m_dValue = Convert.ToDouble(triggerConditionSettingDialog.numInput_1.Value);
                    operand_1.m_sVal = triggerConditionSettingDialog.numInput_1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (triggerConditionSettingDialog.chkNot_1.Checked)
                    {
                        conditionValue = '~'.ToString();
                        conditionValue += triggerConditionSettingDialog.numInput_1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        conditionValue = triggerConditionSettingDialog.numInput_1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                else if (triggerConditionSettingDialog.rbValue_1.Checked &&
                    CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    // Float value rows use the text box instead of the spinner. A rejected value
                    // returns from the handler with the dialog still open and focus on row 1's
                    // box.
                    if (!ValidateValue(triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString(), errMessageInvalidValue, out operand_1.m_dValue))
                    {
                        triggerConditionSettingDialog.txtDisplayDevice_1.Focus();
                        return;
                    }
                    
                    // The stored text is the box content as typed or formatted, for example
                    // "1.2500e+001", and it goes into conditionValue unchanged, without brackets.
                    operand_1.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                    operand_1.m_dValue = Double.Parse(triggerConditionSettingDialog.txtDisplayDevice_1.Text,
                        System.Globalization.CultureInfo.InvariantCulture);
                    operand_1.m_sVal = triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString();
                    if (triggerConditionSettingDialog.chkNot_1.Checked)
                    {
                        conditionValue = '~'.ToString();
                        conditionValue += triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString();
                    }
                    else
                    {
                        conditionValue = triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString();
                    }
                }
                else
                {
                    // A row that is not a value row is a device row. The address goes into
                    // strDeviceID and into the string inside square brackets: "D10" becomes
                    // "[D10]", or "~[D10]" with NOT checked.
                    operand_1.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                    operand_1.strDeviceID = triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString();
                    if (triggerConditionSettingDialog.chkNot_1.Checked)
                    {
                        conditionValue = '~'.ToString();
                        conditionValue += '['.ToString();
                        conditionValue += triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString() + ']'.ToString();
                    }
                    else
                    {
                        conditionValue = '['.ToString();
                        conditionValue += triggerConditionSettingDialog.txtDisplayDevice_1.Text.ToString() + ']'.ToString();
                    }
                }
                // The NOT flag is stored on the record as well as by the '~' prefix in the string,
                // so both forms carry it.
                if (triggerConditionSettingDialog.chkNot_1.Checked)
                {
                    operand_1.m_eNotOperator = eCheckState.E_CHECKED;
                }
                else
                {
                    operand_1.m_eNotOperator = eCheckState.E_UNCHECKED;
                }
                // Operator 1 is recorded without the index-16 test used for the later combos.
                // Combo 1 has no "nothing" item, so an accepted condition has at least two
                // operands.
                condition_1.m_sOperator = triggerConditionSettingDialog.cmbOperatorType_1.SelectedItem.ToString();
                conditionValue += triggerConditionSettingDialog.cmbOperatorType_1.SelectedItem.ToString();
                // Operand 1 and operator 1 go to the list pair selected by isFromVisibleCondition.
                if (isFromVisibleCondition)
                {
                    objTriggerConditionSettingsCDC.arrVisibleOperands.Add(operand_1);
                    objTriggerConditionSettingsCDC.arrVisibleOperators.Add(condition_1);

                }
                else
                {
                    objTriggerConditionSettingsCDC.arrInputOperands.Add(operand_1);
                    objTriggerConditionSettingsCDC.arrInputOperators.Add(condition_1);
                }
                // Row 2 is read without any condition on the operator combos. Unlike row 1, its
                // parts are appended to conditionValue, with '~' placed in front of the value or
                // the bracketed device.
                if (triggerConditionSettingDialog.rbValue_2.Checked &&
                    CurrentDataType != eDataType.E_DT_FLOAT32)
                {
                    operand_2.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                    operand_2.m_dValue = Convert.ToDouble(triggerConditionSettingDialog.numInput_2.Value);
                    operand_2.m_sVal = triggerConditionSettingDialog.numInput_2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (triggerConditionSettingDialog.chkNot_2.Checked)
                    {
                        conditionValue += '~'.ToString();
                    }
                    conditionValue += triggerConditionSettingDialog.numInput_2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (triggerConditionSettingDialog.rbValue_2.Checked &&
                    CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    if (!ValidateValue(triggerConditionSettingDialog.txtDisplayDevice_2.Text.ToString(), errMessageInvalidValue, out operand_2.m_dValue))
                    {
                        triggerConditionSettingDialog.txtDisplayDevice_2.Focus();
                        return;
                    }

                    operand_2.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                    operand_2.m_dValue = Double.Parse(triggerConditionSettingDialog.txtDisplayDevice_2.Text,
                        System.Globalization.CultureInfo.InvariantCulture);
                    operand_2.m_sVal = triggerConditionSettingDialog.txtDisplayDevice_2.Text.ToString();
                    if (triggerConditionSettingDialog.chkNot_2.Checked)
                    {
                        conditionValue += '~'.ToString();
                    }
                    conditionValue += triggerConditionSettingDialog.txtDisplayDevice_2.Text.ToString();
                }
                else
                {
                    operand_2.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                    operand_2.strDeviceID = triggerConditionSettingDialog.txtDisplayDevice_2.Text.ToString();
                    if (triggerConditionSettingDialog.chkNot_2.Checked)
                    {
                        conditionValue += '~'.ToString();
                    }
                    conditionValue += '['.ToString();
                    conditionValue += triggerConditionSettingDialog.txtDisplayDevice_2.Text.ToString() + ']'.ToString();
                }
                if (triggerConditionSettingDialog.chkNot_2.Checked)
                {
                    operand_2.m_eNotOperator = eCheckState.E_CHECKED;
                }
                else
                {
                    operand_2.m_eNotOperator = eCheckState.E_UNCHECKED;
                }

                // Operand 2 is stored before combo 2 is examined, so the last operand added has no
                // operator after it.
                if (isFromVisibleCondition)
                    objTriggerConditionSettingsCDC.arrVisibleOperands.Add(operand_2);
                else
                    objTriggerConditionSettingsCDC.arrInputOperands.Add(operand_2);
                // Index 16 is the "nothing" item. When it is selected, rows 3 to 5 are ignored and
                // the chain ends with two operands. Otherwise operator 2 is recorded and row 3 is
                // read the same way, and the pattern nests for combos 3 and 4.
                if (triggerConditionSettingDialog.cmbOperatorType_2.SelectedIndex != 16)
                {
                    condition_2.m_sOperator = triggerConditionSettingDialog.cmbOperatorType_2.SelectedItem.ToString();
                    conditionValue += triggerConditionSettingDialog.cmbOperatorType_2.SelectedItem.ToString();
                    if (isFromVisibleCondition)
                    {

                        objTriggerConditionSettingsCDC.arrVisibleOperators.Add(condition_2);
                    }
                    else
                    {
                        objTriggerConditionSettingsCDC.arrInputOperators.Add(condition_2);
                    }
                    if (triggerConditionSettingDialog.rbValue_3.Checked &&
                         CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        operand_3.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                        operand_3.m_dValue = Convert.ToDouble(triggerConditionSettingDialog.numInput_3.Value);
                        operand_3.m_sVal = triggerConditionSettingDialog.numInput_3.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        if (triggerConditionSettingDialog.chkNot_3.Checked)
                        {
                            conditionValue += '~'.ToString();
                        }
                        conditionValue += triggerConditionSettingDialog.numInput_3.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (triggerConditionSettingDialog.rbValue_3.Checked &&
                         CurrentDataType == eDataType.E_DT_FLOAT32)
                    {
                        if (!ValidateValue(triggerConditionSettingDialog.txtDisplayDevice_3.Text.ToString(), errMessageInvalidValue, out operand_3.m_dValue))
                        {
                            triggerConditionSettingDialog.txtDisplayDevice_3.Focus();
                            return;
                        }

                        operand_3.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                        operand_3.m_dValue = Double.Parse(triggerConditionSettingDialog.txtDisplayDevice_3.Text,
                            System.Globalization.CultureInfo.InvariantCulture);
                        operand_3.m_sVal = triggerConditionSettingDialog.txtDisplayDevice_3.Text.ToString();
                        if (triggerConditionSettingDialog.chkNot_3.Checked)
                        {
                            conditionValue += '~'.ToString();
                        }
                        conditionValue += triggerConditionSettingDialog.txtDisplayDevice_3.Text.ToString();
                    }
                    else
                    {
                        operand_3.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                        operand_3.strDeviceID = triggerConditionSettingDialog.txtDisplayDevice_3.Text.ToString();
                        if (triggerConditionSettingDialog.chkNot_3.Checked)
                        {
                            conditionValue += '~'.ToString();
                        }
                        conditionValue += '['.ToString();
                        conditionValue += triggerConditionSettingDialog.txtDisplayDevice_3.Text.ToString() + ']'.ToString();
                    }
                    if (triggerConditionSettingDialog.chkNot_3.Checked)
                    {
                        operand_3.m_eNotOperator = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        operand_3.m_eNotOperator = eCheckState.E_UNCHECKED;
                    }
                    if (isFromVisibleCondition)
                        objTriggerConditionSettingsCDC.arrVisibleOperands.Add(operand_3);
                    else
                        objTriggerConditionSettingsCDC.arrInputOperands.Add(operand_3);
                    // Combo 3 at index 16 stops the chain after three operands.
                    if (triggerConditionSettingDialog.cmbOperatorType_3.SelectedIndex != 16)
                    {
                        condition_3.m_sOperator = triggerConditionSettingDialog.cmbOperatorType_3.SelectedItem.ToString();
                        conditionValue += triggerConditionSettingDialog.cmbOperatorType_3.SelectedItem.ToString();
                        if (isFromVisibleCondition)
                        {
                            objTriggerConditionSettingsCDC.arrVisibleOperators.Add(condition_3);
                        }
                        else
                        {
                            objTriggerConditionSettingsCDC.arrInputOperators.Add(condition_3);
                        }
                        if (triggerConditionSettingDialog.rbValue_4.Checked &&
                            CurrentDataType != eDataType.E_DT_FLOAT32)
                        {
                            operand_4.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                            operand_4.m_dValue = Convert.ToDouble(triggerConditionSettingDialog.numInput_4.Value);
                            operand_4.m_sVal = triggerConditionSettingDialog.numInput_4.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            if (triggerConditionSettingDialog.chkNot_4.Checked)
                            {
                                conditionValue += '~'.ToString();
                            }
                            conditionValue += triggerConditionSettingDialog.numInput_4.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (triggerConditionSettingDialog.rbValue_4.Checked &&
                            CurrentDataType == eDataType.E_DT_FLOAT32)
                        {
                            if (!ValidateValue(triggerConditionSettingDialog.txtDisplayDevice_4.Text.ToString(), errMessageInvalidValue, out operand_4.m_dValue))
                            {
                                triggerConditionSettingDialog.txtDisplayDevice_4.Focus();
                                return;
                            }

                            operand_4.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                            operand_4.m_dValue = Double.Parse(triggerConditionSettingDialog.txtDisplayDevice_4.Text,
                            System.Globalization.CultureInfo.InvariantCulture);
                            operand_4.m_sVal = triggerConditionSettingDialog.txtDisplayDevice_4.Text.ToString();
                            if (triggerConditionSettingDialog.chkNot_4.Checked)
                            {
                                conditionValue += '~'.ToString();
                            }
                            conditionValue += triggerConditionSettingDialog.txtDisplayDevice_4.Text.ToString();
                        }
                        else
                        {
                            operand_4.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                            operand_4.strDeviceID = triggerConditionSettingDialog.txtDisplayDevice_4.Text.ToString();
                            if (triggerConditionSettingDialog.chkNot_4.Checked)
                            {
                                conditionValue += '~'.ToString();
                            }
                            conditionValue += '['.ToString();
                            conditionValue += triggerConditionSettingDialog.txtDisplayDevice_4.Text.ToString() + ']'.ToString();
                        }
                        if (triggerConditionSettingDialog.chkNot_4.Checked)
                        {
                            operand_4.m_eNotOperator = eCheckState.E_CHECKED;
                        }
                        else
                        {
                            operand_4.m_eNotOperator = eCheckState.E_UNCHECKED;
                        }
                        if (isFromVisibleCondition)
                            objTriggerConditionSettingsCDC.arrVisibleOperands.Add(operand_4);
                        else
                            objTriggerConditionSettingsCDC.arrInputOperands.Add(operand_4);
                        // Combo 4 at index 16 stops after four operands. Otherwise row 5 becomes
                        // the final operand, with no operator after it.
                        if (triggerConditionSettingDialog.cmbOperatorType_4.SelectedIndex != 16)
                        {
                            condition_4.m_sOperator = triggerConditionSettingDialog.cmbOperatorType_4.SelectedItem.ToString();
                            conditionValue += triggerConditionSettingDialog.cmbOperatorType_4.SelectedItem.ToString();
                            if (isFromVisibleCondition)
                            {
                                objTriggerConditionSettingsCDC.arrVisibleOperators.Add(condition_4);
                            }
                            else
                            {
                                objTriggerConditionSettingsCDC.arrInputOperators.Add(condition_4);
                            }
                            if (triggerConditionSettingDialog.rbValue_5.Checked &&
                             CurrentDataType != eDataType.E_DT_FLOAT32)
                            {
                                operand_5.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                                operand_5.m_dValue = Convert.ToDouble(triggerConditionSettingDialog.numInput_5.Value);
                                operand_5.m_sVal = triggerConditionSettingDialog.numInput_5.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                if (triggerConditionSettingDialog.chkNot_5.Checked)
                                {
                                    conditionValue += '~'.ToString();
                                }
                                conditionValue += triggerConditionSettingDialog.numInput_5.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else if (triggerConditionSettingDialog.rbValue_5.Checked &&
                                CurrentDataType == eDataType.E_DT_FLOAT32)
                            {
                                if (!ValidateValue(triggerConditionSettingDialog.txtDisplayDevice_5.Text.ToString(), errMessageInvalidValue, out operand_5.m_dValue))
                                {
                                    triggerConditionSettingDialog.txtDisplayDevice_5.Focus();
                                    return;
                                }

                                operand_5.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE;
                                operand_5.m_dValue = Double.Parse(triggerConditionSettingDialog.txtDisplayDevice_5.Text,
                            System.Globalization.CultureInfo.InvariantCulture);
                                operand_5.m_sVal = triggerConditionSettingDialog.txtDisplayDevice_5.Text.ToString();
                                if (triggerConditionSettingDialog.chkNot_5.Checked)
                                {
                                    conditionValue += '~'.ToString();
                                }
                                conditionValue += triggerConditionSettingDialog.txtDisplayDevice_5.Text.ToString();
                            }
                            else
                            {
                                operand_5.m_eTriggerOperand = eTriggerOperandType.E_OPERAND_DEVICE;
                                operand_5.strDeviceID = triggerConditionSettingDialog.txtDisplayDevice_5.Text.ToString();
                                if (triggerConditionSettingDialog.chkNot_5.Checked)
                                {
                                    conditionValue += '~'.ToString();
                                }
                                conditionValue += '['.ToString();
                                conditionValue += triggerConditionSettingDialog.txtDisplayDevice_5.Text.ToString() + ']'.ToString();
                            }
                            if (triggerConditionSettingDialog.chkNot_5.Checked)
                            {
                                operand_5.m_eNotOperator = eCheckState.E_CHECKED;
                            }
                            else
                            {
                                operand_5.m_eNotOperator = eCheckState.E_UNCHECKED;
                            }
                            if (isFromVisibleCondition)
                                objTriggerConditionSettingsCDC.arrVisibleOperands.Add(operand_5);
                            else
                                objTriggerConditionSettingsCDC.arrInputOperands.Add(operand_5);
                        }
                    }
                }
                // The subscriber gets the final word. By now conditionValue and the chosen CDC
                // lists already hold the new rows; if the subscriber rejects them, the method
                // returns with the dialog open and isFromOk still false.
                if (!ValidateTriggerCondition())
                {
                    return;
                }
                // Acceptance: flag success and close with DialogResult.OK, which makes
                // showTCDialog return.
                isFromOk = true;
                triggerConditionSettingDialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.triggerConditionSettingDialog.Close();
            }
        }

        /// <summary>
        /// Checks device rows 1 to 5 in order and stops at the first bad address, whose box then
        /// has focus and whose error has already been shown. Value rows are skipped. That includes
        /// the rows forced to value mode after an index-16 operator, so disabled rows do not block
        /// OK.
        /// </summary>
        private bool ValidateData()
        {
            if (triggerConditionSettingDialog.rbDevice_1.Checked &&
                !ValidateSelectedDeviceNameForInvalidCase(triggerConditionSettingDialog.txtDisplayDevice_1, "ALL"))
            {
                return false;
            }
            if (triggerConditionSettingDialog.rbDevice_2.Checked &&
                !ValidateSelectedDeviceNameForInvalidCase(triggerConditionSettingDialog.txtDisplayDevice_2, "ALL"))
            {
                return false;
            }
            if (triggerConditionSettingDialog.rbDevice_3.Checked &&
                !ValidateSelectedDeviceNameForInvalidCase(triggerConditionSettingDialog.txtDisplayDevice_3, "ALL"))
            {
                return false;
            }
            if (triggerConditionSettingDialog.rbDevice_4.Checked &&
                !ValidateSelectedDeviceNameForInvalidCase(triggerConditionSettingDialog.txtDisplayDevice_4, "ALL"))
            {
                return false;
            }
            if (triggerConditionSettingDialog.rbDevice_5.Checked &&
                !ValidateSelectedDeviceNameForInvalidCase(triggerConditionSettingDialog.txtDisplayDevice_5, "ALL"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Strips square brackets from the box text and asks
        /// NV3HelperFunctions.ValidateDeviceAddressInTCE to check it against deviceTypefilter. On
        /// success the box is overwritten with the string returned through the out parameter. On
        /// failure that string is written back only when it is non-empty and isInternalDevice is
        /// false; then the box gets focus and errMessageInvalidAddress is shown.
        /// </summary>
        protected bool ValidateSelectedDeviceNameForInvalidCase(System.Windows.Forms.TextBox txtBox, string deviceTypefilter)
        {
            bool ret = false;
            string errors = string.Empty;
            string result = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(txtBox.Text);

            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(result, deviceTypefilter, out errors,false, isInternalDevice))
            {
                txtBox.Text = errors;
                ret = true;
            }
            else
            {
                if (!String.IsNullOrEmpty(errors) && !isInternalDevice)
                {
                    txtBox.Text = errors;
                }
                txtBox.Focus();
                System.Windows.Forms.MessageBox.Show(errMessageInvalidAddress, dialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Runs the subscriber and reports its verdict. If the error text equals the localized
        /// empty-condition message while conditionValue is not empty, the invalid-condition message
        /// is shown instead. Any other non-empty text is shown as is, and empty text shows nothing.
        /// The subscriber's return value is passed through unchanged.
        /// </summary>
        private bool ValidateTriggerCondition()
        {
            string strErrorMessage = string.Empty;
            // conditionValue is passed by ref, so the subscriber can rewrite the string that the
            // caller reads afterwards.
            bool conditionValidationResult = ValidateTriggerConditionOnOKClick(ref conditionValue, ref strErrorMessage, isFromVisibleCondition);
            if (conditionValidationResult == false)
            {
                string emptyConditionLogicErrorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTYCONDITION_ERROR_50");
                if (!string.IsNullOrEmpty(strErrorMessage))
                {
                    if (emptyConditionLogicErrorMessage == strErrorMessage && !string.IsNullOrEmpty(conditionValue))
                    {
                        System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50"),
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS_TITLE_50"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return conditionValidationResult;
                    }
                    System.Windows.Forms.MessageBox.Show(strErrorMessage, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_SETTINGS_TITLE_50"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }
            }
            return conditionValidationResult;

        }

        /// <summary>
        /// Index 16 on combo 4 empties row 5: it is switched to value mode, set to 0, has NOT
        /// cleared, and its spinner, radios, NOT box and text box are disabled. Any other index
        /// re-enables those controls without restoring their earlier content.
        /// </summary>
        private void cmbOperatorType_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.cmbOperatorType_4.SelectedIndex == 16)
            {
                // Checking the value radio first runs rbValue_5_CheckedChanged, which shows the
                // spinner or, for float, the text box, before the controls are disabled.
                triggerConditionSettingDialog.rbValue_5.Checked = true;
                triggerConditionSettingDialog.numInput_5.Enabled = false;
                triggerConditionSettingDialog.numInput_5.Value = 0;
                triggerConditionSettingDialog.rbValue_5.Enabled = false;
                triggerConditionSettingDialog.rbDevice_5.Enabled = false;
                triggerConditionSettingDialog.chkNot_5.Enabled = false;
                triggerConditionSettingDialog.chkNot_5.Checked = false;
                triggerConditionSettingDialog.txtDisplayDevice_5.Enabled = false;
                // For float the text box is the value entry, so it is reset to "0" and reformatted
                // through the shared LostFocus handler.
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    triggerConditionSettingDialog.txtDisplayDevice_5.Text = "0";
                    txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_5, new EventArgs());
                }
            }
            else
            {
                triggerConditionSettingDialog.numInput_5.Enabled = true;
                triggerConditionSettingDialog.rbValue_5.Enabled = true;
                triggerConditionSettingDialog.rbDevice_5.Enabled = true;
                triggerConditionSettingDialog.chkNot_5.Enabled = true;
                triggerConditionSettingDialog.txtDisplayDevice_5.Enabled = true;
            }
        }

        /// <summary>
        /// Same as combo 4's handler but for row 4, plus a cascade. Setting combo 4 to 16 raises
        /// its SelectedIndexChanged, which clears and disables row 5 as well, and combo 4 is then
        /// disabled. SelectedIndexChanged fires only when the index actually changes.
        /// </summary>
        private void cmbOperatorType_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.cmbOperatorType_3.SelectedIndex == 16)
            {
                triggerConditionSettingDialog.rbValue_4.Checked = true;
                triggerConditionSettingDialog.numInput_4.Enabled = false;
                triggerConditionSettingDialog.numInput_4.Value = 0;
                triggerConditionSettingDialog.cmbOperatorType_4.SelectedIndex = 16;
                triggerConditionSettingDialog.cmbOperatorType_4.Enabled = false;
                triggerConditionSettingDialog.rbValue_4.Enabled = false;
                triggerConditionSettingDialog.rbDevice_4.Enabled = false;
                triggerConditionSettingDialog.chkNot_4.Enabled = false;
                triggerConditionSettingDialog.chkNot_4.Checked = false;
                triggerConditionSettingDialog.txtDisplayDevice_4.Enabled = false;
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    triggerConditionSettingDialog.txtDisplayDevice_4.Text = "0";
                    txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_4, new EventArgs());
                }
            }
            else
            {
                triggerConditionSettingDialog.numInput_4.Enabled = true;
                // Re-enabling leaves combo 4 at its current index, for example still 16, so row 5
                // stays disabled until combo 4 is changed.
                triggerConditionSettingDialog.cmbOperatorType_4.Enabled = true;
                triggerConditionSettingDialog.rbValue_4.Enabled = true;
                triggerConditionSettingDialog.rbDevice_4.Enabled = true;
                triggerConditionSettingDialog.chkNot_4.Enabled = true;
                triggerConditionSettingDialog.txtDisplayDevice_4.Enabled = true;
            }

        }

        /// <summary>
        /// Row 3 version of the cascade. Choosing index 16 here sets combo 3 to 16, which in turn
        /// sets combo 4 to 16, so rows 3, 4 and 5 are disabled in one step.
        /// </summary>
        private void cmbOperatorType_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.cmbOperatorType_2.SelectedIndex == 16)
            {
                triggerConditionSettingDialog.rbValue_3.Checked = true;
                triggerConditionSettingDialog.numInput_3.Enabled = false;
                triggerConditionSettingDialog.numInput_3.Value = 0;
                triggerConditionSettingDialog.cmbOperatorType_3.SelectedIndex = 16;
                triggerConditionSettingDialog.cmbOperatorType_3.Enabled = false;
                triggerConditionSettingDialog.rbValue_3.Enabled = false;
                triggerConditionSettingDialog.rbDevice_3.Enabled = false;
                triggerConditionSettingDialog.chkNot_3.Enabled = false;
                triggerConditionSettingDialog.chkNot_3.Checked = false;
                triggerConditionSettingDialog.txtDisplayDevice_3.Enabled = false;
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    triggerConditionSettingDialog.txtDisplayDevice_3.Text = "0";
                    txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_3, new EventArgs());
                }
            }
            else
            {
                triggerConditionSettingDialog.numInput_3.Enabled = true;
                // Combo 3 keeps its index when re-enabled, so rows 4 and 5 stay disabled while it
                // remains at 16.
                triggerConditionSettingDialog.cmbOperatorType_3.Enabled = true;
                triggerConditionSettingDialog.rbValue_3.Enabled = true;
                triggerConditionSettingDialog.rbDevice_3.Enabled = true;
                triggerConditionSettingDialog.chkNot_3.Enabled = true;
                triggerConditionSettingDialog.txtDisplayDevice_3.Enabled = true;
            }
        }

        /// <summary>
        /// Nothing to toggle here: combo 1 lacks the index-16 item, and btnOk_Click reads rows 1
        /// and 2 without depending on it.
        /// </summary>
        private void cmbOperatorType_1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when rbValue_5 becomes checked; switching to device mode is handled by
        /// rbDevice_5_CheckedChanged. Non-float rows show the spinner reset to 0 and hide and clear
        /// the text box. Float rows hide the spinner and reuse the text box, without the browse
        /// button, as a value field starting at "0" and formatted by the shared LostFocus handler.
        /// </summary>
        private void rbValue_5_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbValue_5.Checked
                && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_5.Visible = true;
                triggerConditionSettingDialog.numInput_5.Value = 0;
                triggerConditionSettingDialog.txtDisplayDevice_5.Visible = false;
                triggerConditionSettingDialog.btnDisplayDevice_5.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_5.Text = string.Empty;

            }
            else if (triggerConditionSettingDialog.rbValue_5.Checked
                  && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_5.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_5.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_5.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_5.Text = "0";
                txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_5, new EventArgs());//To Bring Data in TextBox in Defualt Format

            }
        }

        /// <summary>
        /// Row 4 counterpart of rbValue_5_CheckedChanged, with the same spinner and text-box
        /// switching.
        /// </summary>
        private void rbValue_4_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbValue_4.Checked
               && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_4.Visible = true;
                triggerConditionSettingDialog.numInput_4.Value = 0;
                triggerConditionSettingDialog.txtDisplayDevice_4.Visible = false;
                triggerConditionSettingDialog.btnDisplayDevice_4.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_4.Text = string.Empty;
            }
            else if (triggerConditionSettingDialog.rbValue_4.Checked
                && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_4.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_4.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_4.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_4.Text = "0";
                txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_4, new EventArgs());//To Bring Data in TextBox in Defualt Format
            }
        }

        /// <summary>
        /// Row 3 counterpart of rbValue_5_CheckedChanged.
        /// </summary>
        private void rbValue_3_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbValue_3.Checked
                && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_3.Visible = true;
                triggerConditionSettingDialog.numInput_3.Value = 0;
                triggerConditionSettingDialog.txtDisplayDevice_3.Visible = false;
                triggerConditionSettingDialog.btnDisplayDevice_3.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_3.Text = string.Empty;
            }
            else if (triggerConditionSettingDialog.rbValue_3.Checked
                  && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_3.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_3.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_3.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_3.Text = "0";
                txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_3, new EventArgs());//To Bring Data in TextBox in Defualt Format
            }
        }

        /// <summary>
        /// Row 2 counterpart of rbValue_5_CheckedChanged.
        /// </summary>
        private void rbValue_2_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbValue_2.Checked
               && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_2.Visible = true;
                triggerConditionSettingDialog.numInput_2.Value = 0;
                triggerConditionSettingDialog.txtDisplayDevice_2.Visible = false;
                triggerConditionSettingDialog.btnDisplayDevice_2.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_2.Text = string.Empty;
            }
            else if (triggerConditionSettingDialog.rbValue_2.Checked
                && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_2.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_2.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_2.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_2.Text = "0";
                txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_2, new EventArgs());//To Bring Data in TextBox in Defualt Format
            }
        }

        /// <summary>
        /// Row 1 counterpart of rbValue_5_CheckedChanged. Because the text box is cleared in the
        /// non-float branch, switching a row to value mode discards a typed device address.
        /// </summary>
        private void rbValue_1_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbValue_1.Checked
                && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_1.Visible = true;
                triggerConditionSettingDialog.numInput_1.Value = 0;
                triggerConditionSettingDialog.txtDisplayDevice_1.Visible = false;
                triggerConditionSettingDialog.btnDisplayDevice_1.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_1.Text = string.Empty;
            }
            else if (triggerConditionSettingDialog.rbValue_1.Checked
                  && CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                triggerConditionSettingDialog.numInput_1.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_1.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_1.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_1.Text = "0";
                txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_1, new EventArgs());//To Bring Data in TextBox in Defualt Format
            }

        }

        /// <summary>
        /// Shows the text box and browse button for a device address. The spinner is hidden but
        /// keeps its value. For other data types the text box needs no clearing, because the
        /// value-mode handler already emptied it.
        /// </summary>
        private void rbDevice_5_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbDevice_5.Checked)
            {
                triggerConditionSettingDialog.numInput_5.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_5.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_5.Visible = true;
                //Clear the text box so that the user doesn't need to delete the value manually
                if (CurrentDataType == eDataType.E_DT_FLOAT32) // Clearing only for Single floats since Only Single Floats can have decimal values.
                {
                    triggerConditionSettingDialog.txtDisplayDevice_5.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Row 4 counterpart of rbDevice_5_CheckedChanged.
        /// </summary>
        private void rbDevice_4_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbDevice_4.Checked)
            {
                triggerConditionSettingDialog.numInput_4.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_4.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_4.Visible = true;
                //Clear the text box so that the user doesn't need to delete the value manually
                if (CurrentDataType == eDataType.E_DT_FLOAT32) // Clearing only for Single floats since Only Single Floats can have decimal values.
                {
                    triggerConditionSettingDialog.txtDisplayDevice_4.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Row 3 counterpart of rbDevice_5_CheckedChanged.
        /// </summary>
        private void rbDevice_3_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbDevice_3.Checked)
            {
                triggerConditionSettingDialog.numInput_3.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_3.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_3.Visible = true;
                //Clear the text box so that the user doesn't need to delete the value manually
                if (CurrentDataType == eDataType.E_DT_FLOAT32) // Clearing only for Single floats since Only Single Floats can have decimal values.
                {
                    triggerConditionSettingDialog.txtDisplayDevice_3.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Row 2 counterpart of rbDevice_5_CheckedChanged.
        /// </summary>
        private void rbDevice_2_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbDevice_2.Checked)
            {
                triggerConditionSettingDialog.numInput_2.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_2.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_2.Visible = true;
                //Clear the text box so that the user doesn't need to delete the value manually
                if (CurrentDataType == eDataType.E_DT_FLOAT32) // Clearing only for Single floats since Only Single Floats can have decimal values.
                {
                    triggerConditionSettingDialog.txtDisplayDevice_2.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Row 1 counterpart of rbDevice_5_CheckedChanged.
        /// </summary>
        private void rbDevice_1_CheckedChanged(object sender, EventArgs e)
        {
            if (triggerConditionSettingDialog.rbDevice_1.Checked)
            {
                triggerConditionSettingDialog.numInput_1.Visible = false;
                triggerConditionSettingDialog.txtDisplayDevice_1.Visible = true;
                triggerConditionSettingDialog.btnDisplayDevice_1.Visible = true;
                //Clear the text box so that the user doesn't need to delete the value manually
                if (CurrentDataType == eDataType.E_DT_FLOAT32) // Clearing only for Single floats since Only Single Floats can have decimal values.
                {
                    triggerConditionSettingDialog.txtDisplayDevice_1.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Row 1 counterpart of the browse-button handlers: an empty result keeps the typed text.
        /// </summary>
        private void btnDisplayDevice_1_Click(System.Object sender, System.EventArgs e)
        {
            var deviceAddress = DisplayTagEditor(triggerConditionSettingDialog.txtDisplayDevice_1.Text);
            if (!String.IsNullOrEmpty(deviceAddress))
            {
                triggerConditionSettingDialog.txtDisplayDevice_1.Text = deviceAddress;
            }
        }

        /// <summary>
        /// Opens the tag editor with the "ALL" filter, using the internal-device variant when
        /// isInternalDevice is set. It returns the editor's result, which the callers write back
        /// only when it is non-empty.
        /// </summary>
        private String DisplayTagEditor(String deviceAddress)
        {
            String Result = String.Empty;
            if (!isInternalDevice)
            {
                Result = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "ALL");
            }
            else
            {
                Result = NV3HelperFunctions.ShowTCEDialogForInternal(deviceAddress, "ALL");
            }
            return Result;
        }

        /// <summary>
        /// Only the operator combos need items; Init calls this once, before any combo index is
        /// set.
        /// </summary>
        private void LoadComboboxes()
        {
            LoadOperatorTypeCombobox();
        }

        private void LoadOperatorTypeCombobox()
        {
            FillComboBox(triggerConditionSettingDialog.cmbOperatorType_1);
            FillComboBox(triggerConditionSettingDialog.cmbOperatorType_2);
            FillComboBox(triggerConditionSettingDialog.cmbOperatorType_3);
            FillComboBox(triggerConditionSettingDialog.cmbOperatorType_4);
        }

        /// <summary>
        /// Appends 16 localized operator texts in a fixed order, plus a 17th "nothing" item at
        /// index 16 for combos 2 to 4. The order must match getSelectedIndexOfOperatorCombo, which
        /// maps operator symbols to these indexes, and index 16 is the chain-end value tested
        /// throughout. Items are appended rather than replaced, so a second call on the same combo
        /// would duplicate them.
        /// </summary>
        private void FillComboBox(DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx)
        {
            string conditionEqualsString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_EQUALS_TO_OPERATOR");
            string conditionGreaterThanString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_GREATER_THAN_OPERATOR");
            string conditionGreaterThanOrEqualsString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_GREATER_THAN_EQUALS_TO_OPERATOR");
            string conditionLessThanOrEqualsString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_LESS_THAN_EQUALS_TO_OPERATOR");
            string conditionLessThanString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_LESS_THAN_OPERATOR");
            string conditionNotEqualsString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_NOT_EQUALS_TO_OPERATOR");
            string conditionPlusString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_PLUS_OPERATOR");
            string conditionMinusString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_MINUS_OPERATOR");
            string conditionMultiplyString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_MULTIPLY_OPERATOR");
            string conditionDivideString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_DIVIDE_OPERATOR");
            string conditionModString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_MOD_OPERATOR");
            string conditionANDString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_AND_OPERATOR");
            string conditionORString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_OR_OPERATOR");
            string conditionDeleteString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_DEGREE_OF_OPERATOR");
            string conditionDoubleGreaterThanString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_DOUBLE_GREATER_THAN_OPERATOR");
            string conditionDoubleLessThanString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_DOUBLE_LESS_THAN_OPERATOR");
            string conditionNothingString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_NOTHING_OPERATOR");


            comboBoxEx.Items.Add(conditionEqualsString);
            comboBoxEx.Items.Add(conditionGreaterThanString);
            comboBoxEx.Items.Add(conditionGreaterThanOrEqualsString);
            comboBoxEx.Items.Add(conditionLessThanOrEqualsString);
            comboBoxEx.Items.Add(conditionLessThanString);
            comboBoxEx.Items.Add(conditionNotEqualsString);
            comboBoxEx.Items.Add(conditionPlusString);
            comboBoxEx.Items.Add(conditionMinusString);
            comboBoxEx.Items.Add(conditionMultiplyString);
            comboBoxEx.Items.Add(conditionDivideString);
            comboBoxEx.Items.Add(conditionModString);
            comboBoxEx.Items.Add(conditionANDString);
            comboBoxEx.Items.Add(conditionORString);
            comboBoxEx.Items.Add(conditionDeleteString);
            comboBoxEx.Items.Add(conditionDoubleGreaterThanString);
            comboBoxEx.Items.Add(conditionDoubleLessThanString);
            // Combo 1 gets no "nothing" item, so its indexes run from 0 to 15 and it cannot end
            // the chain.
            if (comboBoxEx != triggerConditionSettingDialog.cmbOperatorType_1)
            {
                comboBoxEx.Items.Add(conditionNothingString);
            }
        }

        /// <summary>
        /// Localizes the form, sets the five spinner ranges, then loads the rows. A blank
        /// conditionValue gives the default layout. Otherwise rows come from the chosen CDC list
        /// pair when both lists have entries, or from tokenizing conditionValue when either list is
        /// empty.
        /// </summary>
        private void SetDialogueInfo()
        {
            bool isFromString = false;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(triggerConditionSettingDialog);
            SetRanges(triggerConditionSettingDialog.numInput_1);
            SetRanges(triggerConditionSettingDialog.numInput_2);
            SetRanges(triggerConditionSettingDialog.numInput_3);
            SetRanges(triggerConditionSettingDialog.numInput_4);
            SetRanges(triggerConditionSettingDialog.numInput_5);
            // Trim requires a non-null conditionValue. A blank string selects the defaults and
            // leaves the CDC lists unread.
            if (string.IsNullOrEmpty(conditionValue.Trim()))
            {
                // Default layout: row 1 in value mode with the first operator, row 2 in value mode
                // at 0, and combo 2 at 16, whose handler disables rows 3 to 5 through the cascade.
                triggerConditionSettingDialog.rbValue_1.Checked = true;
                triggerConditionSettingDialog.cmbOperatorType_1.SelectedIndex = 0;

                triggerConditionSettingDialog.rbValue_2.Checked = true;
                triggerConditionSettingDialog.cmbOperatorType_2.SelectedIndex = 16;
                triggerConditionSettingDialog.numInput_2.Value = 0;
                return;
            }
            else
            {
                List<sTriggerOperatorInfo> arrOperators = new List<sTriggerOperatorInfo>();
                List<sTriggerOperandInfo> arrOperands = new List<sTriggerOperandInfo>();
                if (isFromVisibleCondition)
                {
                    // Both lists must have entries; for example, an operand list with no operators
                    // falls back to parsing the string.
                    if (objTriggerConditionSettingsCDC.arrVisibleOperands.Count > 0 && objTriggerConditionSettingsCDC.arrVisibleOperators.Count > 0)
                    {
                        arrOperands = objTriggerConditionSettingsCDC.arrVisibleOperands;
                        arrOperators = objTriggerConditionSettingsCDC.arrVisibleOperators;
                    }
                    else
                    {
                        // No usable lists, so the rows come from parsing conditionValue and the
                        // list loops below are skipped.
                        SetDialogueInfoFromString();
                        isFromString = true;
                    }
                }
                else
                {
                    if (objTriggerConditionSettingsCDC.arrInputOperands.Count > 0 && objTriggerConditionSettingsCDC.arrInputOperators.Count > 0)
                    {
                        arrOperands = objTriggerConditionSettingsCDC.arrInputOperands;
                        arrOperators = objTriggerConditionSettingsCDC.arrInputOperators;
                    }
                    else
                    {
                        SetDialogueInfoFromString();
                        isFromString = true;
                    }
                }
                // List path. Operators are set before operands because setting a combo to 16
                // resets the following rows to value 0; filling the operands afterwards keeps them
                // from being wiped.
                if (!isFromString)
                {
                    for (int i = 0; i < arrOperators.Count; i++)
                    {
                        sTriggerOperatorInfo operatorObj = new sTriggerOperatorInfo();
                        operatorObj = arrOperators[i];
                        // Each pass selects the stored operator in combo i+1 and provisionally
                        // sets combo i+2 to the "nothing" item, which the next pass overwrites.
                        // Example: operators [a, b] give combo 1 = a, combo 2 = b, combo 3 = 16,
                        // leaving rows 4 and 5 disabled. For i+2 = 5, setOperator has no case and
                        // does nothing.
                        setOperator(operatorObj.m_sOperator, i + 1);
                        //need this for operator default set
                        setOperator("", i + 2);
                    }
                    // Operand i is loaded into row i+1, and the NOT box follows m_eNotOperator.
                    for (int i = 0; i < arrOperands.Count; i++)
                    {
                        sTriggerOperandInfo objOperand = new sTriggerOperandInfo();
                        objOperand = arrOperands[i];
                        if (objOperand.m_eTriggerOperand == eTriggerOperandType.E_OPERAND_VALUE)
                        {
                            // Value operands load from their stored text m_sVal; device operands
                            // load from strDeviceID.
                            setOperand(objOperand.m_sVal, i + 1, true);
                        }
                        else
                        {
                            setOperand(objOperand.strDeviceID, i + 1, false);
                        }
                        if (objOperand.m_eNotOperator == eCheckState.E_CHECKED)
                        {
                            setNotValue(i + 1, true);
                        }
                        else
                        {
                            setNotValue(i + 1, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows from conditionValue with a one-pass character scanner. Operand text
        /// collects in strRV and operator characters in strSubExp, and setOperandAndOperator stores
        /// each finished pair under counter 1 to 5. Whitespace is dropped, '~' ticks a NOT box, and
        /// a '-' right after an operator starts the next operand as its sign. The stored pieces are
        /// then pushed into the rows.
        /// </summary>
        private void SetDialogueInfoFromString()
        {
            string strRV = string.Empty;
            // isLenB means an operator character has followed the current operand but the pair is
            // not yet stored. loop2 is true while waiting for the first character of an operand
            // and false once inside one.
            bool isLenB = false;
            bool loop2 = true;
            //counter for number of operand set
            int counter = 1;
            string strSubExp;

            // Operands of this kind are rewritten through the DRAVEVIO helper before tokenizing. The
            // whole condition is then treated as a single bracketed device.
            if (objTriggerConditionSettingsCDC.arrInputOperands.Count > 0 && !string.IsNullOrEmpty(objTriggerConditionSettingsCDC.arrInputOperands[0].strDeviceID) && NV3HelperFunctions.IsDRAVEVIOString(objTriggerConditionSettingsCDC.arrInputOperands[0].strDeviceID))
            {

            string tStrVal = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(conditionValue);
            tStrVal = TCE.Core.DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(tStrVal);
            conditionValue = "[" + tStrVal + "]";

            }
            // State is reset after the optional rewrite, so the scan starts waiting for an operand
            // at counter 1.
            strSubExp = string.Empty;
            strRV = string.Empty;
            isLenB = false;
            loop2 = true;
            counter = 1;
            // Trace for "[D10]>=100": the characters '[' through ']' build strRV "[D10]", '>'
            // opens strSubExp, and '=' completes ">=" and stores operand 1 with operator 1, making
            // counter 2. Then "100" collects in strRV, and the call after the loop stores operand
            // 2 with an empty operator.
            foreach (char lpStrC in conditionValue)
            {

                switch (lpStrC)
                {
                    // Characters that can form operators. Depending on state, one of them is the
                    // second character of a two-character operator, the sign of the next operand,
                    // the first character of an operand, or the first character of an operator.
                    case '!':
                    case '=':
                    case '+':
                    case '-':
                    case '*':
                    case '/':
                    case '%':
                    case '<':
                    case '>':
                    case '&':
                    case '|':
                    case '^':
                        // An operator character already follows a complete operand.
                        if (isLenB == true && loop2 == false)
                        {
                            // A '-' here is read as the next operand's sign, not as a second
                            // operator character. The pending pair is stored and "-" starts the
                            // new operand. Trace for "5>-3": operand 1 "5", operator 1 ">",
                            // operand 2 "-3".
                            if (lpStrC.ToString() == "-")
                            {
                                if (isLenB)
                                {
                                    setOperandAndOperator(strRV, strSubExp, counter);
                                    counter++;
                                    strSubExp = string.Empty;
                                    strRV = string.Empty;
                                    isLenB = false;
                                    loop2 = true;
                                    strRV += lpStrC;
                                }
                                else
                                {
                                    strRV += lpStrC;
                                    loop2 = false;
                                }
                            }
                            else
                            {
                                // Any other character completes a two-character operator such as
                                // ">=" or "<<", and the pair is stored at once.
                                strSubExp += lpStrC;
                                setOperandAndOperator(strRV, strSubExp, counter);
                                counter++;
                                strSubExp = string.Empty;
                                strRV = string.Empty;
                                isLenB = false;
                                loop2 = true;
                            }
                        }
                        else if (loop2 == true)
                        {
                            if (isLenB)
                            {
                                setOperandAndOperator(strRV, strSubExp, counter);
                                counter++;
                                strSubExp = string.Empty;
                                strRV = string.Empty;
                                isLenB = false;
                                loop2 = true;
                                strRV += lpStrC;
                            }
                            else
                            {
                                // At the start of an operand, an operator character becomes part
                                // of the operand; a leading '-' in "-5>3" gives operand 1 "-5".
                                strRV += lpStrC;
                                loop2 = false;
                            }
                        }
                        else
                        {
                            // First operator character after an operand. It waits here until the
                            // next character shows whether the operator has one character or two.
                            strSubExp = lpStrC.ToString();
                            isLenB = true;
                        }
                        break;
                    // Ticks the NOT box of the row numbered by counter at that moment; the '~'
                    // itself is not added to any operand text.
                    case '~':
                        setNotValue(counter, true);
                        break;
                    // Ordinary characters such as brackets, letters and digits; whitespace is
                    // skipped without changing state.
                    default:
                        if (!string.IsNullOrEmpty(lpStrC.ToString().Trim()))
                        {
                            // A pending one-character operator is completed by the first character
                            // of the next operand. The pair is stored, counter advances, and this
                            // character starts the new operand.
                            if (isLenB == true)
                            {
                                setOperandAndOperator(strRV, strSubExp, counter);
                                counter++;
                                strSubExp = string.Empty;
                                strRV = string.Empty;
                                isLenB = false;
                                loop2 = true;
                                strRV += lpStrC;
                            }
                            else
                            {
                                strRV += lpStrC;
                                loop2 = false;
                            }
                        }
                        break;
                }
            }
            // Stores the last operand, normally with an empty operator because nothing followed
            // it.
            setOperandAndOperator(strRV, strSubExp, counter);

            // An empty first operator means the text had no operator after operand 1. In that case
            // no operand row is filled from the text, while combos 2 to 4 still get the "nothing"
            // item through the calls below.
            if (!string.IsNullOrEmpty(conditionOperator_1))
            {
                setOperand(operand_1, 1);
                setOperator(conditionOperator_1, 1);
                setOperand(operand_2, 2);
            }
            // Both branches set combo 2, where an empty operator selects index 16; only a real
            // operator fills row 3. Combos 3 and 4 work the same way. Combo N is set before row
            // N+1, so the index-16 reset cannot overwrite the loaded operand.
            if (!string.IsNullOrEmpty(conditionOperator_2))
            {
                setOperator(conditionOperator_2, 2);
                setOperand(operand_3, 3);
            }
            else
            {
                setOperator(conditionOperator_2, 2);
            }
            if (!string.IsNullOrEmpty(conditionOperator_3))
            {
                setOperator(conditionOperator_3, 3);
                setOperand(operand_4, 4);
            }
            else
            {
                setOperator(conditionOperator_3, 3);
            }
            if (!string.IsNullOrEmpty(conditionOperator_4))
            {
                setOperator(conditionOperator_4, 4);
                setOperand(operand_5, 5);
            }
            else
            {
                setOperator(conditionOperator_4, 4);
            }
        }

        /// <summary>
        /// Sets the NOT box of row 1 to 5. Other numbers, such as a scanner counter past 5, are
        /// ignored.
        /// </summary>
        private void setNotValue(int number, bool state)
        {
            switch (number)
            {
                case 1:
                    triggerConditionSettingDialog.chkNot_1.Checked = state;
                    break;
                case 2:
                    triggerConditionSettingDialog.chkNot_2.Checked = state;
                    break;
                case 3:
                    triggerConditionSettingDialog.chkNot_3.Checked = state;
                    break;
                case 4:
                    triggerConditionSettingDialog.chkNot_4.Checked = state;
                    break;
                case 5:
                    triggerConditionSettingDialog.chkNot_5.Checked = state;
                    break;
            }
        }

        /// <summary>
        /// Maps an operator symbol to its combo index and selects it in combo 1 to 4; numbers
        /// outside 1 to 4 are ignored. Selecting an index raises the combo's SelectedIndexChanged
        /// handler, so an empty or unknown symbol, which maps to 16, disables the following rows.
        /// </summary>
        private void setOperator(string conditionOperator, int number)
        {
            int index = getSelectedIndexOfOperatorCombo(conditionOperator);
            switch (number)
            {
                case 1:
                    triggerConditionSettingDialog.cmbOperatorType_1.SelectedIndex = index;
                    break;
                case 2:
                    triggerConditionSettingDialog.cmbOperatorType_2.SelectedIndex = index;
                    break;
                case 3:
                    triggerConditionSettingDialog.cmbOperatorType_3.SelectedIndex = index;
                    break;
                case 4:
                    triggerConditionSettingDialog.cmbOperatorType_4.SelectedIndex = index;
                    break;

            }
        }
        /// <summary>
        /// Formats a float value box in place. It acts only when the sender is a row's text box and
        /// that row is in value mode; device rows and non-numeric text are left untouched. Blank
        /// text becomes "0.0000e+000", and a parsable number is rewritten with the invariant
        /// #.0000#e+000 pattern: 12.5 becomes "1.2500e+001".
        /// </summary>
        protected void SetDefualtDataForFloatInMinMax(object sender)
        {
            string strEntry = string.Empty;
            // strEntry stays empty when the sender's row is in device mode. The blank-text branch
            // below also requires value mode, so nothing changes for device rows.
            if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_1) && triggerConditionSettingDialog.rbValue_1.Checked) { strEntry = triggerConditionSettingDialog.txtDisplayDevice_1.Text; }
            else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_2) && triggerConditionSettingDialog.rbValue_2.Checked) { strEntry = triggerConditionSettingDialog.txtDisplayDevice_2.Text; }
            else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_3) && triggerConditionSettingDialog.rbValue_3.Checked) { strEntry = triggerConditionSettingDialog.txtDisplayDevice_3.Text; }
            else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_4) && triggerConditionSettingDialog.rbValue_4.Checked) { strEntry = triggerConditionSettingDialog.txtDisplayDevice_4.Text; }
            else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_5) && triggerConditionSettingDialog.rbValue_5.Checked) { strEntry = triggerConditionSettingDialog.txtDisplayDevice_5.Text; }

            // Blank text in a value row gets the zero string, and the return skips the numeric
            // branch.
            if (String.IsNullOrWhiteSpace(strEntry))
            {
                //Default as per NV4-432
                if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_1) && triggerConditionSettingDialog.rbValue_1.Checked) { triggerConditionSettingDialog.txtDisplayDevice_1.Text = "0.0000e+000"; return; }
                if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_2) && triggerConditionSettingDialog.rbValue_2.Checked) { triggerConditionSettingDialog.txtDisplayDevice_2.Text = "0.0000e+000"; return; }
                if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_3) && triggerConditionSettingDialog.rbValue_3.Checked) { triggerConditionSettingDialog.txtDisplayDevice_3.Text = "0.0000e+000"; return; }
                if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_4) && triggerConditionSettingDialog.rbValue_4.Checked) { triggerConditionSettingDialog.txtDisplayDevice_4.Text = "0.0000e+000"; return; }
                if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_5) && triggerConditionSettingDialog.rbValue_5.Checked) { triggerConditionSettingDialog.txtDisplayDevice_5.Text = "0.0000e+000"; return; }
            }
            else
            {
                double result = 0;
                if (Double.TryParse(strEntry, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result))
                {
                    result = Double.Parse(strEntry, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);

                    if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_1) && triggerConditionSettingDialog.rbValue_1.Checked)
                    {
                        // The pattern gives one integer digit, four fixed decimals, a fifth
                        // decimal only when it is non-zero, and a signed three-digit exponent.
                        strEntry = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.0000#e+000}", result);
                        triggerConditionSettingDialog.txtDisplayDevice_1.Text = strEntry;
                        return;
                    }
                    else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_2) && triggerConditionSettingDialog.rbValue_2.Checked)
                    {
                        strEntry = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.0000#e+000}", result);
                        triggerConditionSettingDialog.txtDisplayDevice_2.Text = strEntry;
                        return;
                    }
                    else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_3) && triggerConditionSettingDialog.rbValue_3.Checked)
                    {
                        strEntry = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.0000#e+000}", result);
                        triggerConditionSettingDialog.txtDisplayDevice_3.Text = strEntry;
                        return;
                    }
                    else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_4) && triggerConditionSettingDialog.rbValue_4.Checked)
                    {
                        strEntry = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.0000#e+000}", result);
                        triggerConditionSettingDialog.txtDisplayDevice_4.Text = strEntry;
                        return;
                    }
                    else if (sender.Equals((object)triggerConditionSettingDialog.txtDisplayDevice_5) && triggerConditionSettingDialog.rbValue_5.Checked)
                    {
                        strEntry = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.0000#e+000}", result);
                        triggerConditionSettingDialog.txtDisplayDevice_5.Text = strEntry;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Converts an operator symbol to the index of the matching FillComboBox item. Single and
        /// doubled forms of '=', '&amp;' and '|' are both accepted. Anything else, including an
        /// empty string, gives 16, the "nothing" item of combos 2 to 4.
        /// </summary>
        private int getSelectedIndexOfOperatorCombo(string conditionOperator)
        {
            int returnValue = -1;
            switch (conditionOperator)
            {
                case "=":
                case "==":
                    returnValue = 0;
                    break;
                case ">":
                    returnValue = 1;
                    break;
                case ">=":
                    returnValue = 2;
                    break;
                case "<=":
                    returnValue = 3;
                    break;
                case "<":
                    returnValue = 4;
                    break;
                case "!=":
                    returnValue = 5;
                    break;
                case "+":
                    returnValue = 6;
                    break;
                case "-":
                    returnValue = 7;
                    break;
                case "*":
                    returnValue = 8;
                    break;
                case "/":
                    returnValue = 9;
                    break;
                case "%":
                    returnValue = 10;
                    break;
                case "&":
                case "&&":
                    returnValue = 11;
                    break;
                case "|":
                case "||":
                    returnValue = 12;
                    break;
                case "^":
                    returnValue = 13;
                    break;
                case ">>":
                    returnValue = 14;
                    break;
                case "<<":
                    returnValue = 15;
                    break;
                default:
                    returnValue = 16;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Loads a row from tokenizer text. Text that parses as an int is a value: non-float rows
        /// clamp it into the spinner's range, and float rows copy it into the text box and format
        /// it. Other text is treated as a device address with its brackets removed. Example for
        /// SignInteger, range -32768 to 32767: "40000" selects value mode with 32767.
        /// </summary>
        private void setOperand(string operand, int number)
        {
            int value = 0;
            bool checkValue = false;
            // Only text that int.TryParse accepts counts as a value; anything else takes the
            // device branch.
            if (int.TryParse(operand, out value))
            {
                checkValue = true;
            }
            switch (number)
            {
                case 1:
                    if (checkValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_1.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_1.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_1.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_1.Maximum;
                        }
                        // The radio is checked before the value is set, because its handler resets
                        // the spinner to 0.
                        triggerConditionSettingDialog.rbValue_1.Checked = true;
                        triggerConditionSettingDialog.numInput_1.Value = value;
                    }
                    else if (checkValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        // Radio first, then text, then format. Reversing this would let
                        // rbValue_1_CheckedChanged replace the loaded text with "0".
                        triggerConditionSettingDialog.rbValue_1.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_1.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_1, new EventArgs());

                    }
                    else
                    {
                        // The device text is written after the radio is checked, because
                        // rbDevice_1_CheckedChanged clears the box for float rows.
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand);
                        triggerConditionSettingDialog.rbDevice_1.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_1.Text = operand;
                    }
                    break;
                // Rows 2 to 5 repeat the row 1 logic on their own controls.
                case 2:
                    if (checkValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_2.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_2.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_2.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_2.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_2.Checked = true;
                        triggerConditionSettingDialog.numInput_2.Value = value;
                    }
                    else if (checkValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_2.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_2.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_2, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand);
                        triggerConditionSettingDialog.rbDevice_2.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_2.Text = operand;
                    }
                    break;
                case 3:
                    if (checkValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_3.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_3.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_3.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_3.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_3.Checked = true;
                        triggerConditionSettingDialog.numInput_3.Value = value;
                    }
                    else if (checkValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_3.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_3.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_3, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand);
                        triggerConditionSettingDialog.rbDevice_3.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_3.Text = operand;
                    }
                    break;
                case 4:
                    if (checkValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_4.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_4.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_4.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_4.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_4.Checked = true;
                        triggerConditionSettingDialog.numInput_4.Value = value;
                    }
                    else if (checkValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_4.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_4.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_4, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand);
                        triggerConditionSettingDialog.rbDevice_4.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_4.Text = operand;
                    }
                    break;
                case 5:
                    if (checkValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_5.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_5.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_5.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_5.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_5.Checked = true;
                        triggerConditionSettingDialog.numInput_5.Value = value;
                    }
                    else if (checkValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_5.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_5.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_5, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand);
                        triggerConditionSettingDialog.rbDevice_5.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_5.Text = operand;
                    }
                    break;
            }
        }
        /// <summary>
        /// Loads a row from a CDC operand, with isValue taken from the operand type rather than
        /// inferred from the text. Non-float values are parsed as int, where a failed parse gives
        /// 0, and then clamped to the spinner's range. Float values keep their stored text and are
        /// reformatted.
        /// </summary>
        private void setOperand(string operand, int number, bool isValue)
        {
            int value = 0;
            if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
            {
                int.TryParse(operand, out value);
            }
            switch (number)
            {
                case 1:
                    // Same ordering as the other overload: the radio is checked before the value
                    // or text is written, so its handler's reset does not overwrite the loaded
                    // content.
                    if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_1.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_1.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_1.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_1.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_1.Checked = true;
                        triggerConditionSettingDialog.numInput_1.Value = value;
                    }
                    else if (isValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_1.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_1.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_1, new EventArgs());

                    }
                    else
                    {
                        // Device IDs from the CDC pass through two helper conversions before
                        // display, unlike the tokenizer path in the other overload, which only
                        // strips brackets.
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand, true);
                        triggerConditionSettingDialog.rbDevice_1.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_1.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operand, true);
                    }
                    break;
                // Rows 2 to 5 repeat the row 1 logic on their own controls.
                case 2:
                    if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_2.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_2.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_2.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_2.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_2.Checked = true;
                        triggerConditionSettingDialog.numInput_2.Value = value;
                    }
                    else if (isValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_2.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_2.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_2, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand, true);
                        triggerConditionSettingDialog.rbDevice_2.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_2.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operand, true);
                    }
                    break;
                case 3:
                    if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_3.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_3.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_3.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_3.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_3.Checked = true;
                        triggerConditionSettingDialog.numInput_3.Value = value;
                    }
                    else if (isValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_3.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_3.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_3, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand, true);
                        triggerConditionSettingDialog.rbDevice_3.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_3.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operand, true);
                    }
                    break;
                case 4:
                    if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_4.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_4.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_4.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_4.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_4.Checked = true;
                        triggerConditionSettingDialog.numInput_4.Value = value;
                    }
                    else if (isValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_4.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_4.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_4, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand, true);
                        triggerConditionSettingDialog.rbDevice_4.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_4.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operand, true);
                    }
                    break;
                case 5:
                    if (isValue && CurrentDataType != eDataType.E_DT_FLOAT32)
                    {
                        if (value < triggerConditionSettingDialog.numInput_5.Minimum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_5.Minimum;
                        }
                        else if (value > triggerConditionSettingDialog.numInput_5.Maximum)
                        {
                            value = (int)triggerConditionSettingDialog.numInput_5.Maximum;
                        }
                        triggerConditionSettingDialog.rbValue_5.Checked = true;
                        triggerConditionSettingDialog.numInput_5.Value = value;
                    }
                    else if (isValue && CurrentDataType == eDataType.E_DT_FLOAT32)
                    {

                        triggerConditionSettingDialog.rbValue_5.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_5.Text = operand;
                        txtDisplayDevice_1_LostFocus(triggerConditionSettingDialog.txtDisplayDevice_5, new EventArgs());

                    }
                    else
                    {
                        operand = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(operand, true);
                        triggerConditionSettingDialog.rbDevice_5.Checked = true;
                        triggerConditionSettingDialog.txtDisplayDevice_5.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(operand, true);
                    }
                    break;

            }
        }

        /// <summary>
        /// Stores one scanned operand and the operator after it under counter 1 to 5. Counter 5
        /// keeps the operand only, since there is no fifth operator. Counters above 5 are ignored,
        /// so text beyond five operands is dropped.
        /// </summary>
        private void setOperandAndOperator(string operand, string conditionOperator, int counter)
        {
            switch (counter)
            {
                case 1:
                    this.operand_1 = operand;
                    this.conditionOperator_1 = conditionOperator;
                    break;
                case 2:
                    this.operand_2 = operand;
                    this.conditionOperator_2 = conditionOperator;
                    break;
                case 3:
                    this.operand_3 = operand;
                    this.conditionOperator_3 = conditionOperator;
                    break;
                case 4:
                    this.operand_4 = operand;
                    this.conditionOperator_4 = conditionOperator;
                    break;
                case 5:
                    this.operand_5 = operand;
                    break;
            }
        }
        #endregion
    }
}
