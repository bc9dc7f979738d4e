/*
 * Drives the modal properties dialog for a go-to-screen button part. It edits a clone of the
 * part's GotoScreenButtonCDC and writes it back to the component only when OK passes validation.
 * The constructor clones the data, and Init builds the dialog and General tab, wires the handlers,
 * loads the clone into the controls and then blocks in ShowDialog. Picking an action in the combo
 * box stores a screen command and re-derives which screen number, coordinate and reference device
 * controls are enabled, using fixed item positions that shift when multimedia items are present.
 * The OK handler runs the mode and device checks, copies device text into the clone, registers the
 * devices and assigns the clone to the component before closing.
 */
using System;
using System.ComponentModel;
using IComponent = WindOINV3.Common.IComponent;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.Common.MultiOIType;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common.Factory;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Each instance handles one dialog session. All edits go to cdc_LocalCopy, and the selected
    /// component's data is replaced by that copy only in BtnOk_Click. Most user-facing handlers
    /// also set IsAdvancedPropVisited, which decides whether the basic-mode reset check runs on OK.
    /// </summary>
    internal class GOTOScreenButtonPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region "Variables"
        /// <summary>
        /// General tab built in Init; the General-tab handlers read and write its controls, so it
        /// is created before SubscribeEvents runs.
        /// </summary>
        protected GOTOScreenButtonPropertiesGeneralTabPage generalTabPage;
        protected DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Component being edited; its partDataCDC is read in the constructor and replaced in
        /// BtnOk_Click.
        /// </summary>
        protected PartObjectComponent selectedComponent = null;

        /// <summary>
        /// Working clone that the control handlers write to. It is the same object as
        /// newPartLabelCDC, so label edits made through either reference land in one instance. It
        /// is dropped on cancel.
        /// </summary>
        protected GotoScreenButtonCDC cdc_LocalCopy = null;
        /// <summary>
        /// The component's data as it was when the dialog opened; the OK path replaces the
        /// component's data with cdc_LocalCopy rather than writing into this object.
        /// </summary>
        protected GotoScreenButtonCDC cdc_Original = null;

        /// <summary>
        /// Upper bound for the screen number input, set by EnableDisableScreenType and
        /// OnCheckRefDeviceBrowserButton; it starts at 0 and keeps its last value for actions that
        /// do not set it.
        /// </summary>
        int maximumAllowedScreens = 0;

        /// <summary>
        /// Highest screen number for switching the base screen (combo index 1).
        /// </summary>
        private const int maxScreenforSwitchToBaseScreen = 3000;
        /// <summary>
        /// Highest screen number for the popup actions (index 2 and 3), and the threshold above
        /// which ipScreenNoInput_ValueChanged puts the input back to 1.
        /// </summary>
        private const int maxScreenforPopUpScreen = 3015;

        /// <summary>
        /// Lowest screen number whenever the screen number input is enabled, and the value it falls
        /// back to.
        /// </summary>
        private const int minScreenNoValue = 1;
        /// <summary>
        /// Lowest X and Y coordinate; the upper bounds come from the active screen size.
        /// </summary>
        private const int minCoordinateXY = 0;

        /// <summary>
        /// When true, ValidationsForAdvancedAndBasicMode resets basic-mode data without asking, and
        /// the reference device validators check device names directly instead of running the empty
        /// check.
        /// </summary>
        protected bool isCalledFromMultiFunction = false;

        /// <summary>
        /// Read only by the Shown handler, which moves focus to the screen number input when it is
        /// true.
        /// </summary>
        protected bool isFocusScreenNo = false;

        #endregion

        #region "GotoScreen"
        /// <summary>
        /// Leaves every field at its default and does not build or open the dialog.
        /// </summary>
        public GOTOScreenButtonPropertiesDlgHandler()
        {

        }
        /// <summary>
        /// Prepares the working copy and then runs Init, which shows the dialog modally, so this
        /// constructor returns only after the dialog has closed.
        /// </summary>
        public GOTOScreenButtonPropertiesDlgHandler(IComponent component)
        {
            this.selectedComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
            // Saved so BtnOk_Click can put the same layer order back on the component after
            // reassigning its geometry.
            this.layerOrderFrontBack = selectedComponent.LayerOrder;
            cdc_LocalCopy = selectedComponent.partDataCDC as GotoScreenButtonCDC;
            // Cloned so Cancel leaves the component's data untouched; every later edit targets
            // this copy.
            cdc_LocalCopy = cdc_LocalCopy.Clone() as GotoScreenButtonCDC;
            cdc_Original = selectedComponent.partDataCDC as GotoScreenButtonCDC;
            // Snapshot of the label state before any edit, passed with newPartLabelCDC on OK to
            // the image property and text ID updates.
            initialPartLabelCDC = cdc_LocalCopy.Clone() as PartLabelCDC;
            newPartLabelCDC = cdc_LocalCopy;
            // Set on the shared working copy, so later checks of EntityType against the
            // system-menu type see this value.
            newPartLabelCDC.EntityType = eEntityType.E_GOTOSCREENBUTTON;
            Init();

        }
        protected override void Init()
        {
            // Cleared at open and set to true only at the end of a successful OK, so code looking
            // at the component afterwards can tell whether the dialog committed.
            this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_BUTTON_PROPERTIES_DIALOG_TITLE_50");
            // CreateDialog takes no argument; the dialog type it builds is chosen through
            // DialogType, set just before.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = DialogFactory.Default.CreateDialog() as PartObjectPropertiesDialog;
            partObjectPropertiesDialog.Text = dialogTitleString;

            // The General tab is created and added to the tab control ahead of base.Init;
            // tabControl1_SelectedTabChanged treats index 0 as this tab when refreshing its text
            // buttons.
            generalTabPage = new GOTOScreenButtonPropertiesGeneralTabPage();
            generalTabPage.partNameTxtBx.MaxByteLength = 20;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, generalTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // Needs generalTabPage, so it runs after the tab page is created.
            this.SetDeviceImeModeFromAutoChangeIME();
            base.Init();
            partObjectPropertiesDialog.tabControl1.Refresh();

            // Handlers are subscribed before SetDialogInfo, so loading values into the controls
            // raises them. SetDialogInfo detaches the combo handler for that reason, and the flag
            // reset below undoes the effect on IsAdvancedPropVisited.
            SubscribeEvents();
            SetDialogInfo();
            // Loading check boxes and radio buttons in SetDialogInfo fires handlers that set this
            // flag; clearing it here means only user edits trigger the basic-mode check on OK.
            IsAdvancedPropVisited = false;

            // When opened from the context menu, the registration text tab is selected before
            // SetSelectedTab receives the component.
            if (IsInvokedFromContextMenu())
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
            }
            SetSelectedTab(selectedComponent);
            this.viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            this.viewPropertiesTabPage.OnPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            //Copy the settings. If cancel button clicked, same values to be stored in UD3
            storeSecuritySettingsTopDevice = UserManagerCDC.Instance.StoreSecuritySettingsTopDevice;
            // Blocks until BtnOk_Click or BtnCancel_Click closes the dialog, so everything above
            // must be ready before this call.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Gives the four device address text boxes the IME mode chosen by the auto-change IME
        /// setting, so device names are typed in that mode.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode autoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
            generalTabPage.txtReferenceDevice.ImeMode = autoChangeIME;
            generalTabPage.txtUseRefDeviceX.ImeMode = autoChangeIME;
            generalTabPage.txtUseRefDeviceY.ImeMode = autoChangeIME;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = autoChangeIME;
        }


        /// <summary>
        /// Loads cdc_LocalCopy into the General tab. The combo is filled and set before the enable
        /// rules run, the mode is applied after the reference device boxes are filled, and the
        /// enable helpers run last because they read the selected combo index.
        /// </summary>
        protected void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            generalTabPage.partNameTxtBx.Text = cdc_LocalCopy.PartName;

            if (string.IsNullOrEmpty(cdc_LocalCopy.PartName))
            {
                // Called directly so the on/off text button states are set even when the empty
                // name raises no TextChanged.
                PartNameTxtBx_TextChanged(generalTabPage.partNameTxtBx, new EventArgs());
            }

            FillScreenTypeCombo();

            // The selection handler is detached while the stored command is shown. Otherwise it
            // would reset screen number and coordinates to 1, 0 and 0, untick the reference device
            // and open the group-name dialog.
            generalTabPage.actionModeCmbBx.SelectedIndexChanged -= this.actionModeCmbBx_SelectedIndexChanged;
            SetActionModeOnUI();
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += this.actionModeCmbBx_SelectedIndexChanged;


            // Setting these check boxes raises their CheckedChanged handlers when the state
            // changes; those copy the state back into the CDC and enable the matching controls.
            if (cdc_LocalCopy.CheckUseRefDevice == eCheckState.E_CHECKED)
            {
                generalTabPage.chkUseReferenceDevice.Checked = true;
            }
            else
            {
                generalTabPage.chkUseReferenceDevice.Checked = false;
            }
            if (cdc_LocalCopy.CheckUseRefDeviceX == eCheckState.E_CHECKED)
            {
                generalTabPage.chkUseRefDeviceCoordinateXY.Checked = true;
            }
            else
            {
                generalTabPage.chkUseRefDeviceCoordinateXY.Checked = false;
            }
            UpdateTextBoxValues(generalTabPage.txtReferenceDevice, cdc_LocalCopy.SUseRefDevice);
            UpdateTextBoxValues(generalTabPage.txtUseRefDeviceX, cdc_LocalCopy.SUseRefDeviceX);
            UpdateTextBoxValues(generalTabPage.txtUseRefDeviceY, cdc_LocalCopy.SUseRefDeviceY);

            // This runs before the screen number and coordinates are assigned. In basic mode it
            // clears the reference device text boxes that were filled just above.
            // Older data may have no mode. It is treated as basic mode from here on.
            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_MODE_NOT_SET)
            {
                cdc_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            SetCurrentModeOnUI();

            // Assigning values raises the ValueChanged handlers, which write the values back into
            // cdc_LocalCopy as short.
            generalTabPage.ipScreenNoInput.Value = cdc_LocalCopy.ScreenNo;
            generalTabPage.ipCoordinateX.Value = cdc_LocalCopy.CoordX;
            generalTabPage.ipCoordinateY.Value = cdc_LocalCopy.CoordY;

            // Applies the reference device check to the screen number input before the per-action
            // rules below adjust enablement.
            OnCheckRefDeviceBrowserButton();

            // Each helper switches on the selected combo index, so they run only after
            // SetActionModeOnUI has set it.
            SetPropertiesOfScreenNoControls();
            SetPropertiesOfXYCoordinateControls();
            SetPropertiesOfUseRefDeviceControls();
            SetPropertiesOfUseRefDeviceXYControls();

            // Only E_NOIMAGE and E_DEVICE have their own radio button; any other view mode,
            // including enIndirectOperation, selects the button radio.
            switch (cdc_LocalCopy.ViewMode)
            {
                case eViewMode.E_NOIMAGE:
                        {
                            generalTabPage.viewSwitchingMethodNoImageRb.Checked = true;
                            break;
                        }
                case eViewMode.E_DEVICE:
                        {
                            generalTabPage.viewSwitchingMethodDeviceRb.Checked = true;
                            break;
                        }
                default:
                        {
                            generalTabPage.viewSwitchingMethodButtonRb.Checked = true;
                            break;
                        }
            }
            // Filled after the radio is set, because checking the button or no-image radio clears
            // this box through SetButtonState or SetNoImageState.
            UpdateTextBoxValues(generalTabPage.viewSwitchingMethodDeviceTxtBx, cdc_LocalCopy.SReferenceOrTriggerDevice);

            // The edit button for the security device is usable only with the user account
            // settings command; SetActionModeInCDC keeps it in step afterwards.
            generalTabPage.btnEdit.Enabled = (cdc_LocalCopy.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN);
  
        }

        /// <summary>
        /// Shows or hides the advanced-only controls for the current mode and sets the toggle
        /// button text. A mode other than basic or advanced leaves the button text and reference
        /// device visibility as they are and hides the view switching group.
        /// </summary>
        protected virtual void SetCurrentModeOnUI()
        {
            bool visible = false;

            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                visible = false;

                generalTabPage.chkUseReferenceDevice.Visible = false;
                generalTabPage.btnReferenceDevice.Visible = false;
                generalTabPage.txtReferenceDevice.Visible = false;

                // In basic mode the reference device boxes are emptied; on OK these empty boxes
                // are copied over the CDC strings by SetDeviceAddressValuesFromTextBoxToCDC.
                generalTabPage.txtReferenceDevice.Text = string.Empty;
                generalTabPage.txtUseRefDeviceX.Text = string.Empty;
                generalTabPage.txtUseRefDeviceY.Text = string.Empty;

                // Check states are re-applied from the CDC after the clear; the per-action helpers
                // called next untick them again when the selected action does not allow a
                // reference device.
                if (cdc_LocalCopy.CheckUseRefDevice == eCheckState.E_CHECKED)
                {
                    generalTabPage.chkUseReferenceDevice.Checked = true;
                }
                else
                {
                    generalTabPage.chkUseReferenceDevice.Checked = false;
                }
                if (cdc_LocalCopy.CheckUseRefDeviceX == eCheckState.E_CHECKED)
                {
                    generalTabPage.chkUseRefDeviceCoordinateXY.Checked = true;
                }
                else
                {
                    generalTabPage.chkUseRefDeviceCoordinateXY.Checked = false;
                }

            }
            else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                visible = true;

                generalTabPage.chkUseReferenceDevice.Visible = true;
                generalTabPage.btnReferenceDevice.Visible = true;
                generalTabPage.txtReferenceDevice.Visible = true;
            }
            // Re-run so enablement and visibility of the reference device controls match both the
            // mode and the action.
            SetPropertiesOfUseRefDeviceControls();
            SetPropertiesOfUseRefDeviceXYControls();
            generalTabPage.viewSwitchingMethodGroupPanel.Visible = visible;
        }

        /// <summary>
        /// Wires every dialog and General-tab control to its handler; running it a second time
        /// would attach each handler twice.
        /// </summary>
        protected void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(BtnAdvancedBasic_Click);
            generalTabPage.partNameTxtBx.TextChanged += new System.EventHandler(PartNameTxtBx_TextChanged);
            generalTabPage.chkUseReferenceDevice.CheckedChanged += new System.EventHandler(this.chkUseReferenceDevice_CheckedChanged);
            generalTabPage.chkUseRefDeviceCoordinateXY.CheckedChanged += new System.EventHandler(this.chkUseRefDeviceCoordinateXY_CheckedChanged);
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += new System.EventHandler(this.actionModeCmbBx_SelectedIndexChanged); 
            generalTabPage.btnReferenceDevice.Click += new System.EventHandler(this.DeviceBtn_Click);
            // All four device browse buttons share DeviceBtn_Click, which tells them apart by
            // control name.
            generalTabPage.btnUseRefDeviceX.Click += new System.EventHandler(this.DeviceBtn_Click);
            generalTabPage.btnUseRefDeviceY.Click += new System.EventHandler(this.DeviceBtn_Click);
            generalTabPage.offTextBtn.Click += new System.EventHandler(this.OffTextBtn_Click);
            generalTabPage.onTextBtn.Click += new System.EventHandler(this.OnTextBtn_Click);
            generalTabPage.ipScreenNoInput.ValueChanged += new System.EventHandler(this.ipScreenNoInput_ValueChanged);
            generalTabPage.ipCoordinateX.ValueChanged += new System.EventHandler(this.ipCoordinateX_ValueChanged);
            generalTabPage.ipCoordinateY.ValueChanged += new System.EventHandler(this.ipCoordinateY_ValueChanged);
            generalTabPage.viewSwitchingMethodButtonRb.CheckedChanged += new System.EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += new System.EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodNoImageRb.CheckedChanged += new System.EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodDeviceBtn.Click += new EventHandler(DeviceBtn_Click);

            partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);

            // Lets the screen number input take focus when the form is first shown.
            partObjectPropertiesDialog.Shown += new EventHandler(MultiCommandButtonPropertiesDialog_Shown);

            generalTabPage.btnEdit.Click += new EventHandler(btnEdit_Click);
         }

        /// <summary>
        /// No-image view clears and disables the view switching device entry.
        /// </summary>
        protected void SetNoImageState()
        {
            cdc_LocalCopy.ViewMode = eViewMode.E_NOIMAGE;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }

        /// <summary>
        /// Device view enables the entry but keeps any text already in it, so the address survives
        /// unless another view mode cleared it.
        /// </summary>
        protected void SetDeviceState()
        {
            cdc_LocalCopy.ViewMode = eViewMode.E_DEVICE;
            if (!generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled)
            {
                generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = true;
                generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Button view stores enIndirectOperation as the view mode and clears the device entry like
        /// the no-image state.
        /// </summary>
        protected void SetButtonState()
        {
            cdc_LocalCopy.ViewMode = eViewMode.enIndirectOperation;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            generalTabPage.viewSwitchingMethodDeviceBtn.Enabled  = false;
        }

        /// <summary>
        /// Sets the on/off text buttons and the view tab controls after a view switching change.
        /// Only-text disables everything and clears blink; outline enables the off/on controls and
        /// selects the standard option; image disables the off/on controls. The text browser part
        /// after that only turns buttons on, and only when the part name is not empty.
        /// </summary>
        protected virtual void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
            if (eImageType.enOnlyText == cdc_LocalCopy.ImageType)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
                viewPropertiesTabPage.chkBlink.Checked = false;
                EnableDisableControl(false);
                EnableDisableOffOnControls(false);
                return;
            }

            EnableDisableControl(true);
            if (cdc_LocalCopy.ImageType == eImageType.enOutline)
            {
                EnableDisableOffOnControls(true);
                viewPropertiesTabPage.rdoStandard.Checked = true;
                viewPropertiesTabPage.pBoxIcon.Invalidate();
            }
            else if (eImageType.enImage == cdc_LocalCopy.ImageType)
            {
                EnableDisableOffOnControls(false);
            }

            // With the text browser on, both buttons are off; with it off, the ON button also
            // needs SetByState checked.
            switch (cdc_LocalCopy.UseTextBrowser)
            {
                case eCheckState.E_UNCHECKED:
                          switch (cdc_LocalCopy.SetByState)
                          {
                              case eCheckState.E_UNCHECKED:
                                  generalTabPage.onTextBtn.Enabled = false;
                                  break;

                              case eCheckState.E_CHECKED:
                                  if (!string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                                  {
                                      generalTabPage.onTextBtn.Enabled = true;
                                  }

                                  break;
                          }

                          if (!string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                          {
                              generalTabPage.offTextBtn.Enabled = true;
                          }
                          break;

                case eCheckState.E_CHECKED:
                          generalTabPage.onTextBtn.Enabled = false;
                          generalTabPage.offTextBtn.Enabled = false;
                          break;
            }
        }

        /// <summary>
        /// Syncs the CDC flag and the X/Y device controls with the reference-coordinate check box.
        /// </summary>
        private void OnCheckRefDeviceXBrowserButton()
        {
            if (generalTabPage.chkUseRefDeviceCoordinateXY.Checked)
            {
                cdc_LocalCopy.CheckUseRefDeviceX = eCheckState.E_CHECKED;
                generalTabPage.btnUseRefDeviceX.Enabled = true;
                generalTabPage.btnUseRefDeviceY.Enabled = true;
                generalTabPage.txtUseRefDeviceX.Enabled = true;
                generalTabPage.txtUseRefDeviceY.Enabled = true;
                generalTabPage.lblUseRefDeviceCoordinateX.Enabled = true;
                generalTabPage.lblUseRefDeviceCoordinateY.Enabled = true;
                // When checked, coordinates come from devices, so the fixed X/Y inputs are
                // disabled.
                EnableDisablePointXAndY(false);

            }
            else
            {
                //if unchecked populate empty string to Destination device name.
                cdc_LocalCopy.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                generalTabPage.btnUseRefDeviceX.Enabled = false;
                generalTabPage.btnUseRefDeviceY.Enabled = false;
                generalTabPage.txtUseRefDeviceX.Enabled = false;
                generalTabPage.txtUseRefDeviceY.Enabled = false;
                generalTabPage.txtUseRefDeviceX.Text = string.Empty;
                generalTabPage.txtUseRefDeviceY.Text = string.Empty;
                generalTabPage.lblUseRefDeviceCoordinateX.Enabled = false;
                generalTabPage.lblUseRefDeviceCoordinateY.Enabled = false;

                // Fixed coordinates are enabled again only for index 2 (open popup) and 4 (open
                // device monitor).
                if (generalTabPage.actionModeCmbBx.SelectedIndex == 2 || generalTabPage.actionModeCmbBx.SelectedIndex == 4)
                {
                    EnableDisablePointXAndY(true);
                }
 
            }
        }

        /// <summary>
        /// Syncs the CDC flag and the screen number input with the reference device check box; when
        /// it is checked the screen number comes from the device, so its input is disabled.
        /// </summary>
        private void OnCheckRefDeviceBrowserButton()
        { 
            if (generalTabPage.chkUseReferenceDevice.Checked)
            {
                cdc_LocalCopy.CheckUseRefDevice = eCheckState.E_CHECKED;
                generalTabPage.btnReferenceDevice.Enabled = true;
                generalTabPage.txtReferenceDevice.Enabled = true;
                generalTabPage.ipScreenNoInput.Enabled = false;
                generalTabPage.lblScreenNo.Enabled = false;
             }
            else
            {
                //if unchecked populate empty string to Destination device name.
                cdc_LocalCopy.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                generalTabPage.btnReferenceDevice.Enabled = false;
                generalTabPage.txtReferenceDevice.Enabled = false;
                generalTabPage.txtReferenceDevice.Text = string.Empty;

                // Indices 1 to 3 use a screen number. For index 3 the range 1 to 3015 is set here,
                // because EnableDisableScreenType leaves the input disabled for that index without
                // applying its range.
                if (generalTabPage.actionModeCmbBx.SelectedIndex == 1 ||
                    generalTabPage.actionModeCmbBx.SelectedIndex == 2 ||
                    generalTabPage.actionModeCmbBx.SelectedIndex == 3
                    )
                {
                    generalTabPage.ipScreenNoInput.Enabled = true;
                    generalTabPage.lblScreenNo.Enabled = true;

                    if (generalTabPage.actionModeCmbBx.SelectedIndex == 3)
                    {
                        maximumAllowedScreens = maxScreenforPopUpScreen;
                        generalTabPage.ipScreenNoInput.MinValue = minScreenNoValue;
                        generalTabPage.ipScreenNoInput.MaxValue = maximumAllowedScreens;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the basic-mode reset check only if advanced settings were touched, then the General
        /// tab device checks, which run every time since count is 1. If anything failed, the device
        /// boxes are rewritten through the CDC.
        /// </summary>
        protected void ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid)
        {
            int count = 1;

            if (IsAdvancedPropVisited)
            { 
                isDeviceValid = ValidationsForAdvancedAndBasicMode();
            }

            if ((count != 0)) 
            {
                ValidationsForGeneralTabPage(ref isDeviceNameToBeKeptEmpty,ref isDeviceValid);
            }

            if (!isDeviceValid)
            {
                SetDeviceAddressValuesFromCDCToTextBox();
            }
        }

        /// <summary>
        /// Runs the device checks in a fixed order; the validators stop changing the result once
        /// isDeviceValid is false, so the first failing check decides the outcome.
        /// </summary>
        private void ValidationsForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid)
        {
            if (IsValidationRequiredForUseRefDevScreenTxtBox())
            {
                ValidateUseRefDevScreenTxtBox(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid, isCalledFromMultiFunction);
            }

            // X and Y share one gate, so both are checked whenever the coordinate box is ticked in
            // advanced mode.
            if (IsValidationRequiredForUseRefDevCoordinateXYTxtBox())
            {
                ValidateUseRefDevScreenCoordianteXTxtBox(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid);
            }
            if (IsValidationRequiredForUseRefDevCoordinateXYTxtBox())
            {
                ValidateUseRefDevScreenCoordianteYTxtBox(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid, isCalledFromMultiFunction);
            }

            if (IsValidationRequiredForViewSwitchingMethodDeviceTxtBx())
            {
                ValidateViewSwitchingMethodDeviceTxtBx(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid);
            }

           // The user account settings command needs a security device; when none is stored, OK is
           // blocked with an error and focus moves to the edit button.
           if (cdc_LocalCopy.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN && (string.IsNullOrEmpty(storeSecuritySettingsTopDevice)))
                {
                    isDeviceValid = false;
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"),
                                    "WindO/I-NV4",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    generalTabPage.btnEdit.Focus();
                }
            
        }

        /// <summary>
        /// The view switching device is checked only in advanced mode with device view selected.
        /// </summary>
        protected bool IsValidationRequiredForViewSwitchingMethodDeviceTxtBx()
        {
            bool isValidationRequired = false;

            if((cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE) && 
                (cdc_LocalCopy.ViewMode == eViewMode.E_DEVICE))
            {
                isValidationRequired = true;
            }

            return isValidationRequired;
        }

        /// <summary>
        /// In the first test the | binds tighter than &amp;&amp;, so the empty check runs only
        /// while isDeviceValid is true, and the result turns invalid when that check returns true
        /// and leaves isDeviceNameToBeKeptEmpty false. A non-empty name must then pass the BIT_R_RW
        /// device check.
        /// </summary>
        protected void ValidateViewSwitchingMethodDeviceTxtBx(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid)
        {
            if ((isDeviceValid 
                        && ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.viewSwitchingMethodDeviceTxtBx, ref isDeviceNameToBeKeptEmpty)
                        | isDeviceNameToBeKeptEmpty)
                        && (!isDeviceNameToBeKeptEmpty))
            {
                isDeviceValid = false;
            }

            if (isDeviceValid
                && (!string.IsNullOrEmpty(generalTabPage.viewSwitchingMethodDeviceTxtBx.Text))
                && (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW")))
            {
                isDeviceValid = false;
            }
        }
        /// <summary>
        /// Same two-step check for the X reference device, against WORD_R_RW.
        /// </summary>
        protected void ValidateUseRefDevScreenCoordianteXTxtBox(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid)
        {
            if ((isDeviceValid
                        && ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.txtUseRefDeviceX, ref isDeviceNameToBeKeptEmpty)
                        | isDeviceNameToBeKeptEmpty)
                        && (!isDeviceNameToBeKeptEmpty))
            {
                isDeviceValid = false;
            }

            if (isDeviceValid
                && (!string.IsNullOrEmpty(generalTabPage.txtUseRefDeviceX.Text))
                && (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtUseRefDeviceX, "WORD_R_RW")))
            {
                isDeviceValid = false;
            }
        }

        /// <summary>
        /// Outside multi-function use the empty checks run. In multi-function use the names go
        /// straight to the WORD_R_RW check, even when empty. A final WORD_R_RW check applies to a
        /// non-empty Y name in both cases.
        /// </summary>
        protected void ValidateUseRefDevScreenCoordianteYTxtBox(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid, bool isCalledFromMultiFunction)
        {
            if (isDeviceValid)
            {
                if (!isCalledFromMultiFunction)
                {
                    if ((
                                    ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.txtUseRefDeviceX, ref isDeviceNameToBeKeptEmpty)
                                    | isDeviceNameToBeKeptEmpty)
                                    && (!isDeviceNameToBeKeptEmpty))
                    {
                        isDeviceValid = false;
                    }
                    if (isDeviceValid 
                                && ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.txtUseRefDeviceY, ref isDeviceNameToBeKeptEmpty)
                                | isDeviceNameToBeKeptEmpty
                                && (!isDeviceNameToBeKeptEmpty))
                    {
                        isDeviceValid = false;
                    }
                }
                else
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtUseRefDeviceX, "WORD_R_RW"))
                    {
                        isDeviceValid = false;
                    }

                    if ((isDeviceValid) && (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtUseRefDeviceY, "WORD_R_RW")))
                    {
                        isDeviceValid = false;
                    }

                }

            }

            if (isDeviceValid
                && (!string.IsNullOrEmpty(generalTabPage.txtUseRefDeviceY.Text))
                && (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtUseRefDeviceY, "WORD_R_RW")))
            {
                isDeviceValid = false;
            }
        }
        /// <summary>
        /// Reference device for the screen number: empty check normally, direct WORD_R_RW check in
        /// multi-function use, then the WORD_R_RW check on any non-empty name.
        /// </summary>
        protected void ValidateUseRefDevScreenTxtBox(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid, bool isCalledFromMultiFunction)
        {
            if (isDeviceValid)
            {
                if (!isCalledFromMultiFunction)
                {
                    if ((isDeviceValid
                                    && ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.txtReferenceDevice, ref isDeviceNameToBeKeptEmpty)
                                    | isDeviceNameToBeKeptEmpty)
                                    && (!isDeviceNameToBeKeptEmpty))
                    {
                        isDeviceValid = false;
                    }
                }
                else
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtReferenceDevice, "WORD_R_RW"))
                    {
                        isDeviceValid = false;
                    }
                }
            }

            if (isDeviceValid
                && (!string.IsNullOrEmpty(generalTabPage.txtReferenceDevice.Text))
                && (!ValidateSelectedDeviceNameForInvalidCase(generalTabPage.txtReferenceDevice, "WORD_R_RW")))
            {
                isDeviceValid = false;
            }
        }

        /// <summary>
        /// Reference device checks apply only in advanced mode with the reference device box
        /// ticked.
        /// </summary>
        private bool IsValidationRequiredForUseRefDevScreenTxtBox()
        {
            bool isValidationRequired = false;

            if (
                    (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                    && (generalTabPage.chkUseReferenceDevice.Checked == true)
                )
            {
                isValidationRequired = true;
            }

            return isValidationRequired;
        }

        /// <summary>
        /// Coordinate device checks apply only in advanced mode with the coordinate box ticked.
        /// </summary>
        private bool IsValidationRequiredForUseRefDevCoordinateXYTxtBox()
        {
            bool isValidationRequired = false;

            if (
                    (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                    && (generalTabPage.chkUseRefDeviceCoordinateXY.Checked == true)
                   )
            {
                isValidationRequired = true;
            }

            return isValidationRequired;
        }
        /// <summary>
        /// Returns false only when the user cancels the prompt. In basic mode it clears every
        /// advanced setting, asking first unless called from multi-function; in advanced mode it
        /// returns true and changes nothing.
        /// </summary>
        protected bool ValidationsForAdvancedAndBasicMode()
        {
            bool valid = true;
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (!this.isCalledFromMultiFunction)
                {
                    DialogResult result = MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        valid = true;
                        this.SetCurrentModeOnUI();
                        // Resets the view mode to button, clears every reference device string and
                        // flag in the CDC and resets trigger and option settings;
                        // IsAdvancedPropVisited is cleared so the prompt does not come back on the
                        // next OK.
                        cdc_LocalCopy.ViewMode = eViewMode.enIndirectOperation;
                        this.generalTabPage.viewSwitchingMethodButtonRb.Checked = true;
                        cdc_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
                        cdc_LocalCopy.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                        cdc_LocalCopy.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                        cdc_LocalCopy.SUseRefDevice = string.Empty;
                        cdc_LocalCopy.SUseRefDeviceX = string.Empty;
                        cdc_LocalCopy.SUseRefDeviceY = string.Empty;
                        this.SetButtonState();
                        // Trigger condition settings are kept for the system-menu variant.
                        if (cdc_LocalCopy.EntityType != eEntityType.enGOTOScreenButtonForSystemMenu)
                        {
                            this.ResetTriggerConditionSettings();
                            this.ResetVisibleTriggerConditionSettings();
                        }
                        this.ResetOptionTabSettings();
                        IsAdvancedPropVisited = false;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                else
                {
                    // Multi-function path: the same CDC reset without the prompt and without
                    // touching the controls or trigger settings.
                    cdc_LocalCopy.ViewMode = eViewMode.enIndirectOperation;
                    cdc_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
                    cdc_LocalCopy.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                    cdc_LocalCopy.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                    cdc_LocalCopy.SUseRefDevice = string.Empty;
                    cdc_LocalCopy.SUseRefDeviceX = string.Empty;
                    cdc_LocalCopy.SUseRefDeviceY = string.Empty;
                    IsAdvancedPropVisited = false;
                }
            }
            return valid;
        }


        /// <summary>
        /// Sets the on/off text buttons for the General tab. Both are off for only-text or with the
        /// text browser on; otherwise OFF needs a part name, and ON needs a part name plus
        /// SetByState checked.
        /// </summary>
        protected void EnabledDisableOnOffTextBtn()
        {
            if (eImageType.enOnlyText == cdc_LocalCopy.ImageType)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
                return;
            }

            switch (cdc_LocalCopy.UseTextBrowser)
            {
                case eCheckState.E_UNCHECKED:
            switch (cdc_LocalCopy.SetByState)
            {
                case eCheckState.E_UNCHECKED:
                            generalTabPage.onTextBtn.Enabled = false;
                    break;

                case eCheckState.E_CHECKED:
                            if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                    {
                                generalTabPage.onTextBtn.Enabled = false;
                    }
                            else
                    {
                                generalTabPage.onTextBtn.Enabled = true;
                    }
                    break;
            }

                    if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
            {
                        generalTabPage.offTextBtn.Enabled = false;
                return;
            }
                    else
            {
                        generalTabPage.offTextBtn.Enabled = true;
            }
                    break;

                case eCheckState.E_CHECKED:
                    generalTabPage.onTextBtn.Enabled = false;
                    generalTabPage.offTextBtn.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Fills the action combo in the order that SetActionModeInCDC and SetActionModeOnUI index
        /// into. With multimedia there are 15 entries (0 to 14); without it the two movie file
        /// entries are absent and the last three move from 12 to 14 down to 10 to 12. Every entry
        /// is added only when IsActionModeEnable is true.
        /// </summary>
        protected void FillScreenTypeCombo()
        {
            this.generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsActionModeEnable())
            {
                this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_BACK_TO_PREVIOUS_SCREEN_50"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_SWITCH_BASESCREEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_POPUP_SCREEEN"));
                this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_CLOSE_POPUP_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_DEVICEMONITOR_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_CLOSE_DEVICEMONITOR_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_PWD_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_CLOSE_PWD_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_ADJUST_CONTRAST_SCREEEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_CLOSE_ADJUST_CONTRAST_SCREEEN"));
            
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_FILE_SCREEN_FOR_MOVIE_FILES"));
                this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_CLOSE_FILE_SCREEN_FOR_MOVIE_FILES"));
            }
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_SWITCH_TO_SYSTEM_MODE"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_RESET_CURRENT_SCREEN"));
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PART_SCREENTYPE_OPEN_USER_ACCOUNT_SETTINGS_SCREEN"));
        }
        }
        /// <summary>
        /// Maps the combo index to a screen command. Indices 10 to 12 depend on multimedia: index
        /// 10 is the open movie file screen with multimedia and switch to system mode without it.
        /// An index outside 0 to 14, including -1 for no selection, stores switch base screen.
        /// </summary>
        protected void SetActionModeInCDC()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN;
                        break;
                    }
                case 1:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
                        break;
                    }
                case 2:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_OPEN_POPUP_SCREEN;
                        break;
                    }
                case 3:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_CLOSE_POPUP_SCREEN;
                        break;
                    }
                case 4:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_OPEN_DEVICE_MONITOR_SCREEN;
                        break;
                    }
                case 5:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_CLOSE_DEVICE_MONITOR_SCREEN;
                        break;
                    }
                case 6:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_OPEN_PASSWORD_SCREEN;
                        break;
                    }
                case 7:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_CLOSE_PASSWORD_SCREEN;
                        break;
                    }
                case 8:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_OPEN_ADJUST_CONTRAST_SCREEN;
                        break;
                    }
                case 9:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_CLOSE_ADJUST_CONTRAST_SCREEN;
                        break;
                    }
                case 10:
                    {
                        cdc_LocalCopy.ScreenCommand = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? eScreenCommand.E_OPEN_FILE_SCREEN_FOR_MOVIE_FILES : eScreenCommand.E_SYSTEM_MENU_SCREEN;
                        break;
                    }
                case 11:
                    {
                        cdc_LocalCopy.ScreenCommand = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? eScreenCommand.E_CLOSE_FILE_SCREEN_FOR_MOVIE_FILES : eScreenCommand.E_RESET_CURRENT_SCREEN;
                        break;
                    }
                case 12:
                    {
                        cdc_LocalCopy.ScreenCommand = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? eScreenCommand.E_SYSTEM_MENU_SCREEN : eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN;
                        break;
                    }

                case 13:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_RESET_CURRENT_SCREEN;
                        break;
                    }
                case 14:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN;
                        break;

                    }

                default:
                    {
                        cdc_LocalCopy.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
                        break;
                    }
            }
            generalTabPage.btnEdit.Enabled = (cdc_LocalCopy.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN);
        }


        #region "Removal of Group Name"
        //Opens a dialog where user can edit group name to device address when security setup screen is selected

        private void DisplayStoreGroupNameToDeviceAddressDlg()
        {
            // The group-name dialog is only for the user account settings command; the handler is
            // built with the current security device, and its StoreGroupNameByDevice becomes the
            // new value.
            if (cdc_LocalCopy.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN)
            {
                StoreGroupNameToDeviceAddressDlgHandler storeGroupNameToDevAddssDlgHndlr = new StoreGroupNameToDeviceAddressDlgHandler(storeSecuritySettingsTopDevice);
                storeSecuritySettingsTopDevice = storeGroupNameToDevAddssDlgHndlr.StoreGroupNameByDevice;               
            }
        }

        #endregion

        /// <summary>
        /// Populates the ActionModeCmbBx with the correct value.
        /// </summary>
        protected void SetActionModeOnUI()
        { 
             // Inverse of SetActionModeInCDC: the last three commands select 12 to 14 with
             // multimedia and 10 to 12 without. Unknown commands select index 1.
             switch (cdc_LocalCopy.ScreenCommand)
            {
                case eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN:
                    {
                        generalTabPage.actionModeCmbBx.SelectedIndex = 0;
                        break;
                    }
                  case eScreenCommand.E_SWITCH_BASE_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 1;
                          break;
                      }
                  case eScreenCommand.E_OPEN_POPUP_SCREEN:
                    {
                        generalTabPage.actionModeCmbBx.SelectedIndex = 2;
                        break;
                      }
                  case eScreenCommand.E_CLOSE_POPUP_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 3;
                          break;
                      }
                  case eScreenCommand.E_OPEN_DEVICE_MONITOR_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 4;
                          break;
                      }
                  case eScreenCommand.E_CLOSE_DEVICE_MONITOR_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 5;
                          break;
                      }
                  case eScreenCommand.E_OPEN_PASSWORD_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 6;
                          break;
                      }
                  case eScreenCommand.E_CLOSE_PASSWORD_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 7;
                          break;
                      }
                  case eScreenCommand.E_OPEN_ADJUST_CONTRAST_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 8;
                          break;
                      }
                  case eScreenCommand.E_CLOSE_ADJUST_CONTRAST_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 9;
                          break;
                      }
                  case eScreenCommand.E_OPEN_FILE_SCREEN_FOR_MOVIE_FILES:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 10;
                          break;
                      }
                  case eScreenCommand.E_CLOSE_FILE_SCREEN_FOR_MOVIE_FILES:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = 11;
                          break;
                      }
                  case eScreenCommand.E_SYSTEM_MENU_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? 12 : 10;
                          break;
                      }
                  case eScreenCommand.E_RESET_CURRENT_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? 13 : 11;
                          break;
                      }
                  case eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN:
                      {
                          generalTabPage.actionModeCmbBx.SelectedIndex = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() ? 14 : 12;
                          break;
                      }

                default:
                      {
                        generalTabPage.actionModeCmbBx.SelectedIndex = 1;
                        break;
                    }
            }
        }

        /// <summary>
        /// Enables the screen number input only for index 1 (switch base screen) and 2 (open
        /// popup); EnableDisableScreenType also picks the upper bound from the index.
        /// </summary>
        private void SetPropertiesOfScreenNoControls()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        EnableDisableScreenType(false);
                     break;
                    }
                case 1:
                    {
                        EnableDisableScreenType(true);
                        break;
                    }

                case 2:
                    {
                        EnableDisableScreenType(true);
                        break;
                    }

                case 3:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 4:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 5:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 6:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 7:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 8:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 9:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 10:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 11:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 12:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 13:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }

                case 14:
                    {
                        EnableDisableScreenType(false);
                        break;
                    }
            }
        }
        /// <summary>
        /// Enables fixed X/Y coordinates for indices 2, 4, 6 and 8, and for index 10 only when
        /// multimedia items are present, where that index is the movie file screen.
        /// </summary>
        private void SetPropertiesOfXYCoordinateControls()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }
                case 1:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 2:
                    {
                        EnableDisablePointXAndY(true);
                        break;
                    }

                case 3:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 4:
                    {
                        EnableDisablePointXAndY(true);
                        break;
                    }

                case 5:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }
                case 6:
                    {
                        EnableDisablePointXAndY(true);
                        break;
                    }

                case 7:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 8:
                    {
                        EnableDisablePointXAndY(true);
                        break;
                    }

                case 9:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 10:
                    {
                        EnableDisablePointXAndY(CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable());
                        break;
                    }

                case 11:
                    {
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 12:
                    {
                      
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 13:
                    {
                   
                        EnableDisablePointXAndY(false);
                        break;
                    }

                case 14:
                    {
                      
                        EnableDisablePointXAndY(false);
                        break;
                    }
            }
        }
        /// <summary>
        /// Only indices 2 and 3 (open and close popup) allow a reference device for the screen
        /// number.
        /// </summary>
        protected void SetPropertiesOfUseRefDeviceControls()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }
                case 1:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 2:
                    {
                        EnableDisableRefDevControls(true);
                        break;
                    }

                case 3:
                    {
                        EnableDisableRefDevControls(true);
                        break;
                    }

                case 4:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 5:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }
                case 6:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 7:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 8:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 9:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 10:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 11:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 12:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 13:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }

                case 14:
                    {
                        EnableDisableRefDevControls(false);
                        break;
                    }
            }
        }
        /// <summary>
        /// Only index 2 (open popup) allows reference devices for the coordinates; the other
        /// indices disable and untick them.
        /// </summary>
        protected void SetPropertiesOfUseRefDeviceXYControls()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }
                case 1:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 2:
                    {
                        UpdateRefDevXYControls(true);
                        break;
                    }

                case 3:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 4:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 5:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }
                case 6:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 7:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 8:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 9:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 10:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 11:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 12:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }

                case 13:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }
                case 14:
                    {
                        UpdateRefDevXYControls(false);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the coordinate device controls only in advanced mode and enables them per action.
        /// Disabling also unticks the box, which raises its CheckedChanged handler when the state
        /// changes. The final sync clears the X/Y text and the CDC flag whenever the box ends
        /// unticked.
        /// </summary>
        private void UpdateRefDevXYControls(bool isEnabled)
        {
            bool visible = false;

            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                visible = false;
            }
            else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                visible = true;
            }

            generalTabPage.chkUseRefDeviceCoordinateXY.Visible = visible;
            generalTabPage.txtUseRefDeviceX.Visible = visible;
            generalTabPage.btnUseRefDeviceX.Visible = visible;
            generalTabPage.lblUseRefDeviceCoordinateY.Visible = visible;
            generalTabPage.lblUseRefDeviceCoordinateX.Visible = visible;
            generalTabPage.txtUseRefDeviceY.Visible = visible;
            generalTabPage.btnUseRefDeviceY.Visible = visible;

            generalTabPage.chkUseRefDeviceCoordinateXY.Enabled = isEnabled;
            generalTabPage.txtUseRefDeviceX.Enabled = isEnabled;
            generalTabPage.btnUseRefDeviceX.Enabled = isEnabled;
            generalTabPage.lblUseRefDeviceCoordinateY.Enabled = isEnabled;
            generalTabPage.lblUseRefDeviceCoordinateX.Enabled = isEnabled;
            generalTabPage.txtUseRefDeviceY.Enabled = isEnabled;
            generalTabPage.btnUseRefDeviceY.Enabled = isEnabled;

            if (isEnabled == false)
            {
                generalTabPage.chkUseRefDeviceCoordinateXY.Checked = isEnabled;
            }

            OnCheckRefDeviceXBrowserButton();
        }

        /// <summary>
        /// Disabling unticks the reference device box; the sync after it clears the device text and
        /// enables the screen number input again for indices 1 to 3.
        /// </summary>
        private void EnableDisableRefDevControls(bool isEnabled)
        {
            generalTabPage.chkUseReferenceDevice.Enabled = isEnabled;
            if (isEnabled == false)
            {
                generalTabPage.chkUseReferenceDevice.Checked = isEnabled;
            }
            OnCheckRefDeviceBrowserButton();
        }
        /// <summary>
        /// Upper bounds are the active screen size minus one, so coordinates stay on the screen: an
        /// 800 by 480 screen gives X 0 to 799 and Y 0 to 479. The range is left unchanged when
        /// disabling.
        /// </summary>
        private void EnableDisablePointXAndY(bool isEnabled)
        {
            generalTabPage.lblCoordinateX.Enabled = isEnabled;
            generalTabPage.lblCoordinateY.Enabled = isEnabled;
            generalTabPage.ipCoordinateX.Enabled = isEnabled;
            generalTabPage.ipCoordinateY.Enabled = isEnabled;

            if (isEnabled)
            {
                generalTabPage.ipCoordinateX.MinValue = minCoordinateXY;
                generalTabPage.ipCoordinateX.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(WNVManager.Default.ActiveScreen.GetComponent().Type).Width - 1;
                generalTabPage.ipCoordinateY.MinValue = minCoordinateXY;
                generalTabPage.ipCoordinateY.MaxValue = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(WNVManager.Default.ActiveScreen.GetComponent().Type).Height - 1;
            }
        }
        /// <summary>
        /// Index 1 uses 3000 as the upper bound and indices 2 and 3 use 3015; other indices keep
        /// the previous bound. The range is applied only when enabling, so index 2 gives 1 to 3015.
        /// </summary>
        private void EnableDisableScreenType(bool isEnabled)
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 1:
                    {
                        maximumAllowedScreens = maxScreenforSwitchToBaseScreen;
                        break;
                    }
                case 2:
                case 3:
                    {
                        maximumAllowedScreens = maxScreenforPopUpScreen;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            generalTabPage.lblScreenNo.Enabled = isEnabled;
            generalTabPage.ipScreenNoInput.Enabled = isEnabled;

            if (isEnabled)
            {
                generalTabPage.ipScreenNoInput.MinValue = minScreenNoValue;
                generalTabPage.ipScreenNoInput.MaxValue = maximumAllowedScreens;
            }
        }

        /// <summary>
        /// Registers each device address entered in this dialog, plus the security device, through
        /// CheckAndAddNewSymbolForDisplayDevice, then the devices of both trigger condition sets.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.viewSwitchingMethodDeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtReferenceDevice.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtUseRefDeviceX.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtUseRefDeviceY.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(storeSecuritySettingsTopDevice);
            CheckAndAddTrigerConditionDevices();
            CheckAndAddTrigerConditionDevicesForVisibleCondition();
        }

        /// <summary>
        /// Tab index 0 refreshes the General tab text buttons; index 2 is the label tab.
        /// </summary>
        protected virtual void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            switch (partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
            {
                case 0:
                    EnabledDisableOnOffTextBtn();
                    break;

                case 2:    // Label tab selected
                    // No-image mode has no labels, so the label tab is disabled and both text IDs
                    // and labels are cleared in the CDC.
                    if (cdc_LocalCopy.ViewMode == eViewMode.E_NOIMAGE)
                    {
                        registrationTextPropertiesTabPage.Enabled = false;
                        registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                        registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                        registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                        cdc_LocalCopy.OFFTextID = 0L;
                        cdc_LocalCopy.ONTextID = 0L;
                        cdc_LocalCopy.OFFLabel = string.Empty;
                        cdc_LocalCopy.ONLabel = string.Empty;
                        registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
                    }
                    else
                    {
                        registrationTextPropertiesTabPage.Enabled = true;
                    }

                    // Brings the label boxes up to date with labels set by the on/off text buttons
                    // on the General tab.
                    if (registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text != cdc_LocalCopy.OFFLabel)
                    {
                        registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = cdc_LocalCopy.OFFLabel;
                    }

                    if (registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text != cdc_LocalCopy.ONLabel)
                    {
                        registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = cdc_LocalCopy.ONLabel;
                    }
					break;
            }
        }
        /// <summary>
        /// Stored as short; the input range set by EnableDisablePointXAndY keeps values inside the
        /// screen.
        /// </summary>
        private void ipCoordinateY_ValueChanged(object sender, System.EventArgs e)
        {
            cdc_LocalCopy.CoordY = (short)generalTabPage.ipCoordinateY.Value;
        }

        private void ipCoordinateX_ValueChanged(object sender, System.EventArgs e)
        {
            cdc_LocalCopy.CoordX = (short)generalTabPage.ipCoordinateX.Value;
        }

        /// <summary>
        /// Values above 3015 are put back to 1, with the handler detached during the reset so
        /// setting the value does not run it again. Exceptions are logged rather than thrown.
        /// </summary>
        private void ipScreenNoInput_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                cdc_LocalCopy.ScreenNo = (short)generalTabPage.ipScreenNoInput.Value;
                if ((short)generalTabPage.ipScreenNoInput.Value > maxScreenforPopUpScreen)
                {
                    this.generalTabPage.ipScreenNoInput.ValueChanged -= new System.EventHandler(this.ipScreenNoInput_ValueChanged);
                    this.generalTabPage.ipScreenNoInput.Value = minScreenNoValue;
                    this.generalTabPage.ipScreenNoInput.ValueChanged += new System.EventHandler(this.ipScreenNoInput_ValueChanged);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            } 
        }


        /// <summary>
        /// The three view switching options share this handler and are told apart by name. The
        /// button and device options keep the image type and change any other type, including the
        /// only-text type set by no-image, to outline; no-image sets only-text. Any change marks
        /// advanced properties as visited.
        /// </summary>
        protected void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.CheckBoxX chkBox = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            IsAdvancedPropVisited = true;
            if (chkBox.Name == generalTabPage.viewSwitchingMethodButtonRb.Name)
            {
                this.SetButtonState();
                cdc_LocalCopy.ImageType = eImageType.enImage == cdc_LocalCopy.ImageType ? eImageType.enImage : eImageType.enOutline;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (chkBox.Name == generalTabPage.viewSwitchingMethodNoImageRb.Name)
            {
                this.SetNoImageState();
                cdc_LocalCopy.ImageType = eImageType.enOnlyText;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (chkBox.Name == generalTabPage.viewSwitchingMethodDeviceRb.Name)
            {
                this.SetDeviceState();
                cdc_LocalCopy.ImageType = eImageType.enImage == cdc_LocalCopy.ImageType ? eImageType.enImage : eImageType.enOutline;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }

            // Applies the label reset as soon as no-image is chosen, the same reset the label tab
            // performs when it is opened.
            if (cdc_LocalCopy.ViewMode == eViewMode.E_NOIMAGE)
            {
                registrationTextPropertiesTabPage.Enabled = false;
                registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                cdc_LocalCopy.OFFTextID = 0L;
                cdc_LocalCopy.ONTextID = 0L;
                cdc_LocalCopy.OFFLabel = string.Empty;
                cdc_LocalCopy.ONLabel = string.Empty;
                registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
            }
            else
            {
                if (registrationTextPropertiesTabPage != null)
                {
                    registrationTextPropertiesTabPage.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Copies the part name into the OFF label, asking first only when a label is already set.
        /// </summary>
        protected void OffTextBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cdc_LocalCopy.OFFLabel))
            {
                cdc_LocalCopy.OFFLabel = cdc_LocalCopy.PartName;
            }
            else if (MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                cdc_LocalCopy.OFFLabel = cdc_LocalCopy.PartName;
            }
        }

        /// <summary>
        /// Copies the part name into the ON label, asking first only when a label is already set.
        /// </summary>
        protected void OnTextBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cdc_LocalCopy.ONLabel))
            {
                cdc_LocalCopy.ONLabel = cdc_LocalCopy.PartName;
            }
            else if (MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                cdc_LocalCopy.ONLabel = cdc_LocalCopy.PartName;
            }
        }

        /// <summary>
        /// Lets the user edit the security device again; errors are logged and the dialog stays
        /// open.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayStoreGroupNameToDeviceAddressDlg();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            } 
        }

        /// <summary>
        /// Opens the device selection dialog for the text box that matches the clicked button: word
        /// devices for the reference screen and coordinates, bit devices for the view switching
        /// device.
        /// </summary>
        private void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Control c = sender as ButtonX;
              
                if (c.Name == generalTabPage.btnReferenceDevice.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.txtReferenceDevice, "WORD_R_RW");
                    IsAdvancedPropVisited = true;
                }
                if (c.Name == generalTabPage.btnUseRefDeviceX.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.txtUseRefDeviceX, "WORD_R_RW");
                    IsAdvancedPropVisited = true;
                }
                if (c.Name == generalTabPage.btnUseRefDeviceY.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.txtUseRefDeviceY, "WORD_R_RW");
                    IsAdvancedPropVisited = true;
                }
                if (c.Name == generalTabPage.viewSwitchingMethodDeviceBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW");
                    IsAdvancedPropVisited = true;
                }

            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            } 
        }

        /// <summary>
        /// A new action writes its command first. It then resets the screen number to 1 and the
        /// coordinates to 0, each raising its ValueChanged handler into the CDC, unticks the
        /// reference device, re-applies the enable rules and, for user account settings, opens the
        /// group-name dialog.
        /// </summary>
        private void actionModeCmbBx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.SetActionModeInCDC();
                generalTabPage.ipCoordinateX.Value = 0;
                generalTabPage.ipCoordinateY.Value = 0;
                generalTabPage.ipScreenNoInput.Value = 1;
                generalTabPage.chkUseReferenceDevice.Checked = false;
                SetPropertiesOfScreenNoControls();
                SetPropertiesOfXYCoordinateControls();
                SetPropertiesOfUseRefDeviceControls();
                SetPropertiesOfUseRefDeviceXYControls();
                DisplayStoreGroupNameToDeviceAddressDlg();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            } 
        }

        /// <summary>
        /// A user toggle counts as an advanced edit, so OK runs the basic-mode check.
        /// </summary>
        private void chkUseRefDeviceCoordinateXY_CheckedChanged(object sender, System.EventArgs e)
        {
            IsAdvancedPropVisited = true;
            OnCheckRefDeviceXBrowserButton();
        }

        /// <summary>
        /// A user toggle counts as an advanced edit, so OK runs the basic-mode check.
        /// </summary>
        private void chkUseReferenceDevice_CheckedChanged(object sender, System.EventArgs e)
        {
            IsAdvancedPropVisited = true;
            OnCheckRefDeviceBrowserButton();
        }

        /// <summary>
        /// After the base handler runs, the controls are re-applied from whatever CurrentMode now
        /// holds.
        /// </summary>
        protected virtual void BtnAdvancedBasic_Click(object sender, System.EventArgs e)
        {
            base.BtnAdvancedBasic_Click();
                this.SetCurrentModeOnUI();
        }

        protected virtual void MultiCommandButtonPropertiesDialog_Shown(object sender, System.EventArgs e)
        {
            if (isFocusScreenNo)
            {
                 generalTabPage.ipScreenNoInput.Focus();
            }
        }

        /// <summary>
        /// Only turns security functions on. When they are off, they become on if the command is
        /// user account settings, then the security group tree is reset and the change-group button
        /// follows the flag; when already on, nothing changes.
        /// </summary>
        protected void UpdateUseSecurityFunctions(GotoScreenButtonCDC commmand)
        {       
                 if (!UserManagerCDC.Instance.UseSecurityFunctions)
                {
                    //When Goto screen button is added to the screens, enable This
                    UserManagerCDC.Instance.UseSecurityFunctions = (commmand.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN);
                    WNVManager.Default.ProjectWindowTreeManager.ResetSecurityGroup();
                    WNVScreenEntityManager.Default.MainForm.nvOption.btnChangeSecurityGroup.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
                }
        }
        /// <summary>
        /// Commits the dialog. Nothing is written to the component unless validation passes and
        /// m_ValidateChild is true after base.OnBtnOkClick; otherwise the dialog stays open. Device
        /// text is copied into the CDC before devices are registered, and the working copy is
        /// assigned to the component before security data is updated from it.
        /// </summary>
        protected virtual void BtnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool isDeviceNameToBeKeptEmpty = false;
                //variable to keep track and enable the pressing of ok button
                bool isDeviceValid = true;
                ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty,ref isDeviceValid);

                if (isDeviceValid)
                {
                    base.OnBtnOkClick();

                    if (m_ValidateChild)
                    {
                        cdc_LocalCopy.IsModified = true;
                        SetDeviceAddressValuesFromTextBoxToCDC();
                        AddDevicesToSymbolTable();
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                        // The font modified flags are cleared after the image and last-selected
                        // properties have been set.
                        if (newPartLabelCDC.WinFontOFFCDC.IsModified)
                        {
                            newPartLabelCDC.WinFontOFFCDC.IsModified = false;
                        }
                        if (newPartLabelCDC.WinFontONCDC.IsModified)
                        {
                            newPartLabelCDC.WinFontONCDC.IsModified = false;
                        }
                        cdc_LocalCopy.IsPopupScreenExist = false;
                        WNVScreenEntityManager.Default.SetPopupScreenFrameForGotoScreen(cdc_LocalCopy);
                        if (newPartLabelCDC.ImageType == eImageType.enOutline)
                        {
                            UpdatePartList();
                        }
                        
                        // Commit point: the component now holds the working copy itself. Geometry
                        // follows its points, so start 10,20 and end 110,60 give width 100 and
                        // height 40.
                        selectedComponent.partDataCDC = cdc_LocalCopy;
                        selectedComponent.StartPoint = new Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                        selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                        selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;
                        /* Maintain the same layerOrderFrontBack values without changing  */
                        selectedComponent.LayerOrder = this.layerOrderFrontBack;
                        WNVScreenEntityManager.Default.SetPopUpScreenFrameSize();
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        //Update security tab data in component
                        base.UpdateSecurityTabDataInComponent(this.selectedComponent.partDataCDC, IsShowInputColumn);
                        UpdateUseSecurityFunctions(cdc_LocalCopy);
                        base.UpdateStoreSecuritySettingsTopDevice();

                        // Marks a completed OK on the committed data.
                        this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;

                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        //Refresh Security Group and Device Holder Settings control values in Screen window.
                        WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(UserManagerCDC.Instance);
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and leaves the dialog open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            } 
        }

        /// <summary>
        /// Closing without OK drops cdc_LocalCopy, so the component keeps its data.
        /// </summary>
        protected void BtnCancel_Click(object sender, System.EventArgs e)
        {
            partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Saves the name through SavePartName, then sets the text buttons: both off for only-text
        /// or an empty name, otherwise EnabledDisableOnOffTextBtn decides.
        /// </summary>
        protected void PartNameTxtBx_TextChanged(object sender, System.EventArgs e)
        {
            SavePartName(generalTabPage.partNameTxtBx);
            if (cdc_LocalCopy.ImageType == eImageType.enOnlyText)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
            }
            else if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                EnabledDisableOnOffTextBtn();
            }
        }

        /// <summary>
        /// Converts each device text box into the form stored in the CDC through
        /// GetDeviceAddressForCDCValues.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            cdc_LocalCopy.SUseRefDevice = GetDeviceAddressForCDCValues(generalTabPage.txtReferenceDevice);
            cdc_LocalCopy.SUseRefDeviceX = GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceX);
            cdc_LocalCopy.SUseRefDeviceY = GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceY);
            cdc_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(generalTabPage.viewSwitchingMethodDeviceTxtBx);
        }

        /// <summary>
        /// Round trip: the boxes are first read into the CDC and then written back through
        /// UpdateTextBoxValues, so they show the CDC form of what was typed.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();

            UpdateTextBoxValues(generalTabPage.txtReferenceDevice, cdc_LocalCopy.SUseRefDevice);
            UpdateTextBoxValues(generalTabPage.txtUseRefDeviceX, cdc_LocalCopy.SUseRefDeviceX);
            UpdateTextBoxValues(generalTabPage.txtUseRefDeviceY, cdc_LocalCopy.SUseRefDeviceY);
            UpdateTextBoxValues(generalTabPage.viewSwitchingMethodDeviceTxtBx, cdc_LocalCopy.SReferenceOrTriggerDevice);
        }
#endregion

    }
}
