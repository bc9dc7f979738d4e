/*
 * Drives the properties dialog for a print-button part. The constructor clones the component's
 * print-button data into a working copy, and the dialog edits only that copy. Init builds a
 * general tab plus the tabs the base handler adds, wires the events, loads values into the
 * controls and then blocks in ShowDialog, so the event handlers below all run while the
 * constructor is still on the stack. On a passing OK the copy becomes the component's data, and
 * the component's points, size and layer order are rebuilt from it. Cancel only closes the dialog
 * and leaves the component's original data object in place.
 */
#region using
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
#endregion

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler for Print Button properties dialog
    /// </summary>
    class PrintButtonPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region Variables
        /// <summary>
        /// View type for print button.
        /// </summary>
        protected PrintButtonPropertiesGeneralTabPage printButtonPropertiesGeneralTabPage = null;

        /// <summary>
        /// General tab page panel
        /// </summary>
        protected TabControlPanel generalTbCtrlPanel = null;

        /// <summary>
        /// reference to selected component.
        /// </summary>
        protected PartObjectComponent selectedComponent = null;

        /// <summary>
        ///temporary copy of PrintButtonCDC object. to set and get values from cdc
        /// </summary>
        protected PrintButtonCDC printButtonCDC_LocalCopy = null;

        /// <summary>
        /// reference to the Symbol_Table
        /// </summary>
        private ISymbolTable symbolTable = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for print button properties dialog 
        /// </summary>
        public PrintButtonPropertiesDlgHandler()
        { }

        /// <summary>
        /// parameterized constructor ,accept selected component which is shape Component
        /// we create dialog for that.
        /// </summary>
        /// <param name="component"></param>
        public PrintButtonPropertiesDlgHandler(IComponent component)
        {
            // The cast throws InvalidCastException if the component is not a PartObjectComponent.
            // The entity ID and layer order are captured here so that OK can write the layer order
            // back onto the component.
            selectedComponent = (PartObjectComponent)component;
            this.entityID = selectedComponent.EntityID;
            this.layerOrderFrontBack = selectedComponent.LayerOrder;
            // The dialog works on a clone, so its edits reach the component only when OK commits.
            // If the component is not a ShapeComponent, or its data is not a PrintButtonCDC, the
            // as-casts yield null and this line throws NullReferenceException.
            printButtonCDC_LocalCopy = (PrintButtonCDC)((selectedComponent as ShapeComponent).partDataCDC as PrintButtonCDC).Clone();
            // This is a second, independent clone of the state before any edits. OK hands it,
            // together with newPartLabelCDC, to the screen entity manager for before-and-after
            // updates.
            this.initialPartLabelCDC = (PartLabelCDC)printButtonCDC_LocalCopy.Clone();
            // newPartLabelCDC is the same object as the local copy, not another clone, so edits
            // made through either field land on one object.
            this.newPartLabelCDC = printButtonCDC_LocalCopy;
            // The entity type is set after initialPartLabelCDC was cloned, so only the working
            // copy is sure to carry E_PRINTBUTTON.
            this.newPartLabelCDC.EntityType = eEntityType.E_PRINTBUTTON;
            // Init does not return until the modal dialog has closed.
            Init();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Init private method initializes property datadialog and registers evnet .
        /// sets new Current Mode etc for cdc for that dialog.
        /// </summary>
        private void Init()
        {
            (selectedComponent as ShapeComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
            // The title is loaded before the dialog is created. It is also reused as the caption
            // of every message box this handler shows.
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_PRINT_BUTTON_PROPERTIES_DIALOG_TITLE_50");
            this.symbolTable = WNVManager.Default.NV3SymbolTable;
            // The factory is stateful: DialogType must be set before CreateDialog, whose result is
            // cast to PartObjectPropertiesDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = dialogTitleString;
            printButtonPropertiesGeneralTabPage = new PrintButtonPropertiesGeneralTabPage();
            printButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20u;
            // CreateTabPage fills generalTbItem and the panel through ref parameters. The general
            // tab is added before base.Init, and TabControl_SelectedTabChanged treats index 0 as
            // this tab.
            CreateTabPage(ref generalTbItem, ref this.generalTbCtrlPanel, printButtonPropertiesGeneralTabPage);
            this.generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // This must follow creation of the general tab page, because it writes to that page's
            // device text box.
            this.SetDeviceImeModeFromAutoChangeIME();
            // The base initialization runs after the general tab is in place and before any event
            // is subscribed.
            base.Init();
            this.partObjectPropertiesDialog.tabControl1.Refresh();
            // Events are subscribed before SetDialogInfo, so loading values into the controls runs
            // the change handlers, and those handlers write back into the local copy.
            this.SubscribeEvents();
            SetDialogInfo();
            // This is cleared after SetDialogInfo because checking a view-switching radio button
            // while loading runs the shared handler, which sets this flag. Only changes the user
            // makes afterwards should trigger the advanced-mode prompt on OK.
            IsAdvancedPropVisited = false;

            // When the dialog is opened from the context menu, the registration text tab is
            // preselected.
            if (IsInvokedFromContextMenu())
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
            }
            // This runs after the context-menu choice above.
            SetSelectedTab(selectedComponent);
            //refresh the components
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            // The call blocks until OK or Cancel closes the dialog; from here on all work happens
            // in the event handlers.
            this.partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Sets IME mode from AutoIme
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // The IME mode comes from the global manager and is applied only to the device text
            // box on the general tab.
            var value = WNVManager.Default.GetImeModeFromAutoChangeIME();
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = value;
        }
        /// <summary>
        /// This methods sets dialod title,part name, Current Mode etc on load for print button properties
        /// dialog
        /// </summary>
        private void SetDialogInfo()
        {
            // The whole dialog is localized before any values are loaded into its controls.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            // Because events are already subscribed, assigning a different text raises TextChanged
            // and runs PartNameTxtBx_TextChanged.
            printButtonPropertiesGeneralTabPage.partNameTxtBx.Text = printButtonCDC_LocalCopy.PartName;          
            // For a null or empty name the assignment leaves the box empty, so TextChanged may not
            // fire. The handler is therefore called directly to save the name and disable the ON
            // and OFF text buttons.
            if (String.IsNullOrEmpty(printButtonCDC_LocalCopy.PartName))
            {
                this.PartNameTxtBx_TextChanged(printButtonPropertiesGeneralTabPage.partNameTxtBx, new EventArgs());
            }
            // The combo items must exist before InitGeneralTabSelectBox sets SelectedIndex. On an
            // empty list, setting index 0 or 1 would throw ArgumentOutOfRangeException.
            IniComboBox();
            InitGeneralTabSelectBox();
            // The stored device address is shown in the device text box before the radio buttons
            // are checked.
            UpdateTextBoxValues(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, printButtonCDC_LocalCopy.SReferenceOrTriggerDevice);
            // Any mode other than advanced, including an unset one, is normalized to basic. This
            // guarantees SetCurrentModeOnUI matches one of its two branches.
            if (printButtonCDC_LocalCopy.CurrentMode != eCurrentMode.E_ADVANCED_MODE)
            {
                printButtonCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            SetCurrentModeOnUI();
            // Checking a radio button runs ViewSwitchingMethodRadioButton_CheckedChanged, which
            // sets ViewMode and ImageType again. For E_NOIMAGE it also empties the ON and OFF
            // labels, and for E_BUTTON it clears the device box. An unknown ViewMode falls back to
            // the Button option.
            switch (printButtonCDC_LocalCopy.ViewMode)
            {
                case eViewMode.E_NOIMAGE:
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.Checked = true;
                    break;
                case eViewMode.E_BUTTON:
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    break;
                case eViewMode.E_DEVICE:
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Checked = true;
                    break;
                default:
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// This method subscribes events for print button properties dialog
        /// </summary>
        private void SubscribeEvents()
        {
            // This is called once, from Init. Calling it a second time would attach duplicate
            // handlers, and each event would then run twice.
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);
            this.printButtonPropertiesGeneralTabPage.partNameTxtBx.TextChanged += new EventHandler(PartNameTxtBx_TextChanged);
            this.printButtonPropertiesGeneralTabPage.offTextBtn.Click += new EventHandler(OffTextBtn_Click);
            this.printButtonPropertiesGeneralTabPage.onTextBtn.Click += new EventHandler(OnTextBtn_Click);
            this.printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Click += new EventHandler(DeviceBtn_Click);
            // All three view-switching radio buttons share one handler, which tells them apart by
            // control Name.
            this.printButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            this.printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            this.printButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            // On a tab change the handler refreshes the general tab's text buttons and syncs the
            // registration text tab with the copy.
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(TabControl_SelectedTabChanged);
            // The three print-setting controls write straight into the local copy as soon as they
            // change, so OK needs no separate save step for them.
            printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndexChanged += new EventHandler(this.OutPutCombox_SelectedIndexChanged);
            printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndexChanged += new EventHandler(this.ActionMode_SelectedIndexChanged);
            printButtonPropertiesGeneralTabPage.printTimeStampChkBx.CheckedChanged += new EventHandler(this.PrintTimeStamp_CheckedChanged);
        }

        /// <summary>
        /// this method is called whenever "Ok" button is selected on the dialog
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The order is: validate, then let the base OK logic run, then commit to the component
            // and close only if m_ValidateChild is true. In every other case the dialog stays open
            // and the component keeps its original data.
            try
            {
                // ValidationsForDevice resets this flag to false before it checks the device box.
                bool isDeviceNameToBeKeptEmpty = false;

                // The variable holds true when validation passed, because ValidationsOnOkButton
                // returns its valid result.
                bool invalidEntry = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);

                // This proceeds when validation passed, or when it failed but the device name is
                // flagged to stay empty. For example, with a false result and a false flag,
                // nothing is saved and the dialog remains open.
                if (invalidEntry || (!invalidEntry && isDeviceNameToBeKeptEmpty))
                {
                    // m_ValidateChild is read after OnBtnOkClick, and only a true value commits
                    // the changes.
                    OnBtnOkClick();

                    if (m_ValidateChild)
                    {
                        // Device symbols are registered before the data is committed. Called with
                        // no argument, this adds trigger-condition devices only in advanced mode.
                        AddDevicesToSymbolTable();                        
                        // The initial and edited data are both passed so the manager can work from
                        // the before and after states.
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                        // The part list is updated only for picture images.
                        if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                        {
                            UpdatePartList();
                        }

                        // The modified flags on both font objects are cleared only after the
                        // manager calls above, which receive the data with the flags still set.
                        if (newPartLabelCDC.WinFontOFFCDC.IsModified)
                        {
                            newPartLabelCDC.WinFontOFFCDC.IsModified = false;
                        }

                        if (newPartLabelCDC.WinFontONCDC.IsModified)
                        {
                            newPartLabelCDC.WinFontONCDC.IsModified = false;
                        }

                        // This must run before the copy is assigned to the component. It stores
                        // the device address from the text box and drops it when the view mode is
                        // not E_DEVICE.
                        SaveDataOnGeneralTabPage();

                        (selectedComponent as ShapeComponent).partDataCDC = printButtonCDC_LocalCopy;
                        // The component now holds the working copy itself. Its points and size are
                        // rebuilt from the copy, with the size counted inclusively: start X 10 and
                        // end X 59 give a width of 59 - 10 + 1 = 50.
                        selectedComponent.StartPoint = new Point(printButtonCDC_LocalCopy.ptStart.X, printButtonCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(printButtonCDC_LocalCopy.ptEnd.X, printButtonCDC_LocalCopy.ptEnd.Y);
                        selectedComponent.Width = printButtonCDC_LocalCopy.ptEnd.X - printButtonCDC_LocalCopy.ptStart.X + 1;
                        selectedComponent.Height = printButtonCDC_LocalCopy.ptEnd.Y - printButtonCDC_LocalCopy.ptStart.Y + 1;
                        // The layer order is written back from the field captured in the
                        // constructor.
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        // The text ID usage is updated by comparing the edited data against the
                        // initial clone.
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, this.initialPartLabelCDC);
                        // This acts on the component's data, which is now the same object as the
                        // local copy. Init cleared the OK flag on the original object, and the
                        // next line sets it on the copy that replaced it.
                        UpdateSecurityTabDataInComponent((selectedComponent as ShapeComponent).partDataCDC, IsShowInputColumn);
                        (selectedComponent as ShapeComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // The registration trigger-condition map is reset from the trigger
                        // condition manager's temporary map.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        // Closing is the last step, so an exception anywhere above leaves the
                        // dialog open.
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the user returns to the open dialog.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This function  add devices to symbol table whenever OK button is pressed 
        /// </summary>
        protected void AddDevicesToSymbolTable(bool isCommand = false)
        {
            // This runs for the device text box whatever the view mode is.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text);
            // Trigger-condition and visible-condition devices are added when isCommand is true or
            // the copy is in advanced mode. For example, the OK handler passes no argument, so a
            // basic-mode part adds only the display device.
            if (isCommand || (!isCommand && printButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }
        /// <summary>
        /// Closing the screen when user pressed cancel button.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing without copying anything back leaves the component with its original data
            // object, whose OK flag Init set to false. The local copy is simply dropped.
            partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// sets Current Mode for Select Entity on user Interface.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // The button shows the mode the user can switch to. Basic mode shows the advanced
            // label and hides the view-switching group, and advanced mode shows the basic label
            // and the group. Any other mode leaves the UI unchanged.
            if (printButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                printButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.Visible = false;
            }
            else if (printButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                printButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.Visible = true;
            }
        }
        /// <summary>
        /// This method toggles the properties dialog interface between Basic and Advanced modes.
        ///  
        /// On Click of the Advance / Basic mode button, the interface displays the basic mode to the user.
        /// </summary>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // The base handling runs first, and then the UI is refreshed from the copy's
            // CurrentMode, so the button text and group visibility follow the mode it leaves.
            base.BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        #region Advanced and Basic mode validations for OK button

        /// <summary>
        /// To validate all Advanced and Basic modes validations.
        /// </summary>
        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            // The checks run in order and stop at the first failure: the advanced-mode reset (only
            // if a view-switching option was touched), then the device format, then the device
            // emptiness. For example, if the user declines the reset prompt, no device checks run
            // and false is returned.
            bool valid = true;

            if (IsAdvancedPropVisited)
            {
                valid = ValidationsForAdvancedAndBasicMode();
            }
            if (valid)
            {
                valid = ValidationsForGeneralTabPage(ref isDeviceNameToBeKeptEmpty);
            }
            if (valid)
            {
                valid = ValidationsForDevice(ref isDeviceNameToBeKeptEmpty);
            }

            return valid;
        }

        /// <summary>
        /// Advanced and Basic modes validations.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            // This prompts only in basic mode. The user either confirms that the advanced settings
            // return to their defaults, or cancels, in which case OK is refused. In advanced mode
            // it returns true without a prompt.
            bool valid = true;

            if (printButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, this.dialogTitleString,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    valid = true;
                    // Checking the Button radio runs the shared handler, which sets
                    // IsAdvancedPropVisited back to true. That is why the flag is cleared again as
                    // the last step.
                    printButtonCDC_LocalCopy.ViewMode = eViewMode.E_BUTTON;
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    // The device is cleared both in the text box and in the copy.
                    printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
                    printButtonCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
                    // The trigger, visible-trigger and option tab settings are reset through the
                    // base helpers.
                    ResetTriggerConditionSettings();
                    ResetVisibleTriggerConditionSettings();
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    valid = false;
                }
            }

            return valid;

        }
        #endregion
        #region General Page
        /// <summary>
        /// set Device Address For CDC Values
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            // The text box is converted to the stored address form. The address is then dropped
            // unless the view mode is E_DEVICE, so a Button or No Image part never keeps a device.
            printButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx);
            if (printButtonCDC_LocalCopy.ViewMode != eViewMode.E_DEVICE)
            {
                printButtonCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
            }
        }

        /// <summary>
        /// The device text is checked only when it is non-empty and the box is enabled;
        /// SetDeviceState enables the box and the other two view states disable it. An empty box is
        /// left to ValidationsForDevice, and the ref flag is not changed here.
        /// </summary>
        private bool ValidationsForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool valid = true;

            if (!String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text)
                        && printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled)
            {
                if (!ValidateSelectedDeviceNameForInvalidCase(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW"))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// This method is called for Device validation
        /// </summary>
        /// <param name="isDeviceNameToBeKeptEmpty"></param>
        /// <returns></returns>
        private bool ValidationsForDevice(ref bool isDeviceNameToBeKeptEmpty)
        {
            // The flag is reset to false here, so the value returned to BtnOk_Click comes only
            // from ValidateSelectedDeviceNameForEmpty. When the box is enabled and that check
            // returns true, the result becomes m_ValidateChild; otherwise it stays true.
            bool valid = true;
            if (valid)
            {
                isDeviceNameToBeKeptEmpty = false;
                if (printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled
                    && !isDeviceNameToBeKeptEmpty)
                {
                    if (ValidateSelectedDeviceNameForEmpty(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, ref isDeviceNameToBeKeptEmpty)
                    || isDeviceNameToBeKeptEmpty && !isDeviceNameToBeKeptEmpty)
                    {
                        valid = m_ValidateChild;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// method to enable disable on and off text btn
        /// </summary>
        private void EnabledDisableOnOffTextBtn()
        {
            // No image disables both text buttons, and so does a checked text browser. Otherwise
            // OFF is enabled when the part name is non-empty, and ON also needs SetByState
            // checked. For example, with an image, the text browser unchecked, SetByState
            // unchecked and the name P1, OFF is enabled and ON is disabled.
            if (eImageType.E_NO_IMAGE == printButtonCDC_LocalCopy.ImageType)
            {
                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                switch (printButtonCDC_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        {
                            // A SetByState value other than the two listed leaves the ON button as
                            // it was.
                            switch (printButtonCDC_LocalCopy.SetByState)
                            {
                                case eCheckState.E_UNCHECKED:
                                    printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                    break;

                                case eCheckState.E_CHECKED:
                                    if (String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                                    {
                                        printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                    }
                                    else
                                    {
                                        printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
                                    }
                                    break;

                            }

                            if (String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                            {
                                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                            }
                            else
                            {
                                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;
                            }
                            break;
                        }
                    case eCheckState.E_CHECKED:
                        {
                            printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                            printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                            break;
                        }
                }
            }
        }
        #endregion
        /// <summary>
        /// Saves the part name and updates the on and off text buttons.
        /// </summary>
        protected void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // The name is saved through SavePartName on each text change, and then the text
            // buttons are updated. No image or an empty name disables both buttons; otherwise the
            // full rules in EnabledDisableOnOffTextBtn apply.
            SavePartName(printButtonPropertiesGeneralTabPage.partNameTxtBx);
            if (printButtonCDC_LocalCopy.ImageType == eImageType.E_NO_IMAGE)
            {
                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
            }
            else if (String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
            {
                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                EnabledDisableOnOffTextBtn();
            }
        }
        /// <summary>
        /// OFF Btn click event which  updates OFFLabel of CDC object, based on user interactions.
        /// </summary>
        private void OffTextBtn_Click(object sender, EventArgs e)
        {
            // The part name from the local copy, not from the text box, becomes the OFF label. An
            // existing label is overwritten only after the user confirms, and Cancel keeps it.
            if (String.IsNullOrEmpty(printButtonCDC_LocalCopy.OFFLabel))
            {
                printButtonCDC_LocalCopy.OFFLabel = printButtonCDC_LocalCopy.PartName;
            }
            else
            {
                if (MessageBox.Show(messageStringOFF_ON_TextValidation, this.dialogTitleString,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    printButtonCDC_LocalCopy.OFFLabel = printButtonCDC_LocalCopy.PartName;
                }
            }
        }
        /// <summary>
        /// ON Btn click event which  updates ONLabel of CDC object, based on user interactions.
        /// </summary>
        private void OnTextBtn_Click(object sender, EventArgs e)
        {
            // The ON label follows the same rule: it is filled directly when empty and overwritten
            // only after confirmation.
            if (String.IsNullOrEmpty(printButtonCDC_LocalCopy.ONLabel))
            {
                printButtonCDC_LocalCopy.ONLabel = printButtonCDC_LocalCopy.PartName;
            }
            else
            {
                if (MessageBox.Show(messageStringOFF_ON_TextValidation, this.dialogTitleString,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    printButtonCDC_LocalCopy.ONLabel = printButtonCDC_LocalCopy.PartName;
                }
            }
        }       

        /// <summary>
        /// Device Address button's click event.
        /// </summary>
        private void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The helper dialog writes its choice into the device text box, and the converted
                // address is stored in the copy at once. Errors are logged, and the dialog stays
                // open.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW");
                printButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enable and disable on and off text btn on check radio button view switching
        /// </summary>
        private void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
            // This runs after a view-switching change has set ImageType. With no image, both text
            // buttons are disabled, blinking is unchecked and the view controls are disabled.
            // Otherwise the rules of EnabledDisableOnOffTextBtn apply, except that an empty part
            // name leaves a button as it was instead of disabling it.
            if (eImageType.E_NO_IMAGE == printButtonCDC_LocalCopy.ImageType)
            {
                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                this.viewPropertiesTabPage.chkBlink.Checked = false;               
                EnableDisableControl(false);
                EnableDisableOffOnControls(false);
            }
            else
            {
                EnableDisableControl(true);
                // Only a picture image enables the ON/OFF view controls. It also selects the
                // standard radio on the view tab and repaints the icon box.
                if (printButtonCDC_LocalCopy.ImageType == eImageType.E_PICTURE_IMAGE)
                {
                    this.EnableDisableOffOnControls(true);                    
                    this.viewPropertiesTabPage.rdoStandard.Checked = true;
                    this.viewPropertiesTabPage.pBoxIcon.Invalidate();
                }
                else if (eImageType.E_STANDARD_IMAGE == printButtonCDC_LocalCopy.ImageType)
                {
                    this.EnableDisableOffOnControls(false);
                }

                switch (printButtonCDC_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        {
                            switch (printButtonCDC_LocalCopy.SetByState)
                            {
                                case eCheckState.E_UNCHECKED:
                                    printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                    break;

                                case eCheckState.E_CHECKED:
                                    if (!String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                                    {
                                        printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
                                    }
                                    break;

                            }

                            if (!String.IsNullOrEmpty(printButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                            {
                                printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;
                            }
                            break;
                        }

                    case eCheckState.E_CHECKED:
                        {
                            printButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                            printButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// set radiobutton as BUTTON
        /// </summary>
        private void SetButtonState()
        {
            // The device input is cleared and disabled, but the device stored in the copy remains
            // until SaveDataOnGeneralTabPage drops it on OK.
            printButtonCDC_LocalCopy.ViewMode = eViewMode.E_BUTTON;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }
        /// <summary>
        /// set radio button as no image
        /// </summary>
        private void SetNoImageState()
        {
            // Unlike the Button state, this also empties the ON and OFF labels in the copy.
            printButtonCDC_LocalCopy.ViewMode = eViewMode.E_NOIMAGE;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
            printButtonCDC_LocalCopy.OFFLabel = string.Empty;
            printButtonCDC_LocalCopy.ONLabel = string.Empty;
        }
        /// <summary>
        /// set radio button as device.
        /// </summary>
        private void SetDeviceState()
        {
            // The device input is enabled without clearing its text, and the enabling is skipped
            // when the box is already enabled.
            printButtonCDC_LocalCopy.ViewMode = eViewMode.E_DEVICE;
            if (!printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled)
            {
                printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = true;
                printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = true;
            }
        }
        /// <summary>
        /// view switching method radio button checked changed event
        /// </summary>        
        private void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A sender that is not a CheckBoxX gives null here, and the Name access below then
            // throws NullReferenceException.
            CheckBoxX ckBx = sender as CheckBoxX;

            // Any view-switching change marks the advanced options as touched, which makes OK run
            // ValidationsForAdvancedAndBasicMode.
            IsAdvancedPropVisited = true;
            if (ckBx.Name == printButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Name)
            {
                SetButtonState();
                // A standard image stays standard, and any other type, including no image, becomes
                // a picture image. For example, switching from No Image to Button gives
                // E_PICTURE_IMAGE.
                printButtonCDC_LocalCopy.ImageType = eImageType.E_STANDARD_IMAGE == printButtonCDC_LocalCopy.ImageType ? eImageType.E_STANDARD_IMAGE : eImageType.E_PICTURE_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (ckBx.Name == printButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.Name)
            {
                SetNoImageState();
                printButtonCDC_LocalCopy.ImageType = eImageType.E_NO_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
                // After the text buttons are updated, set-by-state on the registration text tab is
                // also unchecked.
                registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
            }
            else if (ckBx.Name == printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Name)
            {
                SetDeviceState();
                // The Device state maps the image type the same way as the Button state.
                this.printButtonCDC_LocalCopy.ImageType = eImageType.E_STANDARD_IMAGE == printButtonCDC_LocalCopy.ImageType ? eImageType.E_STANDARD_IMAGE : eImageType.E_PICTURE_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
        }

        /// <summary>
        /// disable enable controls on selected Tab index
        /// </summary>        
        private void TabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // The switch works on tab index: 0 is the general tab added first in Init, and 2
            // drives the registration text tab page. Other indices do nothing.
            switch (this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
            {
                case 0:
                    {
                        this.EnabledDisableOnOffTextBtn();
                        break;
                    }
                case 2:
                    {
                        // With No Image, the registration text tab is disabled, and all text IDs
                        // and labels are cleared in both the controls and the copy.
                        if (printButtonCDC_LocalCopy.ViewMode == eViewMode.E_NOIMAGE)
                        {
                            registrationTextPropertiesTabPage.Enabled = false;
                            registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                            registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                            registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                            printButtonCDC_LocalCopy.OFFTextID = 0;
                            printButtonCDC_LocalCopy.ONTextID = 0;
                            printButtonCDC_LocalCopy.OFFLabel = string.Empty;
                            printButtonCDC_LocalCopy.ONLabel = string.Empty;
                            registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
                        }
                        else
                        {
                            registrationTextPropertiesTabPage.Enabled = true;
                        }

                        // The text boxes are then synced from the copy, so labels set by the ON
                        // and OFF text buttons on the general tab appear here. The comparison
                        // skips text that is already equal.
                        if (!string.Equals(registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text,
                            printButtonCDC_LocalCopy.OFFLabel))
                        {
                            registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = printButtonCDC_LocalCopy.OFFLabel;
                        }

                        if (!string.Equals(registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text,
                            printButtonCDC_LocalCopy.ONLabel))
                        {
                            registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = printButtonCDC_LocalCopy.ONLabel;
                        }
                        break;

                    }
            }
        }

        /// <summary>
        /// Out put combox selected index change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OutPutCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is external memory and index 1 is the printer, matching the order in
                // which IniComboBox adds the items. Choosing external memory hides the time stamp
                // and action mode controls and resets them in the copy; choosing the printer only
                // shows them and keeps their values.
                switch (printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndex)
                {
                    case 0:
                        this.printButtonCDC_LocalCopy.PrintOutputTo = PrintDevice.ExternalMemory;
                        printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Visible = false;
                        printButtonPropertiesGeneralTabPage.actionModecmb.Visible = false;
                        printButtonPropertiesGeneralTabPage.actionModelbx.Visible = false;
                        // Unchecking the box also runs PrintTimeStamp_CheckedChanged, which writes
                        // the same unchecked value.
                        printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Checked = false;
                        this.printButtonCDC_LocalCopy.PrintTimeStamp = eCheckState.E_UNCHECKED;
                        this.printButtonCDC_LocalCopy.PrintMode = PrintActionMode.StartPrint;
                        printButtonPropertiesGeneralTabPage.outPutCombox.Tag = "TXT=WNV_PRINT_OUTPUTCOMBOBOX_EXTERNAL_MEMERY_DEVICE_50";
                        break;
                    case 1:
                        this.printButtonCDC_LocalCopy.PrintOutputTo = PrintDevice.Printer;
                        printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Visible = true;
                        printButtonPropertiesGeneralTabPage.actionModelbx.Visible = true;
                        printButtonPropertiesGeneralTabPage.actionModecmb.Visible = true;
                        printButtonPropertiesGeneralTabPage.outPutCombox.Tag = "TXT=WNV_PRINT_OUTPUTCOMBOBOX_PRINTER_50";
                        break;
                    // No selection (-1) or any other index falls back to external memory in the
                    // copy, without changing the controls.
                    default:
                        this.printButtonCDC_LocalCopy.PrintOutputTo = PrintDevice.ExternalMemory;
                        break;
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Action mode selected integer changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ActionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is StartPrint and index 1 is CancelPrint, following IniComboBox. No
                // selection (-1) falls back to StartPrint.
                switch (printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndex)
                {
                    case 0:
                        this.printButtonCDC_LocalCopy.PrintMode = PrintActionMode.StartPrint;
                        break;
                    case 1:
                        this.printButtonCDC_LocalCopy.PrintMode = PrintActionMode.CancelPrint;
                        break;
                    default:
                        this.printButtonCDC_LocalCopy.PrintMode = PrintActionMode.StartPrint;
                        break;
                }
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Print time stamp checkbox checked changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PrintTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            // The check box maps directly onto the copy's checked or unchecked state.
            if (printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Checked == true)
            {
                this.printButtonCDC_LocalCopy.PrintTimeStamp = eCheckState.E_CHECKED;
            }
            else
            {
                this.printButtonCDC_LocalCopy.PrintTimeStamp = eCheckState.E_UNCHECKED;
            }
        }
        /// <summary>
        /// init all general tab select box
        /// </summary>
        protected void InitGeneralTabSelectBox()
        {
            // When IsPrintEnable returns false for the current OI type, the output controls are
            // disabled and the copy's print settings are forced to their defaults: no time stamp,
            // StartPrint and external memory.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable() == false)
            {
                printButtonPropertiesGeneralTabPage.outPutlbx.Enabled = false;
                printButtonPropertiesGeneralTabPage.outPutCombox.Enabled = false;
                printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Visible = false;
                printButtonPropertiesGeneralTabPage.actionModecmb.Visible = false;
                printButtonPropertiesGeneralTabPage.actionModelbx.Visible = false;
                printButtonCDC_LocalCopy.PrintTimeStamp = eCheckState.E_UNCHECKED;
                printButtonCDC_LocalCopy.PrintMode = PrintActionMode.StartPrint;
                printButtonCDC_LocalCopy.PrintOutputTo = PrintDevice.ExternalMemory;
            }
            else
            {
                printButtonPropertiesGeneralTabPage.outPutCombox.Enabled = true;
                printButtonPropertiesGeneralTabPage.outPutlbx.Enabled = true;
            }
            // IniComboBox cleared the items just before this, so the index starts at -1 and
            // setting it raises OutPutCombox_SelectedIndexChanged. An output other than Printer
            // selects index 0.
            if (this.printButtonCDC_LocalCopy.PrintOutputTo == PrintDevice.Printer)
            {
                printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndex = 1;
            }
            else if (this.printButtonCDC_LocalCopy.PrintOutputTo == PrintDevice.ExternalMemory)
            {
                printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndex = 0;
            }
            else
            {
                printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndex = 0;
            }
            // This is read after the output was selected. With external memory, the output handler
            // has already reset PrintMode to StartPrint, so a stored CancelPrint shows as index 0.
            if (this.printButtonCDC_LocalCopy.PrintMode == PrintActionMode.StartPrint)
            {
                printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndex = 0;
            }
            else if (this.printButtonCDC_LocalCopy.PrintMode == PrintActionMode.CancelPrint)
            {
                printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndex = 1;
            }
            else
            {
                printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndex = 0;
            }
            // Setting Checked runs PrintTimeStamp_CheckedChanged whenever the value changes, and
            // it writes the same state back to the copy.
            if (this.printButtonCDC_LocalCopy.PrintTimeStamp == eCheckState.E_CHECKED)
            {
                printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Checked = true;
            }
            else
            {
                printButtonPropertiesGeneralTabPage.printTimeStampChkBx.Checked = false;
            }
        }
        /// <summary>
        /// set Device Address Values From TextBox To Cdc
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // The text box is converted into the stored address form.
            printButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx);
        }
        /// <summary>
        /// set the display device name from printButtonCDC_LocalCopy to the corresponding textbox.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // The text box is pushed into the copy first. The copy's address is then written back
            // through UpdateTextBoxValues, so the box shows the address as formatted from the
            // converted value.
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, printButtonCDC_LocalCopy.SReferenceOrTriggerDevice);
        }
        /// <summary>
        /// Ini general tab combobox selection word data.
        /// </summary>
        public void IniComboBox()
        {
            // Clearing first keeps each list at exactly two items even if this runs again. The
            // handlers' indices 0 and 1 rely on this add order.
            printButtonPropertiesGeneralTabPage.outPutCombox.Items.Clear();
            printButtonPropertiesGeneralTabPage.actionModecmb.Items.Clear();
            printButtonPropertiesGeneralTabPage.outPutCombox.Items.Add(outPutComboboxExternalMemeryDevice);
            printButtonPropertiesGeneralTabPage.outPutCombox.Items.Add(outPutComboboxPrinter);
            printButtonPropertiesGeneralTabPage.actionModecmb.Items.Add(actionModecmbStartPrint);
            printButtonPropertiesGeneralTabPage.actionModecmb.Items.Add(actionModecmbCancelPrint);
        }
        #endregion
    }
}
