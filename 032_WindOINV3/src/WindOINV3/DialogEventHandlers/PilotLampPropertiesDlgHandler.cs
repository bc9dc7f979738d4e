/*
 * Runs a modal properties dialog for a pilot lamp part and commits the edits back to the selected
 * shape component only when OK validation passes. The constructor clones the component's pilot
 * lamp CDC into a working copy and also snapshots it. Init then builds the dialog, adds a General
 * tab, wires events, loads the working copy into the controls and blocks in ShowDialog until the
 * dialog closes. Every handler edits only the working copy. BtnOk_Click validates the flash
 * device, advanced/basic mode and trigger devices, then swaps the working copy into the component
 * and publishes the before/after CDCs to WNVScreenEntityManager. Cancel just closes, which leaves
 * the component's original CDC in place.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using IComponent = WindOINV3.Common.IComponent;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.DialogEventHandlers
{
    internal class PilotLampPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// General tab page created in Init; it holds the part name, flash mode radio buttons,
        /// flash trigger device box and the ON/OFF text buttons.
        /// </summary>
        PilotLampPropertiesGeneralTabPage pilotLampPropertiesGeneralTabPage;
        TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// Component whose properties are edited; it receives the working copy as its partDataCDC
        /// when OK succeeds.
        /// </summary>
        Data.DataObjects.PartObjectComponent selectedComponent;
        /// <summary>
        /// Working copy that every handler edits; it is the same object as newPartLabelCDC, so
        /// base-class edits made through newPartLabelCDC also land here.
        /// </summary>
        PilotLampCDC pilotLampCDC_LocalCopy;
        /// <summary>
        /// Reference to the component's CDC as it was when the dialog opened; the component keeps
        /// it unless OK commits.
        /// </summary>
        PilotLampCDC pilotLampCDC_Original; 

        public PilotLampPropertiesDlgHandler()
        {
            Init();
        }

        public PilotLampPropertiesDlgHandler(IComponent component)
        {
            selectedComponent = (Data.DataObjects.PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            layerOrderFrontBack = selectedComponent.LayerOrder;
            // Clone first so edits made while the dialog is open never touch the component's live
            // CDC until OK assigns the copy.
            pilotLampCDC_LocalCopy = (PilotLampCDC)((selectedComponent as ShapeComponent).partDataCDC as PilotLampCDC).Clone();
            pilotLampCDC_Original = (selectedComponent as ShapeComponent).partDataCDC as PilotLampCDC;
            // A second clone taken before any edit serves as the "before" state for
            // SetImageProperties and UpdateTextIdUsedDictionaryForPartObject on OK.
            initialPartLabelCDC = (PartLabelCDC)pilotLampCDC_LocalCopy.Clone();
            // Aliases the working copy rather than cloning it, so the base class's newPartLabelCDC
            // and pilotLampCDC_LocalCopy stay one object.
            newPartLabelCDC = pilotLampCDC_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_PILOTLAMP;
            // Init ends in ShowDialog, so the constructor returns only after the dialog has
            // closed.
            Init();
        }

        private void Init()   
        {
            // At this point partDataCDC is still the original CDC; clearing the flag marks it as
            // not confirmed, and only a successful OK sets the flag, on the committed copy.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_PILOT_LAMP_PROPERTIES_DIALOG_TITLE_50"); 
            // The factory reads DialogType when CreateDialog is called, so it must be set first.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            pilotLampPropertiesGeneralTabPage = new PilotLampPropertiesGeneralTabPage();
            pilotLampPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            // The General tab is created and added before base.Init builds the shared tabs.
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, pilotLampPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            SetDeviceImeModeFromAutoChangeIME();
            base.Init();
            partObjectPropertiesDialog.tabControl1.Refresh();
            // Events are wired before SetDialogInfo, so setting the radio buttons and part name
            // there runs the same handlers a user change would.
            SubscribeEvents();
            SetDialogInfo();
            IsAdvancedPropVisited = false;
            // When opened from a context menu, the registration text tab is preselected;
            // SetSelectedTab then runs with the component.
            if (IsInvokedFromContextMenu())
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
            }
            SetSelectedTab(selectedComponent);
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            // Modal call; all further work happens in the event handlers until the dialog is
            // closed by OK or Cancel.
            partObjectPropertiesDialog.ShowDialog();
        }

        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // The trigger device box follows the IME mode chosen by the application's auto-change
            // IME setting.
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.ImeMode = imeMode;
        }

        private void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            pilotLampPropertiesGeneralTabPage.txtPartName.Text = pilotLampCDC_LocalCopy.PartName;

            // Assigning an empty string to an already empty box may raise no TextChanged, so the
            // handler is called directly to store the name and set the ON/OFF button states.
            if (String.IsNullOrEmpty(pilotLampCDC_LocalCopy.PartName) == true)
            {
                txtPartName_TextChanged(pilotLampPropertiesGeneralTabPage.txtPartName.Text, new EventArgs());
            }
            // Checking a radio button fires its CheckedChanged handler, which enables or disables
            // the trigger device controls. If OperationMode is neither NoFlash nor Flash, neither
            // button is set here.
            if (pilotLampCDC_LocalCopy.OperationMode == eOperationMode.NoFlash)
            {
                pilotLampPropertiesGeneralTabPage.radBtnNoFlash.Checked = true;
            }
            else if (pilotLampCDC_LocalCopy.OperationMode == eOperationMode.Flash)
            {
                pilotLampPropertiesGeneralTabPage.radBtnFlash.Checked = true;
                // The device is loaded only after Flash is checked, because checking No Flash
                // clears the trigger device box.
                UpdateTextBoxValues(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice, pilotLampCDC_LocalCopy.SReferenceOrTriggerDevice);
            }

            if (pilotLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
            else
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            SetCurrentModeOnUI();
        }

        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);
            pilotLampPropertiesGeneralTabPage.txtPartName.TextChanged += new EventHandler(txtPartName_TextChanged);
            pilotLampPropertiesGeneralTabPage.btnOffText.Click += new EventHandler(btnOffText_Click);
            pilotLampPropertiesGeneralTabPage.btnOnText.Click += new EventHandler(btnOnText_Click);
            pilotLampPropertiesGeneralTabPage.radBtnFlash.CheckedChanged += new EventHandler(radBtnFlash_CheckedChanged);
            pilotLampPropertiesGeneralTabPage.radBtnNoFlash.CheckedChanged += new EventHandler(radBtnNoFlash_CheckedChanged);
            pilotLampPropertiesGeneralTabPage.btnFlashTriggerDevice.Click += new EventHandler(btnFlashTriggerDevice_Click);
            partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tabControl1_SelectedTabChanged);
        }

        private void BtnAdvancedBasic_Click(object sender, System.EventArgs e)
        {
            // The base toggles the mode; the labels and the image checkbox are then refreshed from
            // the working copy's CurrentMode.
            base.BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();

        }

        private void btnFlashTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device selection dialog for the trigger box, limited to the "BIT_R_RW"
                // device category. Any exception is logged and the dialog stays usable.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void radBtnNoFlash_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set, so
            // each handler acts only for the button that became checked.
            if (pilotLampPropertiesGeneralTabPage.radBtnNoFlash.Checked == true)
            {
                EnabledDisableFlashTriggerDevice(false);
            }
        }

        private void radBtnFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (pilotLampPropertiesGeneralTabPage.radBtnFlash.Checked == true)
            {
                EnabledDisableFlashTriggerDevice(true);
            }
        }

        private void btnOnText_Click(object sender, System.EventArgs e)
        {
            // An empty ON label is filled from the part name at once; an existing label is
            // replaced only after the user confirms with OK.
            if (String.IsNullOrEmpty(pilotLampCDC_LocalCopy.ONLabel) == true)
            {
                // Only the working copy changes here; the registration text tab boxes pick up the
                // new label when that tab is selected.
                pilotLampCDC_LocalCopy.ONLabel = pilotLampCDC_LocalCopy.PartName;
            }
            else
            {
                DialogResult result = MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString,
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                  pilotLampCDC_LocalCopy.ONLabel = pilotLampCDC_LocalCopy.PartName;
                }
            }
        }

        private void btnOffText_Click(object sender, System.EventArgs e)
        {
            // Same rule as the ON text: overwrite silently when empty, otherwise ask for
            // confirmation first.
            if (String.IsNullOrEmpty(pilotLampCDC_LocalCopy.OFFLabel) == true)
            {
                pilotLampCDC_LocalCopy.OFFLabel = pilotLampCDC_LocalCopy.PartName;
            }
            else
            {
                DialogResult result = MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString,
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    pilotLampCDC_LocalCopy.OFFLabel = pilotLampCDC_LocalCopy.PartName;
                }
            }
        }

        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
            // The name is stored on every keystroke so the ON/OFF buttons can copy the current
            // name.
            SavePartName(pilotLampPropertiesGeneralTabPage.txtPartName);
            EnabledDisableOnOffTextBtn();
        }

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs in stages; each stage is skipped once isValid is false, and any
                // failure leaves the dialog open for correction.
                bool isValid = true;
                if (IsAdvancedPropVisited == true)
                {
                    // The mode check runs only after the advanced properties have been visited; in
                    // basic mode it can reset them or cancel the OK.
                    isValid = ValidationsForAdvancedAndBasicMode();
                }
                if ((isValid == true) && (pilotLampPropertiesGeneralTabPage.radBtnFlash.Checked == true))
                {
                    // Flash mode needs a trigger device: an empty box switches to the General tab,
                    // focuses the box and blocks the save.
                    if (String.IsNullOrEmpty(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.Text) == true)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                        pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.Focus();
                        MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid = false;
                    }
                    else
                    {
                        isValid = ValidateSelectedDeviceNameForInvalidCase(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice,
                                                                           "BIT_R_RW");
                    }
                }

                if (isValid == true)
                {
                    // m_ValidateChild is read after the base OK processing; checkForDeviceEmpty
                    // may then clear it when the user declines to save with an empty trigger
                    // device.
                    base.OnBtnOkClick();
                    if (m_ValidateChild == true)
                    {
                        checkForDeviceEmpty();
                    }
                    if (m_ValidateChild == true)
                    {
                        AddDevicesToSymbolTable();
                        WNVScreenEntityManager.Default.SetImageProperties(
                                                                                        initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType,
                                                                                                                   newPartLabelCDC);
                        // The part list is updated only when the image type is Pilotlamp.
                        if (newPartLabelCDC.ImageType == eImageType.Pilotlamp)
                        {
                            UpdatePartList();
                        }
                        // General tab values are written into the working copy before it becomes
                        // the component's data.
                        SaveDataOnGeneralTabPage();
                        selectedComponent.partDataCDC = pilotLampCDC_LocalCopy;
                        selectedComponent.StartPoint = new System.Drawing.Point(pilotLampCDC_LocalCopy.ptStart.X, pilotLampCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new System.Drawing.Point(pilotLampCDC_LocalCopy.ptEnd.X, pilotLampCDC_LocalCopy.ptEnd.Y);
                        // Size comes from the stored corner points, e.g. ptStart (10,20) and ptEnd
                        // (60,45) give Width 50 and Height 25.
                        selectedComponent.Width = Convert.ToInt32(pilotLampCDC_LocalCopy.ptEnd.X - pilotLampCDC_LocalCopy.ptStart.X);
                        selectedComponent.Height = (int)(pilotLampCDC_LocalCopy.ptEnd.Y - pilotLampCDC_LocalCopy.ptStart.Y);
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        // The flag is set on the committed copy, so callers can tell a confirmed
                        // OK from a cancel, where the original keeps the false value set in Init.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        // Close runs only on a successful commit; failed validation and caught
                        // exceptions leave the dialog open.
                        partObjectPropertiesDialog.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void checkForDeviceEmpty()
        {
            // Both the trigger condition and the visible condition are checked; a Bit or Word
            // trigger type with an empty device box counts as missing.
            string triggerTypeText = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
            eTriggerType selectedTriggerType = GetSelectedTriggerType(triggerTypeText);
            string visibleTriggerTypeText = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
            eTriggerType selectedVisibleTriggerType = GetSelectedTriggerType(visibleTriggerTypeText);
            if ((string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text) && (selectedTriggerType == eTriggerType.Bit || selectedTriggerType == eTriggerType.Word)) 
                 ||
                 (string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDeviceVisible.Text) && (selectedVisibleTriggerType == eTriggerType.Bit || selectedVisibleTriggerType == eTriggerType.Word)))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.triggerConditionTbItem;
                // Yes accepts saving without the device; No focuses an empty device box and blocks
                // the save through m_ValidateChild.
                var dosenotwant = MessageBox.Show(errMessageDeviceEmpty, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (DialogResult.No == dosenotwant)
                {
                    if (string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                    {
                        triggerConditionPropertiesTabPage.txtDevice.Focus();
                    }
                    else
                    {
                        triggerConditionPropertiesTabPage.txtDeviceVisible.Focus();
                    }
                    m_ValidateChild = false;
                }
                else
                {
                    m_ValidateChild = true;
                }
                // When no device is missing, m_ValidateChild keeps the value set earlier in OK
                // handling.
                return;
            }
        }

        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValid = true;
            // The prompt appears only when the working copy is in basic mode; in advanced mode the
            // method returns true without asking.
            if (pilotLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                DialogResult result = MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString,
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // OK discards the advanced settings by clearing the do-not-display-image checkbox
                // and resetting the option tab, then clears the visited flag. Cancel returns
                // false, and BtnOk_Click keeps the dialog open.
                if (result == DialogResult.OK)
                {
                    isValid = true;
                    this.viewPropertiesTabPage.chkNotDisplayImage.Checked = false;
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    isValid = false;
                }

            }
            return isValid;
        }

        private void SaveDataOnGeneralTabPage()
        {
            if (pilotLampPropertiesGeneralTabPage.radBtnNoFlash.Checked == true)
            {
                pilotLampCDC_LocalCopy.OperationMode = eOperationMode.NoFlash;
                // No Flash stores an empty device, so a device left from an earlier Flash setting
                // is not kept.
                pilotLampCDC_LocalCopy.SReferenceOrTriggerDevice = String.Empty;
            }
            else if (pilotLampPropertiesGeneralTabPage.radBtnFlash.Checked == true)
            {
                pilotLampCDC_LocalCopy.OperationMode = eOperationMode.Flash;
                // Flash stores the box text converted by GetDeviceAddressForCDCValues. If neither
                // radio button is checked, the CDC is left unchanged.
                pilotLampCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing without committing leaves the component on its original CDC; the working
            // copy is dropped.
            partObjectPropertiesDialog.Close();
        }

        private void EnabledDisableOnOffTextBtn()
        {
            // An empty part name disables both buttons because they copy the part name into the
            // labels.
            if (String.IsNullOrEmpty(pilotLampPropertiesGeneralTabPage.txtPartName.Text) == true)
            {
                pilotLampPropertiesGeneralTabPage.btnOffText.Enabled = false;
                pilotLampPropertiesGeneralTabPage.btnOnText.Enabled = false;
            }
            else
            {
                // When the text browser is checked, both buttons are disabled. Any other
                // non-unchecked state leaves them as they were.
                if (pilotLampCDC_LocalCopy.UseTextBrowser != eCheckState.E_UNCHECKED)
                {
                    if (pilotLampCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        pilotLampPropertiesGeneralTabPage.btnOffText.Enabled = false;
                        pilotLampPropertiesGeneralTabPage.btnOnText.Enabled = false;
                    }
                }
                else
                {
                    // Without the text browser, OFF text is always enabled, while ON text follows
                    // SetByState. A SetByState other than checked or unchecked leaves ON as it
                    // was.
                    switch (pilotLampCDC_LocalCopy.SetByState)
                    {
                        case eCheckState.E_UNCHECKED:
                            pilotLampPropertiesGeneralTabPage.btnOnText.Enabled = false;
                            break;

                        case eCheckState.E_CHECKED:
                            pilotLampPropertiesGeneralTabPage.btnOnText.Enabled = true;
                            break;
                    }
                    pilotLampPropertiesGeneralTabPage.btnOffText.Enabled = true;
                }
            }

        }

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            switch (partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
            {
                case (int)PartPropertiesTabPages.GeneralTab:
                    EnabledDisableOnOffTextBtn();
                    break;

                case (int)PartPropertiesTabPages.RegistrationTextTab:
                    // Syncs the registration text boxes with labels that the ON/OFF buttons may
                    // have changed, assigning only when the text differs.
                    if (!string.Equals(this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text, this.pilotLampCDC_LocalCopy.OFFLabel))
                    {
                        this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = this.pilotLampCDC_LocalCopy.OFFLabel;
                    }
                    if (!string.Equals(this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text, this.pilotLampCDC_LocalCopy.ONLabel))
                    {
                        this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = this.pilotLampCDC_LocalCopy.ONLabel;
                    }
                    break;
            }
        }

        private void EnabledDisableFlashTriggerDevice(bool showHide)
        {
            pilotLampPropertiesGeneralTabPage.lblFlashTriggerDevice.Enabled = showHide;
            pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.Enabled = showHide;
            pilotLampPropertiesGeneralTabPage.btnFlashTriggerDevice.Enabled = showHide;

            // Disabling also clears the box, so switching to No Flash and back to Flash loses the
            // entered device.
            if (showHide == false)
            {
                pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.Text = "";
            }
        }

        /// <summary>
        /// Sets the current mode of the UI on the UI.
        /// This method will set the text of the Advanced Basic 
        /// button and also will enable/desable the add on fucntionalities.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // The button shows the mode it switches to: Advanced while in basic mode, Basic while
            // in advanced mode. In advanced mode the do-not-display-image checkbox is also shown
            // and synced from the CDC, and the option tab controls are hidden. Other modes change
            // nothing.
            if (pilotLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                this.viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
            }
            else if (pilotLampCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                this.viewPropertiesTabPage.chkNotDisplayImage.Visible = true;
                if (pilotLampCDC_LocalCopy.NotDisplayImage == eCheckState.E_CHECKED)
                {
                    this.viewPropertiesTabPage.chkNotDisplayImage.Checked = true;
                }
                else
                {
                    this.viewPropertiesTabPage.chkNotDisplayImage.Checked = false;
                }
                SetOptionTabControlsVisiblityForPilotLamp(false);
            }
        }

        /// <summary>
        /// Overriding base class function to modify the functionality for 
        /// the UI controls availability to show.
        /// </summary>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            base.btnBrowse_Click(sender, e);
            // Browsing for a picture can change the UI state, so the mode-dependent controls are
            // reapplied afterwards.
            SetCurrentModeOnUI();
        }

        private void AddDevicesToSymbolTable()
        {
            // Passes the box text as shown; under No Flash it is empty because disabling the
            // trigger controls clears it.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice.Text);
            CheckAndAddTrigerConditionDevices();
            CheckAndAddTrigerConditionDevicesForVisibleCondition();
        }

        /// <summary>
        /// Sets the referencedevice values from the text boxes 
        /// to the CDC set.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            pilotLampCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice);
        }

        /// <summary>
        /// Sets the device address on the UI from the CDC values.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // Round-trips the value: the box text is first converted into the CDC, then the stored
            // value is written back to the box with UpdateTextBoxValues, so the box shows the form
            // the CDC keeps.
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(pilotLampPropertiesGeneralTabPage.txtFlashTriggerDevice, pilotLampCDC_LocalCopy.SReferenceOrTriggerDevice);
        }
    }
}
