/*
 * Drives the properties dialog for a numeric input part, which both shows a device value and lets
 * the operator enter one. The constructor clones the part's data object, and Init builds the
 * dialog, adds the general tab, subscribes the handlers, loads the clone into the controls and
 * shows the dialog modally. While the dialog is open, the handlers keep the controls consistent
 * with the chosen input method, keypad location, data type, decimal or hex display, and basic or
 * advanced mode. Some choices go straight into the clone or into two temporary page structs.
 * btnOk_Click validates the choices, copies the controls and structs into the clone, and only then
 * replaces the part's data object with it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using WindOINV3.TriggerConditionManager;
using WindOINV3.FontManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Builds on DataDisplayPropertiesDlgHandler and uses its format, view, data over, trigger
    /// condition and option tab pages and its shared fields, such as newPartLabelCDC and
    /// m_ValidateChild. This class adds the numeric input general tab and the rules that tie it to
    /// those tabs.
    /// </summary>
    class NumericalInputPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Constructor
        /// <summary>
        /// Created in Init before SubscribeEvents and SetDialogInfo run, since nearly every handler
        /// here reads or writes its controls.
        /// </summary>
        NumericalInputPropertiesGeneralTabPage numericalInputPropertiesGeneralTabPage;
        TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// The part being edited, cast from the IComponent given to the constructor. Its data
        /// object is replaced by the local copy only when OK succeeds.
        /// </summary>
        WindOINV3.Data.DataObjects.PartObjectComponent selectedComponent = null;
        /// <summary>
        /// The clone that every handler edits. Changes stay off the part until btnOk_Click assigns
        /// this object to the component's partDataCDC.
        /// </summary>
        protected NumericalInputCDC NumericalInputCDC_LocalCopy;
        /// <summary>
        /// The component's own data object as it was when the dialog opened. btnOk_Click reads its
        /// mode to detect a switch from advanced to basic, and SetFormatPageInformation takes
        /// TextStyle from it.
        /// </summary>
        protected NumericalInputCDC NumericalInputCDC_Original;
        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;
        /// <summary>
        /// The screen size for the active screen's type, queried in SetDialogInfo. SetSpinControl
        /// caps the coordinates at Width - 1 and Height - 1, so an 800 by 480 screen gives X from 0
        /// to 799 and Y from 0 to 479.
        /// </summary>
        private Size MaxScreenSize;
        /// <summary>
        /// The maximum number of popup screens from the configuration database, used as the upper
        /// bound of the screen number spinner, whose lower bound is 1.
        /// </summary>
        private int MaximumAllowedScreens;
        /// <summary>
        /// The data type chosen in the data type combo, as mapped by GetEnumFromDataTypeIndex. The
        /// range methods and the sign rules read it, and SaveDataOnGeneralTabPage stores it in the
        /// copy.
        /// </summary>
        private eDataType dataType;
        /// <summary>
        /// The keypad location seen by the last OnSelchangeComboKpdType call, seeded in Init from
        /// the saved format struct. A change to Standard is detected by comparing against it.
        /// </summary>
        private eKeyPadLocationType previousKeyPadLocationType;
        /// <summary>
        /// Holds the input method loaded from the saved data in SetDialogInfo.
        /// </summary>
        eKPDDisplayMode m_ePreviousKPDMode;
        /// <summary>
        /// The data type in effect before the latest change. SetDefaultDataOverControls passes it
        /// to the base data over logic and then advances it. Init sets it to the loaded type once
        /// loading is done.
        /// </summary>
        private eDataType preDataType = eDataType.Others;
        /// <summary>
        /// Keypad Display Mode
        /// </summary>
        private eKPDDisplayMode kPDDisplayMode;

        /// <summary>
        /// Working digit count. OnSelchangeCombodatatype sets it to the digit spinner's new
        /// maximum, and SetRangesforDecimal may clamp it.
        /// </summary>
        int inputDigit;
        /// <summary>
        /// Working decimal place count, reset to 1 when the data type changes and clamped by
        /// SetRangesforDecimal for BIN16, BCD4 and BCD8.
        /// </summary>
        int floatingDigit;
        /// <summary>
        /// Set when an arrow key is pressed while the data type list is open. The next selection
        /// change then only clears the flag and returns, so browsing the list does not reset the
        /// digit counts on each step.
        /// </summary>
        private bool isOpenedFlag;

        /// <summary>
        /// Sets up the dialog state from the part and then calls Init, which shows the dialog
        /// modally, so the constructor returns only after the dialog has closed. Any exception,
        /// such as an invalid cast when the component or its data object is of another type, is
        /// logged and not rethrown, and in that case the dialog is not shown.
        /// </summary>
        public NumericalInputPropertiesDlgHandler(IComponent component)
        {
            try
            {
                selectedComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
                entityID = selectedComponent.EntityID;
                layerOrderFrontBack = selectedComponent.LayerOrder;
                // The hard cast here throws before the `as` cast on the next line is reached if
                // the data is not a NumericalInputCDC, so NumericalInputCDC_Original is not null
                // once this block gets past this line.
                NumericalInputCDC_LocalCopy = (NumericalInputCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.Clone();
                NumericalInputCDC_Original = ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC as NumericalInputCDC;
                // A second clone kept as a snapshot of the values at open. It supplies the initial
                // font index and is compared with the edited data when image properties and text
                // ID usage are updated on OK.
                initialPartLabelCDC = (PartCommonDataCDC)NumericalInputCDC_LocalCopy.Clone();
                // newPartLabelCDC and partCommonDataCDC are base-class references to the same
                // local copy, so edits made by base tab code and by this class land on one object.
                newPartLabelCDC = NumericalInputCDC_LocalCopy;
                partCommonDataCDC = NumericalInputCDC_LocalCopy;
                // Copies of the saved format and general page structs. Handlers change these
                // copies, and btnOk_Click writes both back into the local copy.
                tempNumericalCharacterInputFormatPageStruct = NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;
                tempNumericalCharacterInputGeneralPageStruct = NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct;
                newPartLabelCDC.EntityType = eEntityType.E_NUMERICINPUT;
                // Init ends with ShowDialog, so it must be the last step here.
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Creates an instance with no component, data copy or dialog. Nothing is initialised, so
        /// the handlers in this class cannot work on such an instance.
        /// </summary>
        public NumericalInputPropertiesDlgHandler()
        {

        }


        #endregion

        #region "Initialize Dialog box"

        /// <summary>
        /// This method is initializing the dialog 
        /// </summary>
        void Init()
        {
            // The flag is cleared on the part's current data object. A successful OK sets it to
            // true on the copy that then replaces that object.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;
            // The factory builds whichever dialog DialogType names, so the type must be set before
            // CreateDialog is called.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            //Create Tab pages.
            numericalInputPropertiesGeneralTabPage = new NumericalInputPropertiesGeneralTabPage();
            // Limits the part name to 20 bytes.
            numericalInputPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;
            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through the ref arguments
            // and hosts the general page in the panel. The tab item is then titled and added
            // first.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, numericalInputPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            SetDeviceImeModeFromAutoChangeIME();
            // The loaded data type is set as the current type before base.Init builds the
            // remaining tabs.
            CurrentDataType = NumericalInputCDC_LocalCopy.DataType;
            base.Init(2);
            // Sizes the view tab, tab control and dialog from the general tab's height.
            ChangeLocationOfControlsOnDialog();
            partObjectPropertiesDialog.tabControl1.Refresh();
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;

            // Subscribe events for UI Controls
            SubscribeEvents();
            // Events are subscribed before SetDialogInfo loads the values, so loading runs the
            // same enable and disable logic as a user change. SetDialogInfo detaches only the data
            // type handler while it loads.
            previousKeyPadLocationType = NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct.eLocationType;
            //Set Dialog's Values
            SetDialogInfo();
            // The format tab is set up after the general tab values are loaded, because its text
            // color rules read the keypad type and input method chosen there.
            InitFormatTab();
            // The data over minimum starts at 0 before SetDataOverPageInformation loads the saved
            // settings.
            dataOverPropertiesTabPage.ipMinimum.Text = 0.ToString();
            dataOverPropertiesTabPage.ipMinimum.Value = 0;
            SetDataOverPageInformation();
            // From here on, the first data type change hands the loaded type to the data over
            // logic as the previous type.
            preDataType = dataType;
            dataOverPropertiesTabPage.chkFlash.Visible = false;
            // Starts cleared. BtnAdvancedBasic_Click sets it when advanced settings were in use
            // and the user returns to basic mode, which makes OK ask before resetting them.
            IsAdvancedPropVisited = false;
            // Re-applies the localized strings to every control, including the tabs added by
            // base.Init.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            // Applied again after the format tab is built, because the mode decides whether the
            // unit and color controls on that tab are shown.
            SetCurrentModeOnUI();
            SetSelectedTab(selectedComponent);
            //Adjust controls on option tab
            optionPropertiesTabPage.chkNoCheckSound.Location = new Point(8, 12);
            optionPropertiesTabPage.chkInputArithmatic.Location = new Point(optionPropertiesTabPage.chkNoCheckSound.Location.X,
                optionPropertiesTabPage.chkNoCheckSound.Location.Y + optionPropertiesTabPage.chkNoCheckSound.Size.Height + 6);
            // The text boxes keep their own X and move only vertically, each placed under the
            // check box that enables it.
            optionPropertiesTabPage.txtInputArithmatic.Location = new Point(optionPropertiesTabPage.txtInputArithmatic.Location.X,
                optionPropertiesTabPage.chkInputArithmatic.Location.Y + optionPropertiesTabPage.chkInputArithmatic.Size.Height + 6);

            optionPropertiesTabPage.chkArithmeticOperation.Location = new Point(optionPropertiesTabPage.chkNoCheckSound.Location.X,
                optionPropertiesTabPage.txtInputArithmatic.Location.Y + optionPropertiesTabPage.txtInputArithmatic.Size.Height + 6);
            optionPropertiesTabPage.textArithmeticOperation.Location = new Point(optionPropertiesTabPage.textArithmeticOperation.Location.X,
                optionPropertiesTabPage.chkArithmeticOperation.Location.Y + optionPropertiesTabPage.chkArithmeticOperation.Size.Height + 6);
            // The layer controls end the stack, below the arithmetic operation text box.
            optionPropertiesTabPage.frontLayer.Location = new Point(optionPropertiesTabPage.chkNoCheckSound.Location.X,
                optionPropertiesTabPage.textArithmeticOperation.Location.Y + optionPropertiesTabPage.textArithmeticOperation.Size.Height + 6);
            SetDialogFrameSize(this);
            // The off pattern picker is told the component type again after the frame is sized.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            // Blocks until the dialog closes. From here on, all work happens in the event
            // handlers, and btnOk_Click closes the dialog only after a successful save.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Gives both device text boxes the IME mode the manager derives from its automatic IME
        /// setting.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode mode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            numericalInputPropertiesGeneralTabPage.txtDestinationDevice.ImeMode = mode;
            numericalInputPropertiesGeneralTabPage.txtUseRefDevice.ImeMode = mode;
        }
        /// <summary>
        /// Wires the general tab and dialog buttons to their handlers. It is called once from Init,
        /// and a second call would attach every handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(btnOk_Click);
            numericalInputPropertiesGeneralTabPage.DecimalDiaplayButtonRb.CheckedChanged += new EventHandler(DecimalDiaplayButtonRb_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.CheckedChanged += new EventHandler(HexDisplayButtonRdo_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.CheckedChanged += new EventHandler(chkDisplayFloatingPoint_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.chkUseRefDevice.CheckedChanged += new EventHandler(chkUseRefDevice_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Click += new EventHandler(btnDevice_Click);
            numericalInputPropertiesGeneralTabPage.btnDestinationDevice.Click += new EventHandler(btnDevice_Click);
            numericalInputPropertiesGeneralTabPage.cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
            numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.CheckedChanged += new EventHandler(chkAlwaysEntryMode_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.CheckedChanged += new EventHandler(chkAdjustLocationAuto_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndexChanged += new EventHandler(cmbMethodOfNumericalInput_SelectedIndexChanged);
            numericalInputPropertiesGeneralTabPage.partNameTxtBx.TextChanged +=new EventHandler(partNameTxtBx_TextChanged);
            numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            numericalInputPropertiesGeneralTabPage.chkNotDisplayZero.CheckedChanged += new EventHandler(chkNotDisplayZero_CheckedChanged);
            numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.ValueChanged += new EventHandler(FloatingDigitIntegerInput_ValueChanged);
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.SelectedIndexChanged += new EventHandler(cmbFloatingSymbol_SelectedIndexChanged);
            // DropDownClosed and KeyDown work with isOpenedFlag so that the data type is applied
            // once, when the list closes, rather than on every arrow step.
            numericalInputPropertiesGeneralTabPage.cmbDataType.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
            numericalInputPropertiesGeneralTabPage.cmbDataType.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);
        }
        /// <summary>
        /// Stores the symbol in the copy as soon as the selection changes, using the combo order
        /// mapped by GetFloatingSymbol.
        /// </summary>
        private void cmbFloatingSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            NumericalInputCDC_LocalCopy.FloatingSymbol = GetFloatingSymbol(numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.SelectedIndex);
        }

        /// <summary>
        /// Gets the floating symbol based on selected index of combo box.
        /// </summary>
        /// <param name="selectedIndex">Index of combo box selected item</param>
        /// <returns>Floating symbol based on selected index of combo box item</returns>
        private eFloatingSymbol GetFloatingSymbol(int selectedIndex)
        {
            switch (selectedIndex)
            {
                case 0: return eFloatingSymbol.E_PERIOD_SYMBOL;
                case 1: return eFloatingSymbol.E_COLON_SYMBOL;
                case 2: return eFloatingSymbol.E_SEMICOLON_SYMBOL;
                case 3: return eFloatingSymbol.E_COMMA_SYMBOL;
                case 4: return eFloatingSymbol.SLASH;
                default: return eFloatingSymbol.E_INVALID_SYMBOL;
            }
        }
        private void FloatingDigitIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            // The spinner value is narrowed to a byte. The floating point handlers also reach this
            // when they reset the spinner to 1.
            NumericalInputCDC_LocalCopy.FloatingDigits = (byte)numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value;
        }
        private void chkNotDisplayZero_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state in the copy as soon as it changes.
            if (numericalInputPropertiesGeneralTabPage.chkNotDisplayZero.Checked)
                NumericalInputCDC_LocalCopy.NotDisplayZero = eCheckState.E_CHECKED;
            else
                NumericalInputCDC_LocalCopy.NotDisplayZero = eCheckState.E_UNCHECKED;
        }

        #endregion



        #region "View Properties events"

        /// <summary>
        /// Each view radio override runs the base behavior first and then re-applies the text color
        /// rules, because the view type decides which color groups are enabled.
        /// </summary>
        protected override void radioNone_CheckedChanged(object sender, EventArgs e)
        {
            base.radioNone_CheckedChanged(sender, e);
            EnableDisableTextColorControls();

        }
        protected override void radioPicture_CheckedChanged(object sender, EventArgs e)
        {
            base.radioPicture_CheckedChanged(sender, e);
            EnableDisableTextColorControls();

        }

        protected override void radioStandard_CheckedChanged(object sender, EventArgs e)
        {
            base.radioStandard_CheckedChanged(sender, e);
            EnableDisableTextColorControls();
        }

        #endregion

        #region "General Tab Events"

        /// <summary>
        /// Chooses which text color groups are enabled from the input method, the keypad location,
        /// the always entry mode box and the view type. A group object follows its own rule for the
        /// reverse check box and enables both mode colors.
        /// </summary>
        protected void EnableDisableTextColorControls()
        {
            if (!newPartLabelCDC.IsGroupObjectProperty)
            {
                // No keypad type selection gives the invalid location, which matches neither the
                // popup nor the Standard branch below.
                eKeyPadLocationType locationType = GetKpdTypeFormSelection();
                // In DataOutput with a popup screen or Standard keypad, the Standard view enables
                // the first and third argument groups, while Picture or None enables the first and
                // second. The meaning of each group is defined in
                // EnableDisableforTextColorControls.
                if ((eKPDDisplayMode.DataOutput).Equals(kPDDisplayMode))
                {
                    if ((eKeyPadLocationType.E_KPD_POPUP_SCREEN).Equals(locationType) || (eKeyPadLocationType.E_KPD_STANDARD).Equals(locationType))
                    {
                        if (viewPropertiesTabPage.rdoStandard.Checked)
                        {
                            EnableDisableforTextColorControls(true, false, true);
                        }
                        else if (viewPropertiesTabPage.rdoPicture.Checked || viewPropertiesTabPage.rdoNone.Checked)
                        {
                            EnableDisableforTextColorControls(true, true, false);
                        }
                    }
                    else if (numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked)
                    {
                        EnableDisableforTextColorControls(false, true, false);
                    }
                    else if (viewPropertiesTabPage.rdoStandard.Checked)
                    {
                        EnableDisableforTextColorControls(true, false, true);
                    }
                    else if (viewPropertiesTabPage.rdoPicture.Checked || viewPropertiesTabPage.rdoNone.Checked)
                    {
                        EnableDisableforTextColorControls(true, true, false);
                    }
                }
                else if ((eKPDDisplayMode.DataInput).Equals(kPDDisplayMode))
                {
                    EnableDisableforTextColorControls(false, true, false);
                }
                else
                {
                    EnableDisableforTextColorControls(true, false, false);
                }
            }
            else //group property
            {
                // For a group object, reverse is offered only when the current screen is not
                // selected, the method is data output and the image type is Flange.
                if (!isCurrentScreenSelected && NumericalInputCDC_LocalCopy.KPDDisplayMode == eKPDDisplayMode.DataOutput && NumericalInputCDC_LocalCopy.ImageType == eImageType.Flange)
                {
                    formatPropertiesTabPage.chkReverse.Enabled = true;
                }
                else
                {
                    formatPropertiesTabPage.chkReverse.Enabled = false;
                }
                formatPropertiesTabPage.clrPcrDisplayMode.Enabled = true;
                formatPropertiesTabPage.clrPcrEntryMode.Enabled = true;
            }
        }
        /// <summary>
        /// This method is ensuring that whether user should allow to switch the advanced mode to basic or vice versa
        /// according to some conditions
        /// </summary>
        /// <returns>Allowed or not for changing the mode</returns>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isAbleToChangeCurrentMode = true;
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {

                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)== DialogResult.OK)
                {
                    isAbleToChangeCurrentMode = true;
                    // Index 0 is the period. The selection change handler writes that symbol into
                    // the copy.
                    numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.SelectedIndex = 0;
                    numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked = false;
                    numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Text = string.Empty;
                    // The reference device is cleared in the box and the copy together, so the box
                    // and the saved value agree.
                    NumericalInputCDC_LocalCopy.StrReferenceDevice = string.Empty;
                    NumericalInputCDC_LocalCopy.UseRefDevice = WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                    tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode = WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Checked = false;
                    tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    // The default for the update display by ENT option is checked, unlike the
                    // other entry options reset here.
                    numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Checked = true;
                    tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = WindOINV3.CDC.eCheckState.E_CHECKED;
                    numericalInputPropertiesGeneralTabPage.chkAutomatically.Checked = false;
                    NumericalInputCDC_LocalCopy.ChkShowMaxOrMinAutomatically = WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    formatPropertiesTabPage.chkWithUnit.Checked = false;
                    // The unit text ID goes back to 1 while the unit and numeric value boxes are
                    // cleared.
                    formatPropertiesTabPage.TextIdIntegerInput.Text = "1";
                    formatPropertiesTabPage.chkDisplayNumericValue.Checked = false;
                    // The base helpers reset the trigger condition, visibility condition, color
                    // and blink, data over and option tab settings.
                    ResetTriggerConditionSettings();
                    ResetVisibleTriggerConditionSettings();
                    ResetColorAndBlinkSettings();
                    ResetDataOverTabSetting();
                    ResetOptionTabSettings();
                    // Cleared after the reset so the next OK does not count this visit to the
                    // advanced settings again.
                    IsAdvancedPropVisited = false;

                }
                else
                {
                    isAbleToChangeCurrentMode = false;
                }
            }
            return isAbleToChangeCurrentMode;
        }
        #endregion

        #region "Format Tab Events"

        /// <summary>
        /// Change the control visibility and collocate as per the data numeric.
        /// </summary>
        public override void InitFormatTab()
        {
            // Disabling controls
            SetDeviceImeModeForFormatTab();
            // Hides every format control and then shows the font, size, magnification, style,
            // alignment and Windows font controls that a numeric input uses.
            EnableDisableControlsOfFormatTab();
            InitFormateTabForNumaricInput();
            LoadAlignTextCmbBx();
            OnCheckChangeFontWithCheckedChanged();
            // The display mode and entry mode colors come from the temporary format struct, not
            // from the copy.
            formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor = tempNumericalCharacterInputFormatPageStruct.clrDisplayMode;
            formatPropertiesTabPage.clrPcrEntryMode.SelectedColor = tempNumericalCharacterInputFormatPageStruct.clrEntryMode;
            SetChangeColorControlVisibility(false);
            SetChangeColorLocation();
            // Visibility and location change for controls on format tab.
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                formatPropertiesTabPage.grpWithUnit.Visible = true;
            }
            else
            {
                formatPropertiesTabPage.grpWithUnit.Visible = false;
            }
            // Places the numeric value box and the unit controls at fixed positions under the text
            // color group.
            formatPropertiesTabPage.chkDisplayNumericValue.Location = new Point(8, 270);
            formatPropertiesTabPage.grpWithUnit.Location = new Point(formatPropertiesTabPage.grpBxTextColor.Location.X, 300);
            formatPropertiesTabPage.chkChangeFontWith.Visible = false;
            formatPropertiesTabPage.lblTriggerDevice.Visible = false;
            formatPropertiesTabPage.txtTriggerDevice.Visible = false;
            formatPropertiesTabPage.btnTriggerDevice.Visible = false;
            formatPropertiesTabPage.chkDisplayNumericValue.Visible = true;
            formatPropertiesTabPage.chkDisplayCharactervalue.Visible = false;
            formatPropertiesTabPage.chkWithUnit.Location = new Point(formatPropertiesTabPage.chkdisplaywithsametextandColr.Location.X, 300);
           
            formatPropertiesTabPage.grpWithUnit.Tag = "";
            EnableDisableControlsOfFormatTab();
            // Format tab handlers are attached after the controls are laid out, so the setup above
            // does not trigger them.
            FormatTabpageSubscribeEvents();
            // For a group object the text color rules are applied here, since no general tab
            // selection drives them.
            if (newPartLabelCDC.IsGroupObjectProperty)
                EnableDisableTextColorControls();
            // Runs last so the font and size selections are made on controls that are already
            // visible and positioned.
            SetFormatPageInformation();

        }

        /// <summary>
        /// Loads the format tab values. A single part takes its font index from the snapshot taken
        /// at open, and a group object disables its unit controls. The base loader and the unit
        /// check box follow, and then the font selection.
        /// </summary>
        public override void SetFormatPageInformation()
        {
            if (!newPartLabelCDC.IsGroupObjectProperty)
            {
                // A font index of -1 in the snapshot becomes 0, so a part with no font recorded
                // opens with the first font. The font type is then derived from that index.
                newPartLabelCDC.FontIndex = (initialPartLabelCDC.FontIndex == -1) ? 0 : initialPartLabelCDC.FontIndex;
                newPartLabelCDC.FontType = CDC.Helper.GetNumericalFontTypeByFontIndex(newPartLabelCDC.FontIndex);
            }
            else
                EnableDisableWithUnitGroupControls(false);
            base.SetFormatPageInformation();
            SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkWithUnit, newPartLabelCDC.WithUnit);
            // Initial selection of size and style cmb boxes
            formatPropertiesTabPage.FontCmbBx.SelectedIndex = newPartLabelCDC.FontIndex;
            // Calling the handler directly sets the size, style and magnification controls whether
            // or not the assignment above raised a change event.
            FontCmbBxSelectedIndexChanged(formatPropertiesTabPage.FontCmbBx, new EventArgs());

            // Without outline fonts, the size index is restored and the text style is taken from
            // the original data object before the style combo is set from it.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                formatPropertiesTabPage.SizeCmbEx.SelectedIndex = newPartLabelCDC.FontSizeIndex;
                newPartLabelCDC.TextStyle = NumericalInputCDC_Original.TextStyle;
                SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
            }
            UpdateWindowsFontInformation();
            
        }
        #endregion"format tab functions"

        /// <summary>
        /// This method is raised on selection change of font combo box.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The eevent arguments</param>
        protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {
            newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;
            newPartLabelCDC.FontType = CDC.Helper.GetNumericalFontTypeByFontIndex(newPartLabelCDC.FontIndex);
            if (formatPropertiesTabPage.FontCmbBx.SelectedItem != null)
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
            // The Windows font panel is enabled only for the index the helper reports as the
            // Windows font.
            bool isWindowsFont = (formatPropertiesTabPage.FontCmbBx.SelectedIndex == CDC.Helper.GetWinFtIndexOfNumInputNumDisplay()) ? true : false;
            formatPropertiesTabPage.textWindowsFontGrpPnl.Enabled = isWindowsFont;
            bool isOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Example with outline fonts off and index 0: the magnification and size combos stay
            // visible and enabled, and the size spinner is hidden. With the Windows font index,
            // the same controls are visible but disabled.
            if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == 0 || formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1 || formatPropertiesTabPage.FontCmbBx.SelectedIndex == CDC.Helper.GetWinFtIndexOfNumInputNumDisplay())
            {
                formatPropertiesTabPage.lblMagnification.Visible = !isOutlineFont;
                formatPropertiesTabPage.lblMagnificationH.Visible = !isOutlineFont;
                formatPropertiesTabPage.magnificationHcmbBx.Visible = !isOutlineFont;
                formatPropertiesTabPage.magnificationWcmbBx.Visible = !isOutlineFont;
                formatPropertiesTabPage.SizeCmbEx.Visible = !isOutlineFont;
                formatPropertiesTabPage.lblSize.Visible = !isOutlineFont;
                formatPropertiesTabPage.lblStyle.Visible = !isOutlineFont;
                formatPropertiesTabPage.SizeIntegerInput.Visible = isOutlineFont;
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible = isOutlineFont;
                
                formatPropertiesTabPage.lblStyle.Enabled = !isOutlineFont;
                formatPropertiesTabPage.lblSize.Enabled = !isOutlineFont;
                EnableDisableMagnificationControls((!isWindowsFont) && (!isOutlineFont));
                // A group object with no font selected has mixed fonts. The size spinner is
                // disabled when outline fonts are on; otherwise the base disables the group's
                // format controls.
                if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1 && newPartLabelCDC.IsGroupObjectProperty)
                {
                    if (isOutlineFont)
                    {
                        formatPropertiesTabPage.SizeIntegerInput.Enabled = false;
                        formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = false;
                    }
                    else
                    {
                        DisableFormatTabControlsForGroupObjects();
                    }
                }
                // These lines set the final enabled state for this layout and override the label
                // settings made above. Example: with outline fonts on and a non-Windows font, only
                // the size spinner and its label are enabled.
                formatPropertiesTabPage.SizeCmbEx.Enabled = (!isWindowsFont) && (!isOutlineFont);
                formatPropertiesTabPage.lblSize.Enabled = (!isWindowsFont) && (!isOutlineFont);
                formatPropertiesTabPage.StyleCmdEx.Enabled = (!isWindowsFont) && (!isOutlineFont);
                formatPropertiesTabPage.lblStyle.Enabled = (!isWindowsFont) && (!isOutlineFont);

                formatPropertiesTabPage.SizeIntegerInput.Enabled = (!isWindowsFont) && (isOutlineFont);
                formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = (!isWindowsFont) && (isOutlineFont);
            }
            else
            {
                formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                formatPropertiesTabPage.lblMagnification.Visible = false;
                formatPropertiesTabPage.lblMagnificationH.Visible = false;
                formatPropertiesTabPage.magnificationHcmbBx.Visible = false;
                formatPropertiesTabPage.magnificationWcmbBx.Visible = false;

                formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                formatPropertiesTabPage.SizeCmbEx.Visible = false;
                formatPropertiesTabPage.lblSize.Visible = false;
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible=true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;

                formatPropertiesTabPage.StyleCmdEx.Enabled = false;
                formatPropertiesTabPage.lblStyle.Visible = !WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

                formatPropertiesTabPage.lblStyle.Enabled = false;

               
                formatPropertiesTabPage.SizeIntegerInput.Enabled = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = true;
            }
            // Style and size go back to their first items on each font change, except for a group
            // object with no font selected, which keeps its mixed state.
            if (!newPartLabelCDC.IsGroupObjectProperty || (newPartLabelCDC.IsGroupObjectProperty && formatPropertiesTabPage.FontCmbBx.SelectedIndex != -1))
            {
                if(!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    if (formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
                        formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
                    if (formatPropertiesTabPage.SizeCmbEx.Items.Count > 0)
                        formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 0;
                }
               
            }
            // Hides the group size controls through the base helper after either layout.
            SetSizeControlsVIsibilityForGroupProperties(false);
        }

        /// <summary>
        /// Adds the devices used by the part to the symbol table.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Text);
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
            CheckAndAddDataOverDevices();
        }
        /// <summary>
        /// Disable few controls as per the message display & location
        /// </summary>
        private void EnableDisableControlsOfFormatTab()
        {
            foreach (Control tempControl in formatPropertiesTabPage.Controls)
            {
                tempControl.Visible = false;
            }

            formatPropertiesTabPage.lblMagnification.Visible = true;
            formatPropertiesTabPage.lblMagnification.Enabled = true;

            formatPropertiesTabPage.FontCmbBx.Visible = true;
            formatPropertiesTabPage.FontCmbBx.Enabled = true;

            formatPropertiesTabPage.lblFont.Visible = true;
            formatPropertiesTabPage.lblFont.Enabled = true;

            formatPropertiesTabPage.SizeCmbEx.Visible = true;
            formatPropertiesTabPage.SizeCmbEx.Enabled = true;

            formatPropertiesTabPage.lblSize.Visible = true;
            formatPropertiesTabPage.lblSize.Enabled = true;

            formatPropertiesTabPage.lblMagnificationH.Visible = true;
            formatPropertiesTabPage.lblMagnificationH.Enabled = true;

            formatPropertiesTabPage.magnificationHcmbBx.Visible = true;
            formatPropertiesTabPage.magnificationHcmbBx.Enabled = true;

            formatPropertiesTabPage.magnificationWcmbBx.Visible = true;
            formatPropertiesTabPage.magnificationWcmbBx.Enabled = true;

            formatPropertiesTabPage.StyleCmdEx.Visible = true;
            formatPropertiesTabPage.StyleCmdEx.Enabled = true;

            formatPropertiesTabPage.lblStyle.Visible = true;
            formatPropertiesTabPage.lblStyle.Enabled = true;


            formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = true;
            formatPropertiesTabPage.lblAligntext.Visible = true;
            formatPropertiesTabPage.lblAligntextHorizontal.Enabled = true;

            formatPropertiesTabPage.lbltextColor.Enabled = true;
            // The text ID input starts disabled. SetCurrentModeOnUI and the unit check box decide
            // when the unit text controls are usable.
            formatPropertiesTabPage.TextIdIntegerInput.Enabled = false;

            // The alignment label and the horizontal combo take the positions of the vertical
            // alignment controls, so a single alignment row is shown.
            formatPropertiesTabPage.lblAligntext.Location = formatPropertiesTabPage.lblAligntextVertical.Location;
            formatPropertiesTabPage.AlignTextHorizantalCmbX.Location = formatPropertiesTabPage.AlignTextVerticalCmbX.Location;
            formatPropertiesTabPage.cmbAlignText.Visible = true;
            SetTextColorVisibility(false);
            // The text color label and picker are placed at fixed coordinates after their group is
            // hidden.
            formatPropertiesTabPage.lbltextColor.Location = new Point(21, 135);
            formatPropertiesTabPage.customClrPkrTextColorF.Location = new Point(153, 135);

            formatPropertiesTabPage.textWindowsFontGrpPnl.Visible = true;
        }
        /// <summary>
        /// This method is used to save data of dialog controls in CDC from general tab page
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            NumericalInputCDC_LocalCopy.PartName = numericalInputPropertiesGeneralTabPage.partNameTxtBx.Text;
            // No keypad type selection stores the invalid location.
            tempNumericalCharacterInputFormatPageStruct.eLocationType = GetKpdTypeFormSelection();
            tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            NumericalInputCDC_LocalCopy.DisplayPlusSign = numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            NumericalInputCDC_LocalCopy.DisplayMinusSign = numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Spinner values are narrowed to short; the spinner ranges set in SetSpinControl keep
            // them within the screen limits.
            NumericalInputCDC_LocalCopy.ScreenNo = (short)numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value;
            NumericalInputCDC_LocalCopy.CoordX = (short)numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.Value;
            NumericalInputCDC_LocalCopy.CoordY = (short)numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.Value;
            if (numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
                NumericalInputCDC_LocalCopy.DisplayType = eDisplayType.Hexadecimal;
            else
                NumericalInputCDC_LocalCopy.DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
            // The data type comes from the dataType field, which the handlers keep in step with
            // the combo, rather than from the combo index.
            NumericalInputCDC_LocalCopy.DataType = dataType;
            NumericalInputCDC_LocalCopy.Digits = (byte)numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value;
            // Decimal places default to 1 and are replaced by the spinner value only in the
            // decimal data output case below. The final check further down sets them to 0 when the
            // floating point box is unchecked.
            NumericalInputCDC_LocalCopy.FloatingDigits = (byte)1;
            NumericalInputCDC_LocalCopy.FloatingPoints = eCheckState.E_UNCHECKED;
            if (!numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked && numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked &&
                NumericalInputCDC_LocalCopy.KPDDisplayMode == eKPDDisplayMode.DataOutput)
            {
                NumericalInputCDC_LocalCopy.FloatingDigits = (byte)numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value;
                NumericalInputCDC_LocalCopy.FloatingPoints = eCheckState.E_CHECKED;
            }
            if (!numericalInputPropertiesGeneralTabPage.chkSupressZero.Checked)
                NumericalInputCDC_LocalCopy.SuppresZeros = eCheckState.E_UNCHECKED;
            else
                NumericalInputCDC_LocalCopy.SuppresZeros = eCheckState.E_CHECKED;
            //Save UsgeMethod in CDC
            if (eKPDDisplayMode.DataOutput.Equals(kPDDisplayMode))
            {
                NumericalInputCDC_LocalCopy.StrDestinationDevice = (WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Text, null));
            }
            else
            {
                NumericalInputCDC_LocalCopy.StrDestinationDevice = string.Empty;
            }
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // A reference device is kept only when its box is checked and the method is data
                // output; otherwise both the flag and the address are cleared.
                if (numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked && (eKPDDisplayMode.DataOutput).Equals(NumericalInputCDC_LocalCopy.KPDDisplayMode))
                {
                    NumericalInputCDC_LocalCopy.UseRefDevice = numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked ? eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                    NumericalInputCDC_LocalCopy.StrReferenceDevice = GetDeviceAddressForCDCValues(numericalInputPropertiesGeneralTabPage.txtUseRefDevice);
                }
                else
                {
                    NumericalInputCDC_LocalCopy.UseRefDevice = eCheckState.E_UNCHECKED;
                    NumericalInputCDC_LocalCopy.StrReferenceDevice = string.Empty;
                }
                // The always entry state goes to both the struct and the copy's own property, and
                // the updated struct is assigned to the copy here. btnOk_Click assigns it once
                // more after this method returns.
                tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode = numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked ? eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;
                NumericalInputCDC_LocalCopy.ChkAlwaysEntryMode = tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode;
                tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct = tempNumericalCharacterInputGeneralPageStruct;
                NumericalInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                NumericalInputCDC_LocalCopy.ChkShowMaxOrMinAutomatically = numericalInputPropertiesGeneralTabPage.chkAutomatically.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                NumericalInputCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
                NumericalInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            // The error sign is mapped from the combo, with no selection giving the question mark.
            NumericalInputCDC_LocalCopy.ErrorSign = GetErrorSign();
            if (!numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked)
            {
                NumericalInputCDC_LocalCopy.FloatingDigits = 0;
            }
            // TextMessage is rebuilt from the unit settings once the copy is updated.
            SetDisplayText();
        }
        /// <summary>
        /// Index order matches PopulateErrorSignCombo. No selection or an index past the tenth item
        /// gives the question mark, the same as index 0.
        /// </summary>
        private eErrorSign GetErrorSign()
        {
            switch (numericalInputPropertiesGeneralTabPage.cmbErrorSign.SelectedIndex)
            {
                case 0: return eErrorSign.E_QUESTION;
                case 1: return eErrorSign.Spcae;
                case 2: return eErrorSign.E_SHARP;
                case 3: return eErrorSign.E_PERCENT;
                case 4: return eErrorSign.E_DOLLAR;
                case 5: return eErrorSign.E_MINUS;
                case 6: return eErrorSign.Aspernand;
                case 7: return eErrorSign.Asterik;
                case 8: return eErrorSign.ExclamatoryMark;
                case 9: return eErrorSign.E_PLUS;
                default: return eErrorSign.E_QUESTION;
            }
        }
        /// <summary>
        /// Arrow keys with the list closed change the type at once through the normal handler. Only
        /// with the list open do they set the flag that makes OnSelchangeCombodatatype skip the
        /// next change.
        /// </summary>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Right ||
               e.KeyCode == Keys.Left ||
               e.KeyCode == Keys.Up ||
               e.KeyCode == Keys.Down)
                {
                    if (numericalInputPropertiesGeneralTabPage.cmbDataType.DroppedDown)
                    {
                        isOpenedFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the key press is otherwise left to the combo.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Closing the list applies the selection through the same path as a normal index change
        /// when the chosen type differs from the current one.
        /// This is how the change skipped during arrow browsing gets applied.
        /// </summary>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // GetEnumFromDataTypeIndex writes the dataType field, so it is used here only to
                // probe the selection, and the field is restored before the real handler applies
                // the change. Example: the current type is BIN16 and the list closes on BCD4, so
                // the types differ and the full handler runs.
                eDataType previousType = dataType;
                GetEnumFromDataTypeIndex(numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex, numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked);
                bool isChanged = previousType != dataType;
                dataType = previousType;
                if (isChanged)
                    cmbDataType_SelectedIndexChanged(sender, e);
                else
                    isOpenedFlag = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Applies a data type selection by mapping the combo index to dataType, applying the hex
        /// or decimal limits, resetting the digit counts and updating the data over limits for the
        /// new type.
        /// </summary>
        private void OnSelchangeCombodatatype()
        {
            // Set by an arrow key with the list open. The change is skipped once and applied later
            // by cmbDataType_DropDownClosed.
            if(isOpenedFlag)
            {
                isOpenedFlag = false; 
                return;
            }
            bool b_Hex = numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked;
            GetEnumFromDataTypeIndex(numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex, b_Hex);
            // The display radio decides which limit table applies, and the hex table covers only
            // the two unsigned types.
            if (numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
                SetRangesforHex();
            else
                SetRangesforDecimal();
            // Changing the data type resets the digit count to the largest value allowed for the
            // new type and the decimal places to 1. For example, E_DT_BCD4 in decimal mode gives 4
            // digits.
            inputDigit = numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue;
            floatingDigit = 1;
            numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = inputDigit;
            numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value = floatingDigit;
            SetDefaultDataOverControls();
        }

        /// <summary>
        /// Order matters: the current type is set to the new value, the base is handed the previous
        /// type to adjust the data over limits, and only then is the previous type advanced.
        /// Example: going from BIN16 to BCD4 passes BIN16, and preDataType becomes BCD4.
        /// </summary>
        private void SetDefaultDataOverControls()
        {
            CurrentDataType = dataType;
            SetMinAndMaxValueForDataOverTab(preDataType);
            preDataType = dataType;
        }
        /// <summary>
        /// Set for decimal
        /// </summary>
        private void SetRangesforDecimal()
        {
            // Decimal ranges per data type: E_DT_BIN32_PLUS and E_DT_BIN32_PLUSMINUS allow 1–10 digits and 1–10
            // decimal places, E_DT_BIN16_PLUS and E_DT_BIN16_PLUSMINUS allow 1–5 of each, E_DT_BCD4 allows 1–4 of each,
            // E_DT_BCD8 allows 1–8 of each, and Float32_F allows 1–10 digits with 1–8 decimal
            // places.
            if ((dataType == eDataType.E_DT_BIN32_PLUS) || (dataType == eDataType.E_DT_BIN32_PLUSMINUS))
            {
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 10;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 10;
                // The BIN32 branch changes only the spinner limits and the sign boxes. It does not
                // touch the working counts.
                if (dataType == eDataType.E_DT_BIN32_PLUS)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = false;
                }
                if (dataType == eDataType.E_DT_BIN32_PLUSMINUS)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
                }


            }
            else if (dataType == eDataType.E_DT_BIN16_PLUS || dataType == eDataType.E_DT_BIN16_PLUSMINUS)
            {
                // The BIN16 clamps apply to the working fields only, not to the spinners
                // themselves.
                if (inputDigit > 5)
                {
                    inputDigit = 5;
                }
                if (floatingDigit > 5)
                {
                    floatingDigit = 5;
                }
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 5;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 5;
                numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = false;
                if (dataType == eDataType.E_DT_BIN16_PLUSMINUS)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = false;
                }

            }
            // This if starts a second chain, separate from the BIN chain above. The BIN types fall
            // through it with no match, so only one branch sets the limits for any type.
            if (dataType == eDataType.E_DT_BCD4)
            {
                if (floatingDigit > 4)
                {
                    floatingDigit = 4;
                }
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 4;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 4;

                numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
            }
            else if (dataType == eDataType.E_DT_BCD8)
            {
                if (floatingDigit > 8)
                {
                    floatingDigit = 8;
                }
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 8;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 8;
                numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
            }
            else if (dataType == eDataType.E_DT_FLOAT32)
            {
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 8;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 10;
                numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
                // Float32 also resets the decimal place spinner to 1. Its value change handler
                // writes 1 into the copy.
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value = 1;
            }
            // The minus sign box is cleared for E_DT_BIN16_PLUS and E_DT_BIN32_PLUS and ticked for every other
            // type. This overrides whatever was chosen before.
            if (dataType == eDataType.E_DT_BIN16_PLUS || dataType == eDataType.E_DT_BIN32_PLUS)
            {
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = false;
            }
            else
            {
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = true;
            }
        }
        /// <summary>
        /// Set ranges for hex.
        /// </summary>
        private void SetRangesforHex()
        {
            // In hex mode E_DT_BIN32_PLUS and E_DT_BIN32_PLUSMINUS allow at most 8 digits and E_DT_BIN16_PLUS and E_DT_BIN16_PLUSMINUS
            // at most 4. The current value is clamped first so it does not sit above the new
            // maximum.
            if (dataType == eDataType.E_DT_BIN32_PLUS || dataType == eDataType.E_DT_BIN32_PLUSMINUS)
            {
                if (numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value > 8)
                {
                    numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = 8;
                }
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 8;
            }
            else if (dataType == eDataType.E_DT_BIN16_PLUS || dataType == eDataType.E_DT_BIN16_PLUSMINUS)
            {
                if (numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value > 4)
                {
                    numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = 4;
                }
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 4;
            }
            // Both sign boxes are disabled for every hex type, even if the type is signed in
            // decimal.
            numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = false;
            numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = false;
        }
        /// <summary>
        /// Gets the enum from KPD display mode.
        /// </summary>
        /// <param name="iIndex">The index.</param>
        private void GetEnumFromKPDDisplayIndex(int iIndex)
        {
            if (iIndex == 0)
                kPDDisplayMode = eKPDDisplayMode.DataOutput;
            else if (iIndex == 1)
                kPDDisplayMode = eKPDDisplayMode.DataInput;
            else if (iIndex == 2)
                kPDDisplayMode = eKPDDisplayMode.DataOutput_ChangeScreen;
            else if (iIndex == 3)
                kPDDisplayMode = eKPDDisplayMode.DataInput_ChangeScreen;
            else
                kPDDisplayMode = eKPDDisplayMode.DataOutput;
        }
        /// <summary>
        /// Stores the chosen input method in the kPDDisplayMode field and in the copy. Data output
        /// re-runs the data type logic and enables the general controls. Data input and the change
        /// screen methods fix the digit count at 10 and disable them, differing only in the display
        /// mode color, the numeric value box and the option tab.
        /// </summary>
        private void OnSelchangeComboKpdDisplay()
        {
            GetEnumFromKPDDisplayIndex(numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex);
            NumericalInputCDC_LocalCopy.KPDDisplayMode = kPDDisplayMode;

            switch (kPDDisplayMode)
            {
                case eKPDDisplayMode.DataOutput:
                    {
                        bool blEnable = true;
                        // The data type logic resets the digit spinner to its maximum.
                        // SetDialogInfo writes the saved digit count again after choosing the
                        // method, so a loaded part keeps its digits.
                        OnSelchangeCombodatatype();
                        OnInputFloatingPoint();
                        EnableDisableControls(blEnable);
                        numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                        formatPropertiesTabPage.clrPcrDisplayMode.Enabled = true;
                        formatPropertiesTabPage.chkDisplayNumericValue.Enabled = true;
                        EnableDisableOptionTabControl(true);
                        break;
                    }
                case eKPDDisplayMode.DataInput:
                    {
                        bool blEnable = false;
                        // These methods allow 1 to 10 digits and set the count to 10, the top of
                        // that range.
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 10;
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = 10;
                        EnableDisableControls(blEnable);
                        formatPropertiesTabPage.clrPcrDisplayMode.Enabled = false;
                        formatPropertiesTabPage.chkDisplayNumericValue.Enabled = true;
                        EnableDisableOptionTabControl(true);
                    }
                    break;
                // Both change screen methods share one branch, which also disables the option tab
                // controls and the numeric value box.
                case eKPDDisplayMode.DataOutput_ChangeScreen:
                case eKPDDisplayMode.DataInput_ChangeScreen:
                    {
                        bool blEnable = false;
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.MinValue = 1;
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 10;
                        numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = 10;
                        EnableDisableControls(blEnable);
                        formatPropertiesTabPage.clrPcrDisplayMode.Enabled = true;
                        formatPropertiesTabPage.chkDisplayNumericValue.Enabled = false;
                        EnableDisableOptionTabControl(false);

                    }
                    break;
            }
            // Text color rules depend on the method, so they are re-applied after every change.
            EnableDisableTextColorControls();
        }
        
        /// <summary>
        /// Each option text box is enabled only when the tab is enabled and its own check box is
        /// checked.
        /// </summary>
        private void EnableDisableOptionTabControl(bool enable)
        {
            optionPropertiesTabPage.chkArithmeticOperation.Enabled = enable;
            optionPropertiesTabPage.chkInputArithmatic.Enabled = enable;
            optionPropertiesTabPage.chkNoCheckSound.Enabled = enable;
            optionPropertiesTabPage.txtInputArithmatic.Enabled = enable && optionPropertiesTabPage.chkInputArithmatic.Checked;
            optionPropertiesTabPage.textArithmeticOperation.Enabled = enable && optionPropertiesTabPage.chkArithmeticOperation.Checked;
        }
        
        
        /// <summary>
        /// Disabling the coordinates also sets both to 0, and SaveDataOnGeneralTabPage later stores
        /// those zeros.
        /// </summary>
        private void EnableDisableCoorrdinatesGroup(bool enable)
        {
            numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.Enabled = enable;
            if (!enable)
            {
                numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.Value = 0;
                numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.Value = 0;
            }
        }
        /// <summary>
        /// Automatic location adjustment disables the coordinate inputs and zeroes them. Manual
        /// placement enables them again. The choice goes straight into the temporary general
        /// struct.
        /// </summary>
        private void OnCheckAdjustLoactionAutomatically()
        {
            bool bEnable = !numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Checked;
            if (numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Checked)
            {
                tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = eCheckState.E_CHECKED;
            }
            else
            {
                tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = eCheckState.E_UNCHECKED;
            }
            EnableDisableCoorrdinatesGroup(bEnable);
        }
        /// <summary>
        /// This method is enabling or disabling the controls on the task of condition
        /// </summary>
        /// <param name="enable">Flag to decide weather to enable or disable the controls.</param>
        private void EnableDisableControls(bool enable)
        {
            numericalInputPropertiesGeneralTabPage.DecimalDiaplayButtonRb.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.cmbDataType.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkSupressZero.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Enabled = enable;
            EnableDisableCoorrdinatesGroup(enable);
            numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.cmbType.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Enabled = enable;
            numericalInputPropertiesGeneralTabPage.lblErrorSign.Enabled = enable;
            
            // When disabling, the floating point box is turned off only if the copy's method is
            // not data output.
            if (!enable && (NumericalInputCDC_LocalCopy.KPDDisplayMode != eKPDDisplayMode.DataOutput))
            {
                numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Enabled = enable;
            }
            numericalInputPropertiesGeneralTabPage.chkNotDisplayZero.Enabled = enable;
            // disable group box controls
            dataOverPropertiesTabPage.rdValue.Enabled = enable;
            dataOverPropertiesTabPage.rdDevice.Enabled = enable;
            dataOverPropertiesTabPage.chkMinimum.Enabled = enable;
            dataOverPropertiesTabPage.chkMaximum.Enabled = enable;
            // Each data over input is usable only when its check box is both checked and enabled.
            // Example: when enabling with maximum checked and minimum unchecked, the maximum
            // inputs, the when-data-over group and the report box are enabled and the minimum
            // inputs are not.
            bool b_EnableMaxDevice = dataOverPropertiesTabPage.chkMaximum.Checked && dataOverPropertiesTabPage.chkMaximum.Enabled;
            bool b_EnableMinDevice = dataOverPropertiesTabPage.chkMinimum.Checked && dataOverPropertiesTabPage.chkMinimum.Enabled;
            dataOverPropertiesTabPage.ipMaximum.Enabled = b_EnableMaxDevice;
            dataOverPropertiesTabPage.ipMinimum.Enabled = b_EnableMinDevice;
            dataOverPropertiesTabPage.txtMinimum.Enabled = b_EnableMinDevice;
            dataOverPropertiesTabPage.txtMaximum.Enabled = b_EnableMaxDevice;
            dataOverPropertiesTabPage.btnMaxDevice.Enabled = b_EnableMaxDevice;
            dataOverPropertiesTabPage.btnMinDevice.Enabled = b_EnableMinDevice;
            triggerConditionPropertiesTabPage.cmbTriggerType.Enabled = enable;
            triggerConditionPropertiesTabPage.lblTriggerType.Enabled = enable;

                dataOverPropertiesTabPage.gpWhenDataOver.Enabled = (b_EnableMinDevice | b_EnableMaxDevice);
                dataOverPropertiesTabPage.chkReport.Enabled = (b_EnableMinDevice | b_EnableMaxDevice);
                dataOverPropertiesTabPage.lblReportDevice.Enabled = dataOverPropertiesTabPage.chkReport.Enabled && dataOverPropertiesTabPage.chkReport.Checked;
                dataOverPropertiesTabPage.btnReportDevice.Enabled = dataOverPropertiesTabPage.chkReport.Enabled && dataOverPropertiesTabPage.chkReport.Checked;
            // When enabling with trigger type index 0, the device box and button keep their
            // current state. They follow the enable flag only when disabling or when another
            // trigger type is selected.
            if (!enable || triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex != 0)
            {
                triggerConditionPropertiesTabPage.txtDevice.Enabled = enable;
                triggerConditionPropertiesTabPage.btnDeviceCondition.Enabled = enable;
            }
            numericalInputPropertiesGeneralTabPage.btnDestinationDevice.Enabled = enable;

            if (enable)
            {
                if (!numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
                {
                    // Hex display keeps the floating point box disabled even when the other
                    // controls are enabled.
                    numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Enabled = enable;
                }
                OnSelchangeComboKpdType();
                OnCheckAlwaysEntryMode();
                OnCheckReferenceDevice();

                // When enabling, signs stay on only for E_DT_BCD8 and E_DT_BCD4. SetRangesforDecimal,
                // reached through OnDecimalDisplayType below, can enable them again for other
                // types.
                if (dataType == eDataType.E_DT_BCD8 || dataType == eDataType.E_DT_BCD4)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled = true;
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Enabled =
                        false;
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Enabled =
                        false;
                }
                // Decimal place controls are usable only with the floating point box checked in
                // decimal display.
                bool isFloatingEnable = numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked &&
                                        !numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Enabled = isFloatingEnable;
                numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = isFloatingEnable;
                numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Enabled = isFloatingEnable;
                // The decimal path rebuilds the data type list and applies the decimal limits and
                // sign rules.
                if (!numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
                {
                    OnDecimalDisplayType();
                }
                
            }
        }
        /// <summary>
        /// With popup screen or Standard the always entry mode box is cleared and disabled in both
        /// branches. Only the ENT focus and update boxes differ: they stay enabled unless entry
        /// mode was checked.
        /// </summary>
        private void OnCheckAlwaysEntryMode()
        {
            eKeyPadLocationType locationType = GetKpdTypeFormSelection();
            if (locationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN || locationType == eKeyPadLocationType.E_KPD_STANDARD)
            {
                if (!numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked)
                {
                    numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = true;
                    numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Enabled = true;
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = false;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = false;
                    numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Enabled = false;
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = false;
                }
            }
            else
            {

                // At the current screen location, the ENT focus and update boxes are usable only
                // while always entry mode is unchecked. The entry mode box itself is left as it
                // is.
                numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = !numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked;
                numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Enabled = !numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked;

            }
        }
        /// <summary>
        /// Combo order: 0 is Standard, 1 is PopupScreen, 2 is CurrentScreen. With no selection
        /// the result is Invalid.
        /// </summary>
        private eKeyPadLocationType GetKpdTypeFormSelection()
        {
            eKeyPadLocationType locationType = eKeyPadLocationType.E_INVALID_LOCATION;
            switch (numericalInputPropertiesGeneralTabPage.cmbType.SelectedIndex)
            {
                case 0:
                    locationType = eKeyPadLocationType.E_KPD_STANDARD;
                    break;
                case 1:
                    locationType = eKeyPadLocationType.E_KPD_POPUP_SCREEN;
                    break;
                case 2:
                    locationType = eKeyPadLocationType.E_KPD_CURRENT_SCREEN;
                    break;
            }
            return locationType;
        }
        private void OnCheckReferenceDevice()
        {
            // Unchecking also clears the reference device text, so a device typed earlier is lost.
            if (numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked)
            {
                numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Enabled = true;
                numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Enabled = true;
            }
            else
            {
                numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Enabled = false;
                numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Enabled = false;
                numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Text = string.Empty;
            }
        }
        private void OnInputFloatingPoint()
        {
            // Unchecking disables the decimal place controls and resets the spinner to 1, and its
            // value change handler writes 1 into the copy.
            if (numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked)
            {
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Enabled = true;
                numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Enabled = true;
                numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = true;
                numericalInputPropertiesGeneralTabPage.lblFloatingSymbol.Enabled = true;
            }
            else
            {
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Enabled = false;
                numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Enabled = false;
                numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = false;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value = 1;
                numericalInputPropertiesGeneralTabPage.lblFloatingSymbol.Enabled = false;
            }
        }
        /// <summary>
        /// Maps a data type combo index for the list currently shown. The hex list has two entries:
        /// 0 gives unsigned BIN16 and 1 gives unsigned BIN32. The decimal list has seven entries in
        /// the order of OnDecimalDisplayType. An index with no case, including -1, leaves dataType
        /// unchanged.
        /// </summary>
        private void GetEnumFromDataTypeIndex(int iIndex, bool bHex)
        {
            if (bHex)
            {
                switch (iIndex)
                {
                    case 0:
                        dataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                    case 1:
                        dataType = eDataType.E_DT_BIN32_PLUS;
                        break;
                }
            }
            else
            {
                switch (iIndex)
                {
                    case 0:
                        dataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                    case 1:
                        dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                        break;
                    case 2:
                        dataType = eDataType.E_DT_BIN32_PLUS;
                        break;
                    case 3:
                        dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                        break;
                    case 4:
                        dataType = eDataType.E_DT_BCD4;
                        break;
                    case 5:
                        dataType = eDataType.E_DT_BCD8;
                        break;
                    case 6:
                        dataType = eDataType.E_DT_FLOAT32;
                        break;
                }
            }
        }
        /// <summary>
        /// On Decimal display type
        /// </summary>
        private void OnDecimalDisplayType()
        {
            // The data type list is rebuilt only when decimal is checked. The floating point,
            // decimal limit and keypad type steps below run on every call, including the call made
            // when decimal is unchecked.
            if (numericalInputPropertiesGeneralTabPage.DecimalDiaplayButtonRb.Checked)
            {
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Clear();
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN16(W)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("BIN16(I)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN32(D)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("BIN32(L)");

                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("BCD4(B)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("BCD8(EB)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("Float32(F)");
                // Reselects the entry for the current type, for example Float32 at index 6.
                // Setting SelectedIndex raises the data type handler when it is attached, which
                // resets the digit counts; SetDialogInfo detaches it while loading.
                switch (dataType)
                {
                    case eDataType.E_DT_BIN16_PLUS:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 0;
                        break;
                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 1;
                        break;
                    case eDataType.E_DT_BIN32_PLUS:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 2;
                        break;
                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 3;
                        break;
                    case eDataType.E_DT_BCD4:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 4;
                        break;
                    case eDataType.E_DT_BCD8:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 5;
                        break;
                    case eDataType.E_DT_FLOAT32:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 6;
                        break;
                    default:
                        numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 7;
                        break;
                }
                // Data over limits are entered in decimal again.
                dataOverPropertiesTabPage.ipMinimum.Hexadecimal = false;
                dataOverPropertiesTabPage.ipMaximum.Hexadecimal = false;
            }
            // The floating point box is enabled and its dependent controls are set before the
            // decimal limits and keypad rules are applied.
            numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Enabled = true;
            OnInputFloatingPoint();
            SetRangesforDecimal();
            OnSelchangeComboKpdType();
        }

        /// <summary>
        /// set text message and text id 
        /// </summary>
        private void SetDisplayText()
        {
            StringBuilder str = new StringBuilder();
            if (tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd == eCheckState.E_CHECKED)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    str.Replace(str[i], '*');
                }
            }
            // With a unit checked, TextMessage is the unit text from getStringForTextID. Otherwise
            // it becomes an empty string.
            if (NumericalInputCDC_LocalCopy.WithUnit == eCheckState.E_CHECKED)
            {
                string strTID = getStringForTextID();
                str.Append(strTID);
            }
            NumericalInputCDC_LocalCopy.TextMessage = str.ToString();
        }
        /// <summary>
        /// UnitTextID counts from 1 and 0 means no unit. Example: ID 3 reads message index 2 of the
        /// display text group.
        /// </summary>
        private string getStringForTextID()
        {
            if (NumericalInputCDC_LocalCopy.UnitTextID != 0)
                return WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)NumericalInputCDC_LocalCopy.UnitTextID - 1);
            return string.Empty;
        }
        private string getSelectedFloatingSymbol()
        {
            // Keeps the text before the first '(' in the base symbol string. A string with no '('
            // is returned whole.
            return base.GetFloatingSymbol(NumericalInputCDC_LocalCopy.FloatingSymbol).Split('(')[0];
        }
        /// <summary>
        /// Resizes controls on dialog as per multilanguage's max length.
        /// </summary>
        private void ChangeLocationOfControlsOnDialog()
        {
            viewPropertiesTabPage.Size = new Size(viewPropertiesTabPage.Size.Width, numericalInputPropertiesGeneralTabPage.Size.Height);
            partObjectPropertiesDialog.tabControl1.Height = numericalInputPropertiesGeneralTabPage.Height + 30;
            partObjectPropertiesDialog.Size = new Size(770, numericalInputPropertiesGeneralTabPage.Height + 120);
        }

        #region dialog events

        /// <summary>
        /// Applies the copy's mode to the dialog. The button shows the text for the other mode.
        /// Basic mode hides the advanced-only controls, and advanced mode shows them, inserts the
        /// data over tab at position 3 if it is missing and lays out the unit controls.
        /// </summary>
        protected void SetCurrentModeOnUI()
        {
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                ShowHideControlsOnBasicAdvance(false);

                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(formatTbItem))
                {
                    formatPropertiesTabPage.chkWithUnit.Visible = false;
                    formatPropertiesTabPage.grpWithUnit.Visible = false;
                    ShowHideColorAndBlinkControls(false);
                }
            }
            else if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                ShowHideControlsOnBasicAdvance(true);
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(dataOverTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(formatTbItem))
                {
                    formatPropertiesTabPage.grpWithUnit.Visible = true;
                    formatPropertiesTabPage.chkWithUnit.Visible = true;
                    ShowHideColorAndBlinkControls(true);
                    // The unit text controls stay disabled while the unit box is unchecked.
                    if (!formatPropertiesTabPage.chkWithUnit.Checked)
                    {
                        formatPropertiesTabPage.btnTextID.Enabled = false;
                        formatPropertiesTabPage.lblText.Enabled = false;
                        formatPropertiesTabPage.lblTextID.Enabled = false;
                    }
                    // In advanced mode the numeric value box sits at Y 240, the unit check box at
                    // 271 and the unit group at 280, all aligned to the group's X.
                    formatPropertiesTabPage.grpWithUnit.Location = new Point(formatPropertiesTabPage.grpWithUnit.Location.X, 280);
                    formatPropertiesTabPage.chkWithUnit.Location = new Point(formatPropertiesTabPage.grpWithUnit.Location.X + 5, 271);
                    formatPropertiesTabPage.chkDisplayNumericValue.Size = new Size(200, 23);
                    formatPropertiesTabPage.chkDisplayNumericValue.Location = new Point(formatPropertiesTabPage.grpWithUnit.Location.X, 240);
                }
            }
        }
        /// <summary>
        /// Shows or hides the advanced-only general tab controls (floating symbol, reference
        /// device, entry options, automatic max and min) together with the format tab unit
        /// controls.
        /// </summary>
        private void ShowHideControlsOnBasicAdvance(bool isVisible)
        {
            numericalInputPropertiesGeneralTabPage.lblFloatingSymbol.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Visible = isVisible;
            numericalInputPropertiesGeneralTabPage.chkAutomatically.Visible = isVisible;
            formatPropertiesTabPage.grpWithUnit.Visible = isVisible;
            formatPropertiesTabPage.chkWithUnit.Visible = isVisible;
            formatPropertiesTabPage.chkDisplayNumericValue.Visible = isVisible;
        }

        /// <summary>
        /// Loads the copy into the general tab controls. The handlers are already attached, so many
        /// assignments here also run their enable rules. The order matters, because later
        /// assignments restore values that earlier handlers reset.
        /// </summary>
        private void SetDialogInfo()
        {
            try
            {
                WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                // Any mode other than advanced is stored as basic.
                if (NumericalInputCDC_LocalCopy.CurrentMode != eCurrentMode.E_ADVANCED_MODE)
                {
                    NumericalInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                }
                SetCurrentModeOnUI();

                inputDigit = NumericalInputCDC_LocalCopy.Digits;

                // The coordinate limits come from the active screen's type, and the screen number
                // limit comes from the popup screen count.
                MaxScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(WNVManager.Default.ActiveScreen.GetComponent().Type);
                MaximumAllowedScreens = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Popup Screen");
                // The spinner ranges are set before the saved values are assigned to them.
                SetSpinControl();
                numericalInputPropertiesGeneralTabPage.partNameTxtBx.Text = NumericalInputCDC_LocalCopy.PartName;
                numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value = NumericalInputCDC_LocalCopy.ScreenNo;
                numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.Value = NumericalInputCDC_LocalCopy.CoordX;
                numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.Value = NumericalInputCDC_LocalCopy.CoordY;
                SetCurrentModeOnUI();

                inputDigit = NumericalInputCDC_LocalCopy.Digits;

                dataType = NumericalInputCDC_LocalCopy.DataType;
                // With this handler detached, setting the display radio and reselecting the data
                // type does not reset the digit counts to their maximum. It is attached again at
                // the end.
                numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndexChanged -= new EventHandler(cmbDataType_SelectedIndexChanged);
                // A display type that is neither hex nor decimal leaves both radios as they are.
                if (NumericalInputCDC_LocalCopy.DisplayType == eDisplayType.Hexadecimal)
                {
                    numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked = true;
                }
                else if (NumericalInputCDC_LocalCopy.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
                {
                    numericalInputPropertiesGeneralTabPage.DecimalDiaplayButtonRb.Checked = true;
                }
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = NumericalInputCDC_LocalCopy.Digits;
                
                // A saved minus sign is shown only for types other than E_DT_BIN16_PLUS and E_DT_BIN32_PLUS. The
                // later block at 1439 then sets the box from the saved value alone.
                if (NumericalInputCDC_LocalCopy.DisplayMinusSign == eCheckState.E_CHECKED)
                {
                    if (NumericalInputCDC_LocalCopy.DataType != eDataType.E_DT_BIN16_PLUS &&
                        NumericalInputCDC_LocalCopy.DataType != eDataType.E_DT_BIN32_PLUS)
                    {
                        numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = true;
                    }
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = false;
                }
                // Setting the keypad type index here runs OnSelchangeComboKpdType through the
                // attached handler.
                PopulateKeyPadTypeCombo();
                // The floating point box and its label follow the saved flag.
                if (NumericalInputCDC_LocalCopy.FloatingPoints == eCheckState.E_UNCHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked = false;
                    numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = false;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked = true;
                    numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = true;
                }
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.MaxValue = 2;
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.MaxValue = 2;
                floatingDigit = NumericalInputCDC_LocalCopy.FloatingDigits;
                if (NumericalInputCDC_LocalCopy.SuppresZeros == eCheckState.E_UNCHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkSupressZero.Checked = false;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkSupressZero.Checked = true;
                }
                // The reference device text is loaded only when the saved flag is checked.
                if (NumericalInputCDC_LocalCopy.UseRefDevice == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked = true;
                    UpdateTextBoxValues(numericalInputPropertiesGeneralTabPage.txtUseRefDevice, NumericalInputCDC_LocalCopy.StrReferenceDevice);
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked = false;
                }
                // Choosing the method runs OnSelchangeComboKpdDisplay. For data output this resets
                // the digits, which are written again from the copy further down.
                PopulateMethodOfUsingNumericalInputCombo();
                switch (NumericalInputCDC_LocalCopy.KPDDisplayMode)
                {
                    case eKPDDisplayMode.DataOutput:
                        numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex = 0;
                        break;
                    case eKPDDisplayMode.DataInput:
                        numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex = 1;
                        break;
                    case eKPDDisplayMode.DataOutput_ChangeScreen:
                        numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex = 2;
                        break;
                    case eKPDDisplayMode.DataInput_ChangeScreen:
                        numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex = 3;
                        break;
                    default:
                        numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.SelectedIndex = 0;
                        break;
                }
                m_ePreviousKPDMode = NumericalInputCDC_LocalCopy.KPDDisplayMode;
                if (NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Checked = false;
                }
                // Each checkbox change here runs its handler, so the always entry state re-applies
                // the ENT box rules as it loads.
                if (NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                }
                if (NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Checked = false;
                }
                if (NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkUpdateDispayENT.Checked = false;
                }
                if (NumericalInputCDC_LocalCopy.DisplayPlusSign == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Checked = false;
                }
                if (NumericalInputCDC_LocalCopy.DisplayMinusSign == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = false;
                }
                PopulateFloatingSymbolCombo();
                // The symbol and error sign enums are used directly as combo indexes, so their
                // order must match the populate methods; only the slash, whose value lies past the
                // five symbols, is mapped to its item.
                numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.SelectedIndex = NumericalInputCDC_LocalCopy.FloatingSymbol == eFloatingSymbol.SLASH ? 4 : (int)NumericalInputCDC_LocalCopy.FloatingSymbol;
                PopulateErrorSignCombo();
                // The saved error sign value is used directly as the combo index.
                numericalInputPropertiesGeneralTabPage.cmbErrorSign.SelectedIndex = (int)NumericalInputCDC_LocalCopy.ErrorSign;
                // Restores the saved digit count after the method handler above may have changed
                // it.
                numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value = NumericalInputCDC_LocalCopy.Digits;
                // UpdateTextBoxValues shows the saved destination device in its box.
                UpdateTextBoxValues(numericalInputPropertiesGeneralTabPage.txtDestinationDevice, NumericalInputCDC_LocalCopy.StrDestinationDevice);
                if (NumericalInputCDC_LocalCopy.NotDisplayZero == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkNotDisplayZero.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkNotDisplayZero.Checked = false;
                }
                if (NumericalInputCDC_LocalCopy.ChkShowMaxOrMinAutomatically == eCheckState.E_CHECKED)
                {
                    numericalInputPropertiesGeneralTabPage.chkAutomatically.Checked = true;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.chkAutomatically.Checked = false;
                }
                // Decimal places are set last; the value change handler writes the same value back
                // into the copy.
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value = NumericalInputCDC_LocalCopy.FloatingDigits;
                numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ten items, indexes 0 to 9. Their order defines the mapping in GetErrorSign and the
        /// direct cast in SetDialogInfo.
        /// </summary>
        private void PopulateErrorSignCombo()
        {
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Clear();
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_QUESTION"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_SPACE"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_SHARP"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_PERCENT"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_DOLLAR"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_MINUS"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_AT"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_ASTERICK"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_EXPLANATION_MARK"));
            numericalInputPropertiesGeneralTabPage.cmbErrorSign.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_PLUS"));
        }
        /// <summary>
        /// Five items, indexes 0 to 4, in the order GetFloatingSymbol maps.
        /// </summary>
        private void PopulateFloatingSymbolCombo()
        {
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Clear();
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_DOT_50"));
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_COLON_50"));
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_SEMICOLON_50"));
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_COMMA_50"));
            numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_FLOATINGSYMBOL_SLASH_50"));

        }
        /// <summary>
        /// Four items in the order GetEnumFromKPDDisplayIndex maps: data output, data input and the
        /// two change screen methods.
        /// </summary>
        private void PopulateMethodOfUsingNumericalInputCombo()
        {
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.Items.Clear();
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_METHOD_NUMERICINPUT_50"));
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_METHOD_KEYPAD_50"));
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_METHOD_MINVALUE_DATAOVER_50"));
            numericalInputPropertiesGeneralTabPage.cmbMethodOfNumericalInput.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_METHOD_MAXVALUE_DATAOVER_50"));
        }
        /// <summary>
        /// Rebuilds the three keypad location items and selects the saved location. An unknown
        /// location returns with no selection, so GetKpdTypeFormSelection reports the invalid
        /// location.
        /// </summary>
        private void PopulateKeyPadTypeCombo()
        {
            numericalInputPropertiesGeneralTabPage.cmbType.Items.Clear();
            numericalInputPropertiesGeneralTabPage.cmbType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50"));
            numericalInputPropertiesGeneralTabPage.cmbType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_POPUP_50"));
            numericalInputPropertiesGeneralTabPage.cmbType.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_CURRENT_SCREEN_50"));
            switch (NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct.eLocationType)
            {
                case eKeyPadLocationType.E_KPD_STANDARD:
                    numericalInputPropertiesGeneralTabPage.cmbType.SelectedIndex = 0;
                    break;
                case eKeyPadLocationType.E_KPD_POPUP_SCREEN:
                    numericalInputPropertiesGeneralTabPage.cmbType.SelectedIndex = 1;
                    break;
                case eKeyPadLocationType.E_KPD_CURRENT_SCREEN:
                    numericalInputPropertiesGeneralTabPage.cmbType.SelectedIndex = 2;
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// The screen number runs from 1 to the popup screen limit, and the coordinates run from 0
        /// to one less than the screen size.
        /// </summary>
        private void SetSpinControl()
        {
            numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.MinValue = 1;
            numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.MaxValue = MaximumAllowedScreens;
            numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.MinValue = 0;
            numericalInputPropertiesGeneralTabPage.coordinateXNumericInput.MaxValue = MaxScreenSize.Width - 1;
            numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.MinValue = 0;
            numericalInputPropertiesGeneralTabPage.coordinateYNumericInput.MaxValue = MaxScreenSize.Height - 1;
        }
        #endregion

        #region Event
        /// <summary>
        /// Runs the OK steps in order: the popup screen check, the prompt for dropping advanced
        /// settings, device validation, the decimal place check, the base OK step and the empty
        /// device check, and then the save. A failed step returns and leaves the dialog open. An
        /// exception is logged, and the dialog also stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so only the lookup below can set the flag before it is checked.
                NumericalInputCDC_LocalCopy.IsPopupScreenExist = false;
                eKeyPadLocationType locationType = GetKpdTypeFormSelection();
                // A popup screen is looked up only when the part is in data output mode and the
                // keypad type is popup screen or Standard. The current screen type needs no
                // separate screen.
                if ((eKPDDisplayMode.DataOutput).Equals(kPDDisplayMode))
                {
                    if ((eKeyPadLocationType.E_KPD_POPUP_SCREEN).Equals(locationType) || (eKeyPadLocationType.E_KPD_STANDARD).Equals(locationType))
                    {
                        WNVScreenEntityManager.Default.SetPopupScreenFrameForNumericalInput(NumericalInputCDC_LocalCopy, numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value);
                        // If no popup screen with that number exists, the user can create one.
                        // Answering No continues the save without a screen.
                        if (!NumericalInputCDC_LocalCopy.IsPopupScreenExist && System.Windows.Forms.DialogResult.Yes == MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_INVALID_POPUU_SCREEN_ERROR_MESSAGE_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation))
                        {
                            // The flag is raised only around CreateNewScreen, which is given the
                            // chosen number through ScreenNoSelectedFromPropDlg.
                            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = true;
                            string currentScreen = WNVManager.Default.ActiveScreen.GetComponent().Type;
                            int screenNumberInside = WNVManager.Default.ActiveScreen.GetComponent().Number;
                            WNVScreenEntityManager.Default.ScreenNoSelectedFromPropDlg = numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value;
                            WNVScreenEntityManager.Default.CreateNewScreen("Popup Screen", "NumInput", false);
                            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = false;

                            // When the new screen is found, its size is recorded in the copy along
                            // with the flag.
                            DrawScreen newScreen = WNVScreenEntityManager.Default.GetScreen(numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value, "Popup Screen");
                            if (newScreen != null)
                            {
                                NumericalInputCDC_LocalCopy.IsPopupScreenExist = true;
                                NumericalInputCDC_LocalCopy.PopUpScreenWidth = newScreen.GetComponent().Width;
                                NumericalInputCDC_LocalCopy.PopUpScreenHeight = newScreen.GetComponent().Height;
                            }
                            else
                            {
                                NumericalInputCDC_LocalCopy.IsPopupScreenExist = false;
                            }
                        }
                    }
                }

                // && binds tighter than ||, so the prompt runs when advanced settings were
                // visited, or when the copy is basic and the original was advanced. Example: an
                // advanced part switched to basic is asked once before its advanced settings are
                // reset.
                if (IsAdvancedPropVisited || NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && NumericalInputCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    if (ValidationsForAdvancedAndBasicMode() == false)
                    {
                        return;
                    }
                }
                // The destination device is checked against the word read and write type only in
                // data output mode with text entered.
                if ((eKPDDisplayMode.DataOutput).Equals(kPDDisplayMode) && !String.IsNullOrEmpty(numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Text))
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(numericalInputPropertiesGeneralTabPage.txtDestinationDevice, "WORD_RW", generalTbItem, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50"), false))
                    {
                        numericalInputPropertiesGeneralTabPage.Select();
                        numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Focus();
                        return;
                    }
                }

                // A checked reference device must not be empty and must be a valid word device for
                // reading.
                if ((eKPDDisplayMode.DataOutput).Equals(kPDDisplayMode) && numericalInputPropertiesGeneralTabPage.chkUseRefDevice.Checked)
                {
                    if (String.IsNullOrEmpty(numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Text))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Select();
                        numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Focus();
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"), dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (!ValidateSelectedDeviceNameForInvalidCase(numericalInputPropertiesGeneralTabPage.txtUseRefDevice, "WORD_R_RW", generalTbItem, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_INVALID_50"), false))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        numericalInputPropertiesGeneralTabPage.Select();
                        numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Focus();
                        return;
                    }
                }
                // Sets m_ValidateChild, and each later step runs only while it stays true.
                ErrorMessageforFloat();
                if (m_ValidateChild)
                {
                    OnBtnOkClick();
                }
                if (m_ValidateChild)
                {
                    bool iscurrentScreenSelected = false;
                    // The empty device check can also clear m_ValidateChild before the save.
                    ValidateSelectedDeviceNameForEmpty(numericalInputPropertiesGeneralTabPage.txtDestinationDevice, ref iscurrentScreenSelected);
                }
                //if there is any problem then dont proceed further
                if (m_ValidateChild)
                {
                    if (!numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked)
                    {
                        NumericalInputCDC_LocalCopy.FloatingDigits = 0;
                    }
                    // Save the data in CDC
                    SetDeviceAddressValuesFromTextBoxToCDC();
                    // Devices are registered with the symbol table before the data is saved.
                    AddDevicesToSymbolTable();
                    CheckAndAddFormatTabDevices();
                    // Image properties are updated by comparing the snapshot taken at open with
                    // the edited data.
                    WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                    if (newPartLabelCDC.ImageType == eImageType.Flange)
                        UpdatePartList();
                    // The view mode is set to undefined before the general tab is saved.
                    NumericalInputCDC_LocalCopy.ViewMode = eViewMode.Undefined;
                    //Save data on general tab page
                    
                    SaveDataOnGeneralTabPage();
                    UpdateFormatTabDataInCDC();

                    // Written back after SaveDataOnGeneralTabPage, so both structs carry every
                    // change made while the dialog was open.
                    NumericalInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct = tempNumericalCharacterInputGeneralPageStruct;
                    NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;
                    ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC = NumericalInputCDC_LocalCopy;
                    // Bounds come from the copy's points. Example: start (10, 20) and end (110,
                    // 60) give a width of 100 and a height of 40.
                    selectedComponent.StartPoint = new Point(NumericalInputCDC_LocalCopy.ptStart.X, NumericalInputCDC_LocalCopy.ptStart.Y);
                    selectedComponent.EndPoint = new Point(NumericalInputCDC_LocalCopy.ptEnd.X, NumericalInputCDC_LocalCopy.ptEnd.Y);
                    selectedComponent.Width = NumericalInputCDC_LocalCopy.ptEnd.X - NumericalInputCDC_LocalCopy.ptStart.X;
                    selectedComponent.Height = NumericalInputCDC_LocalCopy.ptEnd.Y - NumericalInputCDC_LocalCopy.ptStart.Y;
                    selectedComponent.LayerOrder = layerOrderFrontBack;
                    // Called again once the copy has replaced the part's data, followed by the
                    // text ID usage update against the snapshot.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                    UpdateSecurityTabDataInComponent(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC,IsShowInputColumn);
                    ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                    // The temporary trigger condition map is handed to the screen manager before
                    // the dialog closes.
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    partObjectPropertiesDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelchangeCombodatatype();

        }
        /// <summary>
        /// Checks only data output with floating point checked. More decimal places than digits
        /// shows an error, focuses the decimal place spinner and clears m_ValidateChild. Example: 3
        /// digits with 4 places fails, while 4 with 4 passes.
        /// </summary>
        private void ErrorMessageforFloat()
        {
            if (NumericalInputCDC_LocalCopy.KPDDisplayMode == eKPDDisplayMode.DataOutput && numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked)
            {
                if (numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Value > numericalInputPropertiesGeneralTabPage.DigitNumericInput.Value)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    MessageBox.Show(errMessageInvalidScaledata, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Focus();
                    m_ValidateChild = false;
                    return;
                }
                else
                {
                    m_ValidateChild = true;
                }
            }
            else
            {
                m_ValidateChild = true;
                return;
            }
        }
        /// <summary>
        /// Handler for Text changed event of part name.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void partNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // The base saves the name as it is typed.
            SavePartName(numericalInputPropertiesGeneralTabPage.partNameTxtBx);
        }

        /// <summary>
        /// Handles cmbMethodOfNumericalInput's selected index changed event.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void cmbMethodOfNumericalInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from applying the method are logged, and the combo keeps its new
                // selection.
                OnSelchangeComboKpdDisplay();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Handles checked changed event of chekbox chkAdjustLocationAuto.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void chkAdjustLocationAuto_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckAdjustLoactionAutomatically();
        }
        /// <summary>
        /// Handles checked changed event of chekbox chkAlwaysEntryMode.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void chkAlwaysEntryMode_CheckedChanged(object sender, EventArgs e)
        {
            // The current screen text color pattern depends on this box, so the colors are
            // re-applied after the entry options.
            OnCheckAlwaysEntryMode();
            EnableDisableTextColorControls();
        }

        /// <summary>
        /// Handles cmbType's selected index changed event.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelchangeComboKpdType();
        }
        /// <summary>
        /// Applies the keypad location rules. With no selection it returns before updating
        /// previousKeyPadLocationType or the text colors.
        /// </summary>
        private void OnSelchangeComboKpdType()
        {
            eKeyPadLocationType locationType = GetKpdTypeFormSelection();
            if (locationType == eKeyPadLocationType.E_INVALID_LOCATION)
                return;
            switch (locationType)
            {
                case eKeyPadLocationType.E_KPD_STANDARD:
                    {
                        EnableDisableCoorrdinatesGroup(true);
                        if (numericalInputPropertiesGeneralTabPage.DecimalDiaplayButtonRb.Checked)
                        {
                            // Standard uses a fixed screen number, 3001 with decimal display and
                            // 3002 with hex, and the spinner is then disabled.
                            numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value = 3001;
                        }
                        else if (numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
                        {
                            numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Value = 3002;
                        }
                        // Reverse is set only when the type has just changed to Standard. The
                        // struct is a value copy, so it must be assigned back to take effect.
                        if (previousKeyPadLocationType != locationType)
                        {
                            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct st1;
                            st1 = new PartCommonDataCDC.NumericalCharacterInputFormatPageStruct();
                            st1 = NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct;
                            st1.eReverse = WindOINV3.CDC.eCheckState.E_CHECKED;
                            NumericalInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = st1;

                        }
                        OnCheckAlwaysEntryMode();
                        numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Enabled = true;
                        numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = true;
                        OnCheckAdjustLoactionAutomatically();
                        numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Enabled = false;
                        numericalInputPropertiesGeneralTabPage.lblScreenNo.Enabled = false;
                    }
                    break;
                // A popup screen lets the user pick the screen number and coordinates, and the
                // location goes straight into the temporary format struct.
                case eKeyPadLocationType.E_KPD_POPUP_SCREEN:
                    {
                        numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Enabled = true;
                        EnableDisableCoorrdinatesGroup(true);
                        OnCheckAlwaysEntryMode();
                        numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Enabled = true;
                        numericalInputPropertiesGeneralTabPage.chkFocusMovedENT.Enabled = true;
                        OnCheckAdjustLoactionAutomatically();
                        tempNumericalCharacterInputFormatPageStruct.eLocationType = eKeyPadLocationType.E_KPD_POPUP_SCREEN;
                        numericalInputPropertiesGeneralTabPage.lblScreenNo.Enabled = true;

                    }
                    break;
                // The current screen location disables the screen number, zeroes and disables the
                // coordinates and disables automatic adjustment.
                case eKeyPadLocationType.E_KPD_CURRENT_SCREEN:
                    {
                        numericalInputPropertiesGeneralTabPage.screenNoIntegerInput.Enabled = false;
                        numericalInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = true;
                        EnableDisableCoorrdinatesGroup(false);
                        numericalInputPropertiesGeneralTabPage.chkAdjustLocationAuto.Enabled = false;
                        OnCheckAlwaysEntryMode();
                        tempNumericalCharacterInputFormatPageStruct.eLocationType = eKeyPadLocationType.E_KPD_CURRENT_SCREEN;
                        numericalInputPropertiesGeneralTabPage.lblScreenNo.Enabled = false;
                    }
                    break;
            }
            // Recorded only after a valid location, so a later change to Standard is detected
            // against it.
            previousKeyPadLocationType = locationType;
            EnableDisableTextColorControls();
        }
        /// <summary>
        /// Both device buttons share this handler and are told apart by Name. Each opens the device
        /// selection dialog for its text box with that box's device type filter.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.ButtonX cdrBtn = sender as DevComponents.DotNetBar.ButtonX;
                if (cdrBtn.Name == numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Name)
                {
                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(numericalInputPropertiesGeneralTabPage.txtUseRefDevice, "WORD_R_RW");
                }
                else if (cdrBtn.Name == numericalInputPropertiesGeneralTabPage.btnDestinationDevice.Name)
                {
                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(numericalInputPropertiesGeneralTabPage.txtDestinationDevice, "WORD_RW");
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Returns the text of the box paired with the given button, or an empty string for any
        /// other button.
        /// </summary>
        private String GetDeviceStringFromTextBox(DevComponents.DotNetBar.ButtonX senderButton)
        {
            string str = string.Empty;
            if (senderButton.Name == numericalInputPropertiesGeneralTabPage.btnUseRefDevice.Name)
            {
                str = numericalInputPropertiesGeneralTabPage.txtUseRefDevice.Text;
            }
            else if (senderButton.Name == numericalInputPropertiesGeneralTabPage.btnDestinationDevice.Name)
            {
                str = numericalInputPropertiesGeneralTabPage.txtDestinationDevice.Text;
            }
            return str;
        }

        /// <summary>
        /// Handles checked changed event of check box chkUseRefDevice.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void chkUseRefDevice_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckReferenceDevice();
        }
        /// <summary>
        /// Handles checked changed event of check box chkDisplayFloatingPoint.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void chkDisplayFloatingPoint_CheckedChanged(object sender, EventArgs e)
        {
            OnInputFloatingPoint();
        }
        /// <summary>
        /// handle for Hex RadioButton Checked changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HexDisplayButtonRdo_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when hex becomes checked. The two-entry list is rebuilt, and the floating
            // point and sign boxes are unchecked and disabled.
            if (numericalInputPropertiesGeneralTabPage.HexDisplayButtonRdo.Checked)
            {
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Clear();
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN16(W)");
                numericalInputPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN32(D)");
                // E_DT_BIN32_PLUS stays at index 1 in the hex list. Every other type falls back to index
                // 0, and the next line maps that index back to a hex data type.
                if (dataType == eDataType.E_DT_BIN32_PLUS)
                {
                    // Setting the index runs the data type handler when it is attached, which
                    // applies the hex limits and sets the digits to the new maximum, for example 8
                    // for unsigned BIN32.
                    numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 1;
                }
                else
                {
                    numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 0;
                }
                GetEnumFromDataTypeIndex(numericalInputPropertiesGeneralTabPage.cmbDataType.SelectedIndex, true);
                numericalInputPropertiesGeneralTabPage.FloatingDigitIntegerInput.Enabled = false;
                numericalInputPropertiesGeneralTabPage.cmbFloatingSymbol.Enabled = false;
                numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Enabled = false;
                // Unchecking the floating point box runs OnInputFloatingPoint, which resets the
                // decimal place spinner to 1.
                numericalInputPropertiesGeneralTabPage.chkDisplayFloatingPoint.Checked = false;
                numericalInputPropertiesGeneralTabPage.chkDisplayMinusSign.Checked = false;
                numericalInputPropertiesGeneralTabPage.chkDisplayPlusPoint.Checked = false;
                numericalInputPropertiesGeneralTabPage.lblFloatingPoint.Enabled = false;
                SetRangesforHex();
                OnSelchangeComboKpdType();
                floatingDigit = 1;
                // Data over limits are entered in hex from here on.
                dataOverPropertiesTabPage.ipMinimum.Hexadecimal = true;
                dataOverPropertiesTabPage.ipMaximum.Hexadecimal = true;
            }

        }

        /// <summary>
        /// Handles checked changed event of check box chkDecimalDisplayButton
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void DecimalDiaplayButtonRb_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck; OnDecimalDisplayType rebuilds the list only when
            // decimal is checked.
            OnDecimalDisplayType();
        }
        /// <summary>
        /// Hadler for Advanced/Basic button.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                NumericalInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(dataOverTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, triggerConditionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(5, optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
            }
            else if (NumericalInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // If one of the tabs about to be removed is selected, the format tab is selected
                // first.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == dataOverTbItem)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                }
                NumericalInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                // Marks that advanced settings were in use, which makes OK ask before resetting
                // them.
                if (NumericalInputCDC_LocalCopy.ViewMode != eViewMode.None)
                {
                    IsAdvancedPropVisited = true;
                }
                // The data over tab is removed only while more than one tab remains; the base
                // removes the option and trigger condition tabs.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                RemoveFromOptionAndTriggerCondtionTab();
            }
            SetCurrentModeOnUI();
        }
        /// <summary>
        /// Converts both device text boxes into CDC addresses with the base
        /// GetDeviceAddressForCDCValues.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            NumericalInputCDC_LocalCopy.StrReferenceDevice = (GetDeviceAddressForCDCValues(numericalInputPropertiesGeneralTabPage.txtUseRefDevice));
            NumericalInputCDC_LocalCopy.StrDestinationDevice = (GetDeviceAddressForCDCValues(numericalInputPropertiesGeneralTabPage.txtDestinationDevice));
        }

        /// <summary>
        /// Converts whatever was typed into the CDC form first and then writes those CDC values
        /// back into the boxes, so the boxes show the stored form.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(numericalInputPropertiesGeneralTabPage.txtUseRefDevice, NumericalInputCDC_LocalCopy.StrReferenceDevice);
            UpdateTextBoxValues(numericalInputPropertiesGeneralTabPage.txtDestinationDevice, NumericalInputCDC_LocalCopy.StrDestinationDevice);
        }
        #endregion
    }

}
