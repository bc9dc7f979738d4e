/*
 * Edits the settings of one alarm log channel in a modal dialog. The constructor builds the dialog
 * through DialogFactory, fills every control from the AlarmLogChannelCDC it is given, and then
 * shows the dialog, so construction does not return until the dialog closes. While the dialog is
 * open, the enable radios and the Text ID checkbox switch dependent controls on and off through
 * EnableDisableControls and the checkbox handlers. The Text ID input and its browse button look up
 * message text in WNVManager's MessageBrowserCDC. OK validates the source device, writes each
 * field back into the same CDC object and closes with DialogResult.OK, while Cancel closes without
 * writing. A value of -1 in the level, text ID or reference screen number is recorded in flags at
 * load time, so that an untouched empty box writes -1 back instead of a number.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Windows.Forms;

    using WindLDR.Globals;
    using WindLDR.Globals.ResourceManagement;

    using WindOINV4.TagManager;
    using WindOINV3.CDC;
    using WindOINV3.DialogManager;
    using WindLDR.CommonInterfaces.TagManager;
    using Global;
    using TCE.Core;
    using TALVINIA.WNV.ExceptionManager;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindOINV3.Common.Factory;
    using DevComponents.Editors;
    using DevComponents.DotNetBar.Controls;

    /// <summary>
    /// Holds the dialog and the channel CDC for one edit. Only btnOK_Click writes to the CDC, and
    /// it changes that object in place instead of returning a copy.
    /// </summary>
    public class AlarmLogIndividualSettingsDialogHandler
    {
        #region Private member Variables

        /// <summary>
        /// WindOINV3 individual setting dialog for alarm log
        /// </summary>
        private IndividualSettingsAlarmLogDialog individualSettingsAlarmLogDialog;

        /// <summary>
        /// WindOINV3 alarm log cdc to get and set the references
        /// </summary>
        private AlarmLogChannelCDC alarmLogChannelCDC;

        /// <summary>
        /// symboltable for holding Plc symbols.
        /// </summary>
        /// <remarks></remarks>
        private ISymbolTable symbolTable;

        /// <summary>
        /// check whether level is empty or not
        /// </summary>
        private bool isLevelBlank = false;

        /// <summary>
        /// check whether textID is empty or not
        /// </summary>
        private bool isTextIDBlank = false;

        /// <summary>
        /// check whether screenNo is empty or not
        /// </summary>
        private bool isScreenNoBlank = false;

        /// <summary>
        /// check whether device is empty or not
        /// </summary>
        private bool isDeviceBlank = false;

        #endregion

        #region Public properties

        /// <summary>
        /// The constructor only returns after the dialog has closed, so a caller can read the
        /// dialog's DialogResult through this property to tell OK from Cancel.
        /// </summary>
        public IndividualSettingsAlarmLogDialog IndividualSettingsAlarmLogDialog
        {
            get { return individualSettingsAlarmLogDialog; }
            set { individualSettingsAlarmLogDialog = value; }
        }

        #endregion

        /// <summary>
        /// Retrifying DRAVEVIOByte device if the single block contains the device
        /// </summary>
        private string singleBlockFirstDevcie = string.Empty;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmLogIndividualSettingsDialogHandler"/> class.
        /// </summary>
        /// <param name="alarmChannelCDC">WindOINV3 alarm log cdc</param>
        public AlarmLogIndividualSettingsDialogHandler(AlarmLogChannelCDC alarmChannelCDC, string singleBlockfirsDevice)
        {
            alarmLogChannelCDC = alarmChannelCDC;
            singleBlockFirstDevcie = singleBlockfirsDevice;
            // Init both builds and shows the dialog. When it returns, OK or Cancel has closed the
            // dialog, and any changes to the CDC have already been made.
            Init();
        }

        /// <summary>
        /// The order of steps matters. The dialog must exist before SubscribeEvents runs, and the
        /// handlers are attached before any control is filled. Setting chkBoxTextID.Checked, the
        /// radios and intInputTextID.Value below can therefore already run
        /// chkBoxTextID_CheckedChanged, the enable radio handlers and intInputTextID_ValueChanged.
        /// </summary>
        private void Init()
        {
            // DialogFactory.Default is configured through its DialogType property and then asked
            // to create a dialog. The type has to be set right before CreateDialog, and the cast
            // on the next line relies on that type.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.IndividualSettingsAlarmLogDialog;
            individualSettingsAlarmLogDialog = (IndividualSettingsAlarmLogDialog)DialogFactory.Default.CreateDialog();
            // Localises the dialog before SetTextIDCheckStatus sets the title text further down.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(individualSettingsAlarmLogDialog);

            //Subscribe events for individual settings
            SubscribeEvents();

            //Set Device Ime mode, based on Auto change IME value
            SetDeviceImeModeFromAutoChangeIME();

            // Block number 0 hides both number labels. Their text is still set a few lines below.
            if (0 == alarmLogChannelCDC.BlockNo)
            {
                individualSettingsAlarmLogDialog.lblBlockBumber.Visible = false;
                individualSettingsAlarmLogDialog.lblChannelBumber.Visible = false;
            }
            else
            {
                individualSettingsAlarmLogDialog.lblBlockBumber.Visible = true;
                individualSettingsAlarmLogDialog.lblChannelBumber.Visible = true;
            }

            //Set Text ID check and enable the control accordingly
            SetTextIDCheckStatus();

            //populate the Block and Channel Number
            individualSettingsAlarmLogDialog.lblBlockBumber.Text = alarmLogChannelCDC.BlockNo.ToString();
            individualSettingsAlarmLogDialog.lblChannelBumber.Text = alarmLogChannelCDC.ChannelNo.ToString();

            //get the symboltable object
            symbolTable = WNVManager.Default.NV3SymbolTable;

            // Fills the source box from SourceDeviceName first. Every branch of the device step
            // below then sets its Text again.
            NV3HelperFunctions.UpdateTextBoxValues(individualSettingsAlarmLogDialog.txtBoxSource, alarmLogChannelCDC.SourceDeviceName);


            // Device
            if ((alarmLogChannelCDC.Device == AlarmLogDevice.NoDevice.ToString()) ||
                (alarmLogChannelCDC.Device == AlarmLogDevice.FourDigitHistoricalAlarm.ToString()))
            {
                individualSettingsAlarmLogDialog.txtBoxSource.Text = string.Empty;
                isDeviceBlank = true;
            }
            else
            {
                // Word devices may be stored with a bit suffix. Only the word part is shown,
                // unless the device or the block's first device is an DRAVEVIO or Micro800 name, which
                // have their own handling.
                if (alarmLogChannelCDC.DeviceType == eDeviceType.E_DEVICETYPE_WORD)
                {
                    string selectedDeviceName = string.Empty;
                    // A word device is trimmed only when it contains the bit separator and neither
                    // it nor the block's first device is a DRAVEVIO or Micro800 name. For example,
                    // a Device made of "D100", the separator and "3" is shown as "D100".
                    if ((alarmLogChannelCDC.Device.Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR))
                        && (!NV3HelperFunctions.IsDRAVEVIOString(singleBlockFirstDevcie))
                        && (!NV3HelperFunctions.IsDRAVEVIOString(alarmLogChannelCDC.Device))
                        && (!NV3HelperFunctions.IsABMicro800TagName(singleBlockFirstDevcie))
                        && (!NV3HelperFunctions.IsABMicro800TagName(alarmLogChannelCDC.Device)))
                    {
                        // LastIndexOf cuts only at the final separator, so any earlier separators
                        // stay in the displayed word part.
                        selectedDeviceName = alarmLogChannelCDC.Device.Substring(0, alarmLogChannelCDC.Device.LastIndexOf(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR));
                        individualSettingsAlarmLogDialog.txtBoxSource.Text = selectedDeviceName;
                    }
                    else if (NV3HelperFunctions.IsDRAVEVIOString(singleBlockFirstDevcie))
                    {
                        var blockNo = alarmLogChannelCDC.BlockNo;
                        bool channel6X16 = false;
                        // Channels 8 and up are the upper half of the block. On a byte-type DRAVEVIO
                        // first device they have no source, so the box is left empty.
                        if (alarmLogChannelCDC.ChannelNo >= 8)
                        {
                            channel6X16 = true;
                        }
                        // The byte-type test is made on the block's first device, not on this
                        // channel's device, so the outcome for a channel depends on how its block
                        // starts.
                        bool isByteTypeDRAVEVIO = DRAVEVIOTotalFlowHelper.JudgeDRAVEVIOByteType(singleBlockFirstDevcie);
                        // For example, with a byte-type first device, ChannelNo 9 gets an empty
                        // box. ChannelNo 7, or any channel whose first device is not byte type,
                        // shows the converted name.
                        if (isByteTypeDRAVEVIO && channel6X16)
                        {
                            individualSettingsAlarmLogDialog.txtBoxSource.Text = string.Empty;
                        }
                        else
                        {
                            // The stored bit-word form is converted first.
                            // GetDisplayDeviceAddressByCDCValues then turns that CDC form into the
                            // text shown to the user.
                            selectedDeviceName = DRAVEVIOTotalFlowHelper.ConvertBitWordDevcie(alarmLogChannelCDC.Device);
                            selectedDeviceName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(selectedDeviceName, true);//assing full value to display it in txtBoxSource

                            individualSettingsAlarmLogDialog.txtBoxSource.Text = selectedDeviceName;
                        }
                    }
                    else if (NV3HelperFunctions.IsABMicro800TagName(singleBlockFirstDevcie))
                    {
                        var blockNo = alarmLogChannelCDC.BlockNo;
                        bool channel6X16 = false;
                        // This follows the same rule as DRAVEVIO: channels 8 and up of a byte-type
                        // Micro800 first device show no source.
                        if (alarmLogChannelCDC.ChannelNo >= 8)
                        {
                            channel6X16 = true;
                        }
                        // The same byte-type and channel rule as the DRAVEVIO branch applies, but
                        // the test here comes from JudgeABMicro800ByteType.
                        bool isByteTypeDRAVEVIO = NV3HelperFunctions.JudgeABMicro800ByteType(singleBlockFirstDevcie);
                        if (isByteTypeDRAVEVIO && channel6X16)
                        {
                            individualSettingsAlarmLogDialog.txtBoxSource.Text = string.Empty;
                        }
                        else if (alarmLogChannelCDC.Device.Contains(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR))
                        {
                            // Within a Micro800 block the bit suffix is removed here, because the
                            // first word branch excludes every Micro800 name.
                            selectedDeviceName = alarmLogChannelCDC.Device.Substring(0, alarmLogChannelCDC.Device.LastIndexOf(global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR));
                            individualSettingsAlarmLogDialog.txtBoxSource.Text = selectedDeviceName;
                        }
                        else
                        {
                            // A Micro800 device without the separator is shown as stored.
                            individualSettingsAlarmLogDialog.txtBoxSource.Text = alarmLogChannelCDC.Device;
                            NV3HelperFunctions.UpdateTextBoxValues(individualSettingsAlarmLogDialog.txtBoxSource, alarmLogChannelCDC.Device);
                        }
                    }
                    else
                    {
                        individualSettingsAlarmLogDialog.txtBoxSource.Text = alarmLogChannelCDC.Device;
                        NV3HelperFunctions.UpdateTextBoxValues(individualSettingsAlarmLogDialog.txtBoxSource, alarmLogChannelCDC.Device);
                    }
                }
                else
                {
                    // Any device type other than word is shown exactly as stored, with no suffix
                    // handling.
                    individualSettingsAlarmLogDialog.txtBoxSource.Text = alarmLogChannelCDC.Device;
                    NV3HelperFunctions.UpdateTextBoxValues(individualSettingsAlarmLogDialog.txtBoxSource, alarmLogChannelCDC.Device);
                }
            }

            // Store status
            if (eStoreStatus.E_STORE == alarmLogChannelCDC.StoreStatus)
            {
                // When StoreStatus is neither value, both radios stay unchecked, and OK then
                // writes (eStoreStatus)(-1) back.
                individualSettingsAlarmLogDialog.radioStore.Checked = true;
            }
            else if (alarmLogChannelCDC.StoreStatus == eStoreStatus.E_NO_STORE)
            {
                individualSettingsAlarmLogDialog.radioNoStore.Checked = true;
            }
            else
            {
                // Do nothing
            }

            // Enable status
            if (alarmLogChannelCDC.EnableStatus == eEnableStatus.E_ENABLE)
            {
                individualSettingsAlarmLogDialog.radioEnable.Checked = true;
                // Passing true as disableFlag lets EnableDisableControls preset the Text ID and
                // reference screen inputs from the CDC. PopulateTextIDDetails and the reference
                // screen step below run later and set their final values.
                EnableDisableControls(true, true);
            }
            else if (eEnableStatus.E_DISABLE == alarmLogChannelCDC.EnableStatus)
            {
                // The disable case and any unknown status both disable the dependent controls.
                // Only the unknown status also leaves both radios unchecked.
                individualSettingsAlarmLogDialog.radioDisable.Checked = true;
                EnableDisableControls(false, true);
            }
            else
            {
                // Do not change
                EnableDisableControls(false, true);
            }

            // Level
            if (alarmLogChannelCDC.AlarmLevel > 0)
            {
                // Only positive levels are loaded, and 0 or a negative level leaves the box empty.
                // Only -1 counts as blank, so a level of 0 whose box stays empty is not written
                // back as -1.
                individualSettingsAlarmLogDialog.integerLevel.Value = alarmLogChannelCDC.AlarmLevel;
            }
            else
            {
                individualSettingsAlarmLogDialog.integerLevel.Text = null;
            }
            // For example, AlarmLevel -1 sets this flag. On OK an empty level box then writes -1
            // again, while any typed value replaces it.
            this.isLevelBlank = (-1 == alarmLogChannelCDC.AlarmLevel) ? true : false;

            // NONC Status
            if (alarmLogChannelCDC.NoNcStatus == eNoNcStatus.E_NO_STATE)
            {
                // As with store status, an unknown NO/NC value leaves both radios unchecked, and
                // OK writes -1 cast to the enum.
                individualSettingsAlarmLogDialog.radioNO.Checked = true;
            }
            else if (eNoNcStatus.E_NC_STATE == alarmLogChannelCDC.NoNcStatus)
            {
                individualSettingsAlarmLogDialog.radioNC.Checked = true;
            }
            else
            {
                // Do nothing
            }

            // LockUnlock
            if (alarmLogChannelCDC.LockState == eLockState.E_LOCK)
            {
                // An unknown lock state leaves both radios unchecked, and OK writes -1 cast to the
                // enum.
                individualSettingsAlarmLogDialog.radioLock.Checked = true;
            }
            else if (eLockState.E_UNLOCK == alarmLogChannelCDC.LockState)
            {
                individualSettingsAlarmLogDialog.radioUnlock.Checked = true;
            }
            else
            {
                // Do nothing
            }

            // Text ID
            individualSettingsAlarmLogDialog.intInputTextID.MinValue = 1;
            // The range 1 to 32000 is set before PopulateTextIDDetails assigns a value on the next
            // line.
            individualSettingsAlarmLogDialog.intInputTextID.MaxValue = 32000;

            // The lookup uses the message browser's current display group. A TextID of 0 or less
            // leaves the input and message text unchanged.
            PopulateTextIDDetails(alarmLogChannelCDC.TextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
            // A TextID of -1 is recorded so that an empty box on OK stores -1 again. This only
            // applies while the Text ID checkbox is checked, because an unchecked box stores 0.
            this.isTextIDBlank = (-1 == alarmLogChannelCDC.TextID) ? true : false;

            //Reference Screen
            this.isScreenNoBlank = (-1 == alarmLogChannelCDC.ReferenceScreenNo) ? true : false;

            // The reference screen input accepts 1 to 3000, a range that fits the Int16 cast used
            // in btnOK_Click.
            individualSettingsAlarmLogDialog.intInputReferenceScreen.MinValue = 1;
            individualSettingsAlarmLogDialog.intInputReferenceScreen.MaxValue = 3000;

            // The screen number is loaded only when the channel has a reference screen type and a
            // number other than -1. Otherwise the input keeps whatever EnableDisableControls put
            // there.
            if (alarmLogChannelCDC.RefScreenType != eRefScreenType.None && alarmLogChannelCDC.ReferenceScreenNo != -1)
            {
                individualSettingsAlarmLogDialog.intInputReferenceScreen.Value = alarmLogChannelCDC.ReferenceScreenNo;
            }


            // Blocks until the dialog closes. From here on all work happens in the event handlers,
            // and when OK closes the dialog the CDC already holds the edited values.
            individualSettingsAlarmLogDialog.ShowDialog();
        }

        #endregion

        #region Private member functions

        /// <summary>
        /// Set Device Name Textbox ImeMode
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            //Get selected device ImeMode from Auto changeIME option
            ImeMode selectedImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            // The source box's IME mode follows the application's Auto change IME option at the
            // moment the dialog opens.
            individualSettingsAlarmLogDialog.txtBoxSource.ImeMode = selectedImeMode;

        }

        /// <summary>
        /// Called once from Init, before any control is filled, so the load-time changes made in
        /// Init already reach these handlers.
        /// </summary>
        private void SubscribeEvents()
        {
            // Buttons
            individualSettingsAlarmLogDialog.btnOK.Click += new EventHandler(btnOK_Click);
            // Which browser btnSource_Click opens depends on the channel's device type.
            individualSettingsAlarmLogDialog.btnSource.Click += new EventHandler(btnSource_Click);
            individualSettingsAlarmLogDialog.btnCancel.Click += new EventHandler(btnCancel_Click);

            // Enable radios
            individualSettingsAlarmLogDialog.radioDisable.CheckValueChanged += new EventHandler(radioDisable_CheckValueChanged);
            // Both radios call EnableDisableControls with radioEnable.Checked. The result
            // therefore depends only on the Enable radio, whichever radio raised the event.
            individualSettingsAlarmLogDialog.radioEnable.CheckValueChanged += new EventHandler(radioEnable_CheckValueChanged);

            // TextID Button and checkbox and input
            individualSettingsAlarmLogDialog.chkBoxTextID.EnabledChanged += new EventHandler(chkBoxTextID_EnabledChanged);
            // EnabledChanged reacts when the checkbox is enabled or disabled, and CheckedChanged
            // reacts when it is ticked or unticked. The two handlers below cover these separate
            // cases.
            individualSettingsAlarmLogDialog.chkBoxTextID.CheckedChanged += new EventHandler(chkBoxTextID_CheckedChanged);
            // Keeps the displayed message text in step with the ID, whether the ID is typed or set
            // in code.
            individualSettingsAlarmLogDialog.intInputTextID.ValueChanged += new EventHandler(intInputTextID_ValueChanged);
            individualSettingsAlarmLogDialog.btnTextID.Click += new EventHandler(btnTextID_Click);
        }

        /// <summary>
        /// To Enable / Disable Controls in Individual Settings Dialog for Alarm Log
        /// </summary>
        /// <param name="flag">If true enable controls, if false disable the controls</param>
        /// <param name="disableFlag">If true, will not disable the screen/text group number</param>
        private void EnableDisableControls(Boolean flag, Boolean disableFlag)
        {
            // When enabling, the Text ID input and button follow the checkbox, and the reference
            // screen controls follow RefScreenType. When disabling, every dependent control is
            // switched off without any further checks.
            if (flag == true)
            {
                individualSettingsAlarmLogDialog.grpPanelNONC.Enabled = flag;
                individualSettingsAlarmLogDialog.radioNO.Enabled = flag;
                individualSettingsAlarmLogDialog.radioNC.Enabled = flag;
                individualSettingsAlarmLogDialog.grpPnaleLockUnlock.Enabled = flag;
                individualSettingsAlarmLogDialog.radioLock.Enabled = flag;
                individualSettingsAlarmLogDialog.radioUnlock.Enabled = flag;
                individualSettingsAlarmLogDialog.chkBoxTextID.Enabled = flag;
                individualSettingsAlarmLogDialog.lblText.Enabled = flag;
                individualSettingsAlarmLogDialog.txtBoxText.Enabled = flag;
                individualSettingsAlarmLogDialog.lblLevel.Enabled = flag;
                individualSettingsAlarmLogDialog.integerLevel.Enabled = flag;

                // The input and button come on only when the checkbox is ticked. chkBoxTextID was
                // enabled just above, so here this test depends on the tick alone.
                if ((individualSettingsAlarmLogDialog.chkBoxTextID.Checked) && (individualSettingsAlarmLogDialog.chkBoxTextID.Enabled))
                {
                    individualSettingsAlarmLogDialog.intInputTextID.Enabled = true;
                    individualSettingsAlarmLogDialog.btnTextID.Enabled = true;
                    // With disableFlag true, as at load time, a positive TextID presets the input
                    // to 1. The radio handlers pass false, which keeps whatever the user has
                    // typed.
                    if ((alarmLogChannelCDC.TextID > 0) && (disableFlag))
                    {
                        individualSettingsAlarmLogDialog.intInputTextID.Value = 1;
                    }
                }
                else
                {
                    individualSettingsAlarmLogDialog.intInputTextID.Enabled = false;
                    individualSettingsAlarmLogDialog.btnTextID.Enabled = false;
                }

                // Without a reference screen type the screen number stays disabled even on an
                // enabled channel, and btnOK_Click then leaves ReferenceScreenNo unchanged.
                if (alarmLogChannelCDC.RefScreenType != eRefScreenType.None)
                {
                    individualSettingsAlarmLogDialog.lblReferenceScreen.Enabled = true;
                    individualSettingsAlarmLogDialog.intInputReferenceScreen.Enabled = true;

                    // At load, ReferenceScreenNo 0 shows 1 and 25 shows 25, while -1 leaves the
                    // input untouched. With disableFlag false the value is never changed here.
                    if ((alarmLogChannelCDC.ReferenceScreenNo == 0) && (disableFlag))
                    {
                        individualSettingsAlarmLogDialog.intInputReferenceScreen.Value = 1;
                    }
                    else if ((alarmLogChannelCDC.ReferenceScreenNo > 0) && (disableFlag))
                    {
                        individualSettingsAlarmLogDialog.intInputReferenceScreen.Value = alarmLogChannelCDC.ReferenceScreenNo;
                    }
                }
                else
                {
                    individualSettingsAlarmLogDialog.lblReferenceScreen.Enabled = false;
                    individualSettingsAlarmLogDialog.intInputReferenceScreen.Enabled = false;
                }
            }
            else
            {
                // Disabling does not clear any values. Re-enabling shows them again, and OK still
                // stores what the controls hold.
                individualSettingsAlarmLogDialog.grpPanelNONC.Enabled = false;
                individualSettingsAlarmLogDialog.radioNO.Enabled = false;
                individualSettingsAlarmLogDialog.radioNC.Enabled = false;
                individualSettingsAlarmLogDialog.grpPnaleLockUnlock.Enabled = false;
                individualSettingsAlarmLogDialog.radioLock.Enabled = false;
                individualSettingsAlarmLogDialog.radioUnlock.Enabled = false;
                individualSettingsAlarmLogDialog.chkBoxTextID.Enabled = false;
                individualSettingsAlarmLogDialog.lblText.Enabled = false;
                individualSettingsAlarmLogDialog.txtBoxText.Enabled = false;
                individualSettingsAlarmLogDialog.intInputTextID.Enabled = false;
                individualSettingsAlarmLogDialog.btnTextID.Enabled = false;
                individualSettingsAlarmLogDialog.lblReferenceScreen.Enabled = false;
                individualSettingsAlarmLogDialog.intInputReferenceScreen.Enabled = false;
                individualSettingsAlarmLogDialog.lblLevel.Enabled = false;
                individualSettingsAlarmLogDialog.integerLevel.Enabled = false;
            }
            // Repaints the dialog so that the new enabled states show at once.
            individualSettingsAlarmLogDialog.Refresh();
        }

        /// <summary>
        /// Text String ID Numeric Up Down value change handler
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void intInputTextID_ValueChanged(object sender, EventArgs e)
        {
            // Empty text or "0" clears the message text, and any other entry looks up the message
            // for the current ID.
            if (!string.IsNullOrEmpty(individualSettingsAlarmLogDialog.intInputTextID.Text) && individualSettingsAlarmLogDialog.intInputTextID.Text != "0")
            {
                DisplayMessageNumberAndText(individualSettingsAlarmLogDialog.intInputTextID.Value);
            }
            else
            {
                individualSettingsAlarmLogDialog.txtBoxText.Text = string.Empty;
            }
        }

        /// <summary>
        /// To Launch Text Brower Dialog
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            // The text browser starts at the current ID. Its dialog result is read right after the
            // handler is constructed.
            TextBrowserDialogHandler dialogHandelr = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, individualSettingsAlarmLogDialog.intInputTextID.Value);
            if (DialogResult.OK == dialogHandelr.TextManagerDlg.DialogResult)
            {
                // On OK the ID chosen in MessageBrowserCDC is loaded into the input.
                // PopulateTextIDDetails ignores IDs of 0 or less.
                PopulateTextIDDetails(WNVManager.Default.MessageBrowserCDC.SelectedTextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
            }
        }

        /// <summary>
        /// TextID Check Changed Event Handler
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void chkBoxTextID_CheckedChanged(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to chkBoxTextID, which
            // SubscribeEvents does.
            if (((CheckBoxX)sender).Checked)
            {
                individualSettingsAlarmLogDialog.intInputTextID.Enabled = true;
                individualSettingsAlarmLogDialog.btnTextID.Enabled = true;

                // For example, ticking the box with TextID 0 shows 1, and with TextID 12 shows 12.
                // A negative TextID, such as -1, leaves the input as it was.
                if (alarmLogChannelCDC.TextID == 0)
                {
                    individualSettingsAlarmLogDialog.intInputTextID.Value = 1;
                }
                else if (alarmLogChannelCDC.TextID > 0)
                {
                    individualSettingsAlarmLogDialog.intInputTextID.Value = (Int32)alarmLogChannelCDC.TextID;
                }
                else
                {
                    // do nothing
                }
            }
            else
            {
                // Unticking clears the input and the message text, and OK then stores TextID 0
                // because the box is unchecked.
                individualSettingsAlarmLogDialog.intInputTextID.Enabled = false;
                individualSettingsAlarmLogDialog.btnTextID.Enabled = false;
                individualSettingsAlarmLogDialog.intInputTextID.Text = null;
                individualSettingsAlarmLogDialog.txtBoxText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Validates the entered values, stores them in the alarm log channel and closes the dialog
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception is logged and the dialog stays open, because Close is only reached at
            // the end of the try block.
            try
            {
                // The device type selects the filter string for validation. btnSource_Click uses
                // the same pair of strings for browsing.
                string selectedString = string.Empty;
                if (alarmLogChannelCDC.DeviceType == eDeviceType.E_DEVICETYPE_BIT)
                {
                    selectedString = "BIT_R_RW";
                }
                else
                {
                    selectedString = "WORD_R_RW";
                }

                // The device is validated unless it was blank at load and is still empty. A box
                // that the user has emptied on a channel that had a device goes through validation
                // as entered.
                if (!(isDeviceBlank && string.IsNullOrEmpty(individualSettingsAlarmLogDialog.txtBoxSource.Text)))
                {
                    string invalidErr = "";
                    // This flag on the shared TCEManager is set for the validation below. The line
                    // after the device is stored and btnCancel_Click set it back to false.
                    TCE.TCEManager.Instance.IsHideSpecialDevcie = true;
                    // On failure invalidErr holds the validator's message, and nothing in the CDC
                    // has been written yet.
                    if (NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(individualSettingsAlarmLogDialog.txtBoxSource, selectedString, ref invalidErr, false) == false)
                    {
                        individualSettingsAlarmLogDialog.txtBoxSource.Focus();
                        MessageBox.Show(invalidErr, individualSettingsAlarmLogDialog.Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // This check runs only when the general device validation has passed and
                        // the entry is a DRAVEVIO name.
                        if (NV3HelperFunctions.IsDRAVEVIOString(individualSettingsAlarmLogDialog.txtBoxSource.Text))
                        {
                            // DRAVEVIO names that contain STRING or DOUBLE are rejected even after they
                            // pass the general device validation.
                            if (individualSettingsAlarmLogDialog.txtBoxSource.Text.ToUpperInvariant().Contains("STRING") ||
                                    individualSettingsAlarmLogDialog.txtBoxSource.Text.ToUpperInvariant().Contains("DOUBLE"))
                            {
                                individualSettingsAlarmLogDialog.txtBoxSource.Focus();
                                // Both texts come from the localised resources, looked up by key.
                                invalidErr = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_DOUBLE_STRING_MSG_50");
                                var title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                                MessageBox.Show(invalidErr, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    this.alarmLogChannelCDC.Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(individualSettingsAlarmLogDialog.txtBoxSource.Text);
                    TCE.TCEManager.Instance.IsHideSpecialDevcie = false;


                    // Only Auto screen mode runs this extra check. In other modes any name that
                    // passed validation is stored.
                    if (this.alarmLogChannelCDC.ScreenMode == ScreenMode.Auto)
                    {
                        // Auto screen mode does not allow Velledex, AB native or Micro800 tag
                        // sources.
                        if (NV3HelperFunctions.IsVelledexString(individualSettingsAlarmLogDialog.txtBoxSource.Text) ||
                            NV3HelperFunctions.IsABNativeTagName(individualSettingsAlarmLogDialog.txtBoxSource.Text)
                            || NV3HelperFunctions.IsABMicro800TagName(individualSettingsAlarmLogDialog.txtBoxSource.Text))
                        {
                            individualSettingsAlarmLogDialog.txtBoxSource.Focus();
                            var errMsg = XMLResourceManager.Default.GetMLString("VELLEDEX_ERRORMSG_INVALID_AUTO");
                            var title = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
                            MessageBox.Show(errMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    alarmLogChannelCDC.Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(individualSettingsAlarmLogDialog.txtBoxSource.Text);
                }
                else
                {
                    // A device that was blank at load and is still empty is stored as NoDevice.
                    // This also covers a channel that was loaded as FourDigitHistoricalAlarm,
                    // since that value also set isDeviceBlank.
                    alarmLogChannelCDC.Device = AlarmLogDevice.NoDevice.ToString();
                }

                // When neither radio of a pair is checked, -1 cast to the enum is written instead
                // of either value. The same rule holds for the enable, NO/NC and lock pairs below.
                if (individualSettingsAlarmLogDialog.radioStore.Checked)
                {
                    alarmLogChannelCDC.StoreStatus = eStoreStatus.E_STORE;
                }
                else if (individualSettingsAlarmLogDialog.radioNoStore.Checked)
                {
                    alarmLogChannelCDC.StoreStatus = eStoreStatus.E_NO_STORE;
                }
                else
                {
                    alarmLogChannelCDC.StoreStatus = (eStoreStatus)(-1);
                }

                // Enable status
                if (individualSettingsAlarmLogDialog.radioEnable.Checked)
                {
                    alarmLogChannelCDC.EnableStatus = eEnableStatus.E_ENABLE;
                }
                else if (individualSettingsAlarmLogDialog.radioDisable.Checked)
                {
                    alarmLogChannelCDC.EnableStatus = eEnableStatus.E_DISABLE;
                }
                else
                {
                    alarmLogChannelCDC.EnableStatus = (eEnableStatus)(-1);
                }

                // Level
                if (isLevelBlank && string.IsNullOrEmpty(individualSettingsAlarmLogDialog.integerLevel.Text))
                {
                    // The level stays -1 only if it was -1 at load and the box is still empty.
                    alarmLogChannelCDC.AlarmLevel = -1;
                }
                else
                {
                    alarmLogChannelCDC.AlarmLevel = individualSettingsAlarmLogDialog.integerLevel.Value;
                }

                // NONC Status
                if (individualSettingsAlarmLogDialog.radioNO.Checked)
                {
                    alarmLogChannelCDC.NoNcStatus = eNoNcStatus.E_NO_STATE;
                }
                else if (individualSettingsAlarmLogDialog.radioNC.Checked)
                {
                    alarmLogChannelCDC.NoNcStatus = eNoNcStatus.E_NC_STATE;
                }
                else
                {
                    alarmLogChannelCDC.NoNcStatus = (eNoNcStatus)(-1);
                }

                // LockUnlock
                if (individualSettingsAlarmLogDialog.radioLock.Checked)
                {
                    alarmLogChannelCDC.LockState = eLockState.E_LOCK;
                }
                else if (individualSettingsAlarmLogDialog.radioUnlock.Checked)
                {
                    alarmLogChannelCDC.LockState = eLockState.E_UNLOCK;
                }
                else
                {
                    alarmLogChannelCDC.LockState = (eLockState)(-1);
                }

                // Passes the raw text from the box, not the converted address that was stored in
                // the CDC.
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(individualSettingsAlarmLogDialog.txtBoxSource.Text);


                // Without a reference screen type ReferenceScreenNo is not written at all.
                if (alarmLogChannelCDC.RefScreenType != eRefScreenType.None)
                {
                    if (this.isScreenNoBlank && string.IsNullOrEmpty(individualSettingsAlarmLogDialog.intInputReferenceScreen.Text))
                    {
                        alarmLogChannelCDC.ReferenceScreenNo = -1;
                    }
                    else
                    {
                        // The input's range of 1 to 3000 fits in Int16.
                        alarmLogChannelCDC.ReferenceScreenNo = (Int16)individualSettingsAlarmLogDialog.intInputReferenceScreen.Value;
                    }
                }

                // TextID
                if (individualSettingsAlarmLogDialog.chkBoxTextID.Checked)
                {
                    // As with the level, -1 is kept only when it was -1 at load and the input is
                    // still empty.
                    if (isTextIDBlank && string.IsNullOrEmpty(individualSettingsAlarmLogDialog.intInputTextID.Text))
                    {
                        alarmLogChannelCDC.TextID = -1;
                    }
                    else
                    {
                        alarmLogChannelCDC.TextID = individualSettingsAlarmLogDialog.intInputTextID.Value == 0 ? (Int16)0 : (Int16)individualSettingsAlarmLogDialog.intInputTextID.Value;
                    }
                }
                else
                {
                    // An unchecked Text ID box always stores 0, whatever the input holds.
                    alarmLogChannelCDC.TextID = 0;
                }

                // DialogResult is set before Close so that a caller can tell OK apart from Cancel,
                // which only calls Close.
                individualSettingsAlarmLogDialog.DialogResult = DialogResult.OK;
                individualSettingsAlarmLogDialog.Close();

            }
            catch (Exception ex)
            {
                // The error is logged and the user sees no message, so the dialog just stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Closes the dialog without storing the settings
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the shared TCEManager flag that btnOK_Click sets during device validation.
            TCE.TCEManager.Instance.IsHideSpecialDevcie = false;
            individualSettingsAlarmLogDialog.Close();
        }

        /// <summary>
        /// Radio Disable Value Changed event handler
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void radioDisable_CheckValueChanged(object sender, EventArgs e)
        {
            // Unchecking Disable also reaches here, and the call uses the Enable radio's state in
            // either case.
            EnableDisableControls(individualSettingsAlarmLogDialog.radioEnable.Checked, false);
        }

        /// <summary>
        /// Enable Radio change event handler
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void radioEnable_CheckValueChanged(object sender, EventArgs e)
        {
            EnableDisableControls(individualSettingsAlarmLogDialog.radioEnable.Checked, false);
        }

        /// <summary>
        /// TextID Enable changed event handler
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void chkBoxTextID_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the checkbox also disables its dependent input and button. Enabling it
            // does not re-enable them; EnableDisableControls handles that. Mono disables the whole
            // dialog while a dialog opened from it is shown: that leaves them as they are.
            if (!individualSettingsAlarmLogDialog.chkBoxTextID.Enabled && individualSettingsAlarmLogDialog.Enabled)
            {
                individualSettingsAlarmLogDialog.intInputTextID.Enabled = false;
                individualSettingsAlarmLogDialog.btnTextID.Enabled = false;
            }
        }

        /// <summary>
        /// To Launch Device Browser Dialog
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">The event arguments</param>
        private void btnSource_Click(object sender, EventArgs e)
        {
            try
            {
                // Bit channels browse with ShowTCEDialogForAll. Word channels use the variant that
                // hides special devices, matching the filter strings that btnOK_Click validates
                // with.
                if (alarmLogChannelCDC.DeviceType == eDeviceType.E_DEVICETYPE_BIT)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(individualSettingsAlarmLogDialog.txtBoxSource, "BIT_R_RW");
                }
                else
                {
                    NV3HelperFunctions.ShowTCEDialogForHideSpecialDevice(individualSettingsAlarmLogDialog.txtBoxSource, "WORD_R_RW", true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To set Text ID Check status and Enable control accordingly
        /// </summary>
        private void SetTextIDCheckStatus()
        {
            // Auto mode always ticks the Text ID box and disables the storage method panel. Other
            // modes tick the box for any TextID except 0, including -1.
            if (this.alarmLogChannelCDC.ScreenMode == ScreenMode.Auto)
            {
                // The dialog title tells the Auto setup dialog apart from the individual settings
                // dialog.
                individualSettingsAlarmLogDialog.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_AUTO_SETUP_50");
                individualSettingsAlarmLogDialog.chkBoxTextID.Checked = true;
                individualSettingsAlarmLogDialog.grpPanelStorageMethodType.Enabled = false;
            }
            else
            {
                individualSettingsAlarmLogDialog.Text = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_INDIVIDUAL_SETTINGS_50");
                if (alarmLogChannelCDC.TextID == 0)
                {
                    individualSettingsAlarmLogDialog.chkBoxTextID.Checked = false;
                }
                else
                {
                    individualSettingsAlarmLogDialog.chkBoxTextID.Checked = true;
                }
                individualSettingsAlarmLogDialog.grpPanelStorageMethodType.Enabled = true;
            }
        }

        /// <summary>
        /// Display the Message ID and Text based on the given int value
        /// </summary>
        /// <param name="intTextID">Message ID/int value</param>
        private void DisplayMessageNumberAndText(int intTextID)
        {
            individualSettingsAlarmLogDialog.txtBoxText.Text = string.Empty;
            // The dialog shows a 1-based ID, while GetMessageString is passed intTextID - 1, so ID
            // 1 reads entry 0 of the current display group.
            individualSettingsAlarmLogDialog.txtBoxText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString((int)WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, intTextID - 1);
        }

        /// <summary>
        /// To Populate Text ID Details in text id and text of the string browsing dialog
        /// </summary>
        private void PopulateTextIDDetails(int intTextID, int intGroupID)
        {
            // show message ID and Text in individual setting dialog
            int intMsgID;
            string strMsg;

            // IDs of 0 or less change nothing and leave the input and text as they were.
            if (intTextID > 0)
            {
                individualSettingsAlarmLogDialog.intInputTextID.Value = intTextID;

                intMsgID = intTextID;
                // Uses the group passed in, whereas DisplayMessageNumberAndText always reads the
                // current DisplayTextGroupIndex.
                strMsg = WNVManager.Default.MessageBrowserCDC.GetMessageString((int)intGroupID, intMsgID - 1);
                individualSettingsAlarmLogDialog.txtBoxText.Text = strMsg;
            }
        }

        #endregion
    }
}
