/*
 * Runs a modal dialog that adds or edits one data-setting row, or several rows at once, working on
 * a clone of an Advanced_Channel_Range. The constructor clones the range and calls Init, which
 * builds the dialog and fills two data-type lists (decimal and hexadecimal). Init then attaches
 * the control handlers, loads the stored values into the controls and shows the dialog, so the
 * constructor returns only after the dialog closes. While the dialog is open, the handlers keep
 * the data-type combo, display-type radios, digit limits and floating-point controls consistent
 * with one another. On OK, the input is validated and written back into the clone, which callers
 * read through GetAdvRange together with the dialog's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using WindOINV3.DialogManager;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

using WindOINV3.Common;
using WindOINV3.Global;
using WindOINV4.NV4Converter;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Security.Cryptography;
using WindOINV3.Data;
using WindOINV4.TagManager;
using WindOINV3.CDC;
using CoreTweet;
using DevComponents.Editors;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Each instance serves exactly one dialog session: everything happens from the constructor,
    /// and afterwards only the dialog and the edited copy are of further use.
    /// </summary>
    public class AddEditDataSettingsHandler
    {
        /// <summary>
        /// Created by Init through the dialog factory; every handler in this class reads and writes
        /// the controls of this one dialog instance.
        /// </summary>
        private AddEditDataSettings addEditDataSettingsDlg;

        public AddEditDataSettings AddEditDataSettingsDlg
        {
            get
            {
                return addEditDataSettingsDlg;
            }

            set
            {
                addEditDataSettingsDlg = value;
            }
        }

        /// <summary>
        /// Working copy cloned in the constructor; all edits from the dialog go into this object
        /// rather than into the range passed in.
        /// </summary>
        private Advanced_Channel_Range advRangeCopy;

        /// <summary>
        /// return a clone of the Advanced_Channel_Range
        /// </summary>
        public Advanced_Channel_Range GetAdvRange
        {
            // Returns the same working copy that btnOK_Click wrote into, not a fresh clone, so it
            // reflects the dialog's edits only when the dialog ended with OK.
            get { return advRangeCopy; }
        }

        /// <summary>
        /// Full list of nine data types used with decimal display; the combo's SelectedIndex is
        /// used as an index into whichever list is bound, so list order and combo order must match.
        /// </summary>
        List<DeviceDataTypeCDCForDataSetting> decDataSettingsCDCList;
        /// <summary>
        /// Hexadecimal display offers only the two unsigned types, so this list has two entries
        /// with smaller digit limits.
        /// </summary>
        List<DeviceDataTypeCDCForDataSetting> hexDataSettingsCDCList;
        Encoding textEncoding = Encoding.Default;

        WindOINV3.CDC.MessageCDC messageCDC = new WindOINV3.CDC.MessageCDC();

        /// <summary>
        /// True when several rows are edited together; then number of data, data number, label and
        /// text ID are hidden and not saved, and an empty top address is accepted.
        /// </summary>
        bool multiFlag;
        /// <summary>
        /// When false, the top device address box and its browse button are disabled, because the
        /// selected rows come from different device families.
        /// </summary>
        bool sameDeviceType;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objAdvRange">Advanced_Channel_Range</param>
        /// <param name="isMultiFlag">isMultiFlag</param>
        /// <param name="isSameDeviceType">Flag to indicate whether all of selected device are same family as the latest one</param>
        public AddEditDataSettingsHandler(Advanced_Channel_Range objAdvRange, bool[] checkMultiDataArray, bool isMultiFlag, bool isSameDeviceType = true)
        {
            //make a clone cdc to work with
            advRangeCopy = (Advanced_Channel_Range)objAdvRange.Clone();
            multiFlag = isMultiFlag;
            sameDeviceType = isSameDeviceType;
            // Init ends with a modal ShowDialog, so the constructor does not return until the user
            // has closed the dialog.
            Init(checkMultiDataArray, isMultiFlag);
        }

        private void Init(bool[] checkMultiDataArray, bool isMultiFlag)
        {
            // The factory builds whatever dialog type is currently set on it, so the type has to
            // be assigned before CreateDialog is called.
            WindOINV3.Common.Factory.DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.AddEditDataSettings;
            this.addEditDataSettingsDlg = WindOINV3.Common.Factory.DialogFactory.Default.CreateDialog() as AddEditDataSettings;

            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(addEditDataSettingsDlg);

            string strTitle = string.Empty;
            string strTextID = string.Empty;

            // A Client actor marks a new row, which gets the "add" title and text; any other actor
            // is treated as an edit of an existing row.
            if (eActor.Client == advRangeCopy.Actor)
            {
                strTitle = XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_ADD_DATA_50");
                strTextID = XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_ADD_TEXT_ID_50");
            }
            else
            {
                strTitle = XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_EDIT_DATA_50");
                strTextID = XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_EDIT_TEXT_ID_50");
            }
            this.addEditDataSettingsDlg.Text = strTitle;
            this.addEditDataSettingsDlg.lblTextID.Text = strTextID;

            // The two lists must exist before the handlers are attached and the stored values are
            // read, because the combo handlers and ReadDataType index into them.
            InitDataTypeInfoList();
            // Handlers are attached before the controls are filled, so the assignments made while
            // reading stored info can run them; the stored digits, floating settings and words are
            // assigned after the data type for this reason, overriding the defaults the combo
            // handler sets.
            SubscribeEvents();

            // The symbol items must be present before ReadStoredInfoForSingleSelection selects one
            // by its index.
            PopulateFloatingSymbolCombo();

            // A single row shows its own add/edit layout and text source; for a multi-selection,
            // the array flags decide which fields are shown blank.
            if (!isMultiFlag)
            {
                ShowControlsForAddEditDialog();

                OnUseTextManager();

                ReadStoredInfoForSingleSelection();
            }
            else
            {
                SetShowConditionAndReadStoredINfoForMultiSelection(checkMultiDataArray);
            }

            // With mixed device families, the user cannot pick one top address for every row, so
            // the address entry stays disabled.
            addEditDataSettingsDlg.txtTopDevice.Enabled = sameDeviceType;
            addEditDataSettingsDlg.btnDevice.Enabled = sameDeviceType;
            // Brings the enabled state of the floating digits and symbol controls into line with
            // the checkbox as it was finally loaded.
            EnableDisableFloatingPoints();
            //show dataLogSetting dialog
            addEditDataSettingsDlg.ShowDialog();
        }

        private void SubscribeEvents()
        {
            // Both radio buttons share one handler; SetDecDataType and SetHexDataType later leave
            // it attached to only one of them.
            this.addEditDataSettingsDlg.btnOK.Click += new EventHandler(btnOK_Click);
            this.addEditDataSettingsDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.addEditDataSettingsDlg.btnDevice.Click += new EventHandler(btnDeviceAddress_Click);
            this.addEditDataSettingsDlg.radioDecimal.CheckedChanged += new EventHandler(DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.radioHexadecimal.CheckedChanged += new EventHandler(DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.cmBoxDataType.SelectedIndexChanged += new EventHandler(ComboBoxDataType_SelectedChanged);
            this.addEditDataSettingsDlg.ckxFloating.CheckedChanged += new EventHandler(CkxFloating_CheckedChanged);
                       
            this.addEditDataSettingsDlg.intInputNumberOfData.ValueChanged += new EventHandler(intInputNumberOfData_ValueChanged);
            this.addEditDataSettingsDlg.intInputTextID.ValueChanged += new EventHandler(intInputTextID_ValueChanged);

            this.addEditDataSettingsDlg.btnTextManager.Click += new EventHandler(btnTextID_Click);            
        }

        private void btnTextID_Click(object sender, EventArgs e)
        {
            // The browser is opened on the current text ID, and only an OK result from it changes
            // the ID and title shown here.
            TextBrowserDialogHandler handler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, addEditDataSettingsDlg.intInputTextID.Value);
            DialogResult result = handler.TextManagerDlg.DialogResult;
            if (DialogResult.OK == result)
            {
                int textID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;

                // Detaching the handler stops intInputTextID_ValueChanged from looking up the
                // title a second time; the title is instead filled from the same message source by
                // the helper, then the handler is reattached.
                addEditDataSettingsDlg.intInputTextID.ValueChanged -= new System.EventHandler(this.intInputTextID_ValueChanged);
                addEditDataSettingsDlg.intInputTextID.Value = textID;
                addEditDataSettingsDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, textID);
                addEditDataSettingsDlg.intInputTextID.ValueChanged += new System.EventHandler(this.intInputTextID_ValueChanged);
            }
        }

        /// <summary>
        /// Enforces that a custom label applies only to a single data item; a larger count forces
        /// the generated default label.
        /// </summary>
        private void intInputNumberOfData_ValueChanged(object sender, EventArgs e)
        {
            // With count 1 the label is editable; otherwise it is locked, e.g. DataNo 7 gives
            // "Data007" through the three-digit format.
            if (addEditDataSettingsDlg.intInputNumberOfData.Value == 1)
            {
                addEditDataSettingsDlg.txtBoxText.Enabled = true;                
            }
            else
            {
                addEditDataSettingsDlg.txtBoxText.Enabled = false;
                addEditDataSettingsDlg.txtBoxText.Text = "Data" + string.Format("{0:D3}", advRangeCopy.DataNo);
            }
            // The count is written into the working copy immediately, not only on OK.
            advRangeCopy.NumberOfData = addEditDataSettingsDlg.intInputNumberOfData.Value;
        }

        private void intInputTextID_ValueChanged(object sender, EventArgs e)
        {
            // A blank ID clears the title instead of looking up an entry.
            if (!String.IsNullOrEmpty((sender as IntegerInput).Text))
            {
                int textId = (sender as IntegerInput).Value;
                // Text IDs are 1-based while the message index is 0-based, so ID 1 reads entry 0
                // of the current display text group.
                addEditDataSettingsDlg.txtBoxTitleReadonly.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textId - 1);
            }
            else
            {
                addEditDataSettingsDlg.txtBoxTitleReadonly.Text = string.Empty;
            }
        }

        /// <summary>
        /// Keeps the floating-point controls in step with the checkbox, whose third (indeterminate)
        /// state means mixed values across a multi-selection.
        /// </summary>
        private void CkxFloating_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ShowControlsAccordingFloatingPoints();
                //if floating checkbox is checked or checked indeterminate, enable floating group
                //else disable it
                EnableDisableFloatingPoints();
                // Unchecking resets floating digits to 1 and the symbol to the first entry, so no
                // stale settings remain behind a disabled group.
                if (!addEditDataSettingsDlg.ckxFloating.Checked)
                {
                    addEditDataSettingsDlg.inputFloating.Value = 1;
                    addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = 0;
                }                
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The indeterminate state is set only in the multi-selection path and means the rows
        /// differ, so no single floating digit count or symbol can be shown.
        /// </summary>
        private void ShowControlsAccordingFloatingPoints()
        {
            if (addEditDataSettingsDlg.ckxFloating.CheckState == CheckState.Indeterminate)
            {
                addEditDataSettingsDlg.lblFloating.Visible = false;
                addEditDataSettingsDlg.inputFloating.Visible = false;
                addEditDataSettingsDlg.lblFloatingSymbol.Visible = false;
                addEditDataSettingsDlg.cmbFloatingSymbol.Visible = false;
            }
            else
            {
                addEditDataSettingsDlg.lblFloating.Visible = true;
                addEditDataSettingsDlg.inputFloating.Visible = true;
                addEditDataSettingsDlg.lblFloatingSymbol.Visible = true;
                addEditDataSettingsDlg.cmbFloatingSymbol.Visible = true;
            }
        }

        private void EnableDisableFloatingPoints()
        {
            // A WinForms CheckBox reports Checked as true for both the checked and the
            // indeterminate state, so the group is enabled in both cases, while
            // ShowControlsAccordingFloatingPoints hides it when indeterminate.
            addEditDataSettingsDlg.inputFloating.Enabled = addEditDataSettingsDlg.ckxFloating.Checked;
            addEditDataSettingsDlg.lblFloating.Enabled = addEditDataSettingsDlg.ckxFloating.Checked;
            addEditDataSettingsDlg.lblFloatingSymbol.Enabled = addEditDataSettingsDlg.ckxFloating.Checked;
            addEditDataSettingsDlg.cmbFloatingSymbol.Enabled = addEditDataSettingsDlg.ckxFloating.Checked;
        }

        private void ComboBoxDataType_SelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // Data types are recognized by their display text, so these literals must match
                // the DisplayText values set in InitDataTypeInfoList.
                bool dataTypStringFlag = ((DeviceDataTypeCDCForDataSetting)addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "String(S)";
                
                // Hexadecimal display is allowed only for the two unsigned types, which are
                // exactly the two entries of the hexadecimal list.
                if (((DeviceDataTypeCDCForDataSetting)addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "UBIN16(W)"
                    || ((DeviceDataTypeCDCForDataSetting)addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "UBIN32(D)")
                {
                    this.addEditDataSettingsDlg.radioHexadecimal.Enabled = true;
                }
                else
                {
                    this.addEditDataSettingsDlg.radioHexadecimal.Enabled = false;
                }

                // Numeric and bit types get new digit limits and show the number format controls;
                // a string type shows the word count instead and starts it at 1.
                if (dataTypStringFlag == false)
                {
                    SetDigitInputMaxMinValue();

                    bool bitFlag = ((DeviceDataTypeCDCForDataSetting)addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "Bit";
                    ShowHiddenControlsForChangeDataType(false /*don't show*/, bitFlag);
                }
                else
                {
                    this.ShowHiddenControlsForChangeDataType(true/*show*/);

                    addEditDataSettingsDlg.intInputwWords.Value = 1;
                }

                //when user canceled string type selection, then need to enable the following two controls
                //it need when user cancel the string type selection for many devices, the 2 controls will be disabled incorrectly
                addEditDataSettingsDlg.txtTopDevice.Enabled = true;
                addEditDataSettingsDlg.btnDevice.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Resulting layouts: string (true, false) shows only the word count; numeric (false,
        /// false) shows only the format, digit and floating controls; bit (false, true) hides both
        /// groups.
        /// </summary>
        private void ShowHiddenControlsForChangeDataType(bool showControls, bool isBitType = false)
        {
            addEditDataSettingsDlg.lblWords.Visible = showControls && !isBitType;
            addEditDataSettingsDlg.intInputwWords.Visible = showControls && !isBitType;

            addEditDataSettingsDlg.lblDisplayType.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.lblInputLine.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.lblConntingMethod.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.radioDecimal.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.radioHexadecimal.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.lblDigit.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.inputDigit.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.ckxFloating.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.lblFloating.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.inputFloating.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.lblFloatingSymbol.Visible = !showControls && !isBitType;
            addEditDataSettingsDlg.cmbFloatingSymbol.Visible = !showControls && !isBitType;
        }

        private void SetDigitInputMaxMinValue()
        {
            // The list is chosen to match the display radio, on the assumption that it is also the
            // list bound to the combo, so that SelectedIndex points at the same entry.
            List<DeviceDataTypeCDCForDataSetting> list = addEditDataSettingsDlg.radioDecimal.Checked ? decDataSettingsCDCList : hexDataSettingsCDCList;

            // Example: decimal UBIN32(D) is index 2, with limits 1 to 10; hexadecimal UBIN32(D) is
            // index 1, with limits 1 to 8.
            addEditDataSettingsDlg.inputDigit.MaxValue = list[addEditDataSettingsDlg.cmBoxDataType.SelectedIndex].MaxValue;
            addEditDataSettingsDlg.inputDigit.MinValue = list[addEditDataSettingsDlg.cmBoxDataType.SelectedIndex].MinValue;
            // Each change of data type resets the digit count to the type's maximum.
            addEditDataSettingsDlg.inputDigit.Value = addEditDataSettingsDlg.inputDigit.MaxValue;

            addEditDataSettingsDlg.inputFloating.MaxValue = addEditDataSettingsDlg.inputDigit.MaxValue;            

            // For Float32 the floating digits are limited to two fewer than the digit maximum,
            // e.g. 10 digits allow at most 8 floating digits.
            if (((DeviceDataTypeCDCForDataSetting)addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "Float32(F)")
            {
                addEditDataSettingsDlg.inputFloating.MaxValue = addEditDataSettingsDlg.inputDigit.MaxValue - 2;
            }
            // The floating digit count restarts at 1 on every type change.
            addEditDataSettingsDlg.inputFloating.Value = 1;
        }

        /// <summary>
        /// Changes the combo's list when the display radio changes; the branch where neither radio
        /// is checked binds the decimal list without touching the stored data type.
        /// </summary>
        private void DisplayType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (addEditDataSettingsDlg.radioDecimal.Checked)
                {
                    SetDecDataType();
                }
                else if (addEditDataSettingsDlg.radioHexadecimal.Checked)
                {
                    SetHexDataType();
                }
                else
                {
                    // Reached when both radios are unchecked, as the multi-selection path does for
                    // rows with mixed display types.
                    addEditDataSettingsDlg.cmBoxDataType.DataSource = decDataSettingsCDCList;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Items are added in this order because a symbol is stored as the enum value cast to and
        /// from the combo index; reordering them would change which symbol a stored value selects.
        /// </summary>
        private void PopulateFloatingSymbolCombo()
        {
            addEditDataSettingsDlg.cmbFloatingSymbol.Items.Add(XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_DOT_50"));
            addEditDataSettingsDlg.cmbFloatingSymbol.Items.Add(XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_COLON_50"));
            addEditDataSettingsDlg.cmbFloatingSymbol.Items.Add(XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_SEMICOLON_50"));
            addEditDataSettingsDlg.cmbFloatingSymbol.Items.Add(XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_COMMA_50"));
            addEditDataSettingsDlg.cmbFloatingSymbol.Items.Add(XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_SLASH_50"));
        }

        /// <summary>
        /// Switches the combo to the decimal list and keeps UBIN32 selected if it was the current
        /// type; any other type falls back to the first entry.
        /// </summary>
        private void SetDecDataType()
        {            
            // The current type has to be read from the combo text before the DataSource is
            // replaced, since the text changes with rebinding.
            advRangeCopy.Datatype = GetDataType(addEditDataSettingsDlg.cmBoxDataType.Text);
            // Binding an empty list first forces the combo to rebind, even if the decimal list was
            // already its DataSource.
            addEditDataSettingsDlg.cmBoxDataType.DataSource = new List<DeviceDataTypeCDCForDataSetting>();
            addEditDataSettingsDlg.cmBoxDataType.DataSource = decDataSettingsCDCList;
           
            // UBIN32(D) is the third decimal entry, so it keeps index 2; every other previous
            // type, which cannot be shown in hex anyway, becomes UBIN16(W) at index 0.
            if (advRangeCopy.Datatype == eDataType.E_DT_BIN32_PLUS)
            {
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = 2;
            }
            else
            {
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = 0;
            }

            // Floating-point digits are available only for decimal display; the floating settings
            // restart unchecked, at 1 digit, with the first symbol.
            addEditDataSettingsDlg.ckxFloating.Enabled = true;

            addEditDataSettingsDlg.ckxFloating.Checked = false;
            addEditDataSettingsDlg.inputFloating.Value = 1;
            addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = 0;

            // A switch between the radios raises CheckedChanged on both buttons. Leaving the
            // handler only on the unchecked hexadecimal button makes the next switch run it once,
            // not twice; the removal first also prevents a duplicate subscription.
            this.addEditDataSettingsDlg.radioHexadecimal.CheckedChanged -= new System.EventHandler(this.DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.radioDecimal.CheckedChanged -= new System.EventHandler(this.DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.radioHexadecimal.CheckedChanged += new System.EventHandler(this.DisplayType_CheckedChanged);
        }

        /// <summary>
        /// Switches the combo to the two-entry hexadecimal list and keeps UBIN32 if it was
        /// selected; any other type becomes UBIN16(W).
        /// </summary>
        private void SetHexDataType()
        {
            advRangeCopy.Datatype = GetDataType(addEditDataSettingsDlg.cmBoxDataType.Text);
            addEditDataSettingsDlg.cmBoxDataType.DataSource = new List<DeviceDataTypeCDCForDataSetting>();
            addEditDataSettingsDlg.cmBoxDataType.DataSource = hexDataSettingsCDCList;

            if (advRangeCopy.Datatype == eDataType.E_DT_BIN32_PLUS)
            {
                // In the hexadecimal list UBIN32(D) is the second entry, hence index 1.
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = 1;
            }
            else
            {
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = 0;
            }
            
            // Hexadecimal display has no floating point, so the checkbox is disabled and its
            // settings are reset.
            addEditDataSettingsDlg.ckxFloating.Enabled = false;

            addEditDataSettingsDlg.ckxFloating.Checked = false;
            addEditDataSettingsDlg.inputFloating.Value = 1;
            addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = 0;

            // Mirror of SetDecDataType: the handler stays only on the now-unchecked decimal
            // button, so the switch back runs it once.
            this.addEditDataSettingsDlg.radioDecimal.CheckedChanged -= new System.EventHandler(this.DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.radioHexadecimal.CheckedChanged -= new System.EventHandler(this.DisplayType_CheckedChanged);
            this.addEditDataSettingsDlg.radioDecimal.CheckedChanged += new System.EventHandler(this.DisplayType_CheckedChanged);            
        }

        #region Control event handlers

        /// <summary>
        /// Opens the device address browser with a bit filter for the Bit type and a word filter
        /// otherwise, starting from the address currently typed.
        /// </summary>
        private void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceAddress = addEditDataSettingsDlg.txtTopDevice.Text;
                if (addEditDataSettingsDlg.cmBoxDataType.SelectedItem != null)
                {
                    if (((DeviceDataTypeCDCForDataSetting)this.addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "Bit")
                    {
                        deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "BIT_R_RW", false, false);
                    }
                    else
                    {
                        deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "WORD_R_RW", false, false);
                    }
                }
                else if (sameDeviceType)
                {
                    // With no data type selected, the word browser is offered only when all rows
                    // share a device family; otherwise no dialog opens and the text stays as it
                    // is.
                    deviceAddress = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddress, "WORD_R_RW", false, false);
                }

                // An empty result from the browser leaves the existing address in the box.
                if (!String.IsNullOrEmpty(deviceAddress))
                {
                    addEditDataSettingsDlg.txtTopDevice.Text = deviceAddress;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Fills every control from the working copy for one row; the data type is bound before the
        /// display radios and numeric values so that the values set afterwards override what the
        /// handlers reset.
        /// </summary>
        private void ReadStoredInfoForSingleSelection()
        {
            // The stored address is converted to its display form before it is shown.
            addEditDataSettingsDlg.txtTopDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(advRangeCopy.TopDeviceAddressName, true);

            ReadDataType(advRangeCopy);

            ReadDisplayType(advRangeCopy);

            addEditDataSettingsDlg.inputDigit.Value = advRangeCopy.Digits;
            // The stored floating settings are reapplied here because selecting the data type and
            // display type above can reset them through the handlers.
            addEditDataSettingsDlg.ckxFloating.Checked = advRangeCopy.FloatingPoints == eCheckState.E_CHECKED;
            addEditDataSettingsDlg.inputFloating.Value = advRangeCopy.FloatingDigits;
            addEditDataSettingsDlg.intInputwWords.Value = advRangeCopy.Words;
            // The symbol enum's numeric value is used directly as the combo index, matching the
            // item order in PopulateFloatingSymbolCombo.
            addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = (int)advRangeCopy.FloatingSymbol;

            // Same rule as the combo handler: only the unsigned 16-bit and 32-bit types may switch
            // to hexadecimal display.
            if (advRangeCopy.Datatype == eDataType.E_DT_BIN32_PLUS || advRangeCopy.Datatype == eDataType.E_DT_BIN16_PLUS)
            {
                addEditDataSettingsDlg.radioHexadecimal.Enabled = true;
            }
            else
            {
                addEditDataSettingsDlg.radioHexadecimal.Enabled = false;
            }

            // A stored hexadecimal row has no floating point, so its checkbox is disabled.
            if (advRangeCopy.DisplayType == eDisplayType.Hexadecimal)
            {
                addEditDataSettingsDlg.ckxFloating.Enabled = false;
            }
            else
            {
                addEditDataSettingsDlg.ckxFloating.Enabled = true;
            }
        }

        /// <summary>
        /// Any display type other than decimal or hexadecimal leaves both radios untouched.
        /// </summary>
        private void ReadDisplayType(Advanced_Channel_Range advRangeCopy)
        {
            if (advRangeCopy.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
            {
                addEditDataSettingsDlg.radioDecimal.Checked = true;
            }
            else if (advRangeCopy.DisplayType == eDisplayType.Hexadecimal)
            {
                addEditDataSettingsDlg.radioHexadecimal.Checked = true;
            }
        }

        /// <summary>
        /// Binds the list that matches the stored display type and selects the entry whose DataType
        /// equals the stored type.
        /// </summary>
        private void ReadDataType(Advanced_Channel_Range advRangeCopy)
        {
            int index = 0;

            if (advRangeCopy.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
            {
                addEditDataSettingsDlg.cmBoxDataType.DataSource = decDataSettingsCDCList;

                // FindIndex returns -1 when the type is not in the list, which leaves the combo
                // without a selection.
                index = decDataSettingsCDCList.FindIndex(data => data.DataType == advRangeCopy.Datatype);
            }
            else if (advRangeCopy.DisplayType == eDisplayType.Hexadecimal)
            {
                addEditDataSettingsDlg.cmBoxDataType.DataSource = hexDataSettingsCDCList;

                index = hexDataSettingsCDCList.FindIndex(data => data.DataType == advRangeCopy.Datatype);
            }

            // If the display type is neither decimal nor hexadecimal, no list is bound here and
            // index 0 is applied to whatever the combo already holds.
            addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = index;
        }

        /// <summary>
        /// Builds both type tables; MaxValue and MinValue are the digit count limits used by
        /// SetDigitInputMaxMinValue, and the DisplayText strings are the keys that GetDataType and
        /// the handlers compare against.
        /// </summary>
        private void InitDataTypeInfoList()
        {
            decDataSettingsCDCList = new List<DeviceDataTypeCDCForDataSetting>();
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "UBIN16(W)",
                MaxValue = 5,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN16_PLUS
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "BIN16(I)",
                MaxValue = 5,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN16_PLUSMINUS
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "UBIN32(D)",
                MaxValue = 10,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN32_PLUS
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "BIN32(L)",
                MaxValue = 10,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN32_PLUSMINUS
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "BCD4(B)",
                MaxValue = 4,
                MinValue = 1,
                DataType = eDataType.E_DT_BCD4
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "BCD8(EB)",
                MaxValue = 8,
                MinValue = 1,
                DataType = eDataType.E_DT_BCD8
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "Float32(F)",
                MaxValue = 10,
                MinValue = 1,
                DataType = eDataType.E_DT_FLOAT32
            });
            // String and Bit set no digit limits, since the digit controls are hidden for both
            // types.
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "String(S)",
                DataType = eDataType.E_DT_STRING
            });
            decDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "Bit",
                DataType = eDataType.E_DT_BIT
            });

            // Only the unsigned types appear here, and with tighter digit limits (4 and 8) than in
            // decimal; UBIN32 must stay at index 1 for SetHexDataType.
            hexDataSettingsCDCList = new List<DeviceDataTypeCDCForDataSetting>();
            hexDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "UBIN16(W)",
                MaxValue = 4,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN16_PLUS
            });
            hexDataSettingsCDCList.Add(new DeviceDataTypeCDCForDataSetting()
            {
                DisplayText = "UBIN32(D)",
                MaxValue = 8,
                MinValue = 1,
                DataType = eDataType.E_DT_BIN32_PLUS
            });
        }

        /// <summary>
        /// Maps a combo display text back to its eDataType, the reverse of the DisplayText values
        /// in InitDataTypeInfoList.
        /// </summary>
        private eDataType GetDataType(string dataTypeText)
        {
            // The -1 start value is overwritten on every path, because the default case also
            // assigns a type.
            eDataType dataType = (eDataType)(-1);

            switch (dataTypeText)
            {
                case "UBIN16(W)":
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case "BIN16(I)":
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case "UBIN32(D)":
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case "BIN32(L)":
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case "BCD4(B)":
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case "BCD8(EB)":
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case "Float32(F)":
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
                case "String(S)":
                    dataType = eDataType.E_DT_STRING;
                    break;
                case "Bit":
                    dataType = eDataType.E_DT_BIT;
                    break;
                // Unknown or empty text, such as a combo with nothing selected, maps to UBIN16.
                default:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
            }
            return dataType;
        }

        /// <summary>
        /// Switches between the add layout (number of data, top address label) and the edit layout
        /// (fixed data number, edit address label), then shows the field group that fits the stored
        /// data type.
        /// </summary>
        private void ShowControlsForAddEditDialog()
        {
            if (eActor.Client == advRangeCopy.Actor)
            {
                addEditDataSettingsDlg.lblNumberOfData.Visible = true;
                addEditDataSettingsDlg.intInputNumberOfData.Visible = true;

                addEditDataSettingsDlg.lblDataNo.Visible = false;
                addEditDataSettingsDlg.lblDataNoValue.Visible = false;

                addEditDataSettingsDlg.lblTopDeviceAddress.Visible = true;
                addEditDataSettingsDlg.lblDeviceAddressForEdit.Visible = false;

                // A new row starts with one data item; this can run
                // intInputNumberOfData_ValueChanged, which writes the count into the working copy.
                addEditDataSettingsDlg.intInputNumberOfData.Value = 1;
            }
            else
            {
                addEditDataSettingsDlg.lblNumberOfData.Visible = false;
                addEditDataSettingsDlg.intInputNumberOfData.Visible = false;

                addEditDataSettingsDlg.lblDataNo.Visible = true;
                addEditDataSettingsDlg.lblDataNoValue.Visible = true;
                
                addEditDataSettingsDlg.lblTopDeviceAddress.Visible = false;
                addEditDataSettingsDlg.lblDeviceAddressForEdit.Visible = true;
                // In edit mode the data number is only displayed and cannot be changed.
                addEditDataSettingsDlg.lblDataNoValue.Text = advRangeCopy.DataNo.ToString();
            }

            if (advRangeCopy.Datatype == eDataType.E_DT_STRING)
            {
                ShowHiddenControlsForChangeDataType(true /*show*/);
            }
            else
            {
                ShowHiddenControlsForChangeDataType(false /*don't show*/, advRangeCopy.Datatype == eDataType.E_DT_BIT);
            }
        }

        /// <summary>
        /// Shows either a text ID picker with a read-only title, or a free label box, depending on
        /// whether the row uses the text manager.
        /// </summary>
        private void OnUseTextManager()
        {
            if (advRangeCopy.UseTextManager == eCheckState.E_CHECKED)
            {
                addEditDataSettingsDlg.lblLabel.Visible = false;
                addEditDataSettingsDlg.txtBoxText.Visible = false;                

                addEditDataSettingsDlg.intInputTextID.Visible = true;
                addEditDataSettingsDlg.btnTextManager.Visible = true;
                addEditDataSettingsDlg.txtBoxTitleReadonly.Visible = true;
                addEditDataSettingsDlg.lblTextID.Visible = true;                
                // A new row starts at text ID 1; an existing row shows its stored ID. Setting the
                // ID can run intInputTextID_ValueChanged, and the title is then set again through
                // the helper.
                if (eActor.Client == advRangeCopy.Actor)
                {
                    addEditDataSettingsDlg.intInputTextID.Value = 1;
                    addEditDataSettingsDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, 1);
                }
                else
                {
                    addEditDataSettingsDlg.intInputTextID.Value = (int)advRangeCopy.TextID;
                    addEditDataSettingsDlg.txtBoxTitleReadonly.Text = Helper.SetValueForTextWhenUseTextManager(WNVManager.Default.MessageBrowserCDC, (int)advRangeCopy.TextID);
                }                                
            }
            else
            {
                addEditDataSettingsDlg.lblLabel.Visible = true;
                addEditDataSettingsDlg.txtBoxText.Visible = true;                

                addEditDataSettingsDlg.lblTextID.Visible = false;
                addEditDataSettingsDlg.intInputTextID.Visible = false;
                addEditDataSettingsDlg.btnTextManager.Visible = false;
                addEditDataSettingsDlg.txtBoxTitleReadonly.Visible = false;
                if (eActor.Client == advRangeCopy.Actor)
                {
                    // A new row's label defaults to "Data" plus the three-digit data number, e.g.
                    // DataNo 12 gives "Data012".
                    addEditDataSettingsDlg.txtBoxText.Text = "Data" + string.Format("{0:D3}", advRangeCopy.DataNo);
                }
                else
                {
                    addEditDataSettingsDlg.txtBoxText.Text = advRangeCopy.Label;
                }   
            }
        }

        /// <summary>
        /// checkMultiDataArray flags each field where the selected rows are handled separately:
        /// index 0 top address, 1 words, 2 digits, 3 floating digits, 4 floating points, 5 floating
        /// symbol, 6 display type, 7 data type. A true flag shows that field blank or hidden
        /// instead of the stored value.
        /// </summary>
        private void SetShowConditionAndReadStoredINfoForMultiSelection(bool[] checkMultiDataArray)
        {
            //Data number will not be shown when multi-selection is available
            addEditDataSettingsDlg.lblNumberOfData.Visible = false;
            addEditDataSettingsDlg.intInputNumberOfData.Visible = false;            

            #region hide all controls for data settings whose actor is external
            addEditDataSettingsDlg.lblDataNo.Visible = false;
            addEditDataSettingsDlg.lblDataNoValue.Visible = false;

            addEditDataSettingsDlg.lblTextID.Visible = false;
            addEditDataSettingsDlg.lblLabel.Visible = false;
            addEditDataSettingsDlg.intInputTextID.Visible = false;
            addEditDataSettingsDlg.btnTextManager.Visible = false;
            addEditDataSettingsDlg.txtBoxTitleReadonly.Visible = false;
            addEditDataSettingsDlg.txtBoxText.Visible = false;
            #endregion

            // A flagged address is shown empty, and multi-selection validation accepts an empty
            // address.
            if (checkMultiDataArray[0])/*TopAddress pass*/
            {
                addEditDataSettingsDlg.txtTopDevice.Text = string.Empty;                
            }
            else
            {
                addEditDataSettingsDlg.txtTopDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(advRangeCopy.TopDeviceAddressName, true);
            }

            if (checkMultiDataArray[7])/*DataType pass*/
            {
                //need to remove an event assignment in here. when datatype for multi fails this code changes the text fields to incorrectly.
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxDataType_SelectedChanged);
                addEditDataSettingsDlg.cmBoxDataType.DataSource = decDataSettingsCDCList;
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDataType_SelectedChanged);
                // The list is bound with the handler detached so binding does not run it; the
                // selection is then cleared to -1 with the handler attached again, and btnOK_Click
                // later turns index -1 into the -1 data type.
                addEditDataSettingsDlg.cmBoxDataType.SelectedIndex = -1;

                this.addEditDataSettingsDlg.lblWords.Visible = false;
                addEditDataSettingsDlg.intInputwWords.Visible = false;

                addEditDataSettingsDlg.lblDisplayType.Visible = false;
                addEditDataSettingsDlg.lblInputLine.Visible = false;
                addEditDataSettingsDlg.lblConntingMethod.Visible = false;
                addEditDataSettingsDlg.radioDecimal.Visible = false;
                addEditDataSettingsDlg.radioHexadecimal.Visible = false;
                addEditDataSettingsDlg.lblDigit.Visible = false;
                addEditDataSettingsDlg.inputDigit.Visible = false;
                addEditDataSettingsDlg.ckxFloating.Visible = false;
                addEditDataSettingsDlg.lblFloating.Visible = false;
                addEditDataSettingsDlg.inputFloating.Visible = false;
                addEditDataSettingsDlg.lblFloatingSymbol.Visible = false;
                addEditDataSettingsDlg.cmbFloatingSymbol.Visible = false;
            }
            else
            {
                // With a common data type, the type is shown and then only the controls that
                // belong to it are filled.
                ReadDataType(advRangeCopy);
                
                if (advRangeCopy.Datatype == eDataType.E_DT_BIT)
                {
                    ShowHiddenControlsForChangeDataType(false /*show*/, true /*bit type*/);
                }
                else if (advRangeCopy.Datatype == eDataType.E_DT_STRING)
                {
                    ShowHiddenControlsForChangeDataType(true /*show*/);

                    // A blank word count is later saved as 0 by btnOK_Click, since the control's
                    // text is null.
                    if (checkMultiDataArray[1])/*Word pass*/
                    {
                        addEditDataSettingsDlg.intInputwWords.Text = null;
                    }
                    else
                    {
                        addEditDataSettingsDlg.intInputwWords.Value = advRangeCopy.Words;
                    }
                }
                else
                {
                    // Mixed display types uncheck both radios and hide every format control;
                    // btnOK_Click then stores -1 as the display type.
                    if (checkMultiDataArray[6])/*Display type pass*/
                    {
                        addEditDataSettingsDlg.radioDecimal.Checked = false;
                        addEditDataSettingsDlg.radioHexadecimal.Checked = false;
                        
                        this.addEditDataSettingsDlg.lblWords.Visible = false;
                        addEditDataSettingsDlg.intInputwWords.Visible = false;

                        addEditDataSettingsDlg.lblDigit.Visible = false;
                        addEditDataSettingsDlg.inputDigit.Visible = false;
                        addEditDataSettingsDlg.ckxFloating.Visible = false;
                        addEditDataSettingsDlg.lblFloating.Visible = false;
                        addEditDataSettingsDlg.inputFloating.Visible = false;
                        addEditDataSettingsDlg.lblFloatingSymbol.Visible = false;
                        addEditDataSettingsDlg.cmbFloatingSymbol.Visible = false;
                    }
                    else
                    {
                        ReadDisplayType(advRangeCopy);

                        addEditDataSettingsDlg.lblDigit.Visible = true;
                        addEditDataSettingsDlg.inputDigit.Visible = true;
                        addEditDataSettingsDlg.ckxFloating.Visible = true;

                        // A blank digit count is saved as 0 on OK.
                        if (checkMultiDataArray[2])/*Dogit pass*/
                        {
                            addEditDataSettingsDlg.inputDigit.Text = null;
                        }
                        else
                        {
                            addEditDataSettingsDlg.inputDigit.Value = advRangeCopy.Digits;
                        }

                        if (checkMultiDataArray[4])/*Floating point pass*/
                        {
                            addEditDataSettingsDlg.lblFloating.Visible = false;
                            addEditDataSettingsDlg.inputFloating.Visible = false;
                            addEditDataSettingsDlg.lblFloatingSymbol.Visible = false;
                            addEditDataSettingsDlg.cmbFloatingSymbol.Visible = false;

                            // The indeterminate state stands for mixed floating-point settings and
                            // is stored as -1 on OK.
                            addEditDataSettingsDlg.ckxFloating.CheckState = CheckState.Indeterminate;

                            ShowControlsAccordingFloatingPoints();
                        }
                        else
                        {
                            addEditDataSettingsDlg.lblFloating.Visible = true;
                            addEditDataSettingsDlg.inputFloating.Visible = true;
                            addEditDataSettingsDlg.lblFloatingSymbol.Visible = true;
                            addEditDataSettingsDlg.cmbFloatingSymbol.Visible = true;

                            // The checkbox is set before the floating digits and symbol, so its
                            // CheckedChanged reset to 1 and the first symbol comes before the
                            // stored values are applied.
                            addEditDataSettingsDlg.ckxFloating.Checked = advRangeCopy.FloatingPoints == eCheckState.E_CHECKED;

                            if (checkMultiDataArray[3])/*Floating point digits pass*/
                            {
                                addEditDataSettingsDlg.inputFloating.Text = null;
                            }
                            else
                            {
                                addEditDataSettingsDlg.inputFloating.Value = advRangeCopy.FloatingDigits;
                            }

                            if (checkMultiDataArray[5])/*Floating point symbol pass*/
                            {
                                // Index -1 shows no symbol, and casting it on OK stores -1 as the
                                // symbol.
                                addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = -1;
                            }
                            else
                            {
                                addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex = (int)advRangeCopy.FloatingSymbol;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On OK, validates the input and then writes the dialog's values into the working copy; in
        /// multi-selection, blank or indeterminate controls become 0 or -1 so each field can show
        /// that it was left mixed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = string.Empty;

                if (!Validation(ref errorMessage))
                {
                    // When validation fails, the dialog stays open with the first error found.
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Number of data, text ID and label belong to one row only, so they are saved
                    // only without multi-selection.
                    if (!multiFlag)
                    {
                        SaveDataToCDCForSingleRow();
                    }

                    if (this.addEditDataSettingsDlg.cmBoxDataType.SelectedItem != null
                        && ((DeviceDataTypeCDCForDataSetting)this.addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "Bit")
                    {
                        // The typed address is converted to the stored form with the same bit or
                        // word filter the browser used, chosen by the selected type.
                        advRangeCopy.TopDeviceAddressName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(addEditDataSettingsDlg.txtTopDevice.Text, "BIT_R_RW", false, false);
                    }
                    else
                    {
                        advRangeCopy.TopDeviceAddressName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(addEditDataSettingsDlg.txtTopDevice.Text, "WORD_R_RW", false, false);
                    }

                    // No selection means the rows keep mixed data types, stored as -1.
                    if (addEditDataSettingsDlg.cmBoxDataType.SelectedIndex == -1)
                    {
                        advRangeCopy.Datatype = (eDataType)(-1);
                    }
                    else
                    {
                        advRangeCopy.Datatype = GetDataType(addEditDataSettingsDlg.cmBoxDataType.Text);

                        if (advRangeCopy.Datatype == eDataType.E_DT_STRING)
                        {
                            // For strings only the word count is saved; a blank count gives 0.
                            if (addEditDataSettingsDlg.intInputwWords.Text != null)
                            {
                                advRangeCopy.Words = addEditDataSettingsDlg.intInputwWords.Value;
                            }
                            else
                            {
                                advRangeCopy.Words = 0;
                            }
                        }
                        else
                        {
                            if (addEditDataSettingsDlg.inputDigit.Text != null)
                            {
                                // Digit and floating digit values are narrowed to byte; their
                                // limits (at most 10) fit easily.
                                advRangeCopy.Digits = (byte)addEditDataSettingsDlg.inputDigit.Value;
                            }
                            else
                            {
                                advRangeCopy.Digits = (byte)0;
                            }
                            // All three checkbox states are kept: checked, unchecked, and -1 for
                            // the indeterminate mixed state.
                            if (addEditDataSettingsDlg.ckxFloating.CheckState == CheckState.Checked)
                            {
                                advRangeCopy.FloatingPoints = eCheckState.E_CHECKED;
                            }
                            else if (addEditDataSettingsDlg.ckxFloating.CheckState == CheckState.Unchecked)
                            {
                                advRangeCopy.FloatingPoints = eCheckState.E_UNCHECKED;
                            }
                            else
                            {
                                advRangeCopy.FloatingPoints = (eCheckState)(-1);
                            }
                            if (addEditDataSettingsDlg.inputFloating.Text != null)
                            {
                                advRangeCopy.FloatingDigits = (byte)addEditDataSettingsDlg.inputFloating.Value;
                            }
                            else
                            {
                                advRangeCopy.FloatingDigits = (byte)0;
                            }

                            // The symbol is saved as the enum value of the combo index, so no
                            // selection gives -1.
                            advRangeCopy.FloatingSymbol = (eFloatingSymbol)addEditDataSettingsDlg.cmbFloatingSymbol.SelectedIndex;

                            // Word counts follow the data width: 32-bit types such as Float32 take
                            // 2 words, 16-bit types and Bit take 1, and anything else gets 0.
                            if (advRangeCopy.Datatype == eDataType.E_DT_BIN32_PLUS || advRangeCopy.Datatype == eDataType.E_DT_BIN32_PLUSMINUS || advRangeCopy.Datatype == eDataType.E_DT_BCD8 || advRangeCopy.Datatype == eDataType.E_DT_FLOAT32)
                            {
                                advRangeCopy.Words = 2;
                            }
                            else if (advRangeCopy.Datatype == eDataType.E_DT_BIN16_PLUS || advRangeCopy.Datatype == eDataType.E_DT_BIN16_PLUSMINUS || advRangeCopy.Datatype == eDataType.E_DT_BCD4 || advRangeCopy.Datatype == eDataType.E_DT_BIT)
                            {
                                advRangeCopy.Words = 1;
                            }
                            else
                            {
                                advRangeCopy.Words = 0;
                            }

                            // With neither radio checked, as for mixed display types, -1 is
                            // stored.
                            if (addEditDataSettingsDlg.radioDecimal.Checked)
                            {
                                advRangeCopy.DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
                            }
                            else if (addEditDataSettingsDlg.radioHexadecimal.Checked)
                            {
                                advRangeCopy.DisplayType = eDisplayType.Hexadecimal;
                            }
                            else
                            {
                                advRangeCopy.DisplayType = (eDisplayType)(-1);
                            }
                        }
                    }
                    // setting the dialog result to OK in order to tell the calling function that the changes are confirmed.
                    addEditDataSettingsDlg.DialogResult = DialogResult.OK;

                    // DialogResult is set to OK before closing so the caller can tell a confirmed
                    // edit from a cancel.
                    addEditDataSettingsDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Closes without setting DialogResult to OK, so the working copy is not meant to be used.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                addEditDataSettingsDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        /// <summary>
        /// Checks the input in order and keeps only the first error, because each later check runs
        /// only while the result is still true; the control at fault gets focus.
        /// </summary>
        private bool Validation(ref string errorMessage)
        {
            errorMessage = string.Empty;
            global::Data.Core.Document documentToUse = null;

            bool result = true;

            // An empty address is accepted in multi-selection, where it stands for mixed
            // addresses.
            if (!multiFlag)
            {
                if (string.IsNullOrEmpty(addEditDataSettingsDlg.txtTopDevice.Text))
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG1_50");
                    addEditDataSettingsDlg.txtTopDevice.Focus();
                    result = false;
                }
            }

            bool deviceAddressIsValidFlag = true;

            // The address is checked against the bit or word filter only when a data type is
            // selected; with no selection it counts as valid.
            if (addEditDataSettingsDlg.cmBoxDataType.SelectedItem != null)
            {
                if (((DeviceDataTypeCDCForDataSetting)this.addEditDataSettingsDlg.cmBoxDataType.SelectedItem).DisplayText == "Bit")
                {
                    deviceAddressIsValidFlag = NV3HelperFunctions.ValidateDeviceAddress(addEditDataSettingsDlg.txtTopDevice.Text, "BIT_R_RW", out documentToUse, false, false);
                }
                else
                {
                    deviceAddressIsValidFlag = NV3HelperFunctions.ValidateDeviceAddress(addEditDataSettingsDlg.txtTopDevice.Text, "WORD_R_RW", out documentToUse, false, false);
                }
            }

            // An invalid address is reported only for a non-empty text, so an empty one never
            // triggers this message.
            if (result && !string.IsNullOrEmpty(addEditDataSettingsDlg.txtTopDevice.Text) && !deviceAddressIsValidFlag)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG2_50");
                addEditDataSettingsDlg.txtTopDevice.Focus();
                result = false;
            }

            // Floating digits may not exceed the total digits, e.g. 5 digits with 6 floating
            // digits fails; the check is skipped when either control is hidden, blank or disabled.
            if (result && addEditDataSettingsDlg.inputFloating.Visible && addEditDataSettingsDlg.inputDigit.Visible &&
                addEditDataSettingsDlg.inputFloating.Text != null && addEditDataSettingsDlg.inputDigit.Text != null
                && addEditDataSettingsDlg.inputFloating.Enabled && addEditDataSettingsDlg.inputFloating.Value > addEditDataSettingsDlg.inputDigit.Value)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_DATALOGSETTINGS_ERROR_MSG4_50");
                addEditDataSettingsDlg.inputFloating.Focus();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Saves the fields that exist only for a single row: the count for new rows, and either
        /// the text ID with its resolved title or the free label.
        /// </summary>
        private void SaveDataToCDCForSingleRow()
        {
            if (eActor.Client == advRangeCopy.Actor)
            {
                advRangeCopy.NumberOfData = addEditDataSettingsDlg.intInputNumberOfData.Value;
            }
            if (advRangeCopy.UseTextManager == eCheckState.E_CHECKED)
            {
                // The text ID control holds an int, which is converted to the working copy's
                // unsigned 64-bit TextID, together with the title currently displayed for it.
                advRangeCopy.TextID = Convert.ToUInt64(addEditDataSettingsDlg.intInputTextID.Value);
                advRangeCopy.Text = addEditDataSettingsDlg.txtBoxTitleReadonly.Text;
            }
            else
            {
                advRangeCopy.Label = addEditDataSettingsDlg.txtBoxText.Text;
            }
        }
    }  
}
