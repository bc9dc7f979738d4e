/*
 * Edits a timer part's properties in a tabbed dialog. All edits go into a clone of the component's
 * TimerCDC, and the clone is written back only after OK validates. The constructor clones the CDC
 * and runs Init, which builds the General, Trigger Condition and Comment tabs, wires events, loads
 * values and shows the dialog modally. Radio buttons switch between a fixed preset (minutes plus
 * seconds, or a count in the msec input) and a device reference, and the unit field tracks the
 * chosen unit for validation. OK runs preset validation, device validation, the trigger and
 * comment tabs and the symbol table before assigning the clone and closing. Cancel closes and
 * leaves the component's CDC untouched.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    class TimerPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region "Local Variable Declarations"
        /// <summary>
        /// The General tab content. It is created in Init, and most handlers read and write its
        /// controls.
        /// </summary>
        protected TimerPropertiesGeneralTabPage timerPropertiesGeneralTabPage = null;
        protected CommonCommentPropertiesTabPage commentPropertiesTabPage = null;

        protected DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel = null;
        /// <summary>
        /// The component being edited. Its partDataCDC is replaced only on a successful OK.
        /// </summary>
        protected PartObjectComponent selectedComponent = null;

        TimerCDC timerCDC_LocalCopy = null; //A temporary CDC which contains the copy of original timerCDC of the component.
        //Object Of timerCDC which contains the updated properties of the delay timer.
        //Setting the properties to this object and the assigning it to the original CDC is done after 
        //performing the validation in the OK button.
        eTimerPresetValueUnit unit = eTimerPresetValueUnit.Sec;



        #endregion "Local variable declarations"

        #region "Parameterized Constructor"

        /// <summary>
        /// parametrized constructor
        /// </summary>
        /// <param name="component"></param>
        /// <param name="notCallBaseConstructor"></param>
        public TimerPropertiesDlgHandler(IComponent component, bool notCallBaseConstructor)
            : base()
        {
            // Precondition: component must be a PartObjectComponent whose partDataCDC is a
            // TimerCDC. Otherwise the `as` casts give null and the following lines throw.
            selectedComponent = component as PartObjectComponent;
            entityID = selectedComponent.EntityID;

            // Edits go into this clone, so the component's own CDC stays unchanged until OK
            // assigns the clone back.
            timerCDC_LocalCopy = ((((selectedComponent as ShapeComponent).partDataCDC) as TimerCDC).Clone() as TimerCDC);
            // A second, separate clone that keeps the state as it was when the dialog opened.
            initialPartLabelCDC = timerCDC_LocalCopy.Clone() as PartLabelCDC;
            // Same object as timerCDC_LocalCopy, not a copy, so changes made through
            // newPartLabelCDC land in the local copy.
            newPartLabelCDC = timerCDC_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_TIMER;
            // Init ends with ShowDialog, so the constructor returns only after the dialog closes.
            Init();
        }
        #endregion "Parameterized Constructor"


        #region "Private Methods"
        /// <summary>
        /// The OK flag is cleared first, so any close other than a successful OK leaves it false.
        /// </summary>
        protected override void Init()
        {
            (selectedComponent as ShapeComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_DIALOG_TITLE_50");
            
            //open the dialogbox 
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType has to be set before CreateDialog, since the factory builds the type
            // currently set.
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = dialogTitleString;

            //Add General Tab Page
            timerPropertiesGeneralTabPage = new TimerPropertiesGeneralTabPage();
            timerPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through the ref parameters
            // before they are used below.
            base.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, timerPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            //to set the ime mode for the PresetValue devixe text box
            SetDeviceImeModeFromAutoChangeIME();

            //Add Trigger Condition Tab Page
            AddTriggerConditionTab();

            //Add Comment Tab Page
            AddCommentTab();

            this.partObjectPropertiesDialog.tabControl1.Refresh();

            // Handlers are attached before SetDialogInfo. Setting the unit and mode radio buttons
            // there then fires the CheckedChanged handlers whenever the check state changes, so
            // control visibility, enabling and the unit field follow the loaded values.
            SubscribeEvents();
            SetDialogInfo();

            this.IsAdvancedPropVisited = false;

            // Runs after AddTriggerConditionTab, because the sizes come from the trigger condition
            // page.
            UpdateDialogHeightWidth();

            //Sets the current tab based on right clicked object for properties
            SetSelectedTab(this.selectedComponent);

            // Modal, so Init does not return until the dialog closes.
            this.partObjectPropertiesDialog.ShowDialog();
        }

        //to set the ime mode for the PresetValue devixe text box
        void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode mode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            timerPropertiesGeneralTabPage.txtPresetValueDevice.ImeMode = mode;
        }

        /// <summary>
        /// To update the dialog width and height depending upon the trigger condition tab page
        /// </summary>
        private void UpdateDialogHeightWidth()
        {
            partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            partObjectPropertiesDialog.btnPreview.Visible = false;

            partObjectPropertiesDialog.tabControl1.Height = 280;
            // With the trigger page height of 200 set in AddTriggerConditionTab, the tab control
            // becomes 250 and the dialog 350. The dialog is 60 wider than the page.
            partObjectPropertiesDialog.tabControl1.Height = triggerConditionPropertiesTabPage.Height + 50;
            partObjectPropertiesDialog.Width = triggerConditionPropertiesTabPage.Width + 60;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
        }

        private void AddTriggerConditionTab()
        {
            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            this.CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            // This height feeds UpdateDialogHeightWidth.
            triggerConditionPropertiesTabPage.Height = 200;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
            this.InitTriggerConditionTab();

        }

        private void AddCommentTab()
        {
            AddCommentTabToPropertiesDlg();
            // Matches the 200 used for the trigger condition page.
            SetCommentTabHeight(200);
        }

        private void SetDialogInfo()
        {
            // Localizes the dialog before values are filled in.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            timerPropertiesGeneralTabPage.txtPartName.Text = timerCDC_LocalCopy.PartName;
            timerPropertiesGeneralTabPage.intInputTimerAddress.Value = (int)(timerCDC_LocalCopy.TimerAddress);

            // Any unit other than Sec selects the msec button.
            if (timerCDC_LocalCopy.TimerPresetValueUnit == (eTimerPresetValueUnit.Sec))
            {
                timerPropertiesGeneralTabPage.radBtnSec.Checked = true;
            }
            else
            {
                timerPropertiesGeneralTabPage.radBtnMsec.Checked = true;
            }
            // Any mode other than fixed value selects the device button.
            if (timerCDC_LocalCopy.TimerPresetValueMode == eTimerPresetValueMode.E_FIXED_VALUE)
            {
                timerPropertiesGeneralTabPage.radBtnValue.Checked = true;
            }
            else
            {
                timerPropertiesGeneralTabPage.radBtnDevice.Checked = true;
            }
            // Must come after the radio buttons are set, because their handlers reset the hidden
            // unit's inputs to defaults. Loading afterwards keeps the stored preset from being
            // overwritten.
            SetPresetValueOnDialog();
        }

        /// <summary>
        /// Unpack the PresetValue and set on the Page accordingly
        /// </summary>
        private void SetPresetValueOnDialog()
        {
            switch (timerCDC_LocalCopy.TimerPresetValueMode)
            {
                case eTimerPresetValueMode.E_FIXED_VALUE:
                    switch (timerCDC_LocalCopy.TimerPresetValueUnit)
                    {
                        case eTimerPresetValueUnit.Sec:
                            // Splits total seconds into minutes and seconds. For example, 125
                            // gives 2 min 5 s, and 65535 gives 1092 min 15 s.
                            timerPropertiesGeneralTabPage.intInputMin.Value = (int)(UInt16)(timerCDC_LocalCopy.PresetValue / 60);
                            timerPropertiesGeneralTabPage.intInputPresetValueSec.Value = (int)(UInt16)(timerCDC_LocalCopy.PresetValue % 60);
                            break;
                        case eTimerPresetValueUnit.Msec:
                            // The msec input holds the stored value directly, with no split.
                            timerPropertiesGeneralTabPage.intInput100Msec.Value = (int)(UInt16)(timerCDC_LocalCopy.PresetValue);
                            break;
                    }
                    break;
                case eTimerPresetValueMode.Device:
                    // In device mode only the device text is loaded. The numeric inputs get their
                    // defaults (0 min, 1 s, 1), so switching to fixed value starts from a preset
                    // that passes validation.
                    UpdateTextBoxValues(timerPropertiesGeneralTabPage.txtPresetValueDevice, timerCDC_LocalCopy.SReferenceDevice);
                    timerPropertiesGeneralTabPage.intInputPresetValueSec.Value = 1;
                    timerPropertiesGeneralTabPage.intInput100Msec.Value = 1;
                    timerPropertiesGeneralTabPage.intInputMin.Value = 0;
                    break;
            }
        }


        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(BtnCancel_Click);
            timerPropertiesGeneralTabPage.radBtnDevice.CheckedChanged += new System.EventHandler(radBtnDevice_CheckedChanged);
            timerPropertiesGeneralTabPage.radBtnValue.CheckedChanged += new System.EventHandler(radBtnValue_CheckedChanged);
            timerPropertiesGeneralTabPage.radBtnSec.CheckedChanged += new System.EventHandler(radBtnSec_CheckedChanged);
            timerPropertiesGeneralTabPage.radBtnMsec.CheckedChanged += new System.EventHandler(radBtnMsec_CheckedChanged);
            timerPropertiesGeneralTabPage.txtPartName.TextChanged += new System.EventHandler(txtPartName_TextChanged);
            timerPropertiesGeneralTabPage.btnPresetValueDevice.Click += new System.EventHandler(btnPresetValueDevice_Click);
            // All four numeric inputs share one Leave handler, which tells them apart by control
            // Name.
            timerPropertiesGeneralTabPage.intInput100Msec.Leave += new System.EventHandler(intInput_Leave);
            timerPropertiesGeneralTabPage.intInputMin.Leave += new System.EventHandler(intInput_Leave);
            timerPropertiesGeneralTabPage.intInputPresetValueSec.Leave += new System.EventHandler(intInput_Leave);
            timerPropertiesGeneralTabPage.intInputTimerAddress.Leave += new System.EventHandler(intInput_Leave);
        }

        /// <summary>
        /// Validate the Leave of the IntegerInputControl. If it is blank, set it to the
        /// relevant default value.
        /// </summary>
        /// <param name="sender">IntegerInputControl</param>
        private void intInput_Leave(object sender, EventArgs e)
        {
            IntegerInput intInput = sender as IntegerInput;
            // Acts only on blank text; any entered value is kept. Minutes and address fall back to
            // 0, and seconds and msec to 1, the lowest preset that passes ValidatePresetValue.
            if (string.IsNullOrEmpty(intInput.Text))
            {
                if (intInput.Name == timerPropertiesGeneralTabPage.intInputMin.Name)
                {
                    intInput.Value = 0;
                }
                else if (intInput.Name == timerPropertiesGeneralTabPage.intInput100Msec.Name)
                {
                    intInput.Value = 1;
                }
                else if (intInput.Name == timerPropertiesGeneralTabPage.intInputPresetValueSec.Name)
                {
                    intInput.Value = 1;
                }
                else if (intInput.Name == timerPropertiesGeneralTabPage.intInputTimerAddress.Name)
                {
                    intInput.Value = 0;
                }
            }
        }

        /// <summary>
        /// TCE Dialog
        /// </summary>
        private void btnPresetValueDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device selection dialog for the preset device box, with the same type
                // key that ValidateReferenceDevice checks against.
                NV3HelperFunctions.ShowTCEDialogForAll(timerPropertiesGeneralTabPage.txtPresetValueDevice, "WORD_R_RW");
            }
            catch (Exception exp)
            {
                ErrorLog errLog = new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);
            }
        }

        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
           // Saves the part name on every text change, not only on OK.
           SavePartName(timerPropertiesGeneralTabPage.txtPartName);
        }

        private void radBtnMsec_CheckedChanged(object sender, EventArgs e)
        {
            // Switching units fires this handler and radBtnSec's, one for the button being
            // unchecked and one for the button being checked. Either way, the inputs of the unit
            // no longer shown end at their defaults.
            if (timerPropertiesGeneralTabPage.radBtnMsec.Checked)
            {
                unit = eTimerPresetValueUnit.Msec;
                ShowHidePresetValueControls(false);
                SetDefaultValuesToSecControls();
            }
            else
            {
                SetDefaultValuesToMSecControls();
            }
        }

        private void radBtnSec_CheckedChanged(object sender, EventArgs e)
        {
            if (timerPropertiesGeneralTabPage.radBtnSec.Checked)
            {
                unit = eTimerPresetValueUnit.Sec;
                ShowHidePresetValueControls(true);
                SetDefaultValuesToMSecControls();
            }
            else
            {
                SetDefaultValuesToSecControls();
            }
        }

        /// <summary>
        /// Only enables or disables controls; values in the inputs are kept.
        /// </summary>
        private void radBtnValue_CheckedChanged(object sender, EventArgs e)
        {
            if (timerPropertiesGeneralTabPage.radBtnValue.Checked)
            {
                EnableDisablePresetValueControls(true);                
            }
        }

        private void radBtnDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (timerPropertiesGeneralTabPage.radBtnDevice.Checked)
            {
                EnableDisablePresetValueControls(false);                
            }
        }


        /// <summary>
        /// Validates Preset value controls for the Fixed Preset Radio Button checked. It shows error
        /// message box in case of any invalid value in the Integer Control (zero value of Sec and Msec together,
        /// or Preset 1 value of Sec and Msec together)
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isValidated = true;
                // m_ValidateChild is reset here, and later steps may clear it. tmp receives
                // ValidateReferenceDevice's empty-device flag.
                m_ValidateChild = true; bool tmp = false;

                // On success this also writes PresetValue into the local copy.
                isValidated = ValidatePresetValue();
                //Device Name Validation
                if (isValidated)
                {
                    // Runs only if the preset passed.
                    isValidated = ValidateReferenceDevice(ref tmp);
                }
                //validates the device names of trigger condition
                if ((isValidated) && (m_ValidateChild))
                {
                    // The trigger and comment tabs are processed, and m_ValidateChild is checked
                    // again below. Saving happens only if it is still true after these calls.
                    ValidateTriggerConditionTab();

                    UpdateCommentTabDataInCDC();
                   
                    
                    if (m_ValidateChild)
                    {
                        // On this path symbols are added, the General tab is saved into the copy,
                        // the copy replaces the component's CDC with the OK flag set, and the
                        // trigger condition map is reset before closing. Any failed check instead
                        // leaves the dialog open for correction.
                        AddDevicesToSymbolTable();

                        //save the data on the General tab page to CDC.
                        SaveDataOnGeneralTabPage();

                        (selectedComponent as ShapeComponent).partDataCDC = timerCDC_LocalCopy;
                        (selectedComponent as ShapeComponent).partDataCDC.IsOkButtonClickedOnDialog = true;

                        //Reset back to original                
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        this.partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged and the dialog stays open.
                ErrorLog errLog = new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);
            }
        }

        private void SaveDataOnGeneralTabPage()
        {
            // Narrowed to short to match the CDC's address field.
            timerCDC_LocalCopy.TimerAddress = (short)(timerPropertiesGeneralTabPage.intInputTimerAddress.Value);
            // Unit and mode are read from the radio buttons at save time, not from the unit field.
            if (timerPropertiesGeneralTabPage.radBtnSec.Checked)
            {
                timerCDC_LocalCopy.TimerPresetValueUnit = eTimerPresetValueUnit.Sec;
            }
            else
            {
                timerCDC_LocalCopy.TimerPresetValueUnit = eTimerPresetValueUnit.Msec;
            }

            if (timerPropertiesGeneralTabPage.radBtnValue.Checked)
            {
                timerCDC_LocalCopy.TimerPresetValueMode = eTimerPresetValueMode.E_FIXED_VALUE;
            }
            else
            {
                timerCDC_LocalCopy.TimerPresetValueMode = eTimerPresetValueMode.Device;
            }
        }

        /// <summary>
        /// Validates PresetValues based on Unit type(whether Msec or Sec)
        /// </summary>
        private bool ValidatePresetValue()
        {
            // Only fixed-value mode is checked. In device mode the method returns true without
            // touching PresetValue.
            if (timerPropertiesGeneralTabPage.radBtnValue.Checked)
            {
                switch (unit)
                {
                    case eTimerPresetValueUnit.Sec:
                        // Total seconds, for example 2 min 5 s gives 125. 0 min 0 s gives 0, which
                        // the range check below rejects.
                        int secValue = ((timerPropertiesGeneralTabPage.intInputMin.Value * 60) +
                        timerPropertiesGeneralTabPage.intInputPresetValueSec.Value);

                        // The range 1..65535 guarantees the ushort cast below loses nothing.
                        if ((secValue > 65535) || (secValue < 1))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_TIMER_INVALID_PRESET_VALUE_ERROR_MSG"),
                                XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_DIALOG_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            timerPropertiesGeneralTabPage.intInputPresetValueSec.Focus();
                            return false;
                        }
                        timerCDC_LocalCopy.PresetValue = (ushort)secValue;
                        // A fixed preset clears the numeric reference device.
                        timerCDC_LocalCopy.ReferenceDevice = 0;
                        return true;

                    case eTimerPresetValueUnit.Msec:

                        // The same 1..65535 range as the seconds case, applied to the single msec
                        // input.
                        if ((timerPropertiesGeneralTabPage.intInput100Msec.Value < 1) ||
                                (timerPropertiesGeneralTabPage.intInput100Msec.Value > 65535))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_TIMER_INVALID_PRESET_VALUE_ERROR_MSG"),
                                XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_DIALOG_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            timerPropertiesGeneralTabPage.intInput100Msec.Focus();
                            return false;
                        }
                        timerCDC_LocalCopy.PresetValue = (ushort)timerPropertiesGeneralTabPage.intInput100Msec.Value;
                        timerCDC_LocalCopy.ReferenceDevice = 0;
                        return true;
                }
            }
            // Reached in device mode.
            return true;
        }

        /// <summary>
        /// Discards the local copy. The component keeps its CDC, and IsOkButtonClickedOnDialog
        /// stays false from Init.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            //revert back the contents and closes the dialog
            this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Validates Reference Device
        /// </summary>
        private bool ValidateReferenceDevice(ref bool isDeviceToBeKeptEmpty)
        {
            // Only device mode needs a device. Fixed mode clears SReferenceDevice and succeeds.
            if (timerPropertiesGeneralTabPage.radBtnDevice.Checked)
            {
                bool isValidated = true;
                // Non-empty text is checked against the same type key used by the device selection
                // dialog.
                if (!string.IsNullOrEmpty(timerPropertiesGeneralTabPage.txtPresetValueDevice.Text))
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(timerPropertiesGeneralTabPage.txtPresetValueDevice, "WORD_R_RW"))
                    {
                        m_ValidateChild = false;
                        isValidated = false;
                    }
                    else
                    {

                        // Converts the typed device name into the address string stored in the
                        // CDC.
                        timerCDC_LocalCopy.SReferenceDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(
                    timerPropertiesGeneralTabPage.txtPresetValueDevice.Text);
                        m_ValidateChild = true;
                        isValidated = true;
                    }
                }
                else
                {
                    // Empty text is judged by ValidateSelectedDeviceNameForEmpty, which sets
                    // isDeviceToBeKeptEmpty. isValidated stays true, and m_ValidateChild is not
                    // set on this path.
                    ValidateSelectedDeviceNameForEmpty(timerPropertiesGeneralTabPage.txtPresetValueDevice, ref isDeviceToBeKeptEmpty);
                }
                return isValidated;
            }
            else
            {
                timerCDC_LocalCopy.SReferenceDevice = string.Empty;
            }
            m_ValidateChild = true;
            return true;
        }

        /// <param name="isFixedValue"></param>
        private void EnableDisablePresetValueControls(bool isFixedValue)
        {
            // true enables the numeric preset inputs and disables the device box and button; false
            // does the reverse.
            timerPropertiesGeneralTabPage.intInputMin.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.lblPresetValueMin.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.lblPresetValueSec.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.intInputPresetValueSec.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.intInput100Msec.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.lblx100Msec.Enabled = isFixedValue;
            timerPropertiesGeneralTabPage.txtPresetValueDevice.Enabled = !isFixedValue;
            timerPropertiesGeneralTabPage.btnPresetValueDevice.Enabled = !isFixedValue;
        }

        /// <param name="isSec"></param>
        private void ShowHidePresetValueControls(bool isSec)
        {
            // true shows the minute and second inputs and hides the msec input; false does the
            // reverse.
            timerPropertiesGeneralTabPage.intInputMin.Visible = isSec;
            timerPropertiesGeneralTabPage.lblPresetValueMin.Visible = isSec;
            timerPropertiesGeneralTabPage.lblPresetValueSec.Visible = isSec;
            timerPropertiesGeneralTabPage.intInputPresetValueSec.Visible = isSec;
            timerPropertiesGeneralTabPage.intInput100Msec.Visible = !isSec;
            timerPropertiesGeneralTabPage.lblx100Msec.Visible = !isSec;

        }

        private void SetDefaultValuesToSecControls()
        {
            // 0 min 1 s gives a preset of 1, the smallest that passes validation.
            timerPropertiesGeneralTabPage.intInputMin.Value = 0;
            timerPropertiesGeneralTabPage.intInputPresetValueSec.Value = 1;
        }

        private void SetDefaultValuesToMSecControls()
        {
            timerPropertiesGeneralTabPage.intInput100Msec.Value = 1;
        }

        private void AddDevicesToSymbolTable()
        {
            // Adds the preset device text, then the trigger condition devices, to the symbol
            // table.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(timerPropertiesGeneralTabPage.txtPresetValueDevice.Text);
            CheckAndAddTrigerConditionDevices();
        }

        /// <summary>
        /// Set DeviceAddress For motherboard values meanse Common and Mnemonic from textbox to CDC.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {           
            timerCDC_LocalCopy.SReferenceDevice =
                GetDeviceAddressForCDCValues(timerPropertiesGeneralTabPage.txtPresetValueDevice);
        }

        /// <summary>
        /// Set DeviceAddress For From CDC to TextBox
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // First stores the text box device into the local copy, then redisplays the text box
            // from the value just stored.
            SetDeviceAddressValuesFromTextBoxToCDC();

            //Common And Mnemonic properties
            UpdateTextBoxValues(timerPropertiesGeneralTabPage.txtPresetValueDevice,
                timerCDC_LocalCopy.SReferenceDevice);

        }
        #endregion "Private Methods"
    }
}
