/*
 * Runs the properties dialog for a goto-screen command part. The constructor clones the part's
 * data object into cdc_LocalCopy, which the dialog edits, and keeps the component's own object in
 * cdc_Original. It then shows one of two modal layouts: a tabbed sheet with general,
 * trigger-condition and comment pages, or a single general page when called from a multi-function
 * context. Because both Init variants end in ShowDialog, the constructor blocks until the dialog
 * closes. On OK, BtnOk_Click validates the input, writes the reference-device addresses into the
 * copy and registers the devices as symbols. It then hands the copy to the component and copies
 * its geometry; the standalone path also updates the popup frame, security settings and
 * trigger-condition map.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    internal class GOTOScreenCommandPropertiesDlgHandler : GOTOScreenButtonPropertiesDlgHandler
    {
        private const int btnOKLocationX = 363;
        private const int btnCancelLocationX = 443;
        private const int btnAdvanceLocationX = 523;
        private const int btnOKLocationY = 468;

        #region Construtors and destructors

        public GOTOScreenCommandPropertiesDlgHandler(IComponent component, bool isCallFromMultiFunction, bool isFocusScreenNo = false)
        {
            // The caller must pass a PartObjectComponent; any other IComponent makes this cast
            // throw before the dialog is built.
            selectedComponent = (PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            // Edits go to this clone, so the component's data object stays unchanged until OK
            // assigns the clone back to it.
            cdc_LocalCopy = (GotoScreenButtonCDC)(selectedComponent.partDataCDC as GotoScreenButtonCDC).Clone();
            cdc_Original = selectedComponent.partDataCDC as GotoScreenButtonCDC;

            cdc_Original.CopyDataToGOTOScreenButtonCDCObj(ref cdc_Original);

            // initialPartLabelCDC is a separate snapshot taken before editing, while
            // newPartLabelCDC refers to the same object as cdc_LocalCopy, so a change made through
            // either of these two fields is seen through both.
            initialPartLabelCDC = (PartLabelCDC)cdc_LocalCopy.Clone();
            newPartLabelCDC = cdc_LocalCopy;
            newPartLabelCDC.EntityType = (WindOINV3.CDC.eEntityType)btnAdvanceLocationX;
            this.isFocusScreenNo = isFocusScreenNo;

            // The flag picks the layout: the parameterless Init builds the full tabbed sheet, and
            // Init(bool) shows only the general page and sets isCalledFromMultiFunction so that
            // BtnOk_Click takes its shorter path.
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

        #endregion

        #region Protected Methods

        protected override void Init()
        {
            // Cleared at the start so the flag is true afterwards only if BtnOk_Click reaches its
            // success branch during this session.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_COMMAND_PROPERTIES_DIALOG_TITLE_50");

            // Create the property sheet
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType must be set before CreateDialog, because the shared factory builds
            // whichever dialog type was set last.
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();

            partObjectPropertiesDialog.Text = dialogTitleString;

            // Create the  page general
            generalTabPage = new GOTOScreenCommandPropertiesGeneralTabPage();

            // Added for ver 4.7 to support 20dbc character.
            ((GOTOScreenCommandPropertiesGeneralTabPage)generalTabPage).partNameTxtBx.MaxByteLength = 20;

            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through ref, so both can be
            // used from the next line on.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, generalTabPage);
            generalTbItem.Text = generalTabTitleString;

            // Add the general page to the dialog and set its text
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // This must run after generalTabPage is created, because it sets the IME mode on that
            // page's device text boxes.
            SetDeviceImeModeFromAutoChangeIME();

            // Create the trigger condition page
            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");

            // Add the trigger condition page to the dialog and set its text
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
            // Initialize Trigger tab page
            InitTriggerConditionTab();

            // Create the comment page
            AddCommentTabToPropertiesDlg();

            partObjectPropertiesDialog.tabControl1.Refresh();
            // Events are subscribed and values loaded only after every page exists, so the
            // handlers and SetDialogInfo find all the controls in place.
            SubscribeEvents();
            SetDialogInfo();

            IsAdvancedPropVisited = false;
            partObjectPropertiesDialog.btnPreview.Visible = false;

            SetSelectedTab(selectedComponent);
            // Takes a snapshot of the top device into a static field that AddDevicesToSymbolTable
            // reads on OK.
            PartObjectPropertiesDlgHandler.storeSecuritySettingsTopDevice = CDC.UserManagerCDC.Instance.StoreSecuritySettingsTopDevice;

            // Modal call: control returns here only after BtnOk_Click or another handler closes
            // the dialog.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// The multi-function layout has no trigger-condition or comment tabs and does not hide the
        /// preview button or refresh the stored top device, so OK on this path skips the steps that
        /// rely on those.
        /// </summary>
        private void Init(bool isCallFromMultiFunction)
        {
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_GOTOSCREEN_TITLE_50");

            // Create the property sheet
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();

            partObjectPropertiesDialog.Text = dialogTitleString;

            // Create the  page general
            generalTabPage = new GOTOScreenCommandPropertiesGeneralTabPage();

            // Added for ver 4.7 to support 20dbc character.
            ((GOTOScreenCommandPropertiesGeneralTabPage)generalTabPage).partNameTxtBx.MaxByteLength = 20;

            generalTabPage.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
            generalTabPage.Location = new System.Drawing.Point(partObjectPropertiesDialog.Location.X + 5, partObjectPropertiesDialog.Location.Y + 5);
            generalTabPage.Padding = new System.Windows.Forms.Padding(1);
            generalTabPage.TabIndex = 0;
            generalTabPage.partNameLbl.Tag = "TXT=" + "WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";
            // Removes the control at index 1 of the dialog's collection and puts the bare general
            // page in its place, so this relies on the order in which the dialog adds its
            // controls.
            partObjectPropertiesDialog.Controls.RemoveAt(1);
            partObjectPropertiesDialog.Controls.Add(generalTabPage);
            // Width is the page width plus twice the X offset of the source group panel plus 2,
            // with a fixed height of 330; for example, a 500-pixel page with an offset of 10 gives
            // 522 by 330.
            partObjectPropertiesDialog.Size = new System.Drawing.Size(generalTabPage.Width + (generalTabPage.sourceDataOrSource2GroupPanel.Location.X) * 2 + 2, 330);

            SetDeviceImeModeFromAutoChangeIME();
            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();
            SetDialogInfo();

            IsAdvancedPropVisited = false;

            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Applies the single IME mode from the auto-change setting to all four device-entry text
        /// boxes.
        /// </summary>
        void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            generalTabPage.txtReferenceDevice.ImeMode = imeMode;
            generalTabPage.txtUseRefDeviceX.ImeMode = imeMode;
            generalTabPage.txtUseRefDeviceY.ImeMode = imeMode;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = imeMode;
        }

        /// <summary>
        /// Left empty so the base class's on/off text-button handling does not run for this part.
        /// </summary>
        protected override void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
        }

        /// <summary>
        /// Basic mode hides the reference-device controls and advanced mode shows them. If the mode
        /// is neither, visibility and the button text stay as they were, but the two helper calls
        /// below still run.
        /// </summary>
        protected override void SetCurrentModeOnUI()
        {
            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                generalTabPage.chkUseReferenceDevice.Visible = false;
                generalTabPage.btnReferenceDevice.Visible = false;
                generalTabPage.txtReferenceDevice.Visible = false;
            }
            else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                generalTabPage.chkUseReferenceDevice.Visible = true;
                generalTabPage.btnReferenceDevice.Visible = true;
                generalTabPage.txtReferenceDevice.Visible = true;
            }
            SetPropertiesOfUseRefDeviceControls();
            SetPropertiesOfUseRefDeviceXYControls();
        }

        /// <summary>
        /// Only the standalone OK path calls this, which is why trigger-condition validation and
        /// the comment-tab update are skipped in multi-function mode.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            ValidateTriggerConditionTab();            
            UpdateCommentTabDataInCDC();
        }

        /// <summary>
        /// Each device typed on the general page, plus the stored top device, is passed to
        /// CheckAndAddNewSymbolForDisplayDevice, which decides whether a new symbol is needed.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.viewSwitchingMethodDeviceTxtBx.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtReferenceDevice.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtUseRefDeviceX.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.txtUseRefDeviceY.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(PartObjectPropertiesDlgHandler.storeSecuritySettingsTopDevice);
             
            CheckAndAddTrigerConditionDevices();
        }

        /// <summary>
        /// Toggles the mode first and then redraws, so SetCurrentModeOnUI reads the mode that was
        /// just switched.
        /// </summary>
        protected override void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// The mode is toggled between basic and advanced. IsAdvancedPropVisited is set only when
        /// leaving advanced mode, and because newPartLabelCDC and cdc_LocalCopy are the same
        /// object, the assignment below keeps the same value.
        /// </summary>
        protected override void BtnAdvancedBasic_Click()
        {
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                IsAdvancedPropVisited = true;
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            cdc_LocalCopy.CurrentMode = (eCurrentMode)newPartLabelCDC.CurrentMode;
        }

        /// <summary>
        /// Both paths validate first and commit only when validation allows it. The standalone path
        /// also runs OnBtnOkClick before it checks m_ValidateChild.
        /// </summary>
        protected override void BtnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool isEmptyValueExist = false;
                bool isContinueSetAttributes = true;

                if (isCalledFromMultiFunction)
                {
                    ValidationsOnOkButton(ref isEmptyValueExist, ref isContinueSetAttributes);

                    if (isContinueSetAttributes && m_ValidateChild)
                    {

                        // Device texts are converted to address values just before commit, so the
                        // copy holds only what was in the boxes when OK was pressed.
                        cdc_LocalCopy.SUseRefDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtReferenceDevice.Text);
                        cdc_LocalCopy.SUseRefDeviceX = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceX.Text);
                        cdc_LocalCopy.SUseRefDeviceY = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceY.Text);

                        AddDevicesToSymbolTable();

                        // From here on the component owns the edited clone rather than its
                        // previous data object.
                        selectedComponent.partDataCDC = (PartDataCDC)cdc_LocalCopy;

                        selectedComponent.StartPoint = new Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                        // Size is derived from the corner points; for example, a start of (10,20)
                        // and an end of (110,60) give a width of 100 and a height of 40.
                        selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                        selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;

                        partObjectPropertiesDialog.DialogResult = DialogResult.OK;
                        // The flag is set on the object the component now holds, which is the
                        // clone that was just assigned.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        partObjectPropertiesDialog.Close();
                    }
                }
                else
                {
                    ValidationsOnOkButton(ref isEmptyValueExist, ref isContinueSetAttributes);

                    if (isContinueSetAttributes)
                    {

                        OnBtnOkClick();

                        if (m_ValidateChild)
                        {
                            // Only the standalone path marks the copy as modified.
                            cdc_LocalCopy.IsModified = true;
                            cdc_LocalCopy.SUseRefDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtReferenceDevice.Text);
                            cdc_LocalCopy.SUseRefDeviceX = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceX.Text);
                            cdc_LocalCopy.SUseRefDeviceY = NV3HelperFunctions.GetDeviceAddressForCDCValues(generalTabPage.txtUseRefDeviceY.Text);

                            AddDevicesToSymbolTable();

                            // The popup flag is cleared before the screen manager is asked to set
                            // the popup frame for this copy.
                            cdc_LocalCopy.IsPopupScreenExist = false;
                            WNVScreenEntityManager.Default.SetPopupScreenFrameForGotoScreen(cdc_LocalCopy);

                            selectedComponent.partDataCDC = (PartDataCDC)cdc_LocalCopy;

                            selectedComponent.StartPoint = new Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                            selectedComponent.EndPoint = new Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                            selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                            selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;

                            UpdateUseSecurityFunctions(cdc_LocalCopy);
                            UpdateStoreSecuritySettingsTopDevice();
                            partObjectPropertiesDialog.DialogResult = DialogResult.OK;
                            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                            // Replaces the registered trigger-condition map with the temporary map
                            // built while the dialog was open.
                            WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                            WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(UserManagerCDC.Instance);
                            partObjectPropertiesDialog.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; since Close is the last call on each
                // success path, a failure leaves the dialog open.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                 new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        //added param e
        protected override void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)

        {// There is nothing to do here because GoToScreen dialog does not have devices tab
        
        }

        #endregion
    }
}
