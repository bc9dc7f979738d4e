/*
 * Opens a modal properties dialog for a word write command part and, on OK, writes the edited
 * settings back to the part. Edits go to a clone of the part's data, and the part keeps its
 * original data until OK passes every validation. The standalone dialog has general, trigger
 * condition and comment tabs. The multi-function variant swaps the tab area for the bare general
 * page. The action mode combo box is tied to the data's action mode by index, in both directions,
 * by a pair of mapping methods, and the OK handler chains validations through the shared
 * m_ValidateChild flag.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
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
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Dialog handler for word write command parts, reusing the word button handler's fields and
    /// validation helpers and overriding the action mode list, the mode mappings and the OK flow.
    /// </summary>
    class WordWriteCommandPropertiesDlgHandler : WordButtonPropertiesDlgHandler
    {
        #region Constructor

        public WordWriteCommandPropertiesDlgHandler()
        {
            // Init uses selectedComponent at once, and this constructor does not set it before the
            // call.
            Init();
        }

        /// <summary>
        /// The constructor returns only after the dialog closes, because Init ends with ShowDialog.
        /// Every field Init reads must therefore be set before the Init call. The
        /// notCallBaseConstructor argument is not read here.
        /// </summary>
        public WordWriteCommandPropertiesDlgHandler(IComponent component, bool notCallBaseConstructor, bool isCallFromMultiFunction)
        {
            selectedComponent = (PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            // The dialog edits this clone, so Cancel or a failed validation leaves the part's own
            // data untouched.
            cdc_LocalCopy = (WordWriteCommandCDC)(((ShapeComponent)selectedComponent).partDataCDC as WordWriteCommandCDC).Clone();
            cdc_Original = ((ShapeComponent)selectedComponent).partDataCDC as WordWriteCommandCDC;
            // A second clone is kept as a snapshot of the values as they stood when the dialog
            // opened.
            initialPartLabelCDC = (PartLabelCDC)cdc_LocalCopy.Clone();
            // newPartLabelCDC and cdc_LocalCopy refer to the same object from here on, so changes
            // made through either name land in the same data.
            newPartLabelCDC = cdc_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_WORDWRITECOMMAND;

            if (!isCallFromMultiFunction)
            {
                Init();
            }
            else
            {
                // The flag must be set before Init runs, because the OK handler and
                // ResetControlForInvalidDevice branch on it while the dialog is open.
                isCalledFromMultiFunction = true;
                Init(isCallFromMultiFunction);
            }
        }

        #endregion Constructor

        #region Overriden methods

        /// <summary>
        /// Builds and shows the standalone dialog: general tab, trigger condition tab and comment
        /// tab, then the tab that fits the selected part, all before the blocking ShowDialog.
        /// </summary>
        protected override void Init()
        {
            ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_WORD_WRITE_COMMAND_PROPERTIES_DIALOG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;
            // The factory is a shared instance that builds whatever DialogType names, so the type
            // has to be set just before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            generalTabPage = new WordWriteCommandPropertiesGeneralTabPage();
            // The part name is limited by byte length, not character count, to 20 bytes.
            generalTabPage.partNameTxtBx.MaxByteLength = 20;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, generalTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // Runs after the general page exists, since it sets the IME mode on that page's device
            // text boxes.
            SetDeviceImeModeFromAutoChangeIME();

            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
            // Initialze TC tab controls
            InitTriggerConditionTab();

            // add comment tab to all dialogs and support data.
            AddCommentTabToPropertiesDlg();

            // ShowDialog comes last because it blocks until the dialog closes, so all events and
            // data must be in place before it.
            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();
            SetDialogInfo();
            IsAdvancedPropVisited = false;
            SetSelectedTab(selectedComponent);
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Multi-function variant: no tabs are added. The general page is put straight into the
        /// dialog's control list, and the dialog is sized to fit it. The trigger condition and
        /// comment tabs are skipped, as is the selected-tab step.
        /// </summary>
        private void Init(bool isCallFromMultiFunction)
        {
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_WORDWRITE_TITLE_50"); //Multi-Function-Word Write Command
            symbolTable = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            generalTabPage = new WordWriteCommandPropertiesGeneralTabPage();
            generalTabPage.partNameTxtBx.MaxByteLength = 20;
            generalTabPage.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
            // The page is offset 5 pixels from the dialog's own Location values on both axes.
            generalTabPage.Location = new System.Drawing.Point(partObjectPropertiesDialog.Location.X + 5, partObjectPropertiesDialog.Location.Y + 5);
            generalTabPage.Padding = new System.Windows.Forms.Padding(1);
            generalTabPage.TabIndex = 0;
            generalTabPage.partNameLbl.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";
            // Removes the dialog's control at index 1 to make room for the general page. It throws
            // if the dialog has fewer than two controls.
            partObjectPropertiesDialog.Controls.RemoveAt(1);
            partObjectPropertiesDialog.Controls.Add(generalTabPage);
            // Width is the page width plus twice the group panel's left offset plus 8. For
            // example, page width 600 and offset 10 give 600 + 20 + 8 = 628. The height is fixed
            // at 482.
            partObjectPropertiesDialog.Size = new System.Drawing.Size(generalTabPage.Size.Width + generalTabPage.sourceDataOrSource2GroupPanel.Location.X * 2 + 8, 482);

            SetDeviceImeModeFromAutoChangeIME();

            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();
            SetDialogInfo();
            IsAdvancedPropVisited = false;
            partObjectPropertiesDialog.ShowDialog();
        }

        #region Device textBox IME mode
        /// <summary>
        /// Gives all six device address text boxes on the general page the same IME mode, read from
        /// the manager's auto-change IME setting.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            System.Windows.Forms.ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            generalTabPage.source1TxtBx.ImeMode = imeMode;
            generalTabPage.sourceDataOrSource2DeviceTxtBx.ImeMode = imeMode;
            generalTabPage.sourceDataOrSource2UseRefDevtxtBx.ImeMode = imeMode;
            generalTabPage.destinationDeviceTxtBx.ImeMode = imeMode;
            generalTabPage.destinationDeviceUseRefDevTxtBx.ImeMode = imeMode;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = imeMode;
        } 
        #endregion

        /// <summary>
        /// Toggles the mode first and then refreshes the UI, so SetCurrentModeOnUI reads the mode
        /// that was just set.
        /// </summary>
        protected override void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// Flips between basic and advanced mode. Any other CurrentMode value is left as it is, and
        /// it is still copied to the local data at the end.
        /// </summary>
        protected override void BtnAdvancedBasic_Click()
        {
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // Leaving advanced mode marks the advanced properties as visited and clears
                // reference-device checkboxes whose address no longer passes the word device
                // check.
                IsAdvancedPropVisited = true;
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
                ResetControlForInvalidDevice(generalTabPage.sourceDataOrSource2UseRefDevtxtBx, "WORD_R_RW", generalTabPage.sourceDataOrSource2UseRefDevChkBx);
                ResetControlForInvalidDevice(generalTabPage.destinationDeviceUseRefDevTxtBx, "WORD_R_RW", generalTabPage.destinationDeviceUseRefDevChkBx);
            }

            (cdc_LocalCopy as PartDataCDC).CurrentMode = newPartLabelCDC.CurrentMode;
        }

        /// <summary>
        /// Unchecks chkBox only if all three of these hold: the action mode is COMPARE (the Move
        /// item), the text box address fails validation against the given device filter, and the
        /// dialog was opened from multi-function. In every other case it does nothing, and the
        /// validation message is discarded.
        /// </summary>
        private void ResetControlForInvalidDevice(System.Windows.Forms.TextBox txtBox, string deviceTypefilter, CheckBoxX chkBox)
        {
            string errMsg = string.Empty;
            
            if (newPartLabelCDC.ActionMode == eActionMode.COMPARE &&
                !WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(txtBox.Text, deviceTypefilter, out errMsg, false, false))
            {
                if (isCalledFromMultiFunction)
                {
                    chkBox.Checked = false;
                }
            }
        }
        /// <summary>
        /// Applies the dialog only if every check passes. Each validation step may clear
        /// m_ValidateChild, and each later step runs only while the flag is still true. If any
        /// check fails, the dialog stays open and the part keeps its old data.
        /// </summary>
        protected override void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isGeneralTabPageSourceValidationSuccessful = true;
                bool isGeneralTabPageDestinationValidationSuccessful = true;
                // Reset before validating so a failure left from an earlier OK click does not
                // block this one.
                m_ValidateChild = true;

                if (isCalledFromMultiFunction)
                {
                    // Addresses typed into the text boxes are copied into the data first, because
                    // the validations below read them from there.
                    SetDeviceAddressValuesFromTextBoxToCDC();

                    ValidationsAboutGeneralTab(ref isGeneralTabPageSourceValidationSuccessful, ref isGeneralTabPageDestinationValidationSuccessful);
                    if (isGeneralTabPageSourceValidationSuccessful && isGeneralTabPageDestinationValidationSuccessful)
                    {
                        SetTextBoxForFloat();
                        m_ValidateChild = true;
                        // The destination flag passed here is true, since this branch runs only
                        // when both general-tab checks passed.
                        VailidateForDeviceEmpty(isGeneralTabPageDestinationValidationSuccessful);
                        if (m_ValidateChild)
                        {

                            // Multi-function skips OnBtnOkClick and ValidationsOnMultiValue: it
                            // has no trigger condition or comment tab to validate or save.
                            SaveDataOnGeneralTabPage();

                            ((ShapeComponent)selectedComponent).partDataCDC = cdc_LocalCopy;
                            // The part's geometry is rebuilt from the saved data. For example,
                            // start (10,20) and end (110,60) give width 100 and height 40.
                            this.selectedComponent.StartPoint = new System.Drawing.Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                            this.selectedComponent.EndPoint = new System.Drawing.Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                            this.selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                            this.selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;
                            ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;

                            partObjectPropertiesDialog.Close();

                            // In multi-function mode, devices go to the symbol table only after
                            // the data is saved and the dialog is closed, and DialogResult is then
                            // set to OK explicitly.
                            AddDevicesToSymbolTable();
                            ((System.Windows.Forms.Form)partObjectPropertiesDialog).DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                }
                else
                {
                    SetDeviceAddressValuesFromTextBoxToCDC();
                    ValidationsAboutGeneralTab(ref isGeneralTabPageSourceValidationSuccessful, ref isGeneralTabPageDestinationValidationSuccessful);
                    if (isGeneralTabPageSourceValidationSuccessful && isGeneralTabPageDestinationValidationSuccessful)
                    {
                        SetTextBoxForFloat();
                        m_ValidateChild = true;
                        // Validates the trigger condition tab and, if it passes, saves the comment
                        // and adds devices to the symbol table, before the multi-value and
                        // empty-device checks run.
                        OnBtnOkClick();

                        if (m_ValidateChild)
                        {
                            ValidationsOnMultiValue();
                        }

                        if (m_ValidateChild)
                        {
                            VailidateForDeviceEmpty(isGeneralTabPageDestinationValidationSuccessful);
                        }

                        if (m_ValidateChild)
                        {
                            SaveDataOnGeneralTabPage();

                            ((ShapeComponent)selectedComponent).partDataCDC = cdc_LocalCopy;
                            this.selectedComponent.StartPoint = new System.Drawing.Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                            this.selectedComponent.EndPoint = new System.Drawing.Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                            this.selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                            this.selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;
                            ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                            
                            // The trigger condition map is reset from the trigger condition
                            // manager's temporary map only on a successful standalone OK, just
                            // before the dialog closes.
                            WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                            partObjectPropertiesDialog.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                // Any exception is logged and not rethrown. If it happens before Close, the dialog
                // stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The empty body overrides the base handler's version of this method, so nothing runs here
        /// in this dialog.
        /// </summary>
        protected override void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {

        }

        /// <summary>
        /// The empty override means a tab change runs no code in this dialog.
        /// </summary>
        protected override void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
        }

        /// <summary>
        /// The trigger condition tab is checked first, and the comment data and symbol table are
        /// updated only if it leaves m_ValidateChild true.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            ValidateTriggerConditionTab();
            if (m_ValidateChild)
            {
                UpdateCommentTabDataInCDC();
                AddDevicesToSymbolTable();
            }
        }

        /// <summary>
        /// Adds the 11 action modes in a fixed order: Set, Move, Momentary, Add, Sub, Multi, Div,
        /// Mod, Or, And, Xor. The order must agree with the ActionModeComboBoxIndex values used by
        /// both mapping methods. Items are appended, not replaced, so the list is expected to start
        /// empty.
        /// </summary>
        protected override void PopulateActionModeCmbBx()
        {
            generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            generalTabPage.actionModeCmbBx.Items.Add(wordButtonGeneralTabActionModeSet);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMove);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMomentary);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeAdd);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeSub);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMulti);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeDiv);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMod);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeOr);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeAnd);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeXor);
        }

        /// <summary>
        /// This must stay the exact inverse of SetActionModeInCDC. The modes carry the word button's
        /// names for the same items (Set, Move, Momentary), which the base handler reads. Any
        /// unlisted mode falls back to Set.
        /// </summary>
        protected override void SetActionModeOnUI()
        {
            switch (cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Set;
                    break;
                // COMPARE is shown as the Move item.
                case eActionMode.COMPARE:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Move;
                    break;
                // The momentary mode is shown as the CopyOn item.
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.CopyOn;
                    break;                
                case eActionMode.E_ADD:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Addition;
                    break;
                case eActionMode.E_SUB:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Subtract;
                    break;
                case eActionMode.E_MULTI:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Multiply;
                    break;
                case eActionMode.E_DIV:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Divide;
                    break;
                case eActionMode.E_MOD:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Mod;
                    break;
                case eActionMode.E_OR:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.OROp;
                    break;
                case eActionMode.E_AND:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.ANDOp;
                    break;
                case eActionMode.E_XOR:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.XOROP;
                    break;
                default:
                    generalTabPage.actionModeCmbBx.SelectedIndex = (int)ActionModeComboBoxIndex.Set;
                    break;
            }
        }

#region Set ActionMode in CDC
        /// <summary>
        /// Maps the selected combo index back to an action mode. An index with no case, such as -1
        /// when nothing is selected, gives NO_MODE, while SetActionModeOnUI shows an unlisted mode
        /// as Set.
        /// </summary>
        protected void SetActionModeInCDC()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case (int)ActionModeComboBoxIndex.Set:
                    cdc_LocalCopy.ActionMode = eActionMode.E_SET;
                    break;
                case (int)ActionModeComboBoxIndex.Move:
                    cdc_LocalCopy.ActionMode = eActionMode.COMPARE;
                    break;
                case (int)ActionModeComboBoxIndex.CopyOn:
                    cdc_LocalCopy.ActionMode = eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY;
                    break;
                case (int)ActionModeComboBoxIndex.Addition:
                    cdc_LocalCopy.ActionMode = eActionMode.E_ADD;
                    break;
                case (int)ActionModeComboBoxIndex.Subtract:
                    cdc_LocalCopy.ActionMode = eActionMode.E_SUB;
                    break;
                case (int)ActionModeComboBoxIndex.Multiply:
                    cdc_LocalCopy.ActionMode = eActionMode.E_MULTI;
                    break;
                case (int)ActionModeComboBoxIndex.Divide:
                    cdc_LocalCopy.ActionMode = eActionMode.E_DIV;
                    break;
                case (int)ActionModeComboBoxIndex.Mod:
                    cdc_LocalCopy.ActionMode = eActionMode.E_MOD;
                    break;
                case (int)ActionModeComboBoxIndex.OROp:
                    cdc_LocalCopy.ActionMode = eActionMode.E_OR;
                    break;
                case (int)ActionModeComboBoxIndex.ANDOp:
                    cdc_LocalCopy.ActionMode = eActionMode.E_AND;
                    break;
                case (int)ActionModeComboBoxIndex.XOROP:
                    cdc_LocalCopy.ActionMode = eActionMode.E_XOR;
                    break;
                default:
                    cdc_LocalCopy.ActionMode = eActionMode.NO_MODE;
                    break;
            }
        } 
#endregion

        /// <summary>
        /// The button shows the mode the user can switch to: "advanced" text while in basic mode,
        /// and "basic" text while in advanced mode. Advanced-only items show only in advanced mode.
        /// With any other CurrentMode value, the button text is left unchanged and the advanced
        /// items stay hidden.
        /// </summary>
        protected override void SetCurrentModeOnUI()
        {
            bool showOrHideAdvanceItems = false;
            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                showOrHideAdvanceItems = false;
            }
            else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                showOrHideAdvanceItems = true;
            }
            // In the momentary (CopyOn) mode or ON_MODE the source data/source 2 group stays disabled
            // even in the Advanced view.
            if (cdc_LocalCopy.ActionMode != eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY && cdc_LocalCopy.ActionMode != eActionMode.ON_MODE)
            {
                OnAdvancedEnableSourceDataOrSource2GrpCntrls(showOrHideAdvanceItems);
            }
            else
            {
                OnAdvancedEnableSourceDataOrSource2GrpCntrls(false);
            }

            // Destination controls are updated whatever the action mode.
            EnableDisableDestinationDeviceControls();
        }

        /// <summary>
        /// Re-derives the dependent inputs whenever the action mode changes. The new mode is
        /// written to the data first, because every later step reads cdc_LocalCopy.ActionMode.
        /// </summary>
        protected override void ActionModeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetActionModeInCDC();

                EnableDisableSource1Controls();

                SetSourceDataOrSource2GroupBoxText();

                // The source data or source 2 inputs are cleared on every change: hex off, value
                // 0, device text empty.
                generalTabPage.sourceDataOrSource2HexChkBx.Checked = false;
                generalTabPage.sourceDataOrSource2ValueIntInpt.Value = 0;
                generalTabPage.sourceDataOrSource2DeviceTxtBx.Text = string.Empty;

                switch (cdc_LocalCopy.ActionMode)
                {
                    // The arithmetic and logic modes force the source data to be a constant value,
                    // and the value and device radio buttons are refreshed to match.
                    case eActionMode.E_ADD:
                    case eActionMode.E_SUB:
                    case eActionMode.E_MULTI:
                    case eActionMode.E_DIV:
                    case eActionMode.E_MOD:
                    case eActionMode.E_OR:
                    case eActionMode.E_AND:
                    case eActionMode.E_XOR:
                        cdc_LocalCopy.SourceData = eSourceData.VALUE;
                        break;
                    default:
                        break;
                }
                EnableDisableValueAndDeviceRdBtns();

                // Choosing Move clears both reference-device checkboxes and resets the transfer
                // count to 1.
                if (cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
                {
                    generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = false;
                    generalTabPage.sourceDataOrSource2TransferIntInpt.Value = 1;
                    generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                }

                ResetWriteOnActionModeChange();
                // selecting first/default item for data type because 
                // when user select word read command in multi-function
                // sometime it is getting announce by action mode index -1
                // and then it is unable to populate data type combo box.

                cdc_LocalCopy.DataType = eDataType.E_DT_WORD;
                // The data type is forced back to word before the combo box is refilled, and the
                // value is then reset to 0.
                PopulateDataTypeCmbBx();
                SetDataTypeOnUI();
                cdc_LocalCopy.Value = 0;
                SetVisibleForDataOrSource2ValueIntInpt();
            }
            catch (Exception ex)
            {
                // Exceptions here are logged only, so the controls may be left partly updated.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// event handler function for the check changed event of word write command ON and ON-OFF/Momentary radio buttons.
        /// </summary>
        /// <param name="sender">instance of object(radio button)</param>
        /// <param name="e">Event args</param>
        protected override void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same 11 items in the same order as PopulateActionModeCmbBx. Only the third item uses the
        /// multi-function text, and because it keeps the same position, that index still maps to
        /// the momentary mode.
        /// </summary>
        protected override void PopulateActionModeCmbBxForMultiFuction()
        {
            generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            generalTabPage.actionModeCmbBx.Items.Add(wordButtonGeneralTabActionModeSet);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMove);
            generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_WORDWRITE_ACTIONMODE_SETON-OFFDATA_50"));
            generalTabPage.actionModeCmbBx.Items.Add(actionModeAdd);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeSub);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMulti);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeDiv);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMod);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeOr);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeAnd);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeXor);
        }

        #endregion
    }
}
