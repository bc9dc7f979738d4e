/*
 * Runs the modal properties dialog for a picture display part. The constructor clones the selected
 * component's PictureDisplayCDC, and Init builds the General, View, Trigger Condition, Option,
 * optional Security and Comment tabs, wires the handlers and loads the clone into the controls.
 * Init then blocks in ShowDialog until the dialog closes. Edits made in this class go into the
 * clone, which newPartLabelCDC shares, and into a separate working list of per-row picture IDs, so
 * Cancel just closes and the component keeps its original partDataCDC. One button toggles basic
 * and advanced mode, which shows or hides the dynamic position and size controls and the Trigger
 * Condition and Option tabs. On OK a chain of checks gated by m_ValidateChild runs; if nothing
 * stops it, devices are registered, the controls are written into the clone, and the clone becomes
 * the component's partDataCDC along with its new position and size.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.Properties;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.PictureManager;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using DialogResult = System.Windows.Forms.DialogResult;

namespace WindOINV3.DialogEventHandlers {
    /// <summary>
    /// Builds on PartObjectPropertiesDlgHandler, whose dialog, tab items, initial and new CDCs,
    /// m_ValidateChild, IsAdvancedPropVisited and helper methods it uses. Because Init ends with
    /// ShowDialog, the whole dialog is shown, edited and closed while a constructor is still
    /// running.
    /// </summary>
    internal class PictureDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler {
        /// <summary>
        /// Format for each row label in the settings list: the row index, then the picture name or
        /// the unregistered text. For example, row 3 holding a picture named Valve reads
        /// pic3-Valve.
        /// </summary>
        private const string PICTURE_TEXT = "pic{0}-{1}";
        private PictureDisplayGeneralTabPage pictureDisplayGeneralTabPage;
        private PictureDisplayViewTabPage pictureDisplayViewTabPage;
        private string dialogTitleStr = XMLResourceManager.Default.GetMLString("WNV_PICTURE_DISPLAY_PROPERTIES_DIALOG_TITLE_50");
        private TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// The part being edited. It is cast from the constructor argument and, after a successful
        /// OK, receives the edited clone as its partDataCDC together with new points, size and
        /// layer order.
        /// </summary>
        private PartObjectComponent selectedComponent;

        //This is used to store the temporary copy of the PictureDisplayInfo
        private PictureDisplayCDC pictureDisplayCDC_LocalCopy;

        /// <summary>
        /// Warning that ValidationForKeepingDeviceOrPictureEmpty shows when no row of the working
        /// list holds a nonzero picture ID.
        /// </summary>
        private string errMessageNoPictureSet = XMLResourceManager.Default.GetMLString("WNV_PICTURE_DISPLAY_PROPERTIES_MESSAGE_VALIDATION_NO_PICTURE_SET_50");

        //used to refresh the properties dialog.
        private PictureInfoCDC pictureInformation;

        //This is clone copy of orginal picuredisplayCDC
        private PictureDisplayCDC pictureDisplayCDC_Original;
        private ISymbolTable symbolTable;
        /// <summary>
        /// Number of rows the settings list shows for the current switching method: 16 for bit and
        /// 200 otherwise. It limits the Down button and decides how far settingsPictureIDList is
        /// trimmed on save.
        /// </summary>
        private int currentSettingsRowCount;
        /// <summary>
        /// Working copy of the per-row picture IDs, where zero marks a row without a picture. It is
        /// padded with zeros as the row count requires, is not shortened before save, and reaches
        /// the clone only when SaveDataOnViewTabPage assigns it back.
        /// </summary>
        private List<ushort> settingsPictureIDList;
        /// <summary>
        /// Label text for rows whose ID is zero or does not resolve to a registered picture.
        /// </summary>
        private string pictureUnregistered = XMLResourceManager.Default.GetMLString("WNV_PICTURE_DISPLAY_PROPERTIES_VIEW_SETTINGS_UNREGISTER_50");

        public PictureDisplayPropertiesDlgHandler() {
            Init();
        }
       
        /// <summary>
        /// This constructor will call when false graphics shape is selected.
        /// </summary>
        /// <param name="component"></param>
        public PictureDisplayPropertiesDlgHandler(Common.IComponent component) {
            // The argument must be a PartObjectComponent whose partDataCDC is a PictureDisplayCDC.
            // Otherwise the cast here or the Clone call below throws before any dialog exists.
            selectedComponent = (PartObjectComponent)component;

            //Set the unique Id on the screen
            this.entityID = selectedComponent.EntityID;

            //Set the layer order on the screen which is the screen's Z orded
            this.layerOrderFrontBack = selectedComponent.LayerOrder;

            // All edits go to this clone, so the component's own data stays as it was until OK
            // replaces it.
            pictureDisplayCDC_LocalCopy = (PictureDisplayCDC)(((ShapeComponent)selectedComponent).partDataCDC as Common.CDC.DataDisplayCDC.PictureDisplayCDC).Clone();
            // This field holds the component's own instance by reference; no copy is made.
            pictureDisplayCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as Common.CDC.DataDisplayCDC.PictureDisplayCDC;

            // initialPartLabelCDC is a second clone kept as the unedited snapshot. newPartLabelCDC
            // is the same object as the local copy, so base-class code that reads newPartLabelCDC
            // sees every change made here, and SaveDataOnViewTabPage passes both objects to
            // SetImageProperties.
            this.initialPartLabelCDC = (PictureDisplayCDC)pictureDisplayCDC_LocalCopy.Clone();
            this.newPartLabelCDC = pictureDisplayCDC_LocalCopy;
            this.newPartLabelCDC.EntityType = eEntityType.E_PICTUREDISPLAY;

            Init();
        }

        /// <summary>
        /// Builds the tabs in order, then subscribes the handlers before SetDialogInfo, so loading
        /// the stored values fires the change handlers that enable, disable and clear dependent
        /// controls. It ends by showing the dialog modally, and nothing after ShowDialog runs until
        /// the dialog closes.
        /// </summary>
        private void Init() {
            /// Set the dialog title string
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = dialogTitleStr;
            symbolTable = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            // The factory picks the dialog class from DialogType, so the assignment on the line
            // above must come before CreateDialog.
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            pictureDisplayGeneralTabPage = new PictureDisplayGeneralTabPage();
            
            // Lock length = 20 in V3
            pictureDisplayGeneralTabPage.partNameTxtBx.MaxByteLength = 20;

            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through ref parameters, so
            // the tab item can be used only after this call.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, pictureDisplayGeneralTabPage);
            this.generalTbItem.Text = this.generalTabTitleString; //"General";
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            
            //As this section is for Device IME mode alone, adding it here.
            SetDeviceImeModeFromAutoChangeIME();

            // The View tab must exist before InitViewTab fills it. Because InitViewTab runs before
            // SetDialogInfo, the settings list is first built from the stored switching method and
            // then rebuilt if loading the radio buttons changes that method.
            pictureDisplayViewTabPage = new PictureDisplayViewTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, pictureDisplayViewTabPage);
            viewTbItem.Text = viewTabTitleString;

            //adding view tab page to dialog
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);

            //view tab
            InitViewTab();

            // Turns on the protected DoubleBuffered property of the settings list view through
            // reflection, because the property cannot be set from outside the control. The list is
            // cleared and refilled with 16 or 200 rows whenever the switching method changes.
            Type dgvType = pictureDisplayViewTabPage.settingsListView.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(pictureDisplayViewTabPage.settingsListView, true, null);

            //trigger condition
            AddTriggerConditionTabToPropertiesDlg();
            // Must run after AddTriggerConditionTabToPropertiesDlg, which provides the
            // triggerConditionPropertiesTabPage whose labels are hidden here.
            InitPictureDisplayTriggerConditionTab();
            MultiLanguage.Default.UpdateControlText(this.triggerConditionTbCtrlPanel);

            //Option
            optionPropertiesTabPage = new CommonOptionPropertiesTabPage();
            CreateTabPage(ref optionTbItem, ref optionTbCtrlPanel, optionPropertiesTabPage);
            this.optionTbItem.Text = optionTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(optionTbItem);

            //calling OptionTabInit() to check for selected fomat
            InitOptionTab();
            
            // The Option tab is built and initialised by InitOptionTab even in basic mode and only
            // then removed, so BtnAdvancedBasic_Click can add the ready tab back later. This check
            // reads the mode as stored, before SetDialogInfo maps a stored MAX to basic.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
                this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);

            MultiLanguage.Default.UpdateControlText(this.optionTbCtrlPanel);

            //Security
            if (UserManagerCDC.Instance.UseSecurityFunctions)
                AddSecurityTabToPropertiesDlg();

            //Comment
            AddCommentTabToPropertiesDlg();

            pictureDisplayViewTabPage.Refresh();
            triggerConditionPropertiesTabPage.Refresh();
            partObjectPropertiesDialog.tabControl1.Refresh();
            //Subscribe all the event handlers 
            SubscribeEvents();

            //Set the value on the dialog
            SetDialogInfo();
            // Cleared before the dialog opens, so the basic-mode confirmation on OK is asked only
            // after the user switches from advanced to basic during this dialog.
            IsAdvancedPropVisited = false;
            // Called once every tab has been added and just before ShowDialog blocks.
            base.SetSelectedTab(selectedComponent);
            // Modal: the constructor returns only after OK, Cancel or a window close ends the
            // dialog, and OnFormClosed then releases the preview image.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Gives the five device text boxes on the General tab the IME mode returned by
        /// GetImeModeFromAutoChangeIME. The part name box keeps its own mode.
        /// </summary>
        protected void SetDeviceImeModeFromAutoChangeIME() {
            ImeMode tempImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.ImeMode = tempImeMode;
            pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx.ImeMode = tempImeMode;
            pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx.ImeMode = tempImeMode;
            pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx.ImeMode = tempImeMode;
            pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx.ImeMode = tempImeMode;
        }

        /// <summary>
        /// Copies the local copy into the General tab, and the order of steps matters. The radio
        /// button and check boxes are set before their text boxes and the interval, because their
        /// CheckedChanged handlers clear the trigger device, reset the interval to its minimum,
        /// uncheck repeat or empty the dynamic device boxes. Writing the stored values afterwards
        /// restores them.
        /// </summary>
        private void SetDialogInfo() {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            pictureDisplayGeneralTabPage.partNameTxtBx.Text = pictureDisplayCDC_LocalCopy.PartName;
            // An unknown switching method falls through to bit. When a radio's state changes,
            // SwitchingMethodCheckedChanged writes the method back to the local copy and rebuilds
            // the settings list with 16 or 200 rows.
            switch (pictureDisplayCDC_LocalCopy.SwitchingMethod) {
                case eSwitchingMethod.E_VALUE:
                    pictureDisplayGeneralTabPage.switchingMethodValueRb.Checked = true;
                    break;
                case eSwitchingMethod.E_FIXED_PERIOD_SWITCHING_METHOD:
                    pictureDisplayGeneralTabPage.switchingMethodFixedPeriodRb.Checked = true;
                    break;
                case eSwitchingMethod.E_BIT:
                default:
                    pictureDisplayGeneralTabPage.switchingMethodBitRb.Checked = true;
                    break;
            }
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx, pictureDisplayCDC_LocalCopy.TriggerDevice);
            pictureDisplayGeneralTabPage.intervalIntegerInput.Value = pictureDisplayCDC_LocalCopy.Interval;
            SetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.switchingMethodRepeatChkBx, pictureDisplayCDC_LocalCopy.Repeat);
            SetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.flashChkBx, pictureDisplayCDC_LocalCopy.Flash);
            SetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.dynamicPositionChkBx, pictureDisplayCDC_LocalCopy.DynamicPosition);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicPostionXDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicPostionYDevice);
            SetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.dynamicSizeChkBx, pictureDisplayCDC_LocalCopy.DynamicSize);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicSizeWDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicSizeHDevice);
            SetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.chkDynamicRotation, pictureDisplayCDC_LocalCopy.DynamicRotation);
            // The Edit button is set here as well, because ChkDynamicRotation_CheckedChanged fires
            // only when the checked state actually changes.
            pictureDisplayGeneralTabPage.btnEdit.Enabled = pictureDisplayGeneralTabPage.chkDynamicRotation.Checked;
            // By default in basic mode
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.MAX)
                pictureDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            // A stored MAX counts as having no mode and becomes basic just above, so
            // SetCurrentModeOnUI sees basic or advanced here.
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// In advanced mode this shows the dynamic position and size controls and check boxes; in
        /// basic mode it hides them. The mode button is labelled with the mode it will switch to.
        /// Any other mode value leaves the controls as they are.
        /// </summary>
        private void SetCurrentModeOnUI() {
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE) {
                //setting text for adavanced button
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;

                //Hide advanced control
                pictureDisplayGeneralTabPage.dynamicPositionGroupPanel.Visible = false;
                pictureDisplayGeneralTabPage.dynamicPositionChkBx.Visible = false;
                pictureDisplayGeneralTabPage.dynamicSizeGroupPanel.Visible = false;
                pictureDisplayGeneralTabPage.dynamicSizeChkBx.Visible = false;
            }
            else if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE) {
                //setting text for basic button
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;

                //Show advanced controls
                pictureDisplayGeneralTabPage.dynamicPositionGroupPanel.Visible = true;
                pictureDisplayGeneralTabPage.dynamicPositionChkBx.Visible = true;
                pictureDisplayGeneralTabPage.dynamicSizeGroupPanel.Visible = true;
                pictureDisplayGeneralTabPage.dynamicSizeChkBx.Visible = true;
            }
        }

        /// <summary>
        /// The Ok button is bound to this class's own BtnOk_Click, declared with new to hide the
        /// inherited one. The three radio buttons share one handler, and so do the five device
        /// browse buttons, which DeviceBtn_Click tells apart by control name.
        /// </summary>
        private void SubscribeEvents() {
            partObjectPropertiesDialog.btnOk.Click += BtnOk_Click;
            partObjectPropertiesDialog.btnCancel.Click += BtnCancel_Click;
            partObjectPropertiesDialog.btnAdvancedBasic.Click += BtnAdvancedBasic_Click;

            pictureDisplayGeneralTabPage.switchingMethodBitRb.CheckedChanged += SwitchingMethodCheckedChanged;
            pictureDisplayGeneralTabPage.switchingMethodValueRb.CheckedChanged += SwitchingMethodCheckedChanged;
            pictureDisplayGeneralTabPage.switchingMethodFixedPeriodRb.CheckedChanged += SwitchingMethodCheckedChanged;
            pictureDisplayGeneralTabPage.intervalIntegerInput.Leave += IntegerInput_Leave;

            pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceBtn.Click += DeviceBtn_Click;
            pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceBtn.Click += DeviceBtn_Click;
            pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceBtn.Click += DeviceBtn_Click;
            pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceBtn.Click += DeviceBtn_Click;
            pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceBtn.Click += DeviceBtn_Click;
            pictureDisplayGeneralTabPage.dynamicPositionChkBx.CheckedChanged += DynamicPositionChkBxCheckedChanged;
            pictureDisplayGeneralTabPage.dynamicSizeChkBx.CheckedChanged += DynamicSizeChkBxCheckedChanged;
            pictureDisplayGeneralTabPage.chkDynamicRotation.CheckedChanged += ChkDynamicRotation_CheckedChanged;
            pictureDisplayGeneralTabPage.btnEdit.Click += BtnEdit_Click;
            
            this.partObjectPropertiesDialog.FormClosed += OnFormClosed;
        }

        /// <summary>
        /// Releases the preview bitmap however the dialog is closed.
        /// </summary>
        private void OnFormClosed(object sender, EventArgs e) {
            DisposeBitmapObject();
        }

        /// <summary>
        /// Save data on click on Ok Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private new void BtnOk_Click(object sender, EventArgs e) {
            // Any exception thrown while validating or saving is logged in the catch below and not
            // rethrown, and the dialog stays open.
            try {
                /*
                 * This function will check whether all validations are passing or not.
                 * If all validations are passing then only dialog will close
                 */
                m_ValidateChild = true;
                // The steps form a chain. The mode and General tab checks return false to stop at
                // once, while OnBtnOkClick and ValidationForKeepingDeviceOrPictureEmpty clear
                // m_ValidateChild when the user answers No to a warning. A Yes answer keeps the
                // flag true and lets saving go on.
                if (ValidationsOnOkButton()) {
                    OnBtnOkClick(); //For Common Basic Advanced Mode Validations
                    if (m_ValidateChild) {
                        // Only the m_ValidateChild flag this call may clear decides whether saving
                        // continues.
                        ValidationForKeepingDeviceOrPictureEmpty();
                    }
                    if (m_ValidateChild) {
                        // Order matters here. Devices are registered from the text boxes and the
                        // local copy before SaveDataOnGeneralTabPage clears the rotation device
                        // names when rotation is off. SaveDataOnViewTabPage also writes the points
                        // into the clone before they are read below.
                        AddDevicesToSymbolTable();
                        SaveDataOnGeneralTabPage();
                        SetDeviceAddressValuesFromTextBoxToCDC();
                        SaveDataOnViewTabPage();
                        
                        // From here on the component holds the clone itself, so any later change
                        // to pictureDisplayCDC_LocalCopy also reaches the component.
                        selectedComponent.partDataCDC = pictureDisplayCDC_LocalCopy;
                        
                        selectedComponent.StartPoint = new Point(pictureDisplayCDC_LocalCopy.ptStart.X, pictureDisplayCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(pictureDisplayCDC_LocalCopy.ptEnd.X, pictureDisplayCDC_LocalCopy.ptEnd.Y);

                        //Component width and Height should not be zero. This will effect all the other components in Canvas. So here we are explicitly setting comp width to 1.
                        selectedComponent.Width = pictureDisplayCDC_LocalCopy.ptEnd.X - pictureDisplayCDC_LocalCopy.ptStart.X + 1;
                        // Points are inclusive, so size adds 1. For example, start X 10 and view
                        // width 50 give end X 59 and a component width of 59 - 10 + 1 = 50.
                        selectedComponent.Height = pictureDisplayCDC_LocalCopy.ptEnd.Y - pictureDisplayCDC_LocalCopy.ptStart.Y + 1;
                        // Writes back the layer order that the constructor read from the
                        // component.
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        // Set only on this path, so the flag is true only after the dialog
                        // accepted and saved the data.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        // Passes the trigger condition manager's TempRegTrigCondtnMap to the
                        // screen entity manager, and only after the part data has been saved.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);

                        // Close is reached only when m_ValidateChild stayed true through every
                        // step. Every other path leaves the dialog open for correction.
                        partObjectPropertiesDialog.Close();
                    }
                    
                }
            }
            catch (Exception exec) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exec.Message, exec.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The basic-mode confirmation runs only when IsAdvancedPropVisited is set. The General tab
        /// checks run only if that confirmation was skipped or accepted.
        /// </summary>
        private bool ValidationsOnOkButton() {
            bool retVal = true;
            if (IsAdvancedPropVisited)
                retVal = ValidationsForAdvancedAndBasicMode();
            if(retVal)
                retVal = ValidationsForGeneralTabPage();
            return retVal;
        }

        /// <summary>
        /// Used when the user left advanced mode during this dialog. If the part is now basic, the
        /// user is asked to confirm. OK clears every advanced setting in the local copy and on the
        /// check boxes, resets the trigger condition and Option tabs, and clears
        /// IsAdvancedPropVisited so the question is not asked again. Cancel returns false and keeps
        /// the dialog open. If the user switched back to advanced, nothing is asked and true is
        /// returned.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode() {
            bool retVal = true;
            // Checking for mode change.
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE) {
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    retVal = true;
                    //Temp values to false
                    pictureDisplayCDC_LocalCopy.DynamicPosition = eCheckState.E_UNCHECKED;
                    pictureDisplayCDC_LocalCopy.DynamicPostionXDevice = string.Empty;
                    pictureDisplayCDC_LocalCopy.DynamicPostionYDevice = string.Empty;
                    pictureDisplayCDC_LocalCopy.DynamicSize = eCheckState.E_UNCHECKED;
                    pictureDisplayCDC_LocalCopy.DynamicSizeWDevice = string.Empty;
                    pictureDisplayCDC_LocalCopy.DynamicSizeHDevice = string.Empty;
                    // Unchecking these boxes fires their handlers, which disable and empty the
                    // dynamic device text boxes, so the later save also writes empty devices.
                    pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked = false;
                    pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked = false;

                    //For Trigger condition
                    ResetTriggerConditionSettings();
                    // The radio button and the CDC value are both set, so the Trigger Condition
                    // tab and the saved data agree.
                    triggerConditionPropertiesTabPage.rdNotUpdatePictureDisplay.Checked = true;
                    pictureDisplayCDC_LocalCopy.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.NotUpdatePartObject;
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks the devices on the General tab and the rotation devices chosen in the rotation
        /// dialog, stopping at the first failure after a message has been shown. The trigger device
        /// is checked only when its box is enabled, which it is not for fixed-period switching, and
        /// only when the box is not empty. Whether that box is empty is handled later by
        /// ValidationForKeepingDeviceOrPictureEmpty.
        /// </summary>
        private bool ValidationsForGeneralTabPage() {
            if (pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Enabled && !string.IsNullOrEmpty(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Text)) {
                if (!ValidateSelectedDeviceNameForInvalidCase(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx, "WORD_R_RW"))
                    return false;
            }
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE) {
                // For each dynamic device box the empty check runs first. Because || stops at the
                // first true operand, the name check runs only on a non-empty box, so at most one
                // message appears per OK.
                if (pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked) {
                    // Checking empty device
                    if (!ValidationForDeviceEmpty(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx)
                        || !ValidateSelectedDeviceNameForInvalidCase(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx, "WORD_R_RW")) {
                        return false;
                    }
                    if (!ValidationForDeviceEmpty(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx)
                        || !ValidateSelectedDeviceNameForInvalidCase(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx, "WORD_R_RW")) {
                        return false;
                    }
                }
                if (pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked) {
                    if (!ValidationForDeviceEmpty(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx)
                        || !ValidateSelectedDeviceNameForInvalidCase(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx, "WORD_R_RW")) {
                        return false;
                    }
                    if (!ValidationForDeviceEmpty(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx)
                        || !ValidateSelectedDeviceNameForInvalidCase(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx, "WORD_R_RW")) {
                        return false;
                    }
                }
                // Rotation devices exist only in the local copy, filled by the rotation dialog, so
                // they are passed as strings, and a failure focuses the Edit button. Value range,
                // angle range and center point devices are required only when their method is
                // E_DEVICE_MINMAX. Unlike the text boxes above, they get an empty check here and
                // no name check.
                if (pictureDisplayGeneralTabPage.chkDynamicRotation.Checked) {
                    if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.SourceDeviceName)) {
                        return false;
                    }
                    if (pictureDisplayCDC_LocalCopy.ValueRangeMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.ValueRangeMinDeviceName)) {
                            return false;
                        }
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.ValueRangeMaxDeviceName)) {
                            return false;
                        }
                    }
                    if (pictureDisplayCDC_LocalCopy.AngleRangeMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.AngleRangeStartDeviceName)) {
                            return false;
                        }
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.AngleRangeEndDeviceName)) {
                            return false;
                        }
                    }
                    if (pictureDisplayCDC_LocalCopy.CenterPointMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.CenterPtXDeviceName)) {
                            return false;
                        }
                        if (!ValidationForDeviceEmpty(null, pictureDisplayCDC_LocalCopy.CenterPtYDeviceName)) {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This function will check for the Device vacant and Picture settings Vacant
        /// </summary>
        /// <returns></returns>
        private bool ValidationForKeepingDeviceOrPictureEmpty() {
            // The trigger device result of ValidateSelectedDeviceNameForEmpty is negated into
            // retValue, and the no-picture warning appears only while retValue is still true.
            // Answering No clears m_ValidateChild and keeps the dialog open. Answering Yes leaves
            // the flag set, so the part is saved without a picture. retValue is false in both
            // cases.
            bool retValue = true;
            if (m_ValidateChild) {
                bool isEmpty = false; // Variable is ignored here.
                retValue = !ValidateSelectedDeviceNameForEmpty(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx, ref isEmpty);//hear combination of both condition is required.
            }
            // A picture counts as set when any entry of the working list holds a nonzero ID.
            if(!this.settingsPictureIDList.Where(picId => (picId != 0)).Any() && retValue) {
                // Switches to the View tab and focuses the list before the prompt, so the empty
                // rows are on screen while the user answers.
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                pictureDisplayViewTabPage.settingsListView.Focus();
                if (MessageBox.Show(errMessageNoPictureSet,
                    dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    m_ValidateChild = false;
                }
                retValue = false;
            }
            
            return retValue;
        }

        /// <summary>
        /// This function will check whether the user has entered the device name or not. If no device name is there then return false
        /// </summary>
        /// <param name="deviceTextBox">deviceTextBox will passed in case of device name for which we need to check validation</param>
        /// <param name="deviceName">deviceName will be passed if we have already have device name and we need to check for validation</param>
        /// <returns>Returns whether device name is vacant or not</returns>
        private bool ValidationForDeviceEmpty(TextBox deviceTextBox = null, string deviceName = null) {
            // When both arguments are given, the text box wins; when neither is given, the name is
            // empty and the check fails. On failure the General tab is selected, the empty-device
            // message is shown, and focus goes to the text box or, for a bare name, to the
            // rotation Edit button.
            bool retVal = true;
            string deviceNameToValidate = string.Empty;
            if (deviceTextBox != null) {
                deviceNameToValidate = deviceTextBox.Text;
            } else if (deviceName != null) {
                deviceNameToValidate = deviceName;
            }
            if (string.IsNullOrEmpty(deviceNameToValidate)) {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                MessageBox.Show(errorEmptyDevice, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (deviceTextBox != null) {
                    deviceTextBox.Focus();
                } else {
                    pictureDisplayGeneralTabPage.btnEdit.Focus();
                }
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This function will add the device if they are not present into Symbol Table
        /// </summary>
        private void AddDevicesToSymbolTable() {
            // The trigger device text is passed in every mode, even when the box is empty or
            // disabled for fixed period. All other devices are registered only in advanced mode
            // and only for checked features, following the same conditions as
            // ValidationsForGeneralTabPage.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Text);
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE) {
                if (pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked) {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx.Text);
                }
                if (pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked) {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx.Text);
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx.Text);
                }
                if (pictureDisplayGeneralTabPage.chkDynamicRotation.Checked) {
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.SourceDeviceName);
                    if (pictureDisplayCDC_LocalCopy.ValueRangeMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.ValueRangeMinDeviceName);
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.ValueRangeMaxDeviceName);
                    }
                    if (pictureDisplayCDC_LocalCopy.AngleRangeMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.AngleRangeStartDeviceName);
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.AngleRangeEndDeviceName);
                    }
                    if (pictureDisplayCDC_LocalCopy.CenterPointMethod == eMinMaxMode.E_DEVICE_MINMAX) {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.CenterPtXDeviceName);
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(pictureDisplayCDC_LocalCopy.CenterPtYDeviceName);
                    }
                }
                //No validation required since trigger condition will be only visible in advanced mode.
                CheckAndAddTrigerConditionDevices();
            }
        }

        /// <summary>
        /// Copies the General tab into the local copy. The switching method is not read here,
        /// because SwitchingMethodCheckedChanged writes it as soon as a radio button changes. The
        /// device boxes are copied afterwards by SetDeviceAddressValuesFromTextBoxToCDC. The
        /// interval is saved even when its input is disabled; in that case
        /// EnableDisableSwitchingMethodFixedPeriod has left it at its minimum.
        /// </summary>
        private void SaveDataOnGeneralTabPage() {
            pictureDisplayCDC_LocalCopy.PartName = pictureDisplayGeneralTabPage.partNameTxtBx.Text;
            pictureDisplayCDC_LocalCopy.Interval = pictureDisplayGeneralTabPage.intervalIntegerInput.Value;
            pictureDisplayCDC_LocalCopy.Repeat = GetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.switchingMethodRepeatChkBx);
            pictureDisplayCDC_LocalCopy.Flash = GetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.flashChkBx);
            pictureDisplayCDC_LocalCopy.DynamicPosition = GetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.dynamicPositionChkBx);
            pictureDisplayCDC_LocalCopy.DynamicSize = GetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.dynamicSizeChkBx);
            pictureDisplayCDC_LocalCopy.DynamicRotation = GetCheckedStatusofCheckboxControl(pictureDisplayGeneralTabPage.chkDynamicRotation);
            // With rotation off, every rotation setting returns to its default: empty source
            // device, data type s_WORD, custom settings off, value range and angle range fixed at
            // 0 to 360, center point fixed at 0,0, and no range or center devices. This is why
            // AddDevicesToSymbolTable runs before this method.
            if(pictureDisplayCDC_LocalCopy.DynamicRotation == eCheckState.E_UNCHECKED) {
                pictureDisplayCDC_LocalCopy.DynamicRotation = eCheckState.E_UNCHECKED;
                pictureDisplayCDC_LocalCopy.SourceDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.DataType =  eDataType.s_WORD;
                pictureDisplayCDC_LocalCopy.UseCustomSettings = eCheckState.E_UNCHECKED;
                pictureDisplayCDC_LocalCopy.ValueRangeMethod = eMinMaxMode.Fixed;
                pictureDisplayCDC_LocalCopy.ValueRangeMin = 0;
                pictureDisplayCDC_LocalCopy.ValueRangeMax = 360;
                pictureDisplayCDC_LocalCopy.ValueRangeMinDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.ValueRangeMaxDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.AngleRangeMethod = eMinMaxMode.Fixed;
                pictureDisplayCDC_LocalCopy.AngleRangeStart = 0;
                pictureDisplayCDC_LocalCopy.AngleRangeEnd = 360;
                pictureDisplayCDC_LocalCopy.AngleRangeStartDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.AngleRangeEndDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.CenterPointMethod = eMinMaxMode.Fixed;
                pictureDisplayCDC_LocalCopy.CenterPtX = 0;
                pictureDisplayCDC_LocalCopy.CenterPtY = 0;
                pictureDisplayCDC_LocalCopy.CenterPtXDeviceName = string.Empty;
                pictureDisplayCDC_LocalCopy.CenterPtYDeviceName = string.Empty;
            }
        }

        /// <summary>
        /// Runs the shared basic and advanced steps for BtnOk_Click. InitInputTriggerCondition and
        /// ValidateSize each run only while m_ValidateChild is still true. The Option and Comment
        /// tabs are copied into the CDC in every case, even when the dialog then stays open.
        /// </summary>
        protected override void OnBtnOkClick() {
            if (m_ValidateChild)
                InitInputTriggerCondition();
            if (m_ValidateChild)
                ValidateSize();
            UpdateOptionTabDataInCDC();
            UpdateCommentTabDataInCDC();
        }

        /// <summary>
        /// Checks that the picture stays on the base screen. The largest allowed start is the
        /// screen size minus the picture size plus one: on an 800 wide screen with width 100, X may
        /// range from 0 to 701, which puts the inclusive end at 701 + 100 - 1 = 800. Only the first
        /// bad coordinate is reported, X before Y. No keeps the dialog open through m_ValidateChild
        /// and focuses the field; Yes accepts the value. retVal is false either way.
        /// </summary>
        private bool ValidateSize() {
            bool retVal = true;
            long maxScreenWidth = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width;
            long maxScreenHeight = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height;
            long width = (maxScreenWidth - pictureDisplayViewTabPage.ipSizeW.Value) + 1;
            long height = (maxScreenHeight - pictureDisplayViewTabPage.ipSizeH.Value) + 1;

            // An empty text counts as invalid, as does any value outside 0 to the computed limit.
            // The message shows MinValue, set to 0 in SetViewPageInformation, and that limit as
            // the allowed range.
            if (string.IsNullOrEmpty(pictureDisplayViewTabPage.ipCoordinateX.Text) || pictureDisplayViewTabPage.ipCoordinateX.Value > width || pictureDisplayViewTabPage.ipCoordinateX.Value < 0) {
                retVal = false;
                string xErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), 
                    XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"), 
                    pictureDisplayViewTabPage.ipCoordinateX.MinValue, 
                    width);
                partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                if (MessageBox.Show(xErrorMsg, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    pictureDisplayViewTabPage.ipCoordinateX.Focus();
                    m_ValidateChild = false;
                }
                else {
                    m_ValidateChild = true;
                }
            }
            else if (string.IsNullOrEmpty(pictureDisplayViewTabPage.ipCoordinateY.Text) || pictureDisplayViewTabPage.ipCoordinateY.Value > height || pictureDisplayViewTabPage.ipCoordinateY.Value < 0) {
                retVal = false;
                string yErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), 
                    XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"), 
                    pictureDisplayViewTabPage.ipCoordinateY.MinValue, 
                    height);
                partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                if (MessageBox.Show(yErrorMsg, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    pictureDisplayViewTabPage.ipCoordinateY.Focus();
                    m_ValidateChild = false;
                }
                else {
                    m_ValidateChild = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Closes without touching the component. The clone is dropped, and
        /// IsOkButtonClickedOnDialog stays false.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Switching to advanced removes the Comment tab and adds it back after the Trigger
        /// Condition and Option tabs, so Comment stays last. Switching to basic first moves the
        /// selection to the View tab if a tab about to be removed is showing. It then removes both
        /// tabs and sets IsAdvancedPropVisited, so OK will ask whether to drop the advanced
        /// settings. Values on the removed tabs stay in their controls until that confirmation
        /// resets them.
        /// </summary>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e) {
            if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE) {
                pictureDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(commentTbItem);
                //adding TC tab
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);

                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                    partObjectPropertiesDialog.tabControl1.Tabs.Add(optionTbItem);

                partObjectPropertiesDialog.tabControl1.Tabs.Add(commentTbItem);
            }
            else if (pictureDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE) {
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem || partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem) {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                }
                pictureDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                IsAdvancedPropVisited = true;
                //Remove trigger condition tab in Basic mode
                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(triggerConditionTbItem);

                //Remove option tab in Basic mode
                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
            }
            SetCurrentModeOnUI();
            partObjectPropertiesDialog.tabControl1.Refresh();
        }

        /// <summary>
        /// Fires both for the radio button being unchecked and for the one being checked, so it
        /// reads all three radios instead of the sender; with none checked it falls back to bit.
        /// Each call also resets the dependent controls and rebuilds the settings list. For
        /// example, choosing bit shows 16 rows, while value or fixed period shows 200.
        /// </summary>
        private void SwitchingMethodCheckedChanged(object sender, EventArgs e) {
            if (pictureDisplayGeneralTabPage.switchingMethodFixedPeriodRb.Checked)
                pictureDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_FIXED_PERIOD_SWITCHING_METHOD;
            else if (pictureDisplayGeneralTabPage.switchingMethodValueRb.Checked)
                pictureDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_VALUE;
            else
                pictureDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_BIT;
            EnableDisableSwitchingMethodFixedPeriod(pictureDisplayGeneralTabPage.switchingMethodFixedPeriodRb.Checked);
            SetSettingPictures();
        }

        /// <summary>
        /// Leave handler shared by the interval input and the four View tab inputs. A blank field
        /// is set to the input's MinValue; for example, a cleared width becomes 2 and a cleared X
        /// becomes 0.
        /// </summary>
        private void IntegerInput_Leave(object sender, EventArgs e) {
            IntegerInput intInput = sender as IntegerInput;
            if (string.IsNullOrWhiteSpace(intInput.Text))
                intInput.Value = intInput.MinValue;
        }

        /// <summary>
        /// When isChecked is true (fixed period), the interval and repeat controls are enabled and
        /// the trigger device controls are disabled, with the device text cleared. Otherwise the
        /// reverse happens, the interval returns to its minimum and repeat is unchecked, so even a
        /// switch between bit and value discards the interval.
        /// </summary>
        private void EnableDisableSwitchingMethodFixedPeriod(bool isChecked) {
            pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceLbl.Enabled = !isChecked;
            pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Enabled = !isChecked;
            pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceBtn.Enabled = !isChecked;
            pictureDisplayGeneralTabPage.switchingMethodIntervalLbl.Enabled = isChecked;
            pictureDisplayGeneralTabPage.intervalIntegerInput.Enabled = isChecked;
            pictureDisplayGeneralTabPage.switchingMethodIntervalMsLbl.Enabled = isChecked;
            pictureDisplayGeneralTabPage.switchingMethodRepeatChkBx.Enabled = isChecked;

            if (isChecked)
                pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Text = string.Empty;
            else {
                pictureDisplayGeneralTabPage.intervalIntegerInput.Value = pictureDisplayGeneralTabPage.intervalIntegerInput.MinValue;
                pictureDisplayGeneralTabPage.switchingMethodRepeatChkBx.Checked = false;
            }
        }

        /// <summary>
        /// Finds the text box that belongs to the clicked browse button by comparing control names,
        /// then passes that box to ShowTCEDialogForAll. The match depends on the five button names
        /// being distinct. Exceptions are logged instead of reaching the user.
        /// </summary>
        private void DeviceBtn_Click(object sender, EventArgs e) {
            try {
                ButtonX senderControl = sender as ButtonX;
                if (senderControl.Name == pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceBtn.Name) {
                    NV3HelperFunctions.ShowTCEDialogForAll(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx, "WORD_R_RW");
                }
                else if (senderControl.Name == pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceBtn.Name) {
                    NV3HelperFunctions.ShowTCEDialogForAll(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx, "WORD_R_RW");
                }
                else if (senderControl.Name == pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceBtn.Name) {
                    NV3HelperFunctions.ShowTCEDialogForAll(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx, "WORD_R_RW");
                }
                else if (senderControl.Name == pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceBtn.Name) {
                    NV3HelperFunctions.ShowTCEDialogForAll(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx, "WORD_R_RW");
                }
                else if (senderControl.Name == pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceBtn.Name) {
                    NV3HelperFunctions.ShowTCEDialogForAll(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx, "WORD_R_RW");
                }
            }
            catch (Exception exec) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exec.Message, exec.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Only the Edit button follows this box. The rotation settings themselves are reset at
        /// save time by SaveDataOnGeneralTabPage when the box is unchecked.
        /// </summary>
        private void ChkDynamicRotation_CheckedChanged(object sender, EventArgs e) {
            try {
                pictureDisplayGeneralTabPage.btnEdit.Enabled = pictureDisplayGeneralTabPage.chkDynamicRotation.Checked;
            }
            catch (Exception exec) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exec.Message, exec.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// Builds the picture info for the rotation dialog from the View tab's current size and the
        /// first row holding a nonzero ID. It then passes that info, together with the local copy,
        /// to PictureDisplayDynamicRotationDlgHandler. Validation and saving later read the
        /// rotation fields from that same local copy. When no row has a picture, IsPictureSet is
        /// false and PictureId is not assigned.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e) {
            try {
                pictureInformation = new PictureInfoCDC();
                pictureInformation.PictureWidth = pictureDisplayViewTabPage.ipSizeW.Value;
                pictureInformation.PictureHeight = pictureDisplayViewTabPage.ipSizeH.Value;
                //In case of temporary picture id is zero
                pictureInformation.IsPictureSet = settingsPictureIDList.Where(picId => (picId != 0)).Count() > 0;
                if (pictureInformation.IsPictureSet) {
                    //Default picture
                    pictureInformation.PictureId = settingsPictureIDList.Where(picId => (picId != 0)).First();
                }
                new PictureDisplayDynamicRotationDlgHandler(pictureDisplayCDC_LocalCopy, pictureInformation);
            }
            catch (Exception exec) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exec.Message, exec.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Returns the text of the box paired with the given browse button, using the same name
        /// matching as DeviceBtn_Click. If the button matches none of the five, it returns an empty
        /// string.
        /// </summary>
        private string GetDeviceStringFromTextBox(ButtonX senderButton) {
            string deviceString = string.Empty;
            if (senderButton.Name == pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceBtn.Name) {
                deviceString = pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx.Text;
            }
            else if (senderButton.Name == pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceBtn.Name) {
                deviceString = pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx.Text;
            }
            else if (senderButton.Name == pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceBtn.Name) {
                deviceString = pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx.Text;
            }
            else if (senderButton.Name == pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceBtn.Name) {
                deviceString = pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx.Text;
            }
            else if (senderButton.Name == pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceBtn.Name) {
                deviceString = pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx.Text;
            }
            return deviceString;
        }
        /// <summary>
        /// Enables the position device boxes and browse buttons together with the check box, and
        /// empties the boxes when it is cleared, so an unchecked feature is saved with empty
        /// devices.
        /// </summary>
        private void DynamicPositionChkBxCheckedChanged(object sender, EventArgs e) {
            pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx.Enabled = pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx.Enabled = pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceBtn.Enabled = pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceBtn.Enabled = pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked;
            if (!pictureDisplayGeneralTabPage.dynamicPositionChkBx.Checked) {
                pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx.Text = string.Empty;
                pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx.Text = string.Empty;
            }
        }

        /// <summary>
        /// Besides enabling the size devices, this disables the Option tab's front layer box while
        /// dynamic size is on. It also unchecks front layer on every change of this box, so an
        /// earlier front layer choice is lost whenever dynamic size is toggled.
        /// </summary>
        private void DynamicSizeChkBxCheckedChanged(object sender, EventArgs e) {
            pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx.Enabled = pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx.Enabled = pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceBtn.Enabled = pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked;
            pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceBtn.Enabled = pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked;

            //moving the logic for Front layer from General Tab
            optionPropertiesTabPage.frontLayer.Enabled = !pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked;
            //uncheck the front layer check box
            optionPropertiesTabPage.frontLayer.Checked = false;

            if (!pictureDisplayGeneralTabPage.dynamicSizeChkBx.Checked) {
                pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx.Text = string.Empty;
                pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx.Text = string.Empty;
            }
        }

        //VIEW TAB
        public override void InitViewTab() {
            //Subscribe to Events for all the buttons on Viewtab
            ViewtabpageSubscribeEvents();
            // Subscribes the handlers first, then loads the picture rows and the position and size
            // inputs from the local copy.
            SetViewPageInformation();
        }

        //Set view page all information
        public override void SetViewPageInformation() {
            // ToList creates a separate list, so rows can be padded, reordered and cleared freely.
            // The clone's own list changes only when SaveDataOnViewTabPage assigns this one back.
            this.settingsPictureIDList = pictureDisplayCDC_LocalCopy.SettingsPictureIDList.ToList();
            SetSettingPictures();

            // X and Y accept values up to Int16.MaxValue here; whether the picture fits the base
            // screen is checked only on OK by ValidateSize. Width and height range from 2 to the
            // screen size plus one.
            long maxScreenWidth = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width;
            long maxScreenHeight = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height;
            pictureDisplayViewTabPage.ipCoordinateX.MaxValue = Int16.MaxValue;
            pictureDisplayViewTabPage.ipCoordinateX.MinValue = 0;
            pictureDisplayViewTabPage.ipCoordinateY.MaxValue = Int16.MaxValue;
            pictureDisplayViewTabPage.ipCoordinateY.MinValue = 0;
            pictureDisplayViewTabPage.ipSizeW.MaxValue = (int)maxScreenWidth + 1;//Adding 1 so that start pos will 0
            pictureDisplayViewTabPage.ipSizeW.MinValue = 2;
            pictureDisplayViewTabPage.ipSizeH.MaxValue = (int)maxScreenHeight + 1;//Adding 1 so that start pos will 0
            pictureDisplayViewTabPage.ipSizeH.MinValue = 2;
            //Fetching data from Component

            pictureDisplayViewTabPage.ipCoordinateX.Value = newPartLabelCDC.ptStart.X;
            pictureDisplayViewTabPage.ipCoordinateY.Value = newPartLabelCDC.ptStart.Y;
            // Sizes come from the inclusive end points: start 10,20 and end 109,69 give a width of
            // 100 and a height of 50.
            pictureDisplayViewTabPage.ipSizeW.Value = newPartLabelCDC.ptEnd.X - newPartLabelCDC.ptStart.X + 1;//Adding 1 so that start pos will 0
            pictureDisplayViewTabPage.ipSizeH.Value = newPartLabelCDC.ptEnd.Y - newPartLabelCDC.ptStart.Y + 1;//Adding 1 so that start pos will 0
        }

        //subscribe to all the events in the ViewTab
        public override void ViewtabpageSubscribeEvents() {
            // The four numeric inputs share IntegerInput_Leave with the General tab's interval
            // input.
            pictureDisplayViewTabPage.settingsListView.SelectedIndexChanged += SettingsListView_SelectedIndexChanged;
            pictureDisplayViewTabPage.settingsListView.MouseDoubleClick += SettingsListView_MouseDoubleClick;
            pictureDisplayViewTabPage.settingsRemoveBtn.Click += SettingsRemoveBtn_Click;
            pictureDisplayViewTabPage.settingsDownBtn.Click += SettingsDownBtn_Click;
            pictureDisplayViewTabPage.settingsUpBtn.Click += SettingsUpBtn_Click;
            pictureDisplayViewTabPage.settingsGroupPanel.GotFocus += SettingsGroupPanel_GotFocus;
            pictureDisplayViewTabPage.ipCoordinateX.Leave += IntegerInput_Leave;
            pictureDisplayViewTabPage.ipCoordinateY.Leave += IntegerInput_Leave;
            pictureDisplayViewTabPage.ipSizeW.Leave += IntegerInput_Leave;
            pictureDisplayViewTabPage.ipSizeH.Leave += IntegerInput_Leave;
        }

        /// <summary>
        /// Passes focus from the group panel to the list and selects row 0 if nothing is selected,
        /// which raises SelectedIndexChanged to update the preview and buttons. By this point the
        /// list always holds at least 16 rows.
        /// </summary>
        private void SettingsGroupPanel_GotFocus(object sender, EventArgs e) {
            pictureDisplayViewTabPage.settingsListView.Focus();
            if(pictureDisplayViewTabPage.settingsListView.SelectedItems.Count == 0) {
                pictureDisplayViewTabPage.settingsListView.Items[0].Focused = true;
                pictureDisplayViewTabPage.settingsListView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// The row count follows the switching method. The working list is padded with zeros up to
        /// that count but not shortened, so going from 200 rows to 16 keeps rows 16 to 199, which
        /// appear again after a switch back; SaveDataOnViewTabPage trims the extra rows. Every row
        /// label is rebuilt, and clearing the items drops the current selection.
        /// </summary>
        private void SetSettingPictures() {
            if (pictureDisplayCDC_LocalCopy.SwitchingMethod == eSwitchingMethod.E_BIT)
                currentSettingsRowCount = 16;
            else
                currentSettingsRowCount = 200;
            pictureDisplayViewTabPage.settingsListView.Items.Clear();
            PictureCDC pictureCDC;
            string tempText = string.Empty;
            if (this.settingsPictureIDList.Count < currentSettingsRowCount) {
                for (int index = this.settingsPictureIDList.Count; index < currentSettingsRowCount; index++) {
                    this.settingsPictureIDList.Add(0);
                }
            }
            for (int index = 0; index < currentSettingsRowCount; index++) {
                if (PictureManager.PictureManager.Default.TryGetPicture(this.settingsPictureIDList[index], out pictureCDC)) {
                    tempText = string.Format(PICTURE_TEXT, index.ToString(), pictureCDC.PictureName);
                }
                else {
                    tempText = string.Format(PICTURE_TEXT, index.ToString(), pictureUnregistered);
                }
                pictureDisplayViewTabPage.settingsListView.Items.Add(tempText);
            }
        }

        /// <summary>
        /// Disposes the image in the preview box and clears the reference, so the box never holds a
        /// disposed bitmap. Called before each new preview and when the form closes.
        /// </summary>
        private void DisposeBitmapObject() {
            if (pictureDisplayViewTabPage.imagePictureBox.Image != null) {
                pictureDisplayViewTabPage.imagePictureBox.Image.Dispose();
                pictureDisplayViewTabPage.imagePictureBox.Image = null;
            }
        }

        /// <summary>
        /// Shows a preview only when the first selected row has a nonzero ID that PictureManager
        /// still resolves. The bitmap is loaded from the picture file, made transparent in the
        /// configured color when the picture asks for it, and resized to the picture box. Remove is
        /// then enabled, Up when the row is not the first, and Down when it is not the last.
        /// Otherwise the preview is hidden and all three buttons are disabled.
        /// </summary>
        private void SettingsListView_SelectedIndexChanged(object sender, EventArgs e) {
            ListView.SelectedListViewItemCollection selectedItemColection = pictureDisplayViewTabPage.settingsListView.SelectedItems;
            PictureCDC pictureCDC;
            if (selectedItemColection.Count > 0
                && settingsPictureIDList[selectedItemColection[0].Index] != 0
                && PictureManager.PictureManager.Default.TryGetPicture(settingsPictureIDList[selectedItemColection[0].Index], out pictureCDC)) {

                Bitmap bitmap = Helper.GetBitmap(pictureCDC.PictureFilePath, 100, 100);
                if (pictureCDC.IsTransparentColor) {
                    bitmap.MakeTransparent(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                }
                // The previous preview is disposed just before the new image replaces it.
                DisposeBitmapObject();
                pictureDisplayViewTabPage.imagePictureBox.Image = PictureManagerDlgHandler.ResizeImage(bitmap, new Size(pictureDisplayViewTabPage.imagePictureBox.Width, pictureDisplayViewTabPage.imagePictureBox.Height));
                pictureDisplayViewTabPage.imagePictureBox.Visible = true;
                pictureDisplayViewTabPage.settingsRemoveBtn.Enabled = true;
                if (selectedItemColection[0].Index != 0)
                    pictureDisplayViewTabPage.settingsUpBtn.Enabled = true;
                if (selectedItemColection[0].Index != currentSettingsRowCount - 1)
                    pictureDisplayViewTabPage.settingsDownBtn.Enabled = true;
            }
            else {
                pictureDisplayViewTabPage.imagePictureBox.Visible = false;
                pictureDisplayViewTabPage.settingsRemoveBtn.Enabled = false;
                pictureDisplayViewTabPage.settingsUpBtn.Enabled = false;
                pictureDisplayViewTabPage.settingsDownBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the picture manager for the first selected row with that row's current ID, after
        /// copying the active screen's type and number onto the manager. On OK with a resolvable
        /// choice, the row takes the new ID and label and the preview is refreshed. If the choice
        /// does not resolve, only the label changes to the unregistered text and the row keeps its
        /// old ID.
        /// </summary>
        private void SettingsListView_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView.SelectedListViewItemCollection selectedItemColection = pictureDisplayViewTabPage.settingsListView.SelectedItems;
            if (selectedItemColection.Count > 0) {
                PictureManager.PictureManager.Default.ActiveScreenType = WNVManager.Default.ActiveScreen.GetComponent().Type;
                PictureManager.PictureManager.Default.ActiveScreenNumber = WNVManager.Default.ActiveScreen.GetComponent().Number;
                if (PictureManager.PictureManager.Default.InvokePictureManagerDlg(true, false, settingsPictureIDList[selectedItemColection[0].Index]) == DialogResult.OK) {
                    PictureCDC pictureCDC;
                    if (PictureManager.PictureManager.Default.TryGetPicture(PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID, out pictureCDC)) {
                        // This check runs before the new ID is stored, so only the first picture
                        // placed in an otherwise empty list sets the part's width and height from
                        // the picture. Later choices keep the size.
                        if(!this.settingsPictureIDList.Where(picId => (picId != 0)).Any()) {
                            pictureDisplayViewTabPage.ipSizeW.Value = pictureCDC.Width;
                            pictureDisplayViewTabPage.ipSizeH.Value = pictureCDC.Height;
                        }
                        settingsPictureIDList[selectedItemColection[0].Index] = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                        selectedItemColection[0].Text = string.Format(PICTURE_TEXT, selectedItemColection[0].Index.ToString(), pictureCDC.PictureName);
                        // Called directly, because changing an item's text does not raise
                        // SelectedIndexChanged.
                        SettingsListView_SelectedIndexChanged(sender, null);
                    }
                    else {
                        selectedItemColection[0].Text = string.Format(PICTURE_TEXT, selectedItemColection[0].Index.ToString(), pictureUnregistered);
                        
                    }
                }
            }
        }

        /// <summary>
        /// This function will call and store the information on the ViewTab If
        /// Any modifications in the PictureCDC
        /// </summary>
        private void SaveDataOnViewTabPage() {
            // Turns the View tab inputs into inclusive points: X 10, Y 20, width 100 and height 50
            // give start 10,20 and end 109,69.
            pictureDisplayCDC_LocalCopy.ptStart = new Point(pictureDisplayViewTabPage.ipCoordinateX.Value, pictureDisplayViewTabPage.ipCoordinateY.Value);
            pictureDisplayCDC_LocalCopy.ptEnd = new Point((pictureDisplayViewTabPage.ipCoordinateX.Value + pictureDisplayViewTabPage.ipSizeW.Value - 1), (pictureDisplayViewTabPage.ipCoordinateY.Value + pictureDisplayViewTabPage.ipSizeH.Value - 1));
            //if extra object is found remove it.
            if(settingsPictureIDList.Count > currentSettingsRowCount) {
                // Drops the entries past the current row count; for example, 200 entries left over
                // after switching to bit become 16, so only the rows the list shows are saved.
                settingsPictureIDList.RemoveRange(currentSettingsRowCount, settingsPictureIDList.Count - currentSettingsRowCount);
            }
            // After this assignment the clone and this handler share one list object.
            pictureDisplayCDC_LocalCopy.SettingsPictureIDList = settingsPictureIDList;
            // newPartLabelCDC is the local copy, so SetImageProperties receives the points just
            // written, alongside the snapshot taken in the constructor.
            WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
            // Runs last because it reads the ID list that was just assigned to the clone.
            SetPictureNamesFromPictureIds();
        }

        /// <summary>
        /// Rebuilds the name and library path lists so that entry i matches ID i, with empty
        /// strings for rows whose ID is zero. For example, IDs 5, 0, 7 give the name for 5, an
        /// empty entry, then the name for 7, and the same pattern for library paths.
        /// </summary>
        public void SetPictureNamesFromPictureIds() {
            pictureDisplayCDC_LocalCopy.SettingsPictureNameList.Clear();
            pictureDisplayCDC_LocalCopy.SettingsPictureLibList.Clear();
            for (int i = 0; i < pictureDisplayCDC_LocalCopy.SettingsPictureIDList.Count; i++) {
                if (pictureDisplayCDC_LocalCopy.SettingsPictureIDList[i] != 0) {
                    pictureDisplayCDC_LocalCopy.SettingsPictureNameList.Add(PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)pictureDisplayCDC_LocalCopy.SettingsPictureIDList[i]));
                    pictureDisplayCDC_LocalCopy.SettingsPictureLibList.Add(PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)pictureDisplayCDC_LocalCopy.SettingsPictureIDList[i]));
                }
                else {
                    pictureDisplayCDC_LocalCopy.SettingsPictureNameList.Add(string.Empty);
                    pictureDisplayCDC_LocalCopy.SettingsPictureLibList.Add(string.Empty);
                }
            }
        }


        /// <summary>
        /// Sets the selected row to zero instead of removing it, so later rows keep their indexes.
        /// Focus returns to the list, and the preview and buttons are refreshed, which hides the
        /// preview now that the ID is zero.
        /// </summary>
        private void SettingsRemoveBtn_Click(object sender, EventArgs e) {
            ListView.SelectedListViewItemCollection selectedItemColection = pictureDisplayViewTabPage.settingsListView.SelectedItems;
            if (selectedItemColection.Count > 0) {
                settingsPictureIDList[selectedItemColection[0].Index] = 0;
                selectedItemColection[0].Text = string.Format(PICTURE_TEXT, selectedItemColection[0].Index.ToString(), pictureUnregistered);
                pictureDisplayViewTabPage.settingsListView.Focus();
                SettingsListView_SelectedIndexChanged(pictureDisplayViewTabPage.settingsListView, null);
            }
        }

        /// <summary>
        /// Swaps the selected row's picture with the next row; the selection moves along with the
        /// picture.
        /// </summary>
        private void SettingsDownBtn_Click(object sender, EventArgs e) {
            ListView.SelectedListViewItemCollection selectedItemColection = pictureDisplayViewTabPage.settingsListView.SelectedItems;
            if (selectedItemColection.Count > 0) {
                SwapPicturesRow(selectedItemColection[0].Index, selectedItemColection[0].Index + 1);
            }
        }

        /// <summary>
        /// Swaps the selected row's picture with the previous row; the selection moves along with
        /// the picture.
        /// </summary>
        private void SettingsUpBtn_Click(object sender, EventArgs e) {
            ListView.SelectedListViewItemCollection selectedItemColection = pictureDisplayViewTabPage.settingsListView.SelectedItems;
            if (selectedItemColection.Count > 0) {
                SwapPicturesRow(selectedItemColection[0].Index, selectedItemColection[0].Index - 1);
            }
        }

        /// <summary>
        /// Swaps two IDs in the working list, relabels both rows, then focuses and selects index2
        /// and scrolls it into view. For example, moving row 3 down swaps rows 3 and 4 and selects
        /// row 4. Both indexes must lie inside the list.
        /// </summary>
        private void SwapPicturesRow(int index1, int index2) {
            ushort tempPictureId = settingsPictureIDList[index2];
            this.settingsPictureIDList[index2] = this.settingsPictureIDList[index1];
            this.settingsPictureIDList[index1] = tempPictureId;
            UpdatePictureRowText(index1);
            UpdatePictureRowText(index2);
            pictureDisplayViewTabPage.settingsListView.Focus();
            pictureDisplayViewTabPage.settingsListView.Items[index2].Focused = true;
            pictureDisplayViewTabPage.settingsListView.Items[index2].Selected = true;
            pictureDisplayViewTabPage.settingsListView.EnsureVisible(index2);
            SettingsListView_SelectedIndexChanged(pictureDisplayViewTabPage.settingsListView, null);
        }

        /// <summary>
        /// Relabels one row from its current ID, using the unregistered text when the ID is zero or
        /// unknown.
        /// </summary>
        private void UpdatePictureRowText(int index) {
            PictureCDC pictureCDC;
            if (PictureManager.PictureManager.Default.TryGetPicture(settingsPictureIDList[index], out pictureCDC)) {
                pictureDisplayViewTabPage.settingsListView.Items[index].Text = string.Format(PICTURE_TEXT, index.ToString(), pictureCDC.PictureName);
            }
            else {
                pictureDisplayViewTabPage.settingsListView.Items[index].Text = string.Format(PICTURE_TEXT, index.ToString(), pictureUnregistered);
            }
        }

        /// <summary>
        /// Hides the input condition label and line on the shared Trigger Condition tab for this
        /// part.
        /// </summary>
        private void InitPictureDisplayTriggerConditionTab() {
            triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
            triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
        }

        /// <summary>
        /// Converts each General tab device box through GetDeviceAddressForCDCValues and stores the
        /// result in the local copy. Rotation devices are not handled here, because the rotation
        /// dialog writes them directly into the local copy.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC() {
            pictureDisplayCDC_LocalCopy.TriggerDevice = GetDeviceAddressForCDCValues(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx);
            pictureDisplayCDC_LocalCopy.DynamicPostionXDevice = GetDeviceAddressForCDCValues(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx);
            pictureDisplayCDC_LocalCopy.DynamicPostionYDevice = GetDeviceAddressForCDCValues(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx);
            pictureDisplayCDC_LocalCopy.DynamicSizeWDevice = GetDeviceAddressForCDCValues(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx);
            pictureDisplayCDC_LocalCopy.DynamicSizeHDevice = GetDeviceAddressForCDCValues(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx);
        }

        /// <summary>
        /// Makes a round trip: first it stores the current text box contents in the local copy,
        /// then it writes the stored values back into the boxes through UpdateTextBoxValues, so
        /// each box shows its device the way UpdateTextBoxValues formats it.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox() {
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.switchingMethodTriggerDeviceTxtBx, pictureDisplayCDC_LocalCopy.TriggerDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicPointXPositionDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicPostionXDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicPointYPositionDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicPostionYDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicSizeWidthDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicSizeWDevice);
            UpdateTextBoxValues(pictureDisplayGeneralTabPage.dynamicSizeHeightDeviceTxtBx, pictureDisplayCDC_LocalCopy.DynamicSizeHDevice);
        }
    }
}
