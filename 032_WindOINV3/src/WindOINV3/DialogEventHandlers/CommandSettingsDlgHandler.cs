/*
 * Runs a modal dialog for editing one user communication command. The constructor clones the given
 * command settings and their trigger condition settings, builds the dialog, wires its events and
 * shows it; every later edit goes to those copies. Event handlers keep the data item list, the
 * command type radio buttons, the trigger type and data type combos and the enable state of the
 * controls in step with the cloned command. On OK the copies pass a fixed chain of checks, are
 * written back, and the trigger condition is registered either with the global trigger condition
 * manager or with a temporary map, depending on how the dialog was opened. ShowDialog blocks
 * inside the constructor, so callers read ResultCommandCDC and the dialog's DialogResult only
 * after the constructor has returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Controls;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.TriggerConditionManager;
using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    ///     WNV Designer Command Settings Dialog Handler Class, Interacts with Command Settings Dialog for required operations.
    /// </summary>
    internal class CommandSettingsDlgHandler
    {
        #region Private Variables

        /// <summary>
        /// Backing store of the StringCondition property; no method in this class reads or writes
        /// it otherwise.
        /// </summary>
        private string sCondition = string.Empty;

        /// <summary>
        /// Text of the latest command size from GetUserDataCommandSize, refreshed by
        /// InitDialogSetting and UpdateSizeLabel just before it is appended to the size label.
        /// </summary>
        private string size = string.Empty;

        /// <summary>
        /// The dialog created in OnInitDialog; every handler reaches the controls through the
        /// CommandSettingsDialog property, so no handler may run before OnInitDialog has assigned
        /// it.
        /// </summary>
        private CommandSettingsDialog mCommandSettingsDialog;

        /// <summary>
        /// Working copy of the command. The constructor stores a clone here, and btnAdd_Click and
        /// btnEdit_Click replace it with the command returned by a data settings dialog that ends
        /// with OK.
        /// </summary>
        private CommandSettingCDC m_pCommandSettingCDC;

        /// <summary>
        /// Remembers the device text while the selected trigger type is While ON or While OFF;
        /// txtDevice_TextChanged is the only place that assigns it.
        /// </summary>
        private string deviceName;

        /// <summary>
        /// Starts at -1 in the constructor and is otherwise only exposed through
        /// CurTriggerSelection.
        /// </summary>
        private int iCurTriggerSelection;

        /// <summary>
        /// Starts as E_INVALID_HOSTTYPE in the constructor and is otherwise only exposed through
        /// CurrentHostType.
        /// </summary>
        private eHostType eCurrentHostType;

        /// <summary>
        /// Cloned trigger condition settings edited by the trigger controls. It is loaded in the
        /// constructor, filled from the controls by UpdateTriggerConditionTabDataInCDC during OK,
        /// and registered back by one of the two Register methods.
        /// </summary>
        private TriggerConditionSettingCDC objTriggerConditionSettingCDC;

        /// <summary>
        /// Handler of the condition editor opened by btnDeviceCondition_Click; it is kept in a
        /// field so triggerConditionSettingDialogue_FormClosing can read isFromOk and
        /// conditionValue when that editor closes.
        /// </summary>
        private TriggerConditionSettingsDialogHandler triggerConditionSettingsHandler;

        /// <summary>
        /// Data type chosen in cmbDataType, kept current by cmbDataType_SelectedIndexChanged and
        /// passed to the condition check and the condition editor; until the combo first raises
        /// that event it holds the enum's default value.
        /// </summary>
        protected eDataType currentDataType;

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets Command Setting CDC that contains Command Setting is to be edited and update back.
        /// </summary>
        /// <value>The result command CDC.</value>
        public CommandSettingCDC ResultCommandCDC
        {
            // Callers read this after the constructor returns; it is the clone made there, or the
            // command handed back by a data settings dialog, never the object the caller passed
            // in.
            get
            {
                return m_pCommandSettingCDC;
            }

            set
            {
                m_pCommandSettingCDC = value;
            }
        }

        /// <summary>
        ///     Gets or sets the command settings dialog.
        /// </summary>
        /// <value>The command settings dialog.</value>
        public CommandSettingsDialog CommandSettingsDialog
        {
            get
            {
                return mCommandSettingsDialog;
            }

            set
            {
                mCommandSettingsDialog = value;
            }
        }

        /// <summary>
        ///     Gets or sets the string condition.
        /// </summary>
        /// <value>The string condition.</value>
        public string StringCondition
        {
            get
            {
                return sCondition;
            }

            set
            {
                sCondition = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        ///     Gets or sets the current trigger selection.
        /// </summary>
        /// <value>The current trigger selection.</value>
        public int CurTriggerSelection
        {
            get
            {
                return iCurTriggerSelection;
            }

            set
            {
                iCurTriggerSelection = value;
            }
        }

        /// <summary>
        ///     Gets or sets the type of the current host.
        /// </summary>
        /// <value>The type of the current host.</value>
        public eHostType CurrentHostType
        {
            get
            {
                return eCurrentHostType;
            }

            set
            {
                eCurrentHostType = value;
            }
        }
        /// <summary>
        /// True only while triggerConditionSettingDialogue_FormClosing writes the editor's result
        /// into txtDevice, so that the TextChanged handler keeps the operand and operator lists the
        /// editor has just built.
        /// </summary>
        private bool isFromTriggerConditionFormClosing;

        /// <summary>
        /// True when the current OI type enables inching or the caller forces it with
        /// isAlwaysShowInching; it decides whether the inching radio button, the membrane key label
        /// and the membrane key combo are shown at all.
        /// </summary>
        private bool isInchingEnabled;

        /// <summary>
        /// Taken from the constructor argument; together with isInchingEnabled it decides whether
        /// the inching radio button can be clicked (see EnableDisableControls).
        /// </summary>
        private bool isInchingUsed;

        /// <summary>
        /// Chooses where the trigger condition settings come from and go back to: true uses the
        /// global TriggerConditionManager, false uses the temporary map in WNVScreenEntityManager.
        /// </summary>
        private bool isOpenedCommandSettingsFromProtocol;
        #endregion

        #region  Constructors and Destructors

        /// <summary>
        ///     Sets the trigger condition setting values and also initialize the command settings dialog
        /// </summary>
        public CommandSettingsDlgHandler(CommandSettingCDC objCommandSettingCDC, bool isProtocolInchingUsed, bool isAlwaysShowInching = false, bool isInvokeFromProtocol = false)
        {
            // With a null command nothing is set up and no dialog is created or shown, so
            // ResultCommandCDC and CommandSettingsDialog stay null.
            if (objCommandSettingCDC != null)
            {
                // The non-short-circuit | on two bools evaluates both sides; the result is true
                // when either the OI type enables inching or the caller asks to always show it.
                isInchingEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled() | isAlwaysShowInching;
                isInchingUsed = isProtocolInchingUsed;
                isOpenedCommandSettingsFromProtocol = isInvokeFromProtocol;

                // Runs before any trigger condition script is fetched below and before the dialog
                // opens, so the script helpers are registered with the current symbol table for
                // everything that follows.
                NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
                // All edits go to this clone, so closing the dialog without OK leaves the caller's
                // command as it was.
                ResultCommandCDC = (CommandSettingCDC)objCommandSettingCDC.Clone();
                CurTriggerSelection = -1;
                CurrentHostType = eHostType.E_INVALID_HOSTTYPE;
                // Both branches clone the stored settings so that edits made in the dialog reach
                // the store only through the Register call in btnOk_Click; the protocol branch
                // looks them up by DeviceORTriggerCondtnID, the other branch by the trigger
                // condition CDC itself.
                if (isOpenedCommandSettingsFromProtocol)
                {
                    objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)TriggerConditionManager.TriggerConditionManager.Default
                            .GetTriggerConditionSettingCDC(ResultCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID)
                            .Clone();
                    // For a fixed period trigger, InputCondition holds the period text and is
                    // kept; for every other trigger type it is replaced by the condition script
                    // fetched for the same id with the flag true.
                    if (objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.FIXED_PERIOD)
                    {
                        objTriggerConditionSettingCDC.InputCondition = TriggerConditionManager.TriggerConditionManager.Default
                            .GetTriggerConditionScript(
                                ResultCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID,
                                true);
                    }
                }
                else
                {
                    // Same loading rule as the protocol branch, but read from the temporary map
                    // that btnOk_Click later writes back to through
                    // RegisterTriggerCondtnToTempMap.
                    objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(ResultCommandCDC.objTriggerConditionCDC)
                        .Clone();
                    if (objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.FIXED_PERIOD)
                    {
                        objTriggerConditionSettingCDC.InputCondition = WNVScreenEntityManager.Default
                            .GetTriggerConditionScriptForTempMap(
                                ResultCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID,
                                true);
                    }
                }
                // Called last, after both settings objects are ready, because InitDialogSetting
                // reads ResultCommandCDC and objTriggerConditionSettingCDC; OnInitDialog blocks in
                // ShowDialog, so the constructor returns only after the dialog has closed.
                OnInitDialog();
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        ///     Initializes the dialog and shows the dialog.
        /// </summary>
        private void OnInitDialog()
        {
            // The factory builds whichever dialog type was set last, so DialogType must be
            // assigned right before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.CommandSettingsDialog;
            CommandSettingsDialog = (CommandSettingsDialog)DialogFactory.Default.CreateDialog();
            // The title is placed in the Tag as a TXT= entry with the resource text before
            // UpdateStrings applies the language strings to the dialog and its controls.
            CommandSettingsDialog.Tag = "TXT=" +
                                        XMLResourceManager.Default.GetMLString("WNV_USERCOMM_COMMAND_SETTING_50");
            MultiLanguage.Default.UpdateStrings(CommandSettingsDialog);
            Point location;
            Size size;
            // Restores the position and size saved under COMMANDSETTINGSDIALOGSTATE in
            // NV4PREFERENCES.INI by CommandSettingsDialog_FormClosing; StartPosition must be
            // Manual or Windows Forms ignores the Location when the form is shown.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size,
                "COMMANDSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                CommandSettingsDialog.StartPosition = FormStartPosition.Manual;
                CommandSettingsDialog.Location = location;
                CommandSettingsDialog.Size = size;
            }

            // Events are attached before InitDialogSetting so that checking a command type radio
            // button there raises TypeCheckBox_CheckedChanged, which fills the trigger type combo
            // and sets the control states for the loaded command.
            SubscribeEvents();
            InitDialogSetting();
            // Applied after InitDialogSetting and before ShowDialog, so the device text boxes use
            // the configured input mode as soon as the dialog appears.
            SetDeviceImeModeFromAutoChangeIME();
            // Blocks until the dialog closes; the OK path in btnOk_Click and the FormClosing
            // handler both run inside this call.
            CommandSettingsDialog.ShowDialog();
        }

        /// <summary>
        /// Copies the IME mode from the auto change IME setting to the three device text boxes so
        /// that device names are typed in the configured input mode.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode configImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            CommandSettingsDialog.txtDeviceCompleted.ImeMode = configImeMode;
            CommandSettingsDialog.txtStatusDevice.ImeMode = configImeMode;
            CommandSettingsDialog.txtDevice.ImeMode = configImeMode;
        }

        /// <summary>
        /// Subscribes events of controls.
        /// </summary>
        private void SubscribeEvents()
        {
            // Each handler is attached once per dialog; the trigger condition controls are wired
            // separately and later, in TriggerCoditiontabpageSubscribeEvents.
            CommandSettingsDialog.btnEdit.Click += btnEdit_Click;
            CommandSettingsDialog.btnCompleteDevice.Click += btnCompleteDevice_Click;
            CommandSettingsDialog.btnStatusDevice.Click += btnStatusDevice_Click;
            // The three command type radio buttons share one handler. Moving the check from one to
            // another raises CheckedChanged on both, so the handler runs twice, and each run reads
            // the radios afresh and reaches the same end state.
            CommandSettingsDialog.rdRXD.CheckedChanged += TypeCheckBox_CheckedChanged;
            CommandSettingsDialog.rdTXD.CheckedChanged += TypeCheckBox_CheckedChanged;
            CommandSettingsDialog.rdInching.CheckedChanged += TypeCheckBox_CheckedChanged;

            CommandSettingsDialog.listViewDataList.Click += ListViewDataList_Click;
            CommandSettingsDialog.listViewDataList.SelectedIndexChanged += listViewDataList_SelectedIndexChanged;
            CommandSettingsDialog.btnAdd.Click += btnAdd_Click;
            CommandSettingsDialog.btnDelete.Click += btnDelete_Click;
            CommandSettingsDialog.listViewDataList.DoubleClick += listViewDataList_DoubleClick;
            CommandSettingsDialog.btnUp.Click += btnUp_Click;
            CommandSettingsDialog.btnDown.Click += btnDown_Click;
            CommandSettingsDialog.btnOk.Click += btnOk_Click;
            CommandSettingsDialog.btnCopy.Click += btnCopy_Click;
            CommandSettingsDialog.btnExpandDataList.Click += btnExpandDataList_Click;
            CommandSettingsDialog.FormClosing += CommandSettingsDialog_FormClosing;
            CommandSettingsDialog.ipspinPeriod.SetLostFocusAction();
            CommandSettingsDialog.ipTimeout.SetLostFocusAction();
            CommandSettingsDialog.ipTransmitWait.SetLostFocusAction();
            // Keeps the second column as wide as the list; SetDataListExpand detaches this handler
            // while it changes heights and attaches it again afterwards.
            CommandSettingsDialog.listViewDataList.Resize += listViewDataList_Resize;
        }

        /// <summary>
        /// Stretches the second column to the list width minus one pixel; with fewer than two
        /// columns nothing changes.
        /// </summary>
        private void listViewDataList_Resize(object sender, EventArgs e)
        {
            try
            {
                if (CommandSettingsDialog.listViewDataList.Columns.Count > 1)
                {
                    CommandSettingsDialog.listViewDataList.Columns[1].Width = CommandSettingsDialog.listViewDataList.Width - 1;
                }
            }
            catch (Exception exception)
            {
                // Like every handler in this class, an exception is written to the error log and
                // swallowed, so the dialog stays open in whatever state the failed step left it.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        ///     Handles the SelectedIndexChanged event of the listViewDataList control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-evaluates Add, Edit, Delete, Copy, Up and Down whenever the row selection
                // changes, including when selection is set from code.
                EnableDisableDataListButtons();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        ///     Handles the FormClosing event of the CommandSettingsDialog control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void CommandSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the position and size on every close, whether by OK, Cancel or the
                // window's close box; OnInitDialog reads the same keys on the next open.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(CommandSettingsDialog.Location, CommandSettingsDialog.Size,
                    "COMMANDSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns with the dialog still open:
        /// data item conversions, trigger condition, completed device, status device, transmit wait
        /// against period, data size, BCC, device values, variable device order, and non-empty
        /// data. Only when all pass are the values written into ResultCommandCDC, the trigger
        /// condition registered and the dialog closed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // First pass over the data items: each is checked against the command type, and
                // the loop stops at the first item that breaks a rule.
                int iSize = ResultCommandCDC.arrDataSettingCDC.Count;
                bool bErrorMsg = false;

                for (int iDataSetting = 0; iDataSetting < iSize; iDataSetting++)
                {
                    // Reset for each item so that only the current item decides whether the loop
                    // stops.
                    bErrorMsg = false;
                    DataSettingBaseCDC objDataSettingBaseCDC = ResultCommandCDC.arrDataSettingCDC[iDataSetting];

                    switch (objDataSettingBaseCDC.DataSettingType)
                    {
                        case eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE:
                            {
                                var objVariableData = (DataSettingVariableDeviceCDC)objDataSettingBaseCDC;
                                eDataSettingConversionType convType = objVariableData.DataSettingConversionType;

                                // Transmit (TXD) and inching (IN) follow the same rule: an item is
                                // rejected when its VariableType has the integer value of
                                // eDataType.NONE or when it converts UBIN16 to ASCII, with or
                                // without zero padding.
                                if (ResultCommandCDC.CommandType == eCommandType.E_COMMAND_TYPE_TXD ||
                                        eCommandType.IN == ResultCommandCDC.CommandType)
                                {
                                    if ((int)eDataType.NONE == (int)objVariableData.VariableType || convType == eDataSettingConversionType.UBIN16toASCII ||
                                        convType == eDataSettingConversionType.UBIN16toASCII_PADZERO)
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_CONVERSION1_ERROR_50") + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_CONVERSION2_ERROR_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bErrorMsg = true;
                                    }
                                }
                                else if (eCommandType.E_COMMAND_TYPE_RXD == ResultCommandCDC.CommandType)
                                {
                                    // Receive is the mirror case: a variable device or an
                                    // ASCII/HEX-to-binary conversion is rejected.
                                    if (eVariableType.E_VARIABLE_TYPE_DEVICE == objVariableData.VariableType || convType == eDataSettingConversionType.ASCIItoUBIN16 ||
                                        convType == eDataSettingConversionType.HEX16toBIN16)
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_CONVERSION1_ERROR_50") + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_CONVERSION2_ERROR_50"),
                                            XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bErrorMsg = true;
                                    }
                                }
                                break;
                            }
                        // A skip item is only accepted for receive; for TXD or IN the error
                        // message is shown and the item is reported.
                        case eDataSettingType.E_DATA_SETTING_TYPE_SKIP:
                            {
                                if (ResultCommandCDC.CommandType == eCommandType.E_COMMAND_TYPE_TXD ||
                                        eCommandType.IN == ResultCommandCDC.CommandType)
                                {
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_SKIP_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    bErrorMsg = true;
                                }

                                break;
                            }
                    }

                    // The list view row index equals the data item index because PopulateCommands
                    // builds one row per item in order and add, delete, copy and move keep the two
                    // in step; selecting the row and focusing Edit points the user at the
                    // offending item.
                    if (bErrorMsg)
                    {
                        CommandSettingsDialog.listViewDataList.Items[iDataSetting].Selected = true;
                        SetListBoxRefershAndFocus();
                        CommandSettingsDialog.btnEdit.Focus();
                        return;
                    }
                }

                // Copied before the trigger check; a later failure still leaves this value on the
                // working clone, which does not matter unless OK eventually succeeds.
                UpdateCommandCDC();

                // ValidateTriggerCondition copies the trigger controls into the settings,
                // validates them and shows its own error message, so a false result just leaves
                // the dialog open.
                if (!ValidateTriggerCondition())
                {
                    return;
                }

                string emptyDevice = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
                string invalidDevice = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");

                // The completed device must be a bit read/write device and the status device a
                // word read/write device, the same kinds offered by btnCompleteDevice_Click and
                // btnStatusDevice_Click; the localized empty and invalid messages are passed in
                // for the helper to use.
                if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(CommandSettingsDialog.txtDeviceCompleted, "BIT_RW", emptyDevice, invalidDevice, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), true))
                {
                    return;
                }

                if (!NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(CommandSettingsDialog.txtStatusDevice, "WORD_RW", emptyDevice, invalidDevice, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), true))
                {
                    return;
                }

                // Applies only while the period spin is enabled, which MaskDataTypeCombo allows
                // only for TXD with a fixed period trigger. The wait must stay below ten times the
                // period: with a period of 5 the limit is 50, so a wait of 49 passes and a wait of
                // 50 is rejected.
                if (CommandSettingsDialog.ipspinPeriod.Enabled && CommandSettingsDialog.ipTransmitWait.Value >= (CommandSettingsDialog.ipspinPeriod.Value * 10))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_TRANS_WAIT_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    CommandSettingsDialog.ipTransmitWait.Focus();

                    return;
                }

                if (!WNVManager.Default.ProtocolManager.ValidateCommandDataSize(ResultCommandCDC.CommandType, ResultCommandCDC))
                {
                    return;
                }

                // When the BCC check fails the first row is selected and the list focused, because
                // the check reports no row index.
                if (!WNVManager.Default.IsBCCVaildInUserCommand(ResultCommandCDC))
                {
                    CommandSettingsDialog.listViewDataList.Items[0].Selected = true;
                    CommandSettingsDialog.listViewDataList.Focus();
                    return;
                }

                // Timeout and transmission wait are narrowed to short by cast; Timeout is already
                // 0 whenever EnableDisableTimeOutControls disabled its control.
                ResultCommandCDC.TimeOut = (short)CommandSettingsDialog.ipTimeout.Value;
                ResultCommandCDC.TransmissionWait = (short)CommandSettingsDialog.ipTransmitWait.Value;
                // The CDC stores the device address form of each text box value, while the symbol
                // check receives the raw text so a newly typed name can be added as a symbol.
                ResultCommandCDC.strCompletedDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(CommandSettingsDialog.txtDeviceCompleted.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(CommandSettingsDialog.txtDeviceCompleted.Text);
                ResultCommandCDC.strStatusDeviceName = NV3HelperFunctions.GetDeviceAddressForCDCValues(CommandSettingsDialog.txtStatusDevice.Text);
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(CommandSettingsDialog.txtStatusDevice.Text);

                // IsVariableDeviceFollowedByConstant reports the row to select through iIndex when
                // the order rule is broken.
                int iIndex = 0;
                if (!WNVManager.Default.IsVariableDeviceFollowedByConstant(ResultCommandCDC, ref iIndex))
                {
                    CommandSettingsDialog.listViewDataList.Items[iIndex].Selected = true;
                    return;
                }

                if (!WNVManager.Default.IsDataExistsInUserCommand(ResultCommandCDC))
                {
                    CommandSettingsDialog.btnEdit.Focus();
                    return;
                }

                // The devices named in the validated trigger condition are added as symbols before
                // the condition is registered below.
                CheckAndAddTrigerConditionDevices();
                ResultCommandCDC.strComment = CommandSettingsDialog.txtComment.Text;
                // GetSelectedMembraneKey yields 0 unless inching is available and selected.
                ResultCommandCDC.MembraneSwitch = GetSelectedMembraneKey();
                if (isOpenedCommandSettingsFromProtocol)
                {
                    // The flag chosen in the constructor decides the store, so the settings go
                    // back to the same place they were loaded from.
                    RegisterTriggerCondtnToGlobalMap(objTriggerConditionSettingCDC);
                }
                else
                {
                    // Command setting CDC is unique for each Row in dialog so register TC to dictionary and update when closed
                    RegisterTriggerCondtnToTempMap(objTriggerConditionSettingCDC);
                }

                CommandSettingsDialog.Close();
                // Callers test DialogResult for OK; this line is the only place in the class that
                // sets it, and it runs after every check has passed.
                CommandSettingsDialog.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Turns the membrane key text into its number: "F7" becomes 7 after every "F" is removed
        /// and the rest is parsed. When inching is not available or not selected, or the rest does
        /// not parse, the key is 0.
        /// </summary>
        private byte GetSelectedMembraneKey()
        {
            byte membraneKey = 0x00;
            if (isInchingEnabled && CommandSettingsDialog.rdInching.Checked)
            {
                string selectedText = CommandSettingsDialog.cmbMembraneKey.SelectedItem.ToString().Replace(@"F", string.Empty);
                int membraneIdx = 0;
                if (int.TryParse(selectedText, out membraneIdx))
                {
                    membraneKey = Convert.ToByte(membraneIdx);
                }
            }

            return membraneKey;
        }

        private void CheckAndAddTrigerConditionDevices()
        {
            // Passes the final trigger type and settings so that devices used in the condition are
            // registered as symbols.
            WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(objTriggerConditionSettingCDC.InputTriggerType, objTriggerConditionSettingCDC, false);
        }

        #region Tigger Condition Settings Methods
        /// <summary>
        ///     Validates the trigger condition.
        /// </summary>
        /// <returns></returns>
        protected bool ValidateTriggerCondition()
        {
            // UpdateTriggerConditionTabDataInCDC runs first so that the checks see the values now
            // in the controls. On failure txtDevice gets the focus before the message box opens,
            // and the method returns false; once validation passes it returns true.
            var bIsSuccess = true;
            var strErrmsg = string.Empty;

            UpdateTriggerConditionTabDataInCDC();
            if (!ValidationTriggerCondition(objTriggerConditionSettingCDC, ref strErrmsg))
            {
                CommandSettingsDialog.txtDevice.Focus();
                MessageBox.Show(strErrmsg, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            
            string strTrigCondStr = objTriggerConditionSettingCDC.InputCondition;
            // Only device and expression conditions are normalized by FormatTriggerCondition and
            // stored back; always-on has an empty condition and fixed period holds only the period
            // text, so both are left as they are.
            if (objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.E_ALWAYS_ON && eTriggerType.FIXED_PERIOD != objTriggerConditionSettingCDC.InputTriggerType)
            {
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref strTrigCondStr, true, objTriggerConditionSettingCDC);
                objTriggerConditionSettingCDC.InputCondition = strTrigCondStr;
            }
            return bIsSuccess;
        }

        /// <summary>
        /// Register trigger condition.
        /// </summary>
        protected void RegisterTriggerCondtnToGlobalMap(TriggerConditionSettingCDC objTriggerConditionSettingCDC)
        {
            // Any combination other than always-on with UBIN16 or no data type, including
            // always-on with another data type, takes the else branch and passes false.
            if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.E_ALWAYS_ON && (objTriggerConditionSettingCDC.InputDataType == eDataType.E_DT_BIN16_PLUS || (int)objTriggerConditionSettingCDC.InputDataType == (int)eDataType.NONE))
            {
                // RegisterTriggerCondtn to clears ON and OFF properties of the objTriggerConditionCDC when we choose "Always Enable".
                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(ResultCommandCDC.objTriggerConditionCDC, objTriggerConditionSettingCDC, true);
            }
            else
            {
                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(ResultCommandCDC.objTriggerConditionCDC, objTriggerConditionSettingCDC, false);
            }
        }

        /// <summary>
        /// Register trigger condition.
        /// </summary>
        protected void RegisterTriggerCondtnToTempMap(TriggerConditionSettingCDC objTriggerConditionSettingCDC)
        {
            // Same rule as RegisterTriggerCondtnToGlobalMap, but the settings go into the
            // temporary map that the constructor read them from.
            if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.E_ALWAYS_ON && (objTriggerConditionSettingCDC.InputDataType == eDataType.E_DT_BIN16_PLUS || (int)objTriggerConditionSettingCDC.InputDataType == (int)eDataType.NONE))
            {
                // RegisterTriggerCondtn to clears ON and OFF properties of the objTriggerConditionCDC when we choose "Always Enable".
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(ResultCommandCDC.objTriggerConditionCDC, objTriggerConditionSettingCDC, true);

            }
            else
            {
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(ResultCommandCDC.objTriggerConditionCDC, objTriggerConditionSettingCDC, false);
            }
        }

        /// <summary>
        /// Validations the trigger condition.
        /// </summary>
        /// <param name="objTriggerConditionSettingsCDC">The trigger condition settings.</param>
        /// <param name="errMessage">The error message.</param>
        /// <returns></returns>
        protected bool ValidationTriggerCondition(TriggerConditionSettingCDC objTriggerConditionSettingsCDC, ref string errMessage)
        {
            // ValidateCondition takes the trigger condition CDC by ref and may replace it, so a
            // local copy is passed and then written back to ResultCommandCDC, whether or not
            // validation passed.
            var isResult = true;
            TriggerConditionCDC objTrigCondCdc = ResultCommandCDC.objTriggerConditionCDC;
            // Clears the field objTriggerConditionSettingCDC; its only caller passes that same
            // field as the argument, so the object cleared here is the one validated below.
            TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingCDC);
            // Always-on skips the condition check, but the host device check below still runs for
            // every type and can set isResult to false through its ref argument.
            if (objTriggerConditionSettingsCDC.InputTriggerType != eTriggerType.E_ALWAYS_ON)
            {
                isResult = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref objTrigCondCdc, ref objTriggerConditionSettingsCDC, ref errMessage, false, false, false);
            }

            TriggerConditionManager.TriggerConditionManager.Default.CheckTriggerConditionForHostDevices(objTriggerConditionSettingsCDC, ref errMessage, ref isResult);

            ResultCommandCDC.objTriggerConditionCDC = objTrigCondCdc;

            return isResult;
        }

        protected void UpdateTriggerConditionTabDataInCDC()
        {
            // The trigger type is recovered from the combo's display text by matching it against
            // the resource strings in GetSelectedTriggerType.
            var strTriggerType = CommandSettingsDialog.cmbTriggerType.SelectedItem.ToString();

            var eTriggeredType = GetSelectedTriggerType(strTriggerType);
            // The trigger type is written to both the command's trigger condition CDC and the
            // settings object, so validation and registration see the same type.
            ResultCommandCDC.objTriggerConditionCDC.InputSelectedTriggerType = eTriggeredType;
            objTriggerConditionSettingCDC.InputTriggerType = eTriggeredType;

            //to assign proper datatype eg. UBIN16W, duw to the trig cond devices.
            MaskDataTypeCombo(eTriggeredType);

            // The data type is read only while the combo is enabled; after MaskDataTypeCombo has
            // run for the current type, a disabled combo means the settings keep their previous
            // data type.
            if (CommandSettingsDialog.cmbDataType.Enabled)
                objTriggerConditionSettingCDC.InputDataType =
                    GetSelectedDataType(CommandSettingsDialog.cmbDataType.SelectedItem.ToString());

            // Always-on stores an empty condition, fixed period stores the period spin's text, and
            // every other type stores the device or expression text.
            if (eTriggeredType == eTriggerType.E_ALWAYS_ON)
                objTriggerConditionSettingCDC.InputCondition = string.Empty;
            else if (eTriggerType.FIXED_PERIOD == eTriggeredType)
                objTriggerConditionSettingCDC.InputCondition = CommandSettingsDialog.ipspinPeriod.Text;
            else
                objTriggerConditionSettingCDC.InputCondition = CommandSettingsDialog.txtDevice.Text;
        }
        #endregion
        /// <summary>
        /// Maps the completed device auto checkbox to E_CHECKED or E_UNCHECKED on the working
        /// command.
        /// </summary>
        private void UpdateCommandCDC()
        {
            ResultCommandCDC.eCheckClearCompletedDeviceAuto = CommandSettingsDialog.ckhCompleteDeviceAuto.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                ShiftDataInListView(FTPMoveAction.MoveDown);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                ShiftDataInListView(FTPMoveAction.MoveUp);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ShiftDataInListView(FTPMoveAction moveAction)
        {
            // Swaps the selected item with its neighbour in the move direction. The range check
            // rejects any move that leaves the list: with 4 items and index 3, moving down gives
            // newIndex 4, which is not below 4; with no row selected (index -1), moving up gives
            // -2 and moving down gives a minIndex of -1, so nothing happens.
            int index = CommandSettingsDialog.listViewDataList.GetFirstSelectedIndex();
            int count = ResultCommandCDC.arrDataSettingCDC.Count;
            int newIndex = moveAction == FTPMoveAction.MoveUp ? index - 1 : index + 1;
            int minIndex = Math.Min(index, newIndex);
            int maxIndex = Math.Max(index, newIndex);

            if (minIndex >= 0 && maxIndex < count)
            {
                // Both items are stored as clones, and both rows are redrawn in Edit mode so the
                // list view matches the swapped data.
                DataSettingBaseCDC objDummyDataSettingBaseCDC = (DataSettingBaseCDC)ResultCommandCDC.arrDataSettingCDC[index].Clone();
                ResultCommandCDC.arrDataSettingCDC[index] = (DataSettingBaseCDC)ResultCommandCDC.arrDataSettingCDC[newIndex].Clone();
                ResultCommandCDC.arrDataSettingCDC[newIndex] = objDummyDataSettingBaseCDC;
                WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, ResultCommandCDC.arrDataSettingCDC[index], index, ProjectSettingConstants.UpdateMode.Edit, false);
                WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, ResultCommandCDC.arrDataSettingCDC[newIndex], newIndex, ProjectSettingConstants.UpdateMode.Edit, false);
                // Selection follows the moved item, and the start and end codes are recomputed
                // because a swap can change which items are first and last.
                CommandSettingsDialog.listViewDataList.Items[newIndex].Selected = true;
                SetListBoxRefershAndFocus();
                EnableDisableControls();
                UpdatetStartEndDelimeter();
            }
        }

        private void listViewDataList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double click edits the selected row exactly as the Edit button does.
                btnEdit_Click(sender, e);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The item and its row are removed at the same index so the data list and the list
                // view stay aligned.
                int iIndex = CommandSettingsDialog.listViewDataList.GetFirstSelectedIndex();
                int iSize = ResultCommandCDC.arrDataSettingCDC.Count();

                if (iIndex < iSize && iIndex >= 0)
                {
                    ResultCommandCDC.arrDataSettingCDC.RemoveAt(iIndex);
                    CommandSettingsDialog.listViewDataList.Items.RemoveAt(iIndex);

                    if (CommandSettingsDialog.listViewDataList.Items.Count > 0)
                    {
                        // After deleting the last row the selection moves to the new last row:
                        // with 3 items, deleting index 2 leaves 2 items and selects index 1;
                        // otherwise the row that took the deleted one's place is selected.
                        iIndex = iIndex >= ResultCommandCDC.arrDataSettingCDC.Count ? ResultCommandCDC.arrDataSettingCDC.Count - 1 : iIndex;
                        CommandSettingsDialog.listViewDataList.Items[iIndex].Selected = true;
                        CommandSettingsDialog.listViewDataList.EnsureVisible(iIndex);
                    }

                    SetListBoxRefershAndFocus();
                    EnableDisableControls();
                }
                // The size label and start and end codes are refreshed even when nothing was
                // deleted.
                UpdateSizeLabel();
                UpdatetStartEndDelimeter();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The new item starts as a constant character item that carries the current
                // command type.
                DataSettingBaseCDC constCharCDC = new DataSettingConstCharCDC
                {
                    CommandType = ResultCommandCDC.CommandType
                };
                // The collection initializer calls Add on the arrDataSettingCDC list of the newly
                // constructed command rather than assigning a new list, so the new item is
                // appended after the items already there.
                var commandSettingCDC = new CommandSettingCDC(ResultCommandCDC)
                {
                    arrDataSettingCDC = { constCharCDC }
                };

                // The new item is the last one: with 3 existing items the list now has 4 and the
                // index is 3, which tells the data settings dialog which item to edit.
                int iIndex = commandSettingCDC.arrDataSettingCDC.Count - 1;
                commandSettingCDC.iCurrentDataSettingIndex = iIndex;
                var dataSettingDlgHandler = new DataSettingsDlgHandler(commandSettingCDC);
                // Only when the data settings dialog ends with OK does its command replace
                // ResultCommandCDC and gain a new row; otherwise ResultCommandCDC and the list
                // view are left unchanged.
                if (DialogResult.OK == dataSettingDlgHandler.DataSettingsDialog.DialogResult)
                {
                    ResultCommandCDC = dataSettingDlgHandler.CommandSettingCDC;
                    // The new row is appended in Add mode at the last position, matching the item
                    // appended to the data list.
                    WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, ResultCommandCDC.arrDataSettingCDC.LastOrDefault(), ResultCommandCDC.arrDataSettingCDC.Count - 1, ProjectSettingConstants.UpdateMode.Add, false);

                    if (CommandSettingsDialog.listViewDataList.Items.Count > 0)
                    {
                        CommandSettingsDialog.listViewDataList.Items[iIndex].Selected = true;
                        CommandSettingsDialog.listViewDataList.EnsureVisible(iIndex);
                    }
                    SetListBoxRefershAndFocus();
                    UpdateSizeLabel();
                    UpdatetStartEndDelimeter();
                    EnableDisableControls();
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative index means no row is selected, and then only the size label and
                // start and end codes are refreshed.
                int iIndex = CommandSettingsDialog.listViewDataList.GetFirstSelectedIndex();
                int iDataCount = ResultCommandCDC.arrDataSettingCDC.Count();

                if (iIndex < iDataCount && iIndex != -1)
                {
                    // Tells the data settings dialog which item of the command to edit.
                    ResultCommandCDC.iCurrentDataSettingIndex = iIndex;

                    var dataSettingDlgHandler = new DataSettingsDlgHandler(ResultCommandCDC);
                    if (DialogResult.OK == dataSettingDlgHandler.DataSettingsDialog.DialogResult)
                    {
                        ResultCommandCDC = dataSettingDlgHandler.CommandSettingCDC;
                    }

                    // The row is redrawn from the data list after the dialog closes, whether or
                    // not it ended with OK.
                    WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, ResultCommandCDC.arrDataSettingCDC[iIndex], iIndex, ProjectSettingConstants.UpdateMode.Edit, false);
                    CommandSettingsDialog.listViewDataList.Items[iIndex].Selected = true;
                    SetListBoxRefershAndFocus();
                    EnableDisableControls();
                }
                UpdateSizeLabel();
                UpdatetStartEndDelimeter();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy is a clone of the selected item appended at the end of the list, not
                // inserted after the selected row; the new last row is then selected and scrolled
                // into view.
                int index = CommandSettingsDialog.listViewDataList.GetFirstSelectedIndex();
                var temp = (DataSettingBaseCDC)ResultCommandCDC.arrDataSettingCDC[index].Clone();
                ResultCommandCDC.arrDataSettingCDC.Add(temp);
                WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, temp, ResultCommandCDC.arrDataSettingCDC.Count - 1, ProjectSettingConstants.UpdateMode.Add, false);

                if (CommandSettingsDialog.listViewDataList.Items.Count > 0)
                {
                    CommandSettingsDialog.listViewDataList.Items[ResultCommandCDC.arrDataSettingCDC.Count - 1].Selected = true;
                    CommandSettingsDialog.listViewDataList.EnsureVisible(ResultCommandCDC.arrDataSettingCDC.Count - 1);
                }
                SetListBoxRefershAndFocus();
                UpdateSizeLabel();
                UpdatetStartEndDelimeter();
                EnableDisableControls();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnExpandDataList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnExpandDataList_Click(object sender, EventArgs e)
        {
            try
            {
                // The direction is taken from the button caption: the Expand text means the list
                // is shrunk and should expand (1), any other caption shrinks it (0).
                if (((ButtonX)sender).Text == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_DATA_LIST_50"))
                {
                    SetDataListExpand(1, false);
                }
                else
                {
                    SetDataListExpand(0, false);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets expanding property of the listview.
        /// </summary>
        /// <param name="expanded">The expanded.</param>
        /// <param name="isFormLoaded">The is form loaded.</param>
        private void SetDataListExpand(int expanded, bool isFormLoaded)
        {
            // The Resize handler is detached while the heights change and attached again at the
            // end, so the column width is set once for the final size.
            CommandSettingsDialog.listViewDataList.Resize -= listViewDataList_Resize;
            if (1 == expanded)
            {
                // Expanding moves the list panel to where the detail panel sits and grows it by
                // the detail panel's height plus a 6 pixel gap: with a detail height of 200 the
                // list panel grows by 206, and the detail panel is hidden.
                CommandSettingsDialog.panelDataList.Location = CommandSettingsDialog.panelDetail.Location;
                CommandSettingsDialog.panelDataList.Height += CommandSettingsDialog.panelDetail.Height + 6;
                CommandSettingsDialog.btnExpandDataList.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SHRINK_DATA_LIST_50");
                CommandSettingsDialog.panelDetail.Visible = false;
            }
            else if (!isFormLoaded)
            {
                // Shrinking reverses the expansion and is skipped during form load, when the
                // layout is still in its initial, shrunk state and nothing needs to move.
                CommandSettingsDialog.panelDataList.Location = new Point(CommandSettingsDialog.panelDataList.Location.X, CommandSettingsDialog.panelDetail.Location.Y + CommandSettingsDialog.panelDetail.Height + 6);
                CommandSettingsDialog.panelDataList.Height -= CommandSettingsDialog.panelDetail.Height + 6;
                CommandSettingsDialog.btnExpandDataList.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_DATA_LIST_50");
                CommandSettingsDialog.panelDetail.Visible = true;
            }

            // The state is written to NV4PREFERENCES.INI each time, including at load, where it
            // writes back the value that was just read.
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandDataList", expanded);
            // The list view fills the panel below its label, less a 6 pixel margin.
            CommandSettingsDialog.listViewDataList.Height = (CommandSettingsDialog.panelDataList.Height - CommandSettingsDialog.lblDataList.Height) - 6;
            CommandSettingsDialog.listViewDataList.Resize += listViewDataList_Resize;
        }

        private void UpdateSizeLabel()
        {
            // Same size computation as in InitDialogSetting, run after each change to the data
            // list.
            size = WNVManager.Default.GetUserDataCommandSize(ResultCommandCDC);
            CommandSettingsDialog.lblCommandSize.Text = XMLResourceManager.Default.GetMLString("WNV_COMMAND_SIZE_50") + size;
        }

        private void ListViewDataList_Click(object sender, EventArgs e)
        {
            try
            {
                // A click can change the selected row, so the list buttons and the other control
                // states are refreshed.
                EnableDisableControls();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The command type comes from the radios and is copied to every data item first,
                // because the control states, the start and end codes and the trigger type list
                // all depend on it.
                ResultCommandCDC.CommandType = GetCurrentCommandType();
                UpdateCommandTypeForSubCommands();
                EnableDisableControls();
                UpdatetStartEndDelimeter();
                // Rebuilding the trigger types changes the combo selection, and once the trigger
                // events are attached that runs cmbTriggerType_SelectedIndexChanged.
                PopulateTriggerTypeCombo();
                // Membrane keys are filled only when inching is checked;
                // InitialInchingMembraneKeys adds them only once.
                if (CommandSettingsDialog.rdInching.Checked)
                {
                    InitialInchingMembraneKeys();
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When neither receive nor transmit is checked the type is IN, the inching command.
        /// </summary>
        private eCommandType GetCurrentCommandType()
        {
            eCommandType commandType = eCommandType.None;

            if (CommandSettingsDialog.rdRXD.Checked)
            {
                commandType = eCommandType.E_COMMAND_TYPE_RXD;
            }
            else if (CommandSettingsDialog.rdTXD.Checked)
            {
                commandType = eCommandType.E_COMMAND_TYPE_TXD;
            }
            else
            {
                commandType = eCommandType.IN;
            }
            return commandType;
        }

        /// <summary>
        /// Keeps every data item's command type equal to the command's, which the OK checks and the
        /// data settings dialog rely on.
        /// </summary>
        private void UpdateCommandTypeForSubCommands()
        {
            int iSize = ResultCommandCDC.arrDataSettingCDC.Count();
            for (int iCurrent = 0; iCurrent < iSize; iCurrent++)
            {
                ResultCommandCDC.arrDataSettingCDC[iCurrent].CommandType =
                    ResultCommandCDC.CommandType;
            }
        }

        private void btnStatusDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker for the status device limited to word read/write
                // devices, the same kind checked on OK.
                NV3HelperFunctions.ShowTCEDialogForInternal(CommandSettingsDialog.txtStatusDevice, "WORD_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCompleteDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker for the completed device limited to bit read/write
                // devices, the same kind checked on OK.
                NV3HelperFunctions.ShowTCEDialogForInternal(CommandSettingsDialog.txtDeviceCompleted, "BIT_RW");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void InitDialogSetting()
        {
            // Any command type other than TXD or RXD checks the inching radio; checking a radio
            // raises TypeCheckBox_CheckedChanged, which was attached in SubscribeEvents.
            if (ResultCommandCDC.CommandType == eCommandType.E_COMMAND_TYPE_TXD)
            {
                CommandSettingsDialog.rdTXD.Checked = true;
            }
            else if (eCommandType.E_COMMAND_TYPE_RXD == ResultCommandCDC.CommandType)
            {
                CommandSettingsDialog.rdRXD.Checked = true;
            }
            else
            {
                CommandSettingsDialog.rdInching.Checked = true;
            }

            CommandSettingsDialog.ipTransmitWait.Value = ResultCommandCDC.TransmissionWait;
            CommandSettingsDialog.ipTimeout.Value = ResultCommandCDC.TimeOut;
            CommandSettingsDialog.txtComment.Text = ResultCommandCDC.strComment;
            NV3HelperFunctions.UpdateTextBoxValues(CommandSettingsDialog.txtDeviceCompleted, ResultCommandCDC.strCompletedDeviceName);
            NV3HelperFunctions.UpdateTextBoxValues(CommandSettingsDialog.txtStatusDevice, ResultCommandCDC.strStatusDeviceName);

            // A checked auto clear setting leaves the checkbox checked and enabled; an unchecked
            // one leaves it unchecked and disabled until EnableDisableControls enables it for a
            // receive command.
            if (eCheckState.E_CHECKED == ResultCommandCDC.eCheckClearCompletedDeviceAuto)
            {
                CheckCompletedDevice(true, true);
            }
            else
            {
                CheckCompletedDevice(false, false);
            }

            PopulateCommands();

            // The first row is selected so that Edit, Delete and Copy have a target as soon as the
            // dialog opens.
            if (ResultCommandCDC.arrDataSettingCDC.Count > 0)
            {
                CommandSettingsDialog.listViewDataList.Items[0].Selected = true;

            }
            SetListBoxRefershAndFocus();

            size = WNVManager.Default.GetUserDataCommandSize(ResultCommandCDC);
            CommandSettingsDialog.lblCommandSize.Text = XMLResourceManager.Default.GetMLString("WNV_COMMAND_SIZE_50") + size;

            UpdatetStartEndDelimeter();
            // Called even when inching is not checked, so that the membrane key combo holds F1 to
            // F12 and the stored key before the user can pick inching.
            InitialInchingMembraneKeys();
            EnableDisableControls();
            // The trigger controls are filled after the command type controls, because the trigger
            // type list depends on the checked radio.
            InitTriggerConditionTab();

            // A missing key gives 0, the shrunk layout, which SetDataListExpand leaves in place
            // during load.
            int expanded = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandDataList", 0);
            SetDataListExpand(expanded, true);
        }

        private void InitialInchingMembraneKeys()
        {
            // The keys F1 to F12 are added only when the combo is empty, so repeated calls from
            // TypeCheckBox_CheckedChanged neither add duplicates nor reset the user's choice.
            if (isInchingEnabled)
            {
                if (CommandSettingsDialog.cmbMembraneKey.Items.Count == 0)
                {
                    for (int idx = 1; idx <= 12; idx++)
                    {
                        CommandSettingsDialog.cmbMembraneKey.Items.Add(@"F" + idx);
                    }

                    // A stored key of 0 selects F1; any other value selects "F" followed by the
                    // number, for example 5 selects F5.
                    string selectedText = ResultCommandCDC.MembraneSwitch == 0 ? @"F1" : @"F" + ResultCommandCDC.MembraneSwitch;
                    CommandSettingsDialog.cmbMembraneKey.SelectedItem = selectedText;
                }
            }
        }

        private void EnableDisableInchingControls()
        {
            // Without inching support the radio, label and combo are hidden; with it, the membrane
            // key controls follow whether inching is checked.
            CommandSettingsDialog.rdInching.Visible = isInchingEnabled;
            CommandSettingsDialog.lblMembraneKey.Visible = isInchingEnabled;
            CommandSettingsDialog.cmbMembraneKey.Visible = isInchingEnabled;
            if (isInchingEnabled)
            {
                bool isInchingChecked = CommandSettingsDialog.rdInching.Checked;
                CommandSettingsDialog.lblMembraneKey.Enabled = isInchingChecked;
                CommandSettingsDialog.cmbMembraneKey.Enabled = isInchingChecked;
                // An inching command uses neither transmission wait nor receive timeout, and its
                // completed device auto clear is unchecked and disabled; nothing is re-enabled
                // here when inching is unchecked, because EnableDisableControls sets those
                // controls for TXD and RXD before calling this.
                if (isInchingChecked)
                {
                    CommandSettingsDialog.lblTransmissionWait.Enabled = !isInchingChecked;
                    CommandSettingsDialog.ipTransmitWait.Enabled = !isInchingChecked;
                    CommandSettingsDialog.lblReciveTimeOut.Enabled = !isInchingChecked;
                    CommandSettingsDialog.ipTimeout.Enabled = !isInchingChecked;

                    CheckCompletedDevice(false, false);
                }
            }
        }

        /// <summary>
        /// Initializes the trigger condition tab.
        /// </summary>
        private void InitTriggerConditionTab()
        {
            // A fixed period copies the stored period into the spin only when there is one, so an
            // empty condition leaves the spin's own value.
            if (eTriggerType.FIXED_PERIOD == objTriggerConditionSettingCDC.InputTriggerType)
            {
                if (!string.IsNullOrEmpty(objTriggerConditionSettingCDC.InputCondition))
                {
                    CommandSettingsDialog.ipspinPeriod.Text = objTriggerConditionSettingCDC.InputCondition;
                }
            }
            else
            {
                // Other trigger types show the stored condition or device text; expression types
                // also switch the label to the trigger condition text.
                CommandSettingsDialog.txtDevice.Text = objTriggerConditionSettingCDC.InputCondition;

                if (eTriggerType.CONDITIONAL_EXPRESSION == objTriggerConditionSettingCDC.InputTriggerType || eTriggerType.E_SATISFY_THE_CONDITION == objTriggerConditionSettingCDC.InputTriggerType)
                {
                    CommandSettingsDialog.lblDevice.Text = XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_50");
                }
                else
                {
                    XMLResourceManager.Default.GetMLString("WNV_DEVICE_50");
                }
            }

            // The trigger events are attached only after txtDevice has been filled, so loading the
            // text does not clear the operand and operator lists in the TextChanged handler.
            TriggerCoditiontabpageSubscribeEvents();
            // Filling the combos after the events are attached runs their SelectedIndexChanged
            // handlers, which set the label, the data type and the enabled controls for the loaded
            // values.
            PopulateTriggerTypeCombo();
            PopulateDataTypeCombo();
        }

        /// <summary>
        /// Populates the data type combo.
        /// </summary>
        private void PopulateDataTypeCombo()
        {
            // Seven data types are added in a fixed order that matches the index cases in
            // SetCurrentDataType, from UBIN16 at index 0 to Float32 at index 6.
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN16_PLUS));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN16_PLUSMINUS));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN32_PLUS));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BIN32_PLUSMINUS));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BCD4));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_BCD8));
            CommandSettingsDialog.cmbDataType.Items.Add(GetDataTypeString(eDataType.E_DT_FLOAT32));
            // A data type that is not among the seven, such as NONE, falls back to index 0,
            // UBIN16.
            var dataTypeIndex = GetDataTypeIndexFromEnum(objTriggerConditionSettingCDC.InputDataType);
            CommandSettingsDialog.cmbDataType.SelectedIndex = dataTypeIndex;
        }

        /// <summary>
        /// Finds the combo index of a data type by converting each item's text back with
        /// GetSelectedDataType; the first match wins and 0 is returned when none matches.
        /// </summary>
        public int GetDataTypeIndexFromEnum(eDataType dataType)
        {
            for (int i = 0; i < CommandSettingsDialog.cmbDataType.Items.Count; i++)
            {
                if (GetSelectedDataType(CommandSettingsDialog.cmbDataType.Items[i].ToString()) == dataType)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps the fixed display texts produced by GetDataTypeString back to data types; these
        /// texts are not localized, and any other text gives NONE.
        /// </summary>
        public eDataType GetSelectedDataType(string dataType)
        {
            if (dataType == "UBIN16(W)")
            {
                return eDataType.E_DT_BIN16_PLUS;
            }
            if (dataType == "BIN16(I)")
            {
                return eDataType.E_DT_BIN16_PLUSMINUS;
            }
            if (dataType == "UBIN32(D)")
            {
                return eDataType.E_DT_BIN32_PLUS;
            }
            if (dataType == "BIN32(L)")
            {
                return eDataType.E_DT_BIN32_PLUSMINUS;
            }
            if (dataType == "BCD4(B)")
            {
                return eDataType.E_DT_BCD4;
            }
            if (dataType == "BCD8(EB)")
            {
                return eDataType.E_DT_BCD8;
            }
            if (dataType == "Float32(F)")
            {
                return eDataType.E_DT_FLOAT32;
            }

            return eDataType.NONE;
        }

        /// <summary>
        /// Gives the fixed display text for the seven supported data types and an empty string for
        /// any other value.
        /// </summary>
        public string GetDataTypeString(eDataType dataType)
        {
            string dataTypes = string.Empty;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    dataTypes = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    dataTypes = "BIN16(I)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    dataTypes = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    dataTypes = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD4:
                    dataTypes = "BCD4(B)";
                    break;
                case eDataType.E_DT_BCD8:
                    dataTypes = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    dataTypes = "Float32(F)";
                    break;
            }

            return dataTypes;
        }

        /// <summary>
        /// Subscribes events of the trigger condition tab page controls.
        /// </summary>
        private void TriggerCoditiontabpageSubscribeEvents()
        {
            // Attached once, from InitTriggerConditionTab; the trigger type combo's items are
            // rebuilt later, but its handler stays attached.
            CommandSettingsDialog.cmbTriggerType.SelectedIndexChanged += cmbTriggerType_SelectedIndexChanged;
            CommandSettingsDialog.txtDevice.TextChanged += txtDevice_TextChanged;
            CommandSettingsDialog.btnDeviceCondition.Click += btnDeviceCondition_Click;
            CommandSettingsDialog.cmbDataType.SelectedIndexChanged += cmbDataType_SelectedIndexChanged;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbDataType control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps currentDataType in step with the combo so the condition check and the
                // condition editor use the chosen type.
                SetCurrentDataType(ref currentDataType, CommandSettingsDialog.cmbDataType);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Handles the Click event of the btnDeviceCondition control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDeviceCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckTriggerConditionText may rewrite the condition text and the settings
                // through its ref arguments; anything other than OK ends the click with nothing
                // more done.
                string conditionText = CommandSettingsDialog.txtDevice.Text;
                string triggerType = CommandSettingsDialog.cmbTriggerType.SelectedItem.ToString();
                eTriggerType selectedTriggerType = GetSelectedTriggerType(triggerType);

                if (TriggerConditionManager.TriggerConditionManager.Default.CheckTriggerConditionText(ref conditionText, selectedTriggerType, currentDataType,
                    CommandSettingsDialog.txtDevice, ResultCommandCDC.objTriggerConditionCDC,
                    ref objTriggerConditionSettingCDC,
                    XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), true) == DialogResult.OK)
                {
                    // Only the two expression types open the condition editor; for the device
                    // types the check above is all this click does.
                    if (eTriggerType.CONDITIONAL_EXPRESSION == selectedTriggerType || eTriggerType.E_SATISFY_THE_CONDITION == selectedTriggerType)
                    {
                        triggerConditionSettingsHandler =
                            new TriggerConditionSettingsDialogHandler(conditionText,
                            currentDataType, ref objTriggerConditionSettingCDC, false, true);
                        // FormClosing is hooked so the editor's result can be copied into
                        // txtDevice, and the editor's OK check is delegated to the trigger
                        // condition manager.
                        triggerConditionSettingsHandler.triggerConditionSettingDialog.FormClosing +=
                            triggerConditionSettingDialogue_FormClosing;
                        triggerConditionSettingsHandler.ValidateTriggerConditionOnOKClick += TriggerConditionManager.TriggerConditionManager.Default.TriggerCondition_ValidateOnOKClick;
                        triggerConditionSettingsHandler.showTCDialog();
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Handles the TextChanged event of the txtDevice control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The 1500 byte limit is enforced first, so the checks below see the truncated
                // text.
                ValidateMaxLength(CommandSettingsDialog.txtDevice, 1500);

                var triggerType = CommandSettingsDialog.cmbTriggerType.SelectedItem.ToString();
                eTriggerType selectedTriggerType = GetSelectedTriggerType(triggerType);
                if (eTriggerType.E_WHILE_ON == selectedTriggerType ||
                        eTriggerType.E_WHILE_OFF == selectedTriggerType)
                {
                    // The device text is remembered only for While ON and While OFF triggers.
                    deviceName = CommandSettingsDialog.txtDevice.Text;
                }
                // For expression types, typing by hand drops the operands and operators parsed
                // earlier, so they must be rebuilt from the new text; the editor's own write into
                // txtDevice is excluded by the flag.
                if (selectedTriggerType == eTriggerType.E_SATISFY_THE_CONDITION || selectedTriggerType == eTriggerType.CONDITIONAL_EXPRESSION)
                {
                    if (!isFromTriggerConditionFormClosing)
                    {
                        objTriggerConditionSettingCDC.arrInputOperands.Clear();
                        objTriggerConditionSettingCDC.arrInputOperators.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Closing event of the triggerConditionSettingDialogue control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void triggerConditionSettingDialogue_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only an editor closed with OK changes txtDevice; other closes keep the old text.
                if (triggerConditionSettingsHandler.isFromOk)
                {
                    // Setting Text raises TextChanged synchronously, so the flag must be true
                    // around the assignment and false again right after it.
                    isFromTriggerConditionFormClosing = true;
                    CommandSettingsDialog.txtDevice.Text = triggerConditionSettingsHandler.conditionValue;
                    isFromTriggerConditionFormClosing = false;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets the current data type.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="cmbBx">The CMB bx.</param>
        private void SetCurrentDataType(ref eDataType dataType, ComboBoxEx cmbBx)
        {
            // The index order matches PopulateDataTypeCombo; an index of -1 or any other value
            // leaves dataType unchanged.
            switch (cmbBx.SelectedIndex)
            {
                case 0:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 1:
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 2:
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 3:
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 4:
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case 5:
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case 6:
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
            }
        }

        /// <summary>
        /// Validates the maximum length.
        /// </summary>
        /// <param name="senderTextBox">The sender text box.</param>
        /// <param name="intAllowedByte">The int allowed byte.</param>
        private void ValidateMaxLength(TextBoxX senderTextBox, int intAllowedByte)
        {
            // try to resolve caret move issue with fat IME (like Korean IME) while populating 1500 bytes data in text box
            int iAllowedLen = intAllowedByte;
            // The caret position is saved because assigning Text moves the caret; it is restored
            // after truncation.
            int iCurrentCaretPosition = senderTextBox.SelectionStart;
            string txtBoxValue = senderTextBox.Text;
            // The limit is counted in bytes by Helper.GetByteCount, not in characters, so a text
            // can exceed 1500 bytes with fewer than 1500 characters.
            if (Helper.GetByteCount(txtBoxValue, null) > iAllowedLen)
            {
                // truncate last char until satisfies iAllowedLen criteria
                do
                {
                    // One character is removed from the end at a time until the byte count fits:
                    // for a 1502 byte text ending in a two byte character, a single removal leaves
                    // exactly 1500.
                    txtBoxValue = txtBoxValue.Remove(txtBoxValue.Length - 1);
                } while (Helper.GetByteCount(txtBoxValue, null) > iAllowedLen);
                senderTextBox.Text = txtBoxValue;
                senderTextBox.SelectionStart = iCurrentCaretPosition;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbTriggerType control.
        /// </summary>
        /// <param name="sender">   The source of the event.</param>
        /// <param name="e">        The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The local variable is named eTriggerType like the enum; in comparisons such as
                // eTriggerType == eTriggerType.CONDITIONAL_EXPRESSION, C# resolves the member
                // access on the right to the enum member.
                var sIndex = CommandSettingsDialog.cmbTriggerType.SelectedIndex;
                var eTriggerType = GetSelectedTriggerType(CommandSettingsDialog.cmbTriggerType.Items[sIndex].ToString());
                MaskDataTypeCombo(eTriggerType);

                string strLabel;
                // The label still shows the previous type, which tells whether the input moves
                // between device text and expression text; in that case the stale text is cleared.
                if (eTriggerType == eTriggerType.CONDITIONAL_EXPRESSION || eTriggerType == eTriggerType.E_SATISFY_THE_CONDITION)
                {
                    strLabel = XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_50");
                    if (CommandSettingsDialog.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_DEVICE_50") ||
                            CommandSettingsDialog.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_PERIOD_50"))
                        CommandSettingsDialog.txtDevice.Text = string.Empty;
                }
                else if (eTriggerType.FIXED_PERIOD == eTriggerType)
                {
                    strLabel = XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_PERIOD_50");
                }
                else
                {
                    // Device types clear the text when the previous label was for an expression or
                    // a period; a switch to fixed period keeps the text.
                    strLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTING_DEVICENAME_50");
                    if (CommandSettingsDialog.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_50") ||
                            CommandSettingsDialog.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_COMMAND_TRIGGER_CONDITION_PERIOD_50"))
                        CommandSettingsDialog.txtDevice.Text = string.Empty;
                }

                CommandSettingsDialog.lblDevice.Text = strLabel;
                // The timeout controls depend on the new trigger type, so they are re-evaluated
                // after the label is set.
                EnableDisableTimeOutControls();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gets the type of the selected trigger.
        /// </summary>
        /// <param name="triggerType">Type of the trigger.</param>
        /// <returns></returns>
        public eTriggerType GetSelectedTriggerType(string triggerType)
        {
            // Each display text is compared with its resource string. Note the two similar texts:
            // "satisfying the condition" maps to CONDITIONAL_EXPRESSION and "while satisfying the
            // condition" maps to E_SATISFY_THE_CONDITION; any other text gives NONE.
            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ENABLE_50"))
            {
                return eTriggerType.E_ALWAYS_ON;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_ON_50"))
            {
                return eTriggerType.E_WHILE_ON;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_OFF_50"))
            {
                return eTriggerType.E_WHILE_OFF;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50"))
            {
                return eTriggerType.CONDITIONAL_EXPRESSION;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50"))
            {
                return eTriggerType.E_RISING_EDGE;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50"))
            {
                return eTriggerType.E_FALLING_EDGE;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_WHILE_SATISFYING_THE_CONDITION_50"))
            {
                return eTriggerType.E_SATISFY_THE_CONDITION;
            }

            if (triggerType == XMLResourceManager.Default.GetMLString("WNV_FIXED_PERIOD_50"))
            {
                return eTriggerType.FIXED_PERIOD;
            }

            return eTriggerType.NONE;
        }

        /// <summary>
        /// Masks the data type combo.
        /// </summary>
        /// <param name="triggerType">Type of the trigger.</param>
        private void MaskDataTypeCombo(eTriggerType triggerType)
        {
            // Which inputs a trigger type enables depends on the command type, so this runs on
            // every trigger type change and before the data type is read on OK.
            if (CommandSettingsDialog.rdTXD.Checked)
            {
                // For TXD the data type applies only to a conditional expression; the period spin
                // replaces the device box and its button for a fixed period; the device box is
                // enabled for rising edge, falling edge and conditional expression.
                var isDataTypeVisible = eTriggerType.CONDITIONAL_EXPRESSION == triggerType;
                CommandSettingsDialog.cmbDataType.Enabled = isDataTypeVisible;
                CommandSettingsDialog.lblDataType.Enabled = isDataTypeVisible;
                CommandSettingsDialog.ipspinPeriod.Enabled = eTriggerType.FIXED_PERIOD == triggerType;
                CommandSettingsDialog.ipspinPeriod.Visible = eTriggerType.FIXED_PERIOD == triggerType;
                CommandSettingsDialog.txtDevice.Visible = eTriggerType.FIXED_PERIOD != triggerType;
                CommandSettingsDialog.btnDeviceCondition.Visible = eTriggerType.FIXED_PERIOD != triggerType;
                CommandSettingsDialog.txtDevice.Enabled = ((eTriggerType.E_RISING_EDGE == triggerType) ||
                        (eTriggerType.E_FALLING_EDGE == triggerType) ||
                        (eTriggerType.CONDITIONAL_EXPRESSION == triggerType));
                CommandSettingsDialog.btnDeviceCondition.Enabled =
                    ((eTriggerType.E_RISING_EDGE == triggerType) ||
                            (eTriggerType.E_FALLING_EDGE == triggerType) ||
                            (eTriggerType.CONDITIONAL_EXPRESSION == triggerType));
            }
            else if (CommandSettingsDialog.rdRXD.Checked)
            {
                // For RXD there is no period input; the data type applies only to while satisfying
                // the condition, and the device box is enabled for While ON, While OFF and while
                // satisfying the condition.
                CommandSettingsDialog.ipspinPeriod.Enabled = false;
                CommandSettingsDialog.ipspinPeriod.Visible = false;
                CommandSettingsDialog.txtDevice.Visible = true;
                CommandSettingsDialog.btnDeviceCondition.Visible = true;

                CommandSettingsDialog.cmbDataType.Enabled = (eTriggerType.E_SATISFY_THE_CONDITION == triggerType);
                CommandSettingsDialog.lblDataType.Enabled = (eTriggerType.E_SATISFY_THE_CONDITION == triggerType);

                CommandSettingsDialog.txtDevice.Enabled = (eTriggerType.E_WHILE_ON == triggerType) ||
                        (eTriggerType.E_WHILE_OFF == triggerType) ||
                        (eTriggerType.E_SATISFY_THE_CONDITION == triggerType);
                CommandSettingsDialog.btnDeviceCondition.Enabled = ((eTriggerType.E_WHILE_ON == triggerType) ||
                        (eTriggerType.E_WHILE_OFF == triggerType) ||
                        (eTriggerType.E_SATISFY_THE_CONDITION == triggerType));
            }
            else if (CommandSettingsDialog.rdInching.Checked)
            {
                // For inching only while satisfying the condition enables the data type and device
                // inputs; the visibility of the device box and its button is left as it was.
                var isDataTypeVisible = eTriggerType.E_SATISFY_THE_CONDITION == triggerType;
                CommandSettingsDialog.cmbDataType.Enabled = isDataTypeVisible;
                CommandSettingsDialog.lblDataType.Enabled = isDataTypeVisible;

                CommandSettingsDialog.ipspinPeriod.Visible = false;
                CommandSettingsDialog.ipspinPeriod.Enabled = false;
                CommandSettingsDialog.txtDevice.Enabled = (eTriggerType.E_SATISFY_THE_CONDITION == triggerType);
                CommandSettingsDialog.btnDeviceCondition.Enabled = (eTriggerType.E_SATISFY_THE_CONDITION == triggerType);
            }
            // The device label is greyed out exactly when neither the device box nor the period
            // spin can be edited.
            CommandSettingsDialog.lblDevice.Enabled = CommandSettingsDialog.txtDevice.Enabled || CommandSettingsDialog.ipspinPeriod.Enabled;

        }

        /// <summary>
        /// Populates the trigger type combo.
        /// </summary>
        private void PopulateTriggerTypeCombo()
        {
            // The list is rebuilt on every command type change: four types for RXD, four for TXD
            // and two for inching.
            CommandSettingsDialog.cmbTriggerType.Items.Clear();

            if (CommandSettingsDialog.rdRXD.Checked)
            {
                CommandSettingsDialog.cmbTriggerType.Items.Add(
                    TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_ALWAYS_ON));
                CommandSettingsDialog.cmbTriggerType.Items.Add(
                    TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_WHILE_ON));
                CommandSettingsDialog.cmbTriggerType.Items.Add(
                    TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_WHILE_OFF));
                CommandSettingsDialog.cmbTriggerType.Items.Add(
                    TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_SATISFY_THE_CONDITION));
            }
            else if (CommandSettingsDialog.rdTXD.Checked)
            {
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_RISING_EDGE));
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE));
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.CONDITIONAL_EXPRESSION));
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.FIXED_PERIOD));
            }
            else if (CommandSettingsDialog.rdInching.Checked)
            {
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_ALWAYS_ON));
                CommandSettingsDialog.cmbTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_SATISFY_THE_CONDITION));
            }

            // The selection comes from the stored trigger type; if the new command type does not
            // offer it, index 0 is used, so switching a rising edge command from TXD to RXD
            // selects always-on.
            var triggerTypeIndex = GetTriggerTypeIndexFromEnum(objTriggerConditionSettingCDC.InputTriggerType);
            CommandSettingsDialog.cmbTriggerType.SelectedIndex = triggerTypeIndex;
        }

        /// <summary>
        /// Finds the combo index of a trigger type by converting each item's text back with
        /// GetSelectedTriggerType; the first match wins and 0 is returned when none matches.
        /// </summary>
        public int GetTriggerTypeIndexFromEnum(eTriggerType triggerType)
        {
            for (int i = 0; i < CommandSettingsDialog.cmbTriggerType.Items.Count; i++)
            {
                if (GetSelectedTriggerType(CommandSettingsDialog.cmbTriggerType.Items[i].ToString()) == triggerType)
                {
                    return i;
                }
            }

            return 0;
        }
        private void PopulateCommands()
        {
            try
            {
                // Rebuilds the list from scratch, one row per data item in order, so row index and
                // item index match.
                CommandSettingsDialog.listViewDataList.Items.Clear();

                for (int iCountnt = 0; iCountnt < ResultCommandCDC.arrDataSettingCDC.Count; iCountnt++)
                {
                    WNVManager.Default.UpdateUserDataListByRow(CommandSettingsDialog.listViewDataList, ResultCommandCDC.arrDataSettingCDC[iCountnt], iCountnt, ProjectSettingConstants.UpdateMode.Add, false);
                }

            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Updatets the start end delimeter.
        /// </summary>
        private void UpdatetStartEndDelimeter()
        {
            try
            {
                // The start code is the first byte of the first item when that item is a constant
                // with data. The end code is the last byte of the last item when it is a constant,
                // or of the item before it when the last item is a BCC. An empty list gives None
                // for both.
                byte bStart = 0x00;
                byte bEnd = 0x00;
                int iSize = ResultCommandCDC.arrDataSettingCDC.Count();
                DataSettingBaseCDC objDataSettingBaseCDC = null;

                bool bFlag = false;
                bool bEndDelimeter = false;

                for (int iDataSetting = 0; iDataSetting < iSize; iDataSetting++)
                {
                    objDataSettingBaseCDC = ResultCommandCDC.arrDataSettingCDC[iDataSetting];

                    if (eDataSettingType.ConstData == objDataSettingBaseCDC.DataSettingType ||
                            eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objDataSettingBaseCDC.DataSettingType)
                    {
                        // A single constant item is both first and last, so it provides both the
                        // start and the end code.
                        if (iDataSetting == 0)
                        {
                            string sDataString = string.Empty;
                            if (eDataSettingType.ConstData == objDataSettingBaseCDC.DataSettingType)
                            {
                                sDataString = ((DataSettingConstCharCDC)objDataSettingBaseCDC).Data;
                            }
                            else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objDataSettingBaseCDC.DataSettingType)
                            {
                                sDataString = ((DataSettingConstHexCDC)objDataSettingBaseCDC).Data;
                            }
                            if (!string.IsNullOrEmpty(sDataString))
                            {
                                bStart = GetStartEndDelimeter(sDataString, objDataSettingBaseCDC.DataSettingType, true);
                                bFlag = true;
                            }
                        }

                        if (iDataSetting == (iSize - 1))
                        {
                            string sDataString = string.Empty;
                            if (eDataSettingType.ConstData == objDataSettingBaseCDC.DataSettingType)
                            {
                                sDataString = ((DataSettingConstCharCDC)objDataSettingBaseCDC).Data;
                            }
                            else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objDataSettingBaseCDC.DataSettingType)
                            {
                                sDataString = ((DataSettingConstHexCDC)objDataSettingBaseCDC).Data;
                            }
                            if (!string.IsNullOrEmpty(sDataString))
                            {
                                bEnd = GetStartEndDelimeter(sDataString, objDataSettingBaseCDC.DataSettingType, false);
                                bEndDelimeter = true;
                            }
                        }
                    }
                    else if (eDataSettingType.E_DATA_SETTING_TYPE_BCC == objDataSettingBaseCDC.DataSettingType)
                    {
                        // A trailing BCC is skipped over: in a list ending with a constant "0D0A"
                        // followed by a BCC, the end code comes from the constant and is 0A.
                        if (iDataSetting == (iSize - 1))
                        {
                            DataSettingBaseCDC objTempDataSettingCDC = null;
                            int iTempDataSettingIndex = iSize - 2;
                            if (iTempDataSettingIndex >= 0)
                            {
                                objTempDataSettingCDC = ResultCommandCDC.arrDataSettingCDC[iTempDataSettingIndex];
                            }
                            if (objTempDataSettingCDC != null && (eDataSettingType.ConstData == objTempDataSettingCDC.DataSettingType || eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objTempDataSettingCDC.DataSettingType))
                            {
                                string sDataString = string.Empty;
                                if (eDataSettingType.ConstData == objTempDataSettingCDC.DataSettingType)
                                {
                                    sDataString = ((DataSettingConstCharCDC)objTempDataSettingCDC).Data;
                                }
                                else if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objTempDataSettingCDC.DataSettingType)
                                {
                                    sDataString = ((DataSettingConstHexCDC)objTempDataSettingCDC).Data;
                                }
                                if (!string.IsNullOrEmpty(sDataString))
                                {
                                    bEnd = GetStartEndDelimeter(sDataString, objTempDataSettingCDC.DataSettingType, false);
                                    bEndDelimeter = true;
                                }
                            }

                        }
                    }
                }

                var sStart = 0.ToString();
                var sEnd = 0.ToString();
                var sStrStart = XMLResourceManager.Default.GetMLString("WNV_COMMAND_START_CODE_50");
                var sStrEnd = XMLResourceManager.Default.GetMLString("WNV_COMMAND_END_CODE_50");
                var sNone = XMLResourceManager.Default.GetMLString("WNV_NONE_50");
                // Codes are shown as two uppercase hex digits followed by h: a first constant
                // beginning with 'A' shows as 41h; a missing code shows the None text.
                if (!bFlag)
                {
                    sStrStart += sNone;
                }
                else
                {
                    sStart = string.Format("{0:X2}", bStart);
                    sStrStart = sStrStart + sStart + "h";
                }

                if (!bEndDelimeter)
                {
                    sStrEnd += sNone;
                }
                else
                {
                    string hexString = string.Format("{0:x2}", System.Convert.ToUInt32(bEnd.ToString()));
                    // The branch depends on the type of the last item in the list, but both
                    // branches produce the same two uppercase hex digits for the same byte.
                    if (eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX == objDataSettingBaseCDC.DataSettingType)
                    {
                        sEnd = hexString.ToString().ToUpperInvariant();
                        sStrEnd = sStrEnd + sEnd + "h";
                    }
                    else
                    {
                        sEnd = string.Format("{0:X2}", bEnd);
                        sStrEnd = sStrEnd + sEnd + "h";
                    }
                }

                CommandSettingsDialog.lblStartCode.Text = sStrStart;
                CommandSettingsDialog.lblEndCode.Text = sStrEnd;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gets the start end delimeter.
        /// </summary>
        /// <param name="a_sData">The _s data.</param>
        /// <param name="a_eDataSettingType">Type of the _e data setting.</param>
        /// <param name="a_bStarDelimeter">if set to <c>true</c> [_b star delimeter].</param>
        /// <returns></returns>
        private byte GetStartEndDelimeter(string a_sData, eDataSettingType a_eDataSettingType, bool a_bStarDelimeter)
        {
            // Returns the first or last byte of a constant's data, and 0 when the type is neither
            // constant kind or the conversion throws.
            byte byteStartEndDelimiter = 0x00;

            try
            {
                switch (a_eDataSettingType)
                {
                    case eDataSettingType.ConstData:
                        {
                            int iIndex = (a_bStarDelimeter) ? 0 : a_sData.Length - 1;
                            // A character constant gives the low 8 bits of the character code, so
                            // 'A' yields 65.
                            byteStartEndDelimiter = (byte)a_sData[iIndex];
                            break;
                        }

                    case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:
                        {
                            List<byte> arrListBytes = new List<byte>();
                            string hexString = a_sData;

                            // An odd length hex string is padded with a leading zero so that it
                            // splits into whole bytes: "D0A" becomes "0D0A", the bytes 0D and 0A,
                            // giving a start of 0x0D and an end of 0x0A.
                            if (((hexString.Length) % 2) == 1)
                            {
                                hexString = 0 + hexString;
                            }

                            int iBytesCount = (int)hexString.Length / 2;
                            arrListBytes.Capacity = iBytesCount;

                            // The list is pre-filled with zeros because the loop below assigns by
                            // index, which a list with capacity but no items would reject.
                            for (int iCurrent = 0; iCurrent < iBytesCount; iCurrent++)
                            {
                                arrListBytes.Add(0);
                            }

                            for (int iCurrent = 0; iCurrent < iBytesCount; iCurrent++)
                            {
                                // Each pair of hex digits is parsed as one byte; a character that
                                // is not a hex digit throws and is logged by the catch below.
                                int iTemp = int.Parse(
                                    new string(
                                        new char[]
                                        {
                                            (char)hexString.ToCharArray().GetValue(iCurrent * 2),
                                            (char)hexString.ToCharArray().GetValue((iCurrent * 2) + 1),
                                        }),
                                    System.Globalization.NumberStyles.HexNumber);
                                arrListBytes[iCurrent] = Convert.ToByte(iTemp);
                            }

                            byteStartEndDelimiter = a_bStarDelimeter ? arrListBytes[0] : arrListBytes[iBytesCount - 1];

                            break;
                        }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }

            return byteStartEndDelimiter;
        }

        /// <summary>
        /// Enables the disable controls.
        /// </summary>
        private void EnableDisableControls()
        {
            #region CommandType
            // The inching radio can be clicked only when inching is both available and used.
            CommandSettingsDialog.rdInching.Enabled = isInchingEnabled && isInchingUsed;
            EnableDisableDataListButtons();

            #region Start/End Code
            // The start and end codes are hidden first and shown again only for receive commands.
            CommandSettingsDialog.lblStartCode.Visible = false;
            CommandSettingsDialog.lblEndCode.Visible = false;
            #endregion

            if (ResultCommandCDC.CommandType == eCommandType.E_COMMAND_TYPE_TXD)
            {
                // A transmit command has its completed device auto clear unchecked and disabled,
                // uses transmission wait, and does not use receive timeout.
                CheckCompletedDevice(false, false);

                CommandSettingsDialog.lblReciveTimeOut.Enabled = false;
                CommandSettingsDialog.ipTimeout.Enabled = false;
                CommandSettingsDialog.lblTransmissionWait.Enabled = true;
                CommandSettingsDialog.ipTransmitWait.Enabled = true;
            }
            else if (eCommandType.E_COMMAND_TYPE_RXD == ResultCommandCDC.CommandType)
            {
                // A receive command enables the completed device auto clear without changing its
                // check state, and does not use transmission wait.
                CommandSettingsDialog.ckhCompleteDeviceAuto.Enabled = true;
                // Start/End Code
                CommandSettingsDialog.lblStartCode.Visible = true;
                CommandSettingsDialog.lblEndCode.Visible = true;

                CommandSettingsDialog.lblTransmissionWait.Enabled = false;
                CommandSettingsDialog.ipTransmitWait.Enabled = false;
            }

            EnableDisableInchingControls();
            #endregion

            #region Trigger Condition TabPage
            // Runs last because it has the final say on the receive timeout controls, which depend
            // on both the command type and the trigger type.
            EnableDisableTimeOutControls();
            #endregion
        }

        /// <summary>
        /// Receive timeout is editable only for RXD with a trigger other than always-on; in every
        /// other case it is disabled and reset to 0, so 0 is what OK stores. With no trigger type
        /// selected, the controls are left as they are.
        /// </summary>
        private void EnableDisableTimeOutControls()
        {
            bool bIsEnabled = false;

            int ind2 = CommandSettingsDialog.cmbTriggerType.SelectedIndex;

            if (-1 != ind2)
            {
                var eTriggerType = GetSelectedTriggerType(CommandSettingsDialog.cmbTriggerType.Items[ind2].ToString());
                bIsEnabled = (eCommandType.E_COMMAND_TYPE_RXD == ResultCommandCDC.CommandType) && (eTriggerType != eTriggerType.E_ALWAYS_ON);
                CommandSettingsDialog.lblReciveTimeOut.Enabled = bIsEnabled;
                CommandSettingsDialog.ipTimeout.Enabled = bIsEnabled;

                if (!bIsEnabled)
                {
                    CommandSettingsDialog.ipTimeout.Value = 0;
                }
            }

        }

        /// <summary>
        /// Sets the dialog box focus.
        /// </summary>
        private void SetListBoxRefershAndFocus()
        {
            // Refreshing redraws the changed rows, and focusing the list keeps the selection
            // highlighted for the user.
            CommandSettingsDialog.listViewDataList.Refresh();
            CommandSettingsDialog.listViewDataList.Focus();
        }

        /// <summary>
        /// Enables or disables the Complete device checkbox.
        /// </summary>
        /// <param name="isCheck"></param>
        /// <param name="isEnable"></param>
        private void CheckCompletedDevice(bool isCheck, bool isEnable)
        {
            // Sets the check state and the enabled state of the completed device auto clear
            // checkbox together.
            CommandSettingsDialog.ckhCompleteDeviceAuto.Checked = isCheck;
            CommandSettingsDialog.ckhCompleteDeviceAuto.Enabled = isEnable;
        }

        /// <summary>
        ///     Enables the disable data list buttons.
        /// </summary>
        private void EnableDisableDataListButtons()
        {
            // A negative index is treated as no selection. Add and Copy are allowed only below
            // 1500 rows, Up needs a selected row that is not the first, and Down a selected row
            // that is not the last: with 5 rows and index 4, Up is enabled and Down disabled.
            int index = CommandSettingsDialog.listViewDataList.GetFirstSelectedIndex();
            var isItemSelected = index >= 0;
            var areItemsPresent = CommandSettingsDialog.listViewDataList.Items.Count > 0;
            CommandSettingsDialog.btnAdd.Enabled = CommandSettingsDialog.listViewDataList.Items.Count < 1500;
            CommandSettingsDialog.btnEdit.Enabled = (areItemsPresent & isItemSelected);
            CommandSettingsDialog.btnDelete.Enabled = (areItemsPresent & isItemSelected);
            CommandSettingsDialog.btnCopy.Enabled = (areItemsPresent & isItemSelected) && CommandSettingsDialog.listViewDataList.Items.Count < 1500;
            CommandSettingsDialog.btnUp.Enabled = index > 0;
            CommandSettingsDialog.btnDown.Enabled = (index < CommandSettingsDialog.listViewDataList.Items.Count - 1) & isItemSelected;
        }

        #endregion
    }
}
