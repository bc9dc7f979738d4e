/*
 * Edits a bit-write command part in a modal properties dialog, either as a full tabbed dialog or
 * as a single embedded page when opened from a multi-function context. The constructor clones the
 * component's data into a local copy, the UI is filled from that copy, and control events write
 * user edits back into it. The OK handler validates the mode, the write and source values and the
 * device names, then commits by replacing the component's data object with the edited copy. Cancel
 * only closes the dialog, so the component keeps its original data object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Works on a cloned data object so that cancelling leaves the component untouched, and keeps a
    /// reference to the original only to compare modes during OK validation.
    /// </summary>
    class BitWriteCommandPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        protected BitWriteCommandPropertiesGeneralTabPage bitWriteCommandPropertiesGeneralTabPage;
        protected DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;
        protected PartObjectComponent selectedComponent;
        /// <summary>
        /// Holds every edit made in the dialog; on a successful OK this object becomes the
        /// component's partDataCDC.
        /// </summary>
        private BitWriteCommandCDC bitWriteCommandCDC_LocalCopy;
        /// <summary>
        /// The component's data object as it was on entry; OK validation reads its CurrentMode to
        /// tell whether the user moved from basic to advanced mode.
        /// </summary>
        private BitWriteCommandCDC bitWriteCommandCDC_Original;
        /// <summary>
        /// Set only by the constructor on the multi-function path; it selects the embedded layout,
        /// the alternate action mode list and the validation path that skips the trigger condition
        /// and comment tabs.
        /// </summary>
        bool isCalledFromMultiFunction;
        /// <summary>
        /// Fallback value written to Write and SourceDataTransfer whenever the current action mode
        /// does not use them; OK validation accepts 1 through 64.
        /// </summary>
        private const int minValueForWriteOrSourceDataTransfer = 1;

        /// <summary>
        /// ShowDialog runs inside Init, so the constructor does not return until the dialog has
        /// closed. The notCallBaseConstructor argument is not read here.
        /// </summary>
        public BitWriteCommandPropertiesDlgHandler(IComponent component, bool notCallBaseConstructor, bool isCallFromMultiFunction)
        {
            selectedComponent = (PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            // The local copy must be a clone so that edits can be discarded on Cancel.
            bitWriteCommandCDC_LocalCopy = (BitWriteCommandCDC)((selectedComponent.partDataCDC as BitWriteCommandCDC).Clone());
            bitWriteCommandCDC_Original = selectedComponent.partDataCDC as BitWriteCommandCDC;

            // A second clone holds the state on entry, kept separate from the copy that gets
            // edited.
            initialPartLabelCDC = (PartLabelCDC)bitWriteCommandCDC_LocalCopy.Clone();
            // newPartLabelCDC and the local copy are the same object, so mode changes made through
            // newPartLabelCDC land in the local copy.
            newPartLabelCDC = bitWriteCommandCDC_LocalCopy;

            newPartLabelCDC.EntityType = eEntityType.E_BITWRITECOMMAND;            
            if (!isCallFromMultiFunction)
            {
                Init();
            }
            else
            {
                isCalledFromMultiFunction = true;
                Init(isCallFromMultiFunction);
            }
        }

        protected override void Init()
        {
            // Cleared on the component's current data object before the dialog opens; it is set to
            // true only on the object committed by a successful OK.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_BIT_WRITE_COMMAND_PROPERTIES_DIALOG_TITLE_50");
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            //General tab page
            bitWriteCommandPropertiesGeneralTabPage = new BitWriteCommandPropertiesGeneralTabPage();
            // Limits the part name to 20 bytes rather than 20 characters.
            bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, bitWriteCommandPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // Applies the IME mode to both device text boxes; it has to run after the general page
            // is created because it reads the page's controls.
            SetDeviceImeModeFromAutoChangeIME();

            // Trigger condition tab page
            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
            InitTriggerConditionTab();

            AddCommentTabToPropertiesDlg();

            partObjectPropertiesDialog.tabControl1.Refresh();
            // Events are wired before SetDialogInfo fills the controls, so filling them already
            // runs the action mode and value handlers and sets the enable states.
            SubscribeEvents();

            SetDialogInfo();
            // Filling writeIntegerInput in SetDialogInfo raises ValueChanged, which sets
            // IsAdvancedPropVisited; resetting it here means only edits made by the user count.
            IsAdvancedPropVisited = false;
            SetSelectedTab(selectedComponent);
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Multi-function layout: the general page is placed directly on the dialog instead of in a
        /// tab, and no trigger condition or comment tab is built.
        /// </summary>
        private void Init(bool isCallFromMultiFunction)
        {
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_BITWRITE_TITLE_50");
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            //General tab page
            bitWriteCommandPropertiesGeneralTabPage = new BitWriteCommandPropertiesGeneralTabPage();
            bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;
            bitWriteCommandPropertiesGeneralTabPage.BackColor = this.partObjectPropertiesDialog.tabControl1.BackColor;
            bitWriteCommandPropertiesGeneralTabPage.Location = new System.Drawing.Point(this.partObjectPropertiesDialog.Location.X, this.partObjectPropertiesDialog.Location.Y + 5);
            bitWriteCommandPropertiesGeneralTabPage.Padding = new System.Windows.Forms.Padding(1);
            bitWriteCommandPropertiesGeneralTabPage.TabIndex = 0;

            // Swaps the part name label's resource key so that the multi-function variant shows a
            // command-name caption.
            bitWriteCommandPropertiesGeneralTabPage.partNameLbl.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";


            // Removes the control at index 1 of the dialog's own Controls collection, and then
            // adds the general page directly to the dialog.
            this.partObjectPropertiesDialog.Controls.RemoveAt(1);

            this.partObjectPropertiesDialog.Controls.Add(bitWriteCommandPropertiesGeneralTabPage);
            // Width is the page width plus the source data panel's left offset on both sides plus
            // 2, with a fixed height of 270; for example, a 400-pixel page with the panel at X =
            // 10 gives 400 + 20 + 2 = 422.
            this.partObjectPropertiesDialog.Size = new Size(
                                                       (
                                                        bitWriteCommandPropertiesGeneralTabPage.Size.Width +
                                                        bitWriteCommandPropertiesGeneralTabPage.SourceDataGroupPanel.Location.X * 2) + 2,
                                                       270
                                                      );

            SetDeviceImeModeFromAutoChangeIME();

            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();

            SetDialogInfo();
            IsAdvancedPropVisited = false;
            partObjectPropertiesDialog.ShowDialog();

        }

        /// <summary>
        /// Both device text boxes take the IME mode chosen by the application's auto-change IME
        /// setting.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            System.Windows.Forms.ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.ImeMode = imeMode;
            bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.ImeMode = imeMode;
        }

        private void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            //General tab page
            bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx.Text = bitWriteCommandCDC_LocalCopy.PartName;
            // Assigning an empty name to an empty text box raises no TextChanged, so the handler
            // is called directly to make sure SavePartName still runs.
            if (string.IsNullOrEmpty(bitWriteCommandCDC_LocalCopy.PartName))
            {
                PartNameTxtBx_TextChanged(bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx, new EventArgs());
            }

            // The list is rebuilt on each fill so that the items match the current variant before
            // SetActionModeOnUI selects an index by position.
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Clear();
            if (!isCalledFromMultiFunction)
            {
                PopulateActionModeCmbBx();
            }
            else
            {
                PopulateActionModeCmbBxForMultiFuction();
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which writes the mode back into
            // the local copy and enables or disables the write and source controls. An
            // unrecognised stored mode ends up as E_SET.
            SetActionModeOnUI();

            if (string.IsNullOrEmpty(bitWriteCommandCDC_LocalCopy.SDestinationDevice))
            {
                bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text = string.Empty;
            }
            else
            {
                UpdateTextBoxValues(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx, bitWriteCommandCDC_LocalCopy.SDestinationDevice);
            }

            // Only SET and RESET use the write value; for any other mode it is reset to 1 both in
            // the copy and on screen.
            if (bitWriteCommandCDC_LocalCopy.ActionMode == eActionMode.E_SET || bitWriteCommandCDC_LocalCopy.ActionMode == eActionMode.E_RESET)
            {
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Value = Convert.ToInt32(bitWriteCommandCDC_LocalCopy.Write);
            }
            else
            {
                bitWriteCommandCDC_LocalCopy.Write = minValueForWriteOrSourceDataTransfer;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Value = minValueForWriteOrSourceDataTransfer;
            }

            // An empty or null source device is normalised to an empty string in the copy.
            if (string.IsNullOrEmpty(bitWriteCommandCDC_LocalCopy.SSourceDevice))
            {
                bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text = string.Empty;
                bitWriteCommandCDC_LocalCopy.SSourceDevice = string.Empty;
            }
            else
            {
                UpdateTextBoxValues(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx, bitWriteCommandCDC_LocalCopy.SSourceDevice);
            }

            bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Value = Convert.ToInt32(bitWriteCommandCDC_LocalCopy.SourceDataTransfer);

            // DEFAULT and FIXED are promoted to advanced mode, so the mode button only ever
            // toggles between advanced and basic.
            if (bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.DEFAULT || bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.FIXED)
            {
                bitWriteCommandCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
            }
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// Advanced mode hides the write label and input, and basic mode shows them. The button
        /// caption is the base class text for the current mode. Any other mode leaves the UI
        /// unchanged.
        /// </summary>
        protected void SetCurrentModeOnUI()
        {
            if (bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                // For Advanced mode, write should not be there
                bitWriteCommandPropertiesGeneralTabPage.writeLbl.Visible = false;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Visible = false;
            }
            else if (bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                bitWriteCommandPropertiesGeneralTabPage.writeLbl.Visible = true;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Visible = true;
            }
        }

        /// <summary>
        /// Toggles between advanced and basic mode. Entering advanced mode marks the advanced
        /// properties as visited, which triggers the confirmation check on OK.
        /// </summary>
        protected override void BtnAdvancedBasic_Click()
        {
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                IsAdvancedPropVisited = true;
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
            }
            // Keeps the local copy in step with newPartLabelCDC in case the two ever refer to
            // different objects.
            bitWriteCommandCDC_LocalCopy.CurrentMode = newPartLabelCDC.CurrentMode;
        }

        /// <summary>
        /// Click handler: updates the mode first and then refreshes the caption and write
        /// visibility to match.
        /// </summary>
        protected void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);

            bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx.TextChanged += new EventHandler(PartNameTxtBx_TextChanged);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndexChanged += new EventHandler(ActionModeCmbBx_SelectedIndexChanged);
            bitWriteCommandPropertiesGeneralTabPage.destinationDeviceBtn.Click += new EventHandler(DeviceBtn_Click);
            bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.ValueChanged += new EventHandler(WriteOrSourceDataTransferIntegerInput_ValueChanged);
            bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.ValueChanged += new EventHandler(WriteOrSourceDataTransferIntegerInput_ValueChanged);
            bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceBtn.Click += new EventHandler(DeviceBtn_Click);

            bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Leave += new EventHandler(IntegerInput_LostFocus);
            bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Leave += new EventHandler(IntegerInput_LostFocus);
        }

        /// <summary>
        /// Closes the dialog without touching selectedComponent, so the edited local copy is
        /// dropped.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
                this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Runs only in advanced mode. In single-function mode the user must confirm the return to
        /// defaults: OK clears the reference or trigger device, resets Write to 1 and clears the
        /// visited flag, while Cancel returns false and stops the OK. The multi-function path
        /// applies the same reset without asking.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool result = true;
            if (bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                if (!isCalledFromMultiFunction)
                {
                    if (System.Windows.Forms.MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString,
                    MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        result = true;
                        bitWriteCommandCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
                        bitWriteCommandCDC_LocalCopy.Write = (byte)minValueForWriteOrSourceDataTransfer;
                        IsAdvancedPropVisited = false;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = true;
                    bitWriteCommandCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
                    bitWriteCommandCDC_LocalCopy.Write = (byte)minValueForWriteOrSourceDataTransfer;
                    IsAdvancedPropVisited = false;
                }
            }
            return result;
        }

        /// <summary>
        /// The mode check runs if the advanced properties were touched or if the mode changed from
        /// basic to advanced. The general page checks run only when the mode check passes.
        /// isDeviceNameToBeKeptEmpty is passed through so the empty-device prompt can record the
        /// user's choice.
        /// </summary>
        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool result = true;
            if (IsAdvancedPropVisited || (bitWriteCommandCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE && bitWriteCommandCDC_Original.CurrentMode == eCurrentMode.E_BASIC_MODE))
            {
                result = ValidationsForAdvancedAndBasicMode();
            }

            if (result)
            {
                result = ValidationsForGeneralTabPage(ref isDeviceNameToBeKeptEmpty);
            }
            return result;
        }

        /// <summary>
        /// Accepts 1 through 64 inclusive. For example, 0 or 65 shows the error message and returns
        /// false, while 64 returns true.
        /// </summary>
        private bool ValidateWriteOrSourceDataTransferValue(byte writeOrSourceDataTransferValue)
        {
            int intWriteOrSourceDataTransferValue = Convert.ToInt32(writeOrSourceDataTransferValue);
            bool isValidationSuccess = false;
            if (intWriteOrSourceDataTransferValue == 0 || intWriteOrSourceDataTransferValue > 64)
            {
                if (System.Windows.Forms.MessageBox.Show(errMessageWriteValue, 
                                                        dialogTitleString,
                                                    MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    isValidationSuccess = false;
                }
            }
            else
            {
                isValidationSuccess = true;
            }

            return isValidationSuccess;
        }

        private bool ValidationsForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool result = true;

            // The write value is checked only while its input is enabled, which the action mode
            // handler allows for SET and RESET only.
            if (bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Enabled)
            {               
                bool isValidationSuccess = ValidateWriteOrSourceDataTransferValue(bitWriteCommandCDC_LocalCopy.Write);
                if (!isValidationSuccess)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Focus();
                    result = isValidationSuccess;
                }
            }

            if (result && bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Enabled)
            {
                // The general tab is selected before the source value is validated, so any error
                // message appears with that tab in view.
                partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                bool isValidationSuccess = ValidateWriteOrSourceDataTransferValue(bitWriteCommandCDC_LocalCopy.SourceDataTransfer);
                if (!isValidationSuccess)
                {
                    bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Focus();
                    result = isValidationSuccess;
                }
            }

            // A destination device that fails the "BIT_RW" check is still stored in normalised
            // form in the copy before OK is rejected.
            if (result && !string.IsNullOrEmpty(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text)
                        && !ValidateSelectedDeviceNameForInvalidCase(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx, "BIT_RW", null, null, false)) 
            {
                bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text.GetDeviceAddressForCDCValues();
                result = false;
            }

            // The source device is checked against "BIT_R_RW" only when it is filled in and its
            // text box is enabled.
            if (result && !string.IsNullOrEmpty(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text) 
                      && bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Enabled 
                      && !ValidateSelectedDeviceNameForInvalidCase(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx, "BIT_R_RW", null, null, false))
            {
                bitWriteCommandCDC_LocalCopy.SSourceDevice = bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text
                                                        .GetDeviceAddressForCDCValues();
                result = false;
            }

            // && binds tighter than |, so this reads as (all the && terms) |
            // isDeviceNameToBeKeptEmpty. The empty-name check runs only when the && terms before
            // it hold, and the flag is read after that call may have set it through ref. OK fails
            // here only when the user did not choose to keep the name empty.
            if (result
                && bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Enabled
                && !isDeviceNameToBeKeptEmpty
                && ValidateOtherThanDestinationDeviceNameForEmpty(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx, ref isDeviceNameToBeKeptEmpty)
                | isDeviceNameToBeKeptEmpty)
            {
                bitWriteCommandCDC_LocalCopy.SSourceDevice = bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text
                                                                    .GetDeviceAddressForCDCValues();
                if (!isDeviceNameToBeKeptEmpty)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs only on commit. It stores both device addresses in normalised form, then sets Write
        /// and SourceDataTransfer to 1 and clears the source device for any mode that does not use
        /// them, so stale values are not saved.
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text
                                                                    .GetDeviceAddressForCDCValues();
            bitWriteCommandCDC_LocalCopy.SSourceDevice = bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text
                                                                    .GetDeviceAddressForCDCValues();
            if (bitWriteCommandCDC_LocalCopy.ActionMode != eActionMode.E_SET && bitWriteCommandCDC_LocalCopy.ActionMode != eActionMode.E_RESET)
            {
                bitWriteCommandCDC_LocalCopy.Write = minValueForWriteOrSourceDataTransfer;
            }

            if (bitWriteCommandCDC_LocalCopy.ActionMode != eActionMode.SOURCE_DATA_TRANSFER)
            {
                bitWriteCommandCDC_LocalCopy.SSourceDevice = string.Empty;
                bitWriteCommandCDC_LocalCopy.SourceDataTransfer = minValueForWriteOrSourceDataTransfer;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Both branches first copy the device text boxes into the local copy so that
                // validation sees the current entries.
                if (isCalledFromMultiFunction)
                {
                    // Check for isDeviceNameToBeKeptEmpty has been implemeted to avoid any endless loop during any validation failures
                    bool isDeviceNameToBeKeptEmpty = false;
                    bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                    bitWriteCommandCDC_LocalCopy.SSourceDevice = bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                    bool isValidationSuccesForAllTabs = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);                  
                    if (isValidationSuccesForAllTabs)
                    {
                        // The field m_ValidateChild is passed in here; in this branch nothing in
                        // this method sets it before use.
                        isValidationSuccesForAllTabs = ValidationForDeviceEmpty(m_ValidateChild, ref isDeviceNameToBeKeptEmpty);
                    }
                    
                    // Commits when validation passed, or when it failed only because the user
                    // chose to keep a device name empty, and in both cases m_ValidateChild must
                    // also be true.
                    if ((isValidationSuccesForAllTabs || (!isValidationSuccesForAllTabs & isDeviceNameToBeKeptEmpty)) && m_ValidateChild)
                    {
                        AddDevicesToSymbolTable();
                        SaveDataOnGeneralTabPage();
                        // Commit point: the component's data object is replaced by the edited copy
                        // and the new object is flagged as accepted through OK.
                        selectedComponent.partDataCDC = bitWriteCommandCDC_LocalCopy;                                            
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        partObjectPropertiesDialog.Close();
                        partObjectPropertiesDialog.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Check for isDeviceNameToBeKeptEmpty has been implemeted to avoid any endless loop during any validation failures
                    bool isDeviceNameToBeKeptEmpty = false;
                    bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                    bitWriteCommandCDC_LocalCopy.SSourceDevice = bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                    bool isValidationSuccesForAllTabs = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);
                    if (isValidationSuccesForAllTabs || (!isValidationSuccesForAllTabs && isDeviceNameToBeKeptEmpty))
                    {
                        // trigger condition
                        m_ValidateChild = true;
                        ValidateTriggerConditionTab();

                        // common - for all component
                        if (m_ValidateChild)
                        {
                            ValidationForDeviceEmpty(m_ValidateChild, ref isDeviceNameToBeKeptEmpty);
                        }
                        // Comment tab data goes into the copy on every attempt that reaches this
                        // point, even one that later fails.
                        UpdateCommentTabDataInCDC();

                        if (m_ValidateChild)
                        {
                            AddDevicesToSymbolTable();
                            SaveDataOnGeneralTabPage();
                            selectedComponent.partDataCDC = bitWriteCommandCDC_LocalCopy;
                            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                            // The temporary trigger condition map built while the dialog was open
                            // is applied to the screen entity manager only after a successful
                            // commit.
                            WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                            partObjectPropertiesDialog.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the dialog stays open without committing.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// The single-function path runs the empty-destination prompt, where | ensures the flag is
        /// read after the call updates it, and stores the normalised address. The multi-function
        /// path rejects an invalid "BIT_RW" destination. The m_ValidateChild parameter hides the
        /// field, so assignments here change only the local value.
        /// </summary>
        private bool ValidationForDeviceEmpty(bool m_ValidateChild, ref bool isDeviceNameToBeKeptEmpty)
        {
            bool result = true;
            if (m_ValidateChild)
            {
                if (!isCalledFromMultiFunction)
                {
                    if (ValidateSelectedDeviceNameForEmpty(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx, ref isDeviceNameToBeKeptEmpty) 
                        | isDeviceNameToBeKeptEmpty)
                    {
                        bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                        if (!isDeviceNameToBeKeptEmpty)
                        {
                            m_ValidateChild = true;
                        }
                    }
                }
                else if (!ValidateSelectedDeviceNameForInvalidCase(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx, "BIT_RW", null, null, false))
                {
                    bitWriteCommandCDC_LocalCopy.SDestinationDevice = bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text
                                                                            .GetDeviceAddressForCDCValues();
                    m_ValidateChild = false;
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Registers the device text of both boxes, the source box included, and then the trigger
        /// condition devices. These are added as display-device symbols when they are new.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text);
            CheckAndAddTrigerConditionDevices();
        }

        /// <summary>
        /// Item order must match the indices used by SetActionModeOnUI and SetActionModeInCDC: set,
        /// reset, momentary, toggle, move.
        /// </summary>
        private void PopulateActionModeCmbBx()
        {
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeSet);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeReset);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeMomentary);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeToggle);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeMove);
        }

        /// <summary>
        /// Same positions as the standard list, but index 2 shows the set-reset text, which
        /// SetActionModeInCDC still maps to E_MOMENTARY.
        /// </summary>
        private void PopulateActionModeCmbBxForMultiFuction()
        {
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeSet);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeReset);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_BITWRITE_ACTIONMODE_SET-RESET_50"));
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeToggle);
            bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeMove);
        }

        protected void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            SavePartName(bitWriteCommandPropertiesGeneralTabPage.partNameTxtBx);
        }

        /// <summary>
        /// Maps the stored mode to a list position; an unrecognised mode selects index 0, the set
        /// entry.
        /// </summary>
        private void SetActionModeOnUI()
        {
            switch (bitWriteCommandCDC_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
                case eActionMode.E_RESET:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 1;
                    break;
                case eActionMode.E_MOMENTARY:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 2;
                    break;
                case eActionMode.E_TOGGLE:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 3;
                    break;
                case eActionMode.SOURCE_DATA_TRANSFER:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 4;
                    break;
                default:
                    bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Inverse of SetActionModeOnUI; any index outside 0 to 4, including -1 when nothing is
        /// selected, is stored as E_SET.
        /// </summary>
        private void SetActionModeInCDC()
        {
            switch (bitWriteCommandPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.E_SET;
                    break;
                case 1:
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.E_RESET;
                    break;
                case 2:
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.E_MOMENTARY;
                    break;
                case 3:
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.E_TOGGLE;
                    break;
                case 4:
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.SOURCE_DATA_TRANSFER;
                    break;
                default:   // SET
                    bitWriteCommandCDC_LocalCopy.ActionMode = eActionMode.E_SET;
                    break;
            }
        }

        /// <summary>
        /// SOURCE_DATA_TRANSFER enables only the source data panel, SET and RESET enable only the
        /// write input, and MOMENTARY and TOGGLE disable both. ValidationsForGeneralTabPage relies
        /// on these Enabled states to decide which values to check.
        /// </summary>
        private void ActionModeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionModeInCDC();
            if (eActionMode.SOURCE_DATA_TRANSFER == bitWriteCommandCDC_LocalCopy.ActionMode)  // When mode 5 selected
            {
                bitWriteCommandPropertiesGeneralTabPage.writeLbl.Enabled = false;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Enabled = false;
                bitWriteCommandPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = true;
            }
            else if (bitWriteCommandCDC_LocalCopy.ActionMode == eActionMode.E_SET ||
                    eActionMode.E_RESET == bitWriteCommandCDC_LocalCopy.ActionMode)  // When mode 0 or 1 selected
            {
                bitWriteCommandPropertiesGeneralTabPage.writeLbl.Enabled = true;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Enabled = true;
                bitWriteCommandPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = false;
            }
            else if (
                    eActionMode.E_MOMENTARY == bitWriteCommandCDC_LocalCopy.ActionMode ||
                    eActionMode.E_TOGGLE == bitWriteCommandCDC_LocalCopy.ActionMode)
            {
                bitWriteCommandPropertiesGeneralTabPage.writeLbl.Enabled = false;
                bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Enabled = false;
                bitWriteCommandPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = false;
            }
        }

        /// <summary>
        /// Both device buttons share this handler and are told apart by control Name. Each opens
        /// the device picker with its own category: "BIT_RW" for the destination and "BIT_R_RW" for
        /// the source.
        /// </summary>
        private void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.ButtonX button = sender as DevComponents.DotNetBar.ButtonX;
                if (button.Name == bitWriteCommandPropertiesGeneralTabPage.destinationDeviceBtn.Name)
                {
                    bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx.ShowTCEDialogForAll("BIT_RW");
                }
                else if (button.Name == bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceBtn.Name)
                {
                    bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx.ShowTCEDialogForAll("BIT_R_RW");
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Shared by both numeric inputs. Only changes to the write input mark the advanced
        /// properties as visited. The value is read from the Text, so "12" stores 12, and an empty
        /// text stores 0, which OK validation then rejects.
        /// </summary>
        private void WriteOrSourceDataTransferIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput integerInput = sender as DevComponents.Editors.IntegerInput;

            if (integerInput.Name == bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Name)
            {
                IsAdvancedPropVisited = true;
            }

            if (integerInput.Name == bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Name)
            {
                if (!string.IsNullOrEmpty(bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Text))
                {
                    bitWriteCommandCDC_LocalCopy.Write = Convert.ToByte(bitWriteCommandPropertiesGeneralTabPage.writeIntegerInput.Text);
                }
                else
                {
                    bitWriteCommandCDC_LocalCopy.Write = 0;
                }
            }
            else if (integerInput.Name == bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Name)
            {
                if (!string.IsNullOrEmpty(bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Text))
                {
                    bitWriteCommandCDC_LocalCopy.SourceDataTransfer = Convert.ToByte(bitWriteCommandPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Text);
                }
                else
                {
                    bitWriteCommandCDC_LocalCopy.SourceDataTransfer = 0;
                }
            }
        }

        /// <summary>
        /// When the user leaves an input empty, the input falls back to its MinValue; setting Value
        /// raises ValueChanged, which rewrites the stored byte.
        /// </summary>
        private void IntegerInput_LostFocus(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput integerInput = sender as DevComponents.Editors.IntegerInput;

            if (integerInput.Text.Length == 0)
            {
                integerInput.Value = integerInput.MinValue;
            }
        }

        /// <summary>
        /// Reads both text boxes through the base class's text box overload of
        /// GetDeviceAddressForCDCValues.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            bitWriteCommandCDC_LocalCopy.SDestinationDevice = GetDeviceAddressForCDCValues(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx);
            bitWriteCommandCDC_LocalCopy.SSourceDevice = GetDeviceAddressForCDCValues(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx);
        }

        /// <summary>
        /// First stores the text box contents into the local copy as addresses, then rewrites both
        /// text boxes from those stored addresses so that the displayed form matches the stored
        /// one.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(bitWriteCommandPropertiesGeneralTabPage.destinationDeviceTxtBx, bitWriteCommandCDC_LocalCopy.SDestinationDevice);
            UpdateTextBoxValues(bitWriteCommandPropertiesGeneralTabPage.sourceDataDeviceTxtBx, bitWriteCommandCDC_LocalCopy.SSourceDevice);
        }
    }
}
