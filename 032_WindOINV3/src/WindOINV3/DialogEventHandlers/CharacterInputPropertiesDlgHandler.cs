/*
 * Runs the modal properties dialog for a character input part. The constructor clones the part's
 * CharacterInputCDC. Init then builds the general tab and the base-class tabs, loads the clone
 * into the controls and blocks in ShowDialog until the dialog closes. The change handlers keep
 * enabling, visibility and default values consistent across the general, format, view and trigger
 * condition tabs; the input method, the keypad type combo and basic/advanced mode drive those
 * rules. On OK, ValidationsOnOkButton, OnBtnOkClick and the later checks must pass before
 * SaveDataOnGeneralTabPage fills the clone and the clone replaces the component's partDataCDC,
 * while Cancel just closes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using ResourceManagement = WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using Data.Core;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Edits one character input part through the shared part-properties dialog. All control state
    /// lives in the dialog's tab pages, and all edits go to CharacterInputCDC_LocalCopy until OK
    /// commits it to the component.
    /// </summary>
    class CharacterInputPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        private CharacterInputPropertiesGeneralTabPage characterInputPropertiesGeneralTabPage;

        private TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// The component whose properties are shown. On a successful OK its partDataCDC, start and
        /// end points, width, height and layer order are overwritten from the local copy.
        /// </summary>
        private PartObjectComponent selectedComponent = null;

        /// <summary>
        /// Working copy edited by every tab. newPartLabelCDC is set to this same object in the
        /// constructor, so base-class code that writes newPartLabelCDC also changes this copy. It
        /// is what gets assigned to the component on OK.
        /// </summary>
        protected CharacterInputCDC CharacterInputCDC_LocalCopy;

        /// <summary>
        /// The component's CDC as it was when the dialog opened. It is read only to detect a switch
        /// from advanced to basic mode in ValidationsOnOkButton.
        /// </summary>
        protected CharacterInputCDC CharacterInputCDC_Original;

        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;

        private bool bIsAdvanced;
        private bool bAdvancedPropVisited;

        /// <summary>
        /// Positions of the entries in cmbType, set by InitialIndexOfComboType to match the order
        /// in which InitTypeCombo adds them. With the Hiragana keyboard enabled they are 0
        /// half-width, 1 Hiragana, 2 popup, 3 current screen; without it they are 0, -1, 1, 2, and
        /// -1 matches no real entry.
        /// </summary>
        private int indexOfStandardHalfWidth;
        private int indexOfStandardHiragana;
        private int indexOfPopupScreen;
        private int indexOfCurrentScreen;
        /// <summary>
        /// Combo indexes whose keypad opens on a screen of its own (standard half-width, Hiragana
        /// when enabled, and popup), as opposed to the current-screen entry.
        /// OnTypeComboSelectedIndexChanged tests membership in this array.
        /// </summary>
        private int[] indexStandAndPopupGroup;

        /// <summary>
        /// Localized text placed in the device range label in place of the end address when the
        /// range runs past the end of the device area.
        /// </summary>
        private string outofRange = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_OUT_OF_RANGE_50");

        #region Constructor
        public CharacterInputPropertiesDlgHandler()
        {
        }
        /// <summary>
        /// Needs a PartObjectComponent that is also a ShapeComponent holding a CharacterInputCDC,
        /// because the casts below are dereferenced without null checks. Init shows the dialog
        /// modally, so this constructor returns only after the dialog has closed.
        /// </summary>
        public CharacterInputPropertiesDlgHandler(IComponent component)
        {
            this.selectedComponent = component as PartObjectComponent;
            this.entityID = selectedComponent.EntityID;
            layerOrderFrontBack = selectedComponent.LayerOrder;

            // Two views of the same data: the clone is edited, and the original is kept for the
            // mode comparison on OK, so Cancel leaves the component's CDC untouched.
            this.CharacterInputCDC_LocalCopy = ((selectedComponent as ShapeComponent).partDataCDC as CharacterInputCDC).Clone() as CharacterInputCDC;
            this.CharacterInputCDC_Original = (selectedComponent as ShapeComponent).partDataCDC as CharacterInputCDC;
            // A second clone is taken before any edits; SetImageProperties on OK receives it next
            // to newPartLabelCDC as the before and after states.
            this.initialPartLabelCDC = CharacterInputCDC_LocalCopy.Clone() as PartCommonDataCDC;
            this.newPartLabelCDC = CharacterInputCDC_LocalCopy;

            // Format and general page structs are taken from the working copy into the base-class
            // temp fields; the tabs edit the temps, and SaveDataOnGeneralTabPage assigns them back
            // to the working copy.
            this.tempNumericalCharacterInputFormatPageStruct = ((PartCommonDataCDC)this.newPartLabelCDC).StNumericalCharacterInputFormatPageStruct;
            this.tempNumericalCharacterInputGeneralPageStruct = ((PartCommonDataCDC)this.newPartLabelCDC).StNumericalCharacterInputGeneralPageStruct;

            this.newPartLabelCDC.EntityType = eEntityType.E_CHARACTERINPUT;

            // Everything below, up to the dialog closing, runs inside this call.
            this.Init();
        }
        #endregion

        #region Init

        /// <summary>
        /// Order matters here. Combo indexes must exist before the general tab fills cmbType.
        /// Events are subscribed before SetDialogInfo, so loading the stored values runs the same
        /// handlers a user change would. Sizes are adjusted after content is set, and ShowDialog
        /// comes last because it blocks.
        /// </summary>
        private void Init()
        {
            // Cleared on the component's current CDC when the dialog opens; only the OK path sets
            // the flag to true on the CDC that replaces it, so a cancelled dialog leaves it false.
            this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_PROPERTIES_DLG_TITLE_50");
            this.symbolTable = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = DialogFactory.Default.CreateDialog() as PartObjectPropertiesDialog;

            this.partObjectPropertiesDialog.Text = this.dialogTitleString;

            // Must run before InitTypeCombo and GetLocationType, which depend on these indexes.
            InitialIndexOfComboType();

            characterInputPropertiesGeneralTabPage = new CharacterInputPropertiesGeneralTabPage();
            // Part name length is limited in bytes, not characters, to 20.
            characterInputPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, characterInputPropertiesGeneralTabPage);
            generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // The destination and reference device boxes take their IME mode from the project's
            // automatic IME setting.
            SetDeviceImeModeFromAutoChangeIME();

            base.Init(2);

            this.partObjectPropertiesDialog.tabControl1.Refresh();
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;

            // Handlers are attached before SetDialogInfo loads the values, so setting DataSource,
            // SelectedValue, Checked and Text below fires them.
            SubscribeEvents();
            SetDialogInfo();

            InitFormatTab();

            // Called again after SetDialogInfo and InitFormatTab so the basic/advanced visibility
            // applies to format-tab controls that InitFormatTab may have shown.
            SetCurrentModeOnUI();
            // A freshly opened dialog counts as not having visited advanced properties;
            // ValidationsOnOkButton reads this flag.
            IsAdvancedPropVisited = false;

            ChangeLocationOfControlsOnDialog();
            SetSelectedTab(selectedComponent);
            this.partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Computes the cmbType positions for the two layouts. Hiragana is inserted at position 1,
        /// shifting popup and current screen up by one.
        /// </summary>
        private void InitialIndexOfComboType()
        {
            indexOfStandardHalfWidth = 0;
            indexOfStandardHiragana = -1;
            indexOfPopupScreen = 1;
            indexOfCurrentScreen = 2;
            // The same check is used by InitTypeCombo to decide whether to add the Hiragana item,
            // which keeps these indexes aligned with the combo.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled())
            {
                indexOfStandardHiragana = 1;
                indexOfPopupScreen = 2;
                indexOfCurrentScreen = 3;
                indexStandAndPopupGroup = new int[] { indexOfStandardHalfWidth, indexOfStandardHiragana, indexOfPopupScreen };
            }
            else
            {
                indexStandAndPopupGroup = new  int[]{ indexOfStandardHalfWidth, indexOfPopupScreen};
            }
        }

        /// <summary>
        /// The destination and reference device text boxes both get the IME mode derived from the
        /// auto-change-IME setting.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME() 
        {
            ImeMode autoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.ImeMode = autoChangeIME;
            this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.ImeMode = autoChangeIME;
        }

        /// <summary>
        /// Sizes the dialog from the general page. For a general page 400 high and a format page
        /// 500 wide: tab control 430 high, dialog 530 high and 560 wide. The view tab takes the
        /// general page's height.
        /// </summary>
        private void ChangeLocationOfControlsOnDialog()
        {
            viewPropertiesTabPage.Size = new Size(viewPropertiesTabPage.Size.Width, this.characterInputPropertiesGeneralTabPage.Size.Height);
            this.partObjectPropertiesDialog.tabControl1.Height = this.characterInputPropertiesGeneralTabPage.Height + 30;
            this.partObjectPropertiesDialog.Width = formatPropertiesTabPage.Width + 60;
            this.partObjectPropertiesDialog.Height = this.characterInputPropertiesGeneralTabPage.Height + 130;
        }

        /// <summary>
        /// Loads the local copy into the general tab, fixing up defaults and running the dependent
        /// enable logic after each group of controls.
        /// </summary>
        private void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);

            // Stored CDCs with no mode open in basic mode.
            if (this.CharacterInputCDC_LocalCopy.CurrentMode == eCurrentMode.None)
            {
                this.CharacterInputCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            SetCurrentModeOnUI();
            this.characterInputPropertiesGeneralTabPage.txtPartName.Text = this.CharacterInputCDC_LocalCopy.PartName;
            // The handler is called directly so SavePartName still runs for an empty name.
            if (string.IsNullOrEmpty(this.CharacterInputCDC_LocalCopy.PartName))
            {
                txtPartName_TextChanged(characterInputPropertiesGeneralTabPage.txtPartName, new EventArgs());
            }

            // DataSource must be bound before SelectedValue can select the stored method.
            this.InitMethodOfCharacterInputCombo();
            this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.SelectedValue = this.CharacterInputCDC_LocalCopy.CharacterInputMethod;
            // Type combo is filled and selected before its dependent logic runs; the screen number
            // is loaded first because OnTypeComboSelectedIndexChanged may overwrite it with a
            // default.
            this.InitTypeCombo();
            this.SetScreenIntegerInput();
            this.OnTypeComboSelectedIndexChanged();
            // Coordinate boxes are enabled from this checkbox, then InitCoordXAndY loads their
            // values.
            this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Checked = this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == eCheckState.E_CHECKED;
            this.OnAdjustLocationAutoCheckChanged();
            this.InitCoordXAndY();
            this.InitInputAndDisplayDigits();
            // The display-only methods have no destination or reference device, so the boxes are
            // blanked after loading.
            this.UpdateTextBoxValues(characterInputPropertiesGeneralTabPage.txtDestinationDevice, CharacterInputCDC_LocalCopy.DestinationDevice);
            if (IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Text = string.Empty;
            }

            this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked = this.CharacterInputCDC_LocalCopy.UseRefDevice == eCheckState.E_CHECKED;
            // The reference device is shown in display form only when use-reference is checked.
            this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text = this.CharacterInputCDC_LocalCopy.UseRefDevice == eCheckState.E_CHECKED ? NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(CharacterInputCDC_LocalCopy.SReferenceOrTriggerDevice, true) : string.Empty;
            if (IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text = string.Empty;
            }
            // Runs after Checked and Text are set, so unchecking clears the text and display
            // methods keep the controls disabled.
            OnUseReferenceDeviceCheckedChanged();
            this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Checked = this.CharacterInputCDC_LocalCopy.WriteNULLAfterString == eCheckState.E_CHECKED;
            this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode == eCheckState.E_CHECKED;
            // Applies the always-entry rule to the two ENT checkboxes once their stored values are
            // loaded below.
            this.OnAlwaysEntryModeCheckedChanges();
            this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Checked = this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton == eCheckState.E_CHECKED;
            this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Checked = this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton == eCheckState.E_CHECKED;
            // Runs last so the display-method overrides take precedence over everything enabled
            // above.
            this.OnUseAsDispalyForKeypadCheckedChange();
        }

        /// <summary>
        /// Prepares the format tab for a character input: the numeric-input setup, a limited font
        /// list, display and entry mode colours, then the stored font index.
        /// </summary>
        public override void InitFormatTab()
        {
            this.SetDeviceImeModeForFormatTab();
            this.InitFormateTabForNumaricInput();

            // Keeps at most six fonts by removing the last entry when there are more.
            if (formatPropertiesTabPage.FontCmbBx.Items.Count > 6) 
            {
                formatPropertiesTabPage.FontCmbBx.Items.RemoveAt(formatPropertiesTabPage.FontCmbBx.Items.Count - 1);
            }
            // The size integer input stays hidden until font index 5 is selected in
            // FontCmbBxSelectedIndexChanged.
            formatPropertiesTabPage.SizeIntegerInput.Visible = false;
            LoadAlignTextCmbBx();
            OnCheckChangeFontWithCheckedChanged();

            // Two colour pickers, one for display mode and one for entry mode, load from the
            // format page struct.
            this.formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor = this.tempNumericalCharacterInputFormatPageStruct.clrDisplayMode;
            this.formatPropertiesTabPage.clrPcrEntryMode.SelectedColor = this.tempNumericalCharacterInputFormatPageStruct.clrEntryMode;

            SetChangeColorControlVisibility(false);
            SetChangeColorLocation();
            
            FormatTabpageSubscribeEvents();
            SetFormatPageInformation();
            // Setting the stored font index comes after event subscription and the page
            // information.
            formatPropertiesTabPage.FontCmbBx.SelectedIndex = this.newPartLabelCDC.FontIndex;

            // Group properties show the advanced format controls regardless of basic/advanced
            // mode, then recompute text colour enabling.
            if (this.newPartLabelCDC.IsGroupObjectProperty)
            {
                formatPropertiesTabPage.chkDisplayCharactervalue.Visible = true;
                formatPropertiesTabPage.chkChangeFontWith.Visible = true;
                formatPropertiesTabPage.lblTriggerDevice.Visible = true;
                formatPropertiesTabPage.txtTriggerDevice.Visible = true;
                formatPropertiesTabPage.btnTriggerDevice.Visible = true;
                EnableDisableTextColorControls();
            }
        }

        /// <summary>
        /// Screen number accepts 1 to 3015 and loads the stored value.
        /// </summary>
        private void SetScreenIntegerInput()
        {
            this.characterInputPropertiesGeneralTabPage.intipScreenNo.MinValue = 1;
            this.characterInputPropertiesGeneralTabPage.intipScreenNo.MaxValue = 3015;
            this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value = (int)this.CharacterInputCDC_LocalCopy.ScreenNo;
        }

        /// <summary>
        /// Maps the stored keypad location to a cmbType index. An unknown value falls back to
        /// half-width. A stored Hiragana type with the Hiragana keyboard disabled yields -1, which
        /// leaves the combo with no selection.
        /// </summary>
        private int GetLocationType()
        {
            int locationType;
            switch (this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct.eLocationType)
            {
                case eKeyPadLocationType.STD_HALFWIDTH:
                    locationType = this.indexOfStandardHalfWidth;
                    break;
                case eKeyPadLocationType.E_KPD_POPUP_SCREEN:
                    locationType = this.indexOfPopupScreen;
                    break;
                case eKeyPadLocationType.E_KPD_CURRENT_SCREEN:
                    locationType = this.indexOfCurrentScreen;
                    break;
                case eKeyPadLocationType.STD_HIRAGANA:
                    locationType = this.indexOfStandardHiragana;
                    break;
                default:
                    locationType = this.indexOfStandardHalfWidth;
                    break;
            }
            return locationType;
        }

        /// <summary>
        /// Binds anonymous items so the combo displays the localized Text while SelectedValue
        /// returns the CharacterInputMethodType. IsCharacterInputUseAsDisplay,
        /// SaveDataOnGeneralTabPage and OnUseAsDispalyForKeypadCheckedChange cast SelectedValue to
        /// that enum.
        /// </summary>
        private void InitMethodOfCharacterInputCombo()
        {
            this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.DisplayMember = "Text";
            this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.ValueMember = "Value";
            var items = new[] {
                                   new {Text =XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_USE_AS_NORMAL_FOR_KEYPAD_50"),    Value = CharacterInputMethodType.UseAsNormalKey},
                                   new {Text = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_USE_AS_DISPALY_FOR_KEYPAD_50"), Value = CharacterInputMethodType.UseAsDisplayKey },
                                   new {Text = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_USE_AS_DISPALY_USER_NAME_FOR_KEYPAD_50"),   Value = CharacterInputMethodType.UseAsDisplay_UserName},
                                   new {Text = XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_USE_AS_DISPALY_PASSWORD_FOR_KEYPAD_50"),    Value = CharacterInputMethodType.UseAsDisplay_Password}
                                 };
            this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.DataSource = items;
        }

        /// <summary>
        /// Adds items in the order InitialIndexOfComboType assumes: half-width, optional Hiragana,
        /// popup, current screen.
        /// </summary>
        private void InitTypeCombo()
        {
            this.characterInputPropertiesGeneralTabPage.cmbType.Items.Add(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_HALF_WIDTH_50"));
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled()) 
            {
                this.characterInputPropertiesGeneralTabPage.cmbType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_HIRAGANA_50"));
            }
            this.characterInputPropertiesGeneralTabPage.cmbType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_POPUP_50"));
            this.characterInputPropertiesGeneralTabPage.cmbType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_CURRENT_SCREEN_50"));

            this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex = this.GetLocationType();
        }

        /// <summary>
        /// Reverse of GetLocationType: maps the current cmbType index back to a keypad location.
        /// Checks run in order half-width, popup, current, Hiragana. When Hiragana is off its index
        /// is -1, so only an unselected combo reaches that branch.
        /// </summary>
        private eKeyPadLocationType SetLocationType()
        {
            var locationType = (eKeyPadLocationType)(-1); // To determine invalid type.
            int comboType = this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex;
            // Example with Hiragana enabled: index 2 gives E_KPD_POPUP_SCREEN and index 3 gives
            // E_KPD_CURRENT_SCREEN.
            if (comboType == this.indexOfStandardHalfWidth)
            {
                locationType = eKeyPadLocationType.STD_HALFWIDTH;
            }
            else if (comboType == this.indexOfPopupScreen)
            {
                locationType = eKeyPadLocationType.E_KPD_POPUP_SCREEN;
            }
            else if (comboType == this.indexOfCurrentScreen)
            {
                locationType = eKeyPadLocationType.E_KPD_CURRENT_SCREEN;
            }
            else if (comboType == this.indexOfStandardHiragana)
            {
                locationType = eKeyPadLocationType.STD_HIRAGANA;
            }
            return locationType;
        }

        /// <summary>
        /// Wires the dialog buttons and general-tab controls. Both device buttons share
        /// btnDevice_Click, and all numeric inputs share intipControl_Leave.
        /// </summary>
        private void SubscribeEvents()
        {
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(this.BtnOk_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(this.BtnAdvancedBasic_Click);
            this.characterInputPropertiesGeneralTabPage.txtPartName.TextChanged += new EventHandler(txtPartName_TextChanged);
            this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.SelectedIndexChanged += new EventHandler(CmbMethodOfCharacterInput_SelectedIndexChanged);
            this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
            this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.CheckedChanged += new EventHandler(chkAdjustLocAuto_CheckedChanged);
            this.characterInputPropertiesGeneralTabPage.btnDestinationDevice.Click += new EventHandler(btnDevice_Click);
            this.characterInputPropertiesGeneralTabPage.btnReferenceDevice.Click += new EventHandler(btnDevice_Click);
            this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.CheckedChanged += new EventHandler(chkUseReferenceDevice_CheckedChanged);
            this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.TextChanged += new EventHandler(TxtDestinationDevice_TextChanged);
            this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.CheckedChanged += new EventHandler(chkAlwaysEntryMode_CheckedChanged);
            // The leave handler refills a box the user emptied, so a blank value is not carried to
            // save.
            this.characterInputPropertiesGeneralTabPage.intipScreenNo.Leave += new EventHandler(intipControl_Leave);
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Leave += new EventHandler(intipControl_Leave);
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Leave += new EventHandler(intipControl_Leave);
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.Leave += new EventHandler(intipControl_Leave);
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.ValueChanged += new EventHandler(intipInputDigits_ValueChanged);
            this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Leave += new EventHandler(intipControl_Leave);
            // intipInputDigits has two Leave handlers: one refills it when empty, and one caps the
            // display digits.
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.Leave += new EventHandler(intipInputDigits_Leave);
        }

        private void intipInputDigits_Leave(object sender, EventArgs e)
        {
            this.onIntipInputDigitsLeave();
        }

        /// <summary>
        /// Caps display digits at the input digit count, up to 100. Input 40 gives a display
        /// maximum of 40; input 127 gives 100.
        /// </summary>
        private void onIntipInputDigitsLeave()
        {
            characterInputPropertiesGeneralTabPage.intipDisplayDigits.MaxValue =  characterInputPropertiesGeneralTabPage.intipInputDigits.Value < 100 ? characterInputPropertiesGeneralTabPage.intipInputDigits.Value : 100;
        }

        /// <summary>
        /// Restores a value when a numeric box is left empty: 0 for the X and Y coordinates, 1 for
        /// the others. Boxes are told apart by control Name.
        /// </summary>
        private void intipControl_Leave(object sender, EventArgs e)
        {
            IntegerInput int32Input = sender as IntegerInput;
            if (string.IsNullOrEmpty(int32Input.Text))
            {
                if(int32Input.Name == characterInputPropertiesGeneralTabPage.intipCoordinatesX.Name 
                    || int32Input.Name == characterInputPropertiesGeneralTabPage.intipCoordinatesY.Name)
                {
                    int32Input.Value = 0;
                    return;
                }
                int32Input.Value = 1;
            }
        }

        /// <summary>
        /// Changing the digit count changes the length of the device range, so the end-address
        /// label is recomputed.
        /// </summary>
        private void intipInputDigits_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetlblDeviceAddress(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice,
                                                this.characterInputPropertiesGeneralTabPage.lblDeviceAddress);
            }
            catch (Exception exePcrInputDigitsValueChanged)
            {
                // Exceptions are logged and swallowed so the dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exePcrInputDigitsValueChanged.Message
                                  , exePcrInputDigitsValueChanged.StackTrace
                                  , ErrorType.Exception)
                                  , null);
            }

        }

        /// <summary>
        /// Always-entry mode affects both the ENT checkboxes and which text colour controls apply.
        /// </summary>
        private void chkAlwaysEntryMode_CheckedChanged(object sender, EventArgs e)
        {
            this.OnAlwaysEntryModeCheckedChanges();
            this.EnableDisableTextColorControls();
        }

        /// <summary>
        /// For input methods, focus-by-ENT and update-by-ENT are enabled only while always-entry
        /// mode is unchecked. Display methods are left as OnUseAsDispalyForKeypadCheckedChange set
        /// them.
        /// </summary>
        private void OnAlwaysEntryModeCheckedChanges()
        {
            if (!IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Enabled = !this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked;
                this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Enabled = !this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked;
            }
        }

        private void chkUseReferenceDevice_CheckedChanged(object sender, EventArgs e)
        {
            this.OnUseReferenceDeviceCheckedChanged();
        }

        /// <summary>
        /// Each edit of the destination device updates the start-to-end range label beside it.
        /// </summary>
        private void TxtDestinationDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetlblDeviceAddress(sender as TextBoxX,                                
                      characterInputPropertiesGeneralTabPage.lblDeviceAddress);
            }
            catch (Exception exeTxtDestinationDevice_TextChanged)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exeTxtDestinationDevice_TextChanged.Message
                                  , exeTxtDestinationDevice_TextChanged.StackTrace
                                  , ErrorType.Exception)
                                  , null);
            }
        }

        /// <summary>
        /// Shows the last address covered by the destination device as "- end". If the text is not
        /// a valid word device with read/write access, the label is hidden instead.
        /// </summary>
        private void SetlblDeviceAddress(TextBoxX txtAddressFrom,
                                LabelX lblAddressTo)
        {
            string strAddress = txtAddressFrom.Text;
            string deviceAddressIncrementedBydigits = string.Empty;

            Document doc;
            NV3HelperFunctions.GetProgramFileNameForDeviceAddress(strAddress,
                                                                  out doc);

            // Invalid or incomplete text hides the label and stops before any address arithmetic.
            if (!NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(strAddress, "WORD_RW"))
            {
                strAddress = string.Empty;
                deviceAddressIncrementedBydigits = string.Empty;
                lblAddressTo.Visible = false;
                return;
            }

            bool isOutOfRange = false;
            // The range length comes from the input digit count and the project's setting for
            // writing NULL at the end when digits are at maximum; IncrementDeviceAddress advances
            // the normalized start address by it.
            int inputDigits = Convert.ToInt32(this.characterInputPropertiesGeneralTabPage.intipInputDigits.Value);
            strAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(strAddress,null);
            deviceAddressIncrementedBydigits = TCE.TCEManager.Instance.IncrementDeviceAddress(strAddress,
                                                                                              NV3HelperFunctions.GetCharacterInputDeviceRangeLength(inputDigits, (WNVManager.Default.projectSettingCDC.WriteNULLAsEndWhenDigitsMax)),
                                                                                              ref isOutOfRange);

            // On overflow the label shows the localized out-of-range text instead of an address.
            if (isOutOfRange)
            {
                deviceAddressIncrementedBydigits = outofRange;
            }
            else
            {
                // For a valid end address the external ID part is removed before display.
                deviceAddressIncrementedBydigits = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(deviceAddressIncrementedBydigits);
            }
            lblAddressTo.Visible = true;
            lblAddressTo.Text = string.Format("- {0}", deviceAddressIncrementedBydigits);
        }

        /// <summary>
        /// The reference text box and button follow the checkbox, except that display methods keep
        /// both disabled. Unchecking clears the text, so save stores no reference device.
        /// </summary>
        private void OnUseReferenceDeviceCheckedChanged()
        {         
            this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Enabled = this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked;
            this.characterInputPropertiesGeneralTabPage.btnReferenceDevice.Enabled = this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked;
            if (this.IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.btnReferenceDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Enabled = false;
            }
            if (characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked==false)
            {
               this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text = String.Empty;
            }
        }

        /// <summary>
        /// Opens the device picker for whichever device box the button belongs to. Destination
        /// requires word read/write; reference accepts word read or read/write.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ButtonX).Name == this.characterInputPropertiesGeneralTabPage.btnDestinationDevice.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice, "WORD_RW");
                }
                else
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice, "WORD_R_RW");
                }
            }
            catch (Exception exeBtnDestinationDevice_Click)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exeBtnDestinationDevice_Click.Message
                                                           , exeBtnDestinationDevice_Click.StackTrace
                                                           , ErrorType.Exception)
                                                           , null);
            }
        }

        /// <summary>
        /// Returns the device text box contents that belong to the given device button, told apart
        /// by button Name.
        /// </summary>
        private string GetDeviceStringFromTextBox(ButtonX senderButton)
        {
            string deviceText = string.Empty;
            if (senderButton.Name == this.characterInputPropertiesGeneralTabPage.btnDestinationDevice.Name)
            {
                deviceText = this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Text;
            }
            else
            {
                deviceText = this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text;
            }
            return deviceText;
        }

        private void chkAdjustLocAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.OnAdjustLocationAutoCheckChanged();
        }

        /// <summary>
        /// Coordinates can be edited only when automatic location adjustment is off. Current-screen
        /// type and display methods disable them regardless.
        /// </summary>
        private void OnAdjustLocationAutoCheckChanged()
        {
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Enabled = !this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Checked;
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Enabled = !this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Checked;

            if (this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex == this.indexOfCurrentScreen || this.IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Enabled = false;
            }
        }

        /// <summary>
        /// Type combo changes run the shared logic under a log-and-continue guard.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnTypeComboSelectedIndexChanged();
            }
            catch (Exception exe)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exe.Message
                                  , exe.StackTrace
                                  , ErrorType.Exception)
                                  , null);
            }
        }

        /// <summary>
        /// Applies the rules for the selected keypad type. Own-screen types turn off always-entry
        /// mode, allow a screen number only for popup, and enable location adjustment. Current
        /// screen disables screen number and coordinates and enables always-entry mode instead.
        /// </summary>
        private void OnTypeComboSelectedIndexChanged()
        {
            // True for half-width, popup and, when enabled, Hiragana.
            if (indexStandAndPopupGroup.Any(index => index == this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex))
            {
                this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                // Only the popup type takes a user-chosen screen number; display methods disable
                // it as well.
                this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled = this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex == this.indexOfPopupScreen;
                if (this.IsCharacterInputUseAsDisplay())
                {
                    this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled = false;
                }

                if (!this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled)
                {
                    // A disabled screen number gets a fixed default: 3003 when half-width is
                    // selected, otherwise 3008, which covers Hiragana and a popup disabled by a
                    // display method.
                    this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value = (this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex == this.indexOfStandardHalfWidth) ? 3003 : 3008;
                }

                // Choosing Hiragana selects entry 1 in both the font and size combos; the count
                // check keeps index 1 valid.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled() && this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex == indexOfStandardHiragana)
                {
                    if (formatPropertiesTabPage.FontCmbBx != null && formatPropertiesTabPage.FontCmbBx.Items.Count > 1) 
                    {
                        formatPropertiesTabPage.FontCmbBx.SelectedIndex = 1;
                        formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 1;
                    }
                }
                // Recomputes coordinate enabling, then enables location adjustment and disables
                // always-entry mode.
                this.OnAdjustLocationAutoCheckChanged();
                this.EnableDisableGeneralTabControls(true);
            }
            else if (this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex == this.indexOfCurrentScreen)
            {
                // Current screen has no screen number or coordinates of its own.
                this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Enabled = false;
                this.EnableDisableGeneralTabControls(false);
            }
            // Display methods keep location adjustment disabled whichever type branch ran.
            if (this.IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Enabled = false;
            }
            // The screen number label follows its input box.
            this.characterInputPropertiesGeneralTabPage.lblScreenNo.Enabled = this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled;
            EnableDisableTextColorControls();            
        }

        /// <summary>
        /// True enables location adjustment and disables always-entry mode; false does the reverse.
        /// The ENT checkboxes are disabled only when always-entry mode is enabled and checked.
        /// </summary>
        private void EnableDisableGeneralTabControls(bool status)
        {
            this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Enabled = status;
            this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = !status;
            if (this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled && this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked)
            {
                this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Enabled = false;
            }
            else
            {
                this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Enabled = true;
            }
        }

        /// <summary>
        /// Coordinate limits come from the active screen's size, so a keypad can start at any pixel
        /// on it. For an 800 by 480 screen, X accepts 0 to 799 and Y 0 to 479.
        /// </summary>
        private void InitCoordXAndY()
        {
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.MinValue = this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.MinValue = 0;

            Size screenSize = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(WNVManager.Default.ActiveScreen.GetComponent().Type);
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.MaxValue = screenSize.Width - 1;
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.MaxValue = screenSize.Height - 1;

            this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Value = (int)this.CharacterInputCDC_LocalCopy.CoordX;
            this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Value = (int)this.CharacterInputCDC_LocalCopy.CoordY;
            
        }

        /// <summary>
        /// Input digits accept 1 to 127 and display digits 1 to 100. After loading the stored
        /// values, the display maximum is capped at the input digit count.
        /// </summary>
        private void InitInputAndDisplayDigits()
        {
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.MinValue = 1;
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.MaxValue = 127;
            this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.MinValue = 1;
            this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.MaxValue = 100;
            this.characterInputPropertiesGeneralTabPage.intipInputDigits.Value = (int)this.CharacterInputCDC_LocalCopy.InputDigits;
            this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Value = (int)this.CharacterInputCDC_LocalCopy.DisplayDigits;
            this.onIntipInputDigitsLeave();
        }

        /// <summary>
        /// Method combo changes run the enable logic under a log-and-continue guard.
        /// </summary>
        private void CmbMethodOfCharacterInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnUseAsDispalyForKeypadCheckedChange();
            }
            catch (Exception eCmbMethodOfCharacterInput_SelectedIndexChanged)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(eCmbMethodOfCharacterInput_SelectedIndexChanged.Message
                                                        , eCmbMethodOfCharacterInput_SelectedIndexChanged.StackTrace
                                                        , ErrorType.Exception)
                                                        , null);
            }
        }

        /// <summary>
        /// Switches the dialog between input methods and display methods. Display methods disable
        /// device, keypad and trigger controls and clear their values. User name and password also
        /// fix digits and force the current-screen type.
        /// </summary>
        private void OnUseAsDispalyForKeypadCheckedChange()
        {
            // The cast relies on the combo's ValueMember returning the enum.
            CharacterInputMethodType characterInputSelectedIndex = (CharacterInputMethodType)this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.SelectedValue;
            if (this.IsCharacterInputUseAsDisplay())
            {
                this.characterInputPropertiesGeneralTabPage.cmbType.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipScreenNo.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.intipInputDigits.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.btnDestinationDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.btnReferenceDevice.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Enabled = false;
                this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Enabled = false;
                // Font change and trigger device are cleared and disabled, so a display method
                // carries no font trigger.
                formatPropertiesTabPage.chkChangeFontWith.Enabled = false;
                formatPropertiesTabPage.chkChangeFontWith.Checked = false;
                formatPropertiesTabPage.FontCmbBx.Enabled = false;
                formatPropertiesTabPage.lblTriggerDevice.Enabled = false;
                formatPropertiesTabPage.txtTriggerDevice.Enabled = false;
                formatPropertiesTabPage.btnTriggerDevice.Enabled = false;
                // The trigger type resets to its first entry and the trigger device text is
                // cleared.
                triggerConditionPropertiesTabPage.cmbTriggerType.Enabled = false;
                formatPropertiesTabPage.txtTriggerDevice.Text = string.Empty;
                triggerConditionPropertiesTabPage.cmbTriggerType.SelectedIndex = 0;
                triggerConditionPropertiesTabPage.txtDevice.Text = string.Empty;
                // For user name and password the digit counts are fixed and not editable; the
                // plain display method keeps display digits editable.
                if (CharacterInputMethodType.UseAsDisplay_UserName == characterInputSelectedIndex ||
                   CharacterInputMethodType.UseAsDisplay_Password == characterInputSelectedIndex)
                {
                    this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Enabled = false;
                    // Password gets 15 digits and user name 16, written to both input and display
                    // digits.
                    var maxLength = (CharacterInputMethodType.UseAsDisplay_Password == characterInputSelectedIndex ? 15 : 16);
                    this.characterInputPropertiesGeneralTabPage.intipInputDigits.Value = maxLength;
                    this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Value = maxLength;
                    // Always-entry mode is checked for password and unchecked for user name.
                    this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = CharacterInputMethodType.UseAsDisplay_Password == characterInputSelectedIndex;
                    // The handler is detached while current screen is forced. Otherwise
                    // OnTypeComboSelectedIndexChanged would run and call
                    // EnableDisableGeneralTabControls(false), enabling always-entry mode and
                    // possibly the ENT checkboxes that were just disabled.
                    this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndexChanged -= cmbType_SelectedIndexChanged;
                    this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndex = this.indexOfCurrentScreen;
                    this.characterInputPropertiesGeneralTabPage.cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged;
                }
                else this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Enabled = true;
            }
            else
            {
                // Returning to an input method re-enables the controls, then reapplies the
                // dependent rules for location, reference device and type.
                this.characterInputPropertiesGeneralTabPage.cmbType.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Enabled = true;
                // Coordinates depend on the automatic location checkbox and the type, so they are
                // recomputed instead of being enabled outright.
                this.OnAdjustLocationAutoCheckChanged();
                this.characterInputPropertiesGeneralTabPage.intipInputDigits.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.btnDestinationDevice.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Enabled = true;
                // Re-derives the reference device box from its checkbox.
                this.OnUseReferenceDeviceCheckedChanged();
                this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Enabled = true;
                this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Enabled = true;
                formatPropertiesTabPage.FontCmbBx.Enabled = true;
                formatPropertiesTabPage.chkChangeFontWith.Enabled = true;    
                triggerConditionPropertiesTabPage.cmbTriggerType.Enabled = true;
                // Type rules run last so they can disable what the blanket enables above turned
                // on, such as the screen number for non-popup types.
                OnTypeComboSelectedIndexChanged();
            }
            // Text colour enabling depends on the method just applied.
            EnableDisableTextColorControls();
        }        

        /// <summary>
        /// Each edit of the name goes to the base class's SavePartName with the name box.
        /// </summary>
        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
            base.SavePartName(characterInputPropertiesGeneralTabPage.txtPartName);
        }

        /// <summary>
        /// The button shows the mode it switches to: basic mode shows the advanced text and hides
        /// advanced controls. A mode of None changes nothing here.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            if (this.CharacterInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                this.ShowHideControlsOnBasicAdvance(false);
            }
            else if (this.CharacterInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                this.ShowHideControlsOnBasicAdvance(true);
            }
        }

        /// <summary>
        /// Toggles the controls that exist only in advanced mode: the format-tab font change and
        /// trigger device controls, the general-tab reference device and entry behaviour options,
        /// and the colour and blink controls.
        /// </summary>
        private void ShowHideControlsOnBasicAdvance(bool isVisible)
        {
            formatPropertiesTabPage.chkDisplayCharactervalue.Visible = isVisible;
            formatPropertiesTabPage.chkChangeFontWith.Visible = isVisible;
            formatPropertiesTabPage.lblTriggerDevice.Visible = isVisible;
            formatPropertiesTabPage.txtTriggerDevice.Visible = isVisible;
            formatPropertiesTabPage.btnTriggerDevice.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.btnReferenceDevice.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Visible = isVisible;
            this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Visible = isVisible;
            ShowHideColorAndBlinkControls(isVisible);
        }

        /// <summary>
        /// Commits the dialog in stages: mode and general-tab validation, base-tab updates, the
        /// destination check, view tab validation, then writing everything into the local copy and
        /// the component. A failure at any stage leaves the dialog open.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try 
            {
                // ValidationsOnOkButton passes this flag by reference, and it is then combined
                // with ValidateSelectedDeviceNameForEmpty's result.
                var isDeviceNameToBeKeptEmpty = false;
                if (this.ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty))
                {
                    OnBtnOkClick();
                    // m_ValidateChild is rechecked before each stage, so a stage that clears it
                    // stops the ones after it.
                    if (this.m_ValidateChild)
                    {
                        isDeviceNameToBeKeptEmpty = ValidateSelectedDeviceNameForEmpty(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice, ref isDeviceNameToBeKeptEmpty) || isDeviceNameToBeKeptEmpty;
                        
                    }
                    if (this.m_ValidateChild)
                    {
                        ValidateViewTab();

                    }
                    if (this.m_ValidateChild)
                    {
                        AddDevicesToSymbolTable();
                        CheckAndAddFormatTabDevices();
                        // The pre-edit clone and the edited CDC are passed to SetImageProperties,
                        // and the edited CDC is recorded as the last properties used for this
                        // entity type.
                        WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);
                        // The part list is updated only for standard images.
                        if (this.newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            UpdatePartList();
                        }
                        CharacterInputCDC_LocalCopy.ViewMode = eViewMode.Max;
                        // Fills the general-tab values into the local copy after the base-tab
                        // updates from OnBtnOkClick.
                        SaveDataOnGeneralTabPage();

                        // The font info is taken from the selected font again just before the
                        // local copy replaces the component's CDC.
                        SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
                        ((ShapeComponent)selectedComponent).partDataCDC = CharacterInputCDC_LocalCopy;
                        // Geometry is copied from the CDC points. Width is end minus start: start
                        // X 10 and end X 109 give a width of 99.
                        selectedComponent.StartPoint = new Point(CharacterInputCDC_LocalCopy.ptStart.X, CharacterInputCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(CharacterInputCDC_LocalCopy.ptEnd.X, CharacterInputCDC_LocalCopy.ptEnd.Y);
                        selectedComponent.Width = CharacterInputCDC_LocalCopy.ptEnd.X - CharacterInputCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = CharacterInputCDC_LocalCopy.ptEnd.Y - CharacterInputCDC_LocalCopy.ptStart.Y;
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        // Security data and the OK flag are written to the CDC now held by the
                        // component, which is the local copy.
                        UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC, this.IsShowInputColumn);
                        ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;

                        // When the model has a font dictionary and the keypad is Hiragana, bits 19
                        // to 23 of the shared font information word are set; the word is read,
                        // changed and written back as a whole.
                        if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled() && ((CharacterInputCDC)((ShapeComponent)selectedComponent).partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.STD_HIRAGANA)
                        {
                            uint dwFontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation;
                            Helper.SetBit(19, ref dwFontInfo);
                            Helper.SetBit(20, ref dwFontInfo);
                            Helper.SetBit(21, ref dwFontInfo);
                            Helper.SetBit(22, ref dwFontInfo);
                            Helper.SetBit(23, ref dwFontInfo);
                            WNVManager.Default.CommunicationCDC.m_dwFontInformation = dwFontInfo;
                        }

                        // The temporary trigger condition map is committed before the dialog
                        // closes.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        this.partObjectPropertiesDialog.Close();

                    }
                }
            }
            catch (Exception eBtnOk_Click) 
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(eBtnOk_Click.Message
                                                        , eBtnOk_Click.StackTrace
                                                        , ErrorType.Exception)
                                                        , null);
            }
        }

        /// <summary>
        /// Validates the format-tab inputs and stores the view, comment, trigger, format and option
        /// tab data into newPartLabelCDC. m_ValidateChild carries the result to BtnOk_Click and is
        /// cleared by the first failing check.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            this.m_ValidateChild = true;
            // With a non-custom image and the picture radio selected, the on/off picture choice
            // must validate.
            if (this.newPartLabelCDC.ImageType != eImageType.Custom && this.viewPropertiesTabPage.rdoPicture.Checked &&
                !this.ValidateOnOffPictureSelection())
            {
                this.m_ValidateChild = false;
            }
            // When font change is on, the trigger device must be non-empty and a valid word read
            // or read/write device. On failure the format tab is selected and the device box
            // focused.
            if (this.m_ValidateChild && formatPropertiesTabPage.chkChangeFontWith.Checked)
            {
                if (string.IsNullOrEmpty(formatPropertiesTabPage.txtTriggerDevice.Text))
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                    formatPropertiesTabPage.txtTriggerDevice.Focus();
                    MessageBox.Show(this.errorInvalidDevice, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_ValidateChild = false;
                }
                else if (!this.ValidateDeviceForFormatPage(this.formatPropertiesTabPage.txtTriggerDevice, "WORD_R_RW"))
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                    formatPropertiesTabPage.txtTriggerDevice.Focus();
                    this.m_ValidateChild = false;
                }
            }

            // Colour and blink validation runs only if everything before it passed.
            if (this.m_ValidateChild)
            {
                this.m_ValidateChild = this.ValidationForColorAndBlink();
            }
            //Store the values of Position and size of object
            this.newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
            // Position and size are stored whatever the validation result. The end point is
            // inclusive: X 10 with width 100 gives end X 109.
            this.newPartLabelCDC.ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value +viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);

            // Comment tab data is stored whatever the validation result.
            base.UpdateCommentTabDataInCDC();

            ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

            // Trigger condition validation, visibility conditions and format and option data are
            // processed only while the dialog is still valid.
            if (this.m_ValidateChild)
            {
                this.ValidateTriggerConditionTab();
                if (this.m_ValidateChild && NV3HelperFunctions.IsVisibilityConditionApply(this.newPartLabelCDC.EntityType))
                {
                    InitVisibleTriggerCondition();
                }
                UpdateFormatTabDataInCDC();
                base.UpdateOptionTabDataInCDC();
            }
        }

        /// <summary>
        /// On a font change, stores the index and the font type derived from it, then sets size,
        /// magnification and style controls for that font.
        /// </summary>
        protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;
            this.newPartLabelCDC.FontType = Helper.GetCharacterInputFontTypeByFontIndex(this.newPartLabelCDC.FontIndex);
            if (formatPropertiesTabPage.FontCmbBx.SelectedItem != null)
            {
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
            }

            // Index 5 selects the stroke font path: size becomes a free integer input shown where
            // the magnification combo sits, and several font controls are disabled.
            if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == 5)
            {
                OnStrokfontSelected();
                formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                this.EnableDisableControlsBasedOnSelectedFont(false);
                formatPropertiesTabPage.lblStyle.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;                
            }
            else
            {
                // Without outline fonts, magnification is shown and the size combo is editable
                // only for font index 1; other fonts reset size to the first entry and disable it.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    formatPropertiesTabPage.labelSizeForNumUpDown.Visible = false;
                    formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;

                    this.EnableDisableControlsBasedOnSelectedFont(true);
                    this.EnableDisableStyleControl(true);

                    this.SetMagnificationControlVisibility(true);
                    this.SetSizeControlVisibility(false);

                    formatPropertiesTabPage.lblSize.Visible = true;
                    if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == 1)
                    {
                        formatPropertiesTabPage.SizeCmbEx.Enabled = true;
                        formatPropertiesTabPage.lblSize.Enabled = true;
                    }
                    else
                    {
                        formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 0;
                        formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                        if (this.newPartLabelCDC.IsGroupObjectProperty)
                        {
                            // For group properties the size label is disabled along with the
                            // combo.
                            formatPropertiesTabPage.lblSize.Enabled = false;
                        }
                    }
                }
                // Vertical writing and font change are enabled for fonts other than index 5.
                formatPropertiesTabPage.chkVerticalWriting.Enabled = true;
                formatPropertiesTabPage.chkChangeFontWith.Enabled = true;
            }
            this.EnableDisableControlsForGroupProperties();
            // The style resets to its first entry, except for group properties with no font
            // selected.
            if (this.newPartLabelCDC.IsGroupObjectProperty==false ||
                (this.newPartLabelCDC.IsGroupObjectProperty== true && formatPropertiesTabPage.FontCmbBx.SelectedIndex != -1))
            {
                if (formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
                {
                    formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
                }
            }
            this.SetSizeControlsVIsibilityForGroupProperties(false);
        }            

        /// <summary>
        /// Enables text colour controls from the input method, keypad location, always-entry mode
        /// and image radio. Group properties follow a separate rule based on the stored CDC values.
        /// </summary>
        private void EnableDisableTextColorControls()
        {
            if (!this.newPartLabelCDC.IsGroupObjectProperty)
            {
                // The location is read from the combo, not from the CDC, so unsaved changes count.
                var selectedLocationType = this.SetLocationType();
                if (!this.IsCharacterInputUseAsDisplay())
                {
                    // Own-screen keypads: a standard image gives (true, false, true), while
                    // picture or none gives (true, true, false). With no radio checked nothing
                    // changes.
                    if (eKeyPadLocationType.STD_HALFWIDTH.Equals(selectedLocationType) || eKeyPadLocationType.E_KPD_POPUP_SCREEN.Equals(selectedLocationType) || eKeyPadLocationType.STD_HIRAGANA.Equals(selectedLocationType))
                    {
                        if (this.viewPropertiesTabPage.rdoStandard.Checked)
                        {
                            this.EnableDisableforTextColorControls(true, false, true);
                        }
                        else if (this.viewPropertiesTabPage.rdoPicture.Checked || this.viewPropertiesTabPage.rdoNone.Checked)
                        {
                            this.EnableDisableforTextColorControls(true, true, false);
                        }
                    }
                    else
                    {
                        // Current screen with always-entry mode gives (false, true, false).
                        // Otherwise the image radio decides as for own-screen keypads.
                        if (this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked)
                        {
                            this.EnableDisableforTextColorControls(false, true, false);
                        }
                        else
                        {
                            if (this.viewPropertiesTabPage.rdoStandard.Checked)
                            {
                                this.EnableDisableforTextColorControls(true, false, true);
                            }
                            else if (this.viewPropertiesTabPage.rdoPicture.Checked || this.viewPropertiesTabPage.rdoNone.Checked)
                            {
                                this.EnableDisableforTextColorControls(true, true, false);
                            }
                        }
                    }
                }
                else
                {
                    // Display methods give (false, true, false).
                    this.EnableDisableforTextColorControls(false, true, false);
                }
            }
            else
            {
                // For group properties, reverse is enabled only when current screen is not
                // selected, the stored method is UseAsNormalKey and the image is standard. Both
                // mode colour pickers are always enabled.
                if (this.isCurrentScreenSelected == false &&
                    ((CharacterInputCDC)this.newPartLabelCDC).CharacterInputMethod == CharacterInputMethodType.UseAsNormalKey &&
                    this.newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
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
        /// Copies every general-tab control into the local copy and the temp structs, then assigns
        /// the structs back, so the struct assignments must come after their fields are set.
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            this.CharacterInputCDC_LocalCopy.PartName = this.characterInputPropertiesGeneralTabPage.txtPartName.Text;
            // The cast relies on the method combo's ValueMember being the enum.
            this.CharacterInputCDC_LocalCopy.CharacterInputMethod = (CharacterInputMethodType)this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.SelectedValue;
            this.tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = this.characterInputPropertiesGeneralTabPage.chkAdjustLocAuto.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The location comes from the combo index through SetLocationType.
            this.tempNumericalCharacterInputFormatPageStruct.eLocationType = this.SetLocationType();
            // Narrowing casts fit the input ranges: screen 1 to 3015, digits 1 to 127 and 1 to
            // 100, coordinates within the screen size.
            this.CharacterInputCDC_LocalCopy.ScreenNo = (short)this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value;
            this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputFormatPageStruct = this.tempNumericalCharacterInputFormatPageStruct;
            this.CharacterInputCDC_LocalCopy.CoordX = (short)this.characterInputPropertiesGeneralTabPage.intipCoordinatesX.Value;
            this.CharacterInputCDC_LocalCopy.CoordY = (short)this.characterInputPropertiesGeneralTabPage.intipCoordinatesY.Value;
            this.CharacterInputCDC_LocalCopy.InputDigits = (byte)this.characterInputPropertiesGeneralTabPage.intipInputDigits.Value;
            this.CharacterInputCDC_LocalCopy.DisplayDigits = (byte)this.characterInputPropertiesGeneralTabPage.intipDisplayDigits.Value;
            // Display methods store no destination device, and store a reference device only for
            // input methods with the checkbox on.
            this.CharacterInputCDC_LocalCopy.DestinationDevice = this.IsCharacterInputUseAsDisplay() ? string.Empty : GetDeviceAddressForCDCValues(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice);
            this.CharacterInputCDC_LocalCopy.UseRefDevice = this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.CharacterInputCDC_LocalCopy.SReferenceOrTriggerDevice = this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked && !this.IsCharacterInputUseAsDisplay() ? GetDeviceAddressForCDCValues(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice) : string.Empty;
            this.CharacterInputCDC_LocalCopy.WriteNULLAfterString = this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode = this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Always-entry mode is stored both in the general struct and in its own CDC field.
            this.CharacterInputCDC_LocalCopy.ChkAlwaysEntryModeCharacterInput = this.tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode;
            this.tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.CharacterInputCDC_LocalCopy.StNumericalCharacterInputGeneralPageStruct = this.tempNumericalCharacterInputGeneralPageStruct;

        }

        /// <summary>
        /// Mode validation runs first when advanced properties were visited or the user moved from
        /// advanced back to basic, and general-tab validation runs only if it passes.
        /// </summary>
        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool valid = true;            
            // Example: an original in advanced mode with the copy now in basic triggers the reset
            // prompt even if advanced properties were not visited.
            if (this.IsAdvancedPropVisited || (this.CharacterInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && CharacterInputCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                valid = ValidationsForAdvancedAndBasicMode();
            }
            if (valid)
            {
                valid = ValidationForgeneralTabPage();
            }
            return valid;
        }

        /// <summary>
        /// Checks the popup screen, the destination device and its range, and the reference device.
        /// Returns false on the first failure after showing a message and focusing the control.
        /// </summary>
        private bool ValidationForgeneralTabPage()
        {
            // Cleared first; after SetPopupScreenFrameForCharacterInput, a false flag leads to the
            // prompt to create the screen.
            this.CharacterInputCDC_LocalCopy.IsPopupScreenExist = false;
            bool isValid = true;

            var selectedLocationType = SetLocationType();
            if (!this.IsCharacterInputUseAsDisplay())
            {
                // Every keypad type except current screen needs its target screen to exist.
                if (eKeyPadLocationType.STD_HALFWIDTH.Equals(selectedLocationType) || eKeyPadLocationType.STD_HIRAGANA.Equals(selectedLocationType) || eKeyPadLocationType.E_KPD_POPUP_SCREEN.Equals(selectedLocationType))
                {
                    WNVScreenEntityManager.Default.SetPopupScreenFrameForCharacterInput(this.CharacterInputCDC_LocalCopy, this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value);
                    if (!this.CharacterInputCDC_LocalCopy.IsPopupScreenExist)
                    {
                        var yesNoDR = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_INVALID_POPUU_SCREEN_ERROR_MESSAGE_50"),
                                                     XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_PROPERTIES_DLG_TITLE_50"),
                                                      MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
                        // Answering No leaves isValid true and the flag false, so the dialog can
                        // still be saved.
                        if (DialogResult.Yes == yesNoDR)
                        {
                            // This flag is set only for the CreateNewScreen call and reset right
                            // after it; the chosen screen number is handed over beforehand.
                            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = true;

                            var type = WNVManager.Default.ActiveScreen.GetComponent().Type;
                            int screenNumber = WNVManager.Default.ActiveScreen.GetComponent().Number;
                            WNVScreenEntityManager.Default.ScreenNoSelectedFromPropDlg = this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value;
                            WNVScreenEntityManager.Default.CreateNewScreen("Popup Screen", "ChrInput", false);
                            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = false;

                            // The new popup is looked up by number; if found, its width and height
                            // are recorded in the local copy.
                            var newlyCreatedPopupScreen = WNVScreenEntityManager.Default.GetScreen(this.characterInputPropertiesGeneralTabPage.intipScreenNo.Value, "Popup Screen");

                            if (newlyCreatedPopupScreen != null)
                            {
                                this.CharacterInputCDC_LocalCopy.IsPopupScreenExist = true;
                                this.CharacterInputCDC_LocalCopy.PopUpScreenWidth = newlyCreatedPopupScreen.GetComponent().Width;
                                this.CharacterInputCDC_LocalCopy.PopUpScreenHeight = newlyCreatedPopupScreen.GetComponent().Height;
                            }
                            else
                            {
                                this.CharacterInputCDC_LocalCopy.IsPopupScreenExist = false;
                            }
                        }
                    }
                }
            }

            // The destination device is optional. When present, it must be a valid word read/write
            // device, and for some addresses its full range must fit.
            if (isValid && !this.IsCharacterInputUseAsDisplay() && !string.IsNullOrEmpty(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Text))
            {
                if (!this.ValidateSelectedDeviceNameForInvalidCase(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice, "WORD_RW"))
                {
                    isValid = false;
                }
                else
                {
                    var address = this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Text;
                    // Only addresses that need confirmation get the range check, using the same
                    // length rule as the range label.
                    if (NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(address)) 
                    {
                        var inputDigits = Convert.ToInt32(this.characterInputPropertiesGeneralTabPage.intipInputDigits.Value);
                        bool isOutOfRange = false;
                        TCE.TCEManager.Instance.IncrementDeviceAddress(address, NV3HelperFunctions.GetCharacterInputDeviceRangeLength(inputDigits,WNVManager.Default.projectSettingCDC.WriteNULLAsEndWhenDigitsMax),
                                                      ref isOutOfRange);
                        if (isOutOfRange)
                        {
                            isValid = false;
                            // On overflow the general tab is selected, an error is shown and the
                            // destination box takes focus.
                            this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                            MessageBox.Show(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50")
                                                                                           , this.dialogTitleString
                                                                                           , MessageBoxButtons.OK
                                                                                           , MessageBoxIcon.Error);
                            this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Focus();
                        }
                        else
                        {
                            isValid = true;
                        }
                    }
                }

            }
            // With use-reference checked, an empty reference device is an error, and a non-empty
            // one must be a valid word read or read/write device.
            if (isValid && this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked && !this.IsCharacterInputUseAsDisplay())
            {
                if (!string.IsNullOrEmpty(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text))
                {
                    isValid = this.ValidateSelectedDeviceNameForInvalidCase(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice, "WORD_R_RW");
                }
                else
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                    MessageBox.Show(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50")
                                   , this.dialogTitleString
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon.Error);
                    this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Focus();
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Registers the destination device, the reference device when checked, and the trigger and
        /// visibility condition devices in the symbol table.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice.Text);
            if (this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text);
            }
            this.CheckAndAddTrigerConditionDevices();
            this.CheckAndAddTrigerConditionDevicesForVisibleCondition();
        }

        /// <summary>
        /// Only basic mode does anything here: the user confirms that advanced settings return to
        /// defaults. OK resets them and passes; Cancel fails validation and keeps the dialog open.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            var isValid = true;
            if (this.CharacterInputCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (DialogResult.OK == MessageBox.Show(this.errMessageAdvancedModeReturnToDefault,
                                                   this.dialogTitleString,
                                                   MessageBoxButtons.OKCancel, 
                                                   MessageBoxIcon.Question))
                {
                    isValid = true;
                    this.formatPropertiesTabPage.chkDisplayCharactervalue.Checked = false;
                    this.formatPropertiesTabPage.chkChangeFontWith.Checked = false;
                    this.formatPropertiesTabPage.txtTriggerDevice.Text = string.Empty;
                    this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked = false;
                    this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text = string.Empty;
                    // Defaults after the reset: write NULL after string and update display by ENT
                    // checked; reference device, always-entry mode, focus by ENT, display
                    // character value and font change off.
                    this.characterInputPropertiesGeneralTabPage.chkWriteNullAfterString.Checked = true;
                    this.characterInputPropertiesGeneralTabPage.chkAlwaysEntryMode.Checked = false;
                    this.characterInputPropertiesGeneralTabPage.chkFocusMovedByENT.Checked = false;
                    this.characterInputPropertiesGeneralTabPage.chkUpdateDisplayByENT.Checked = true;
                    this.formatPropertiesTabPage.chkDisplayCharactervalue.Checked = false;
                    this.formatPropertiesTabPage.chkChangeFontWith.Checked = false;
                    this.formatPropertiesTabPage.txtTriggerDevice.Text = string.Empty;
                    // Trigger, visibility, colour and blink, and option tab settings are reset
                    // through the base class.
                    this.ResetTriggerConditionSettings();
                    this.ResetVisibleTriggerConditionSettings();
                    this.ResetColorAndBlinkSettings();
                    this.ResetOptionTabSettings();
                    // Cleared so a later OK does not prompt again unless advanced properties are
                    // visited again.
                    this.IsAdvancedPropVisited = false;
                }
                else
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Closes without writing the local copy back; the component keeps its original CDC with
        /// the OK flag false.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// After the base class toggles the mode, the button text, visibility and type-dependent
        /// enabling are reapplied.
        /// </summary>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            base.BtnAdvancedBasic_Click();
            this.SetCurrentModeOnUI();
            this.OnTypeComboSelectedIndexChanged();
        }

        /// <summary>
        /// Each image radio override runs the base handler, then recomputes text colour enabling,
        /// which depends on the radio.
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

        /// <summary>
        /// True for any selected method whose underlying enum value is nonzero. The method combo
        /// must already have a selected value, since SelectedValue is cast directly.
        /// </summary>
        private bool IsCharacterInputUseAsDisplay()
        {
            return ((uint)((CharacterInputMethodType)this.characterInputPropertiesGeneralTabPage.cmbMethodOfCharacterInput.SelectedValue)) > 0;
        }

        /// <summary>
        /// Round-trips the device boxes: first stores their text in CDC form, then rewrites them
        /// from the CDC, so both boxes show the normalized display form. The reference box is
        /// blanked unless use-reference is checked.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();
            this.UpdateTextBoxValues(characterInputPropertiesGeneralTabPage.txtDestinationDevice, this.CharacterInputCDC_LocalCopy.DestinationDevice);
            this.characterInputPropertiesGeneralTabPage.txtReferenceDevice.Text = this.characterInputPropertiesGeneralTabPage.chkUseReferenceDevice.Checked ? NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(CharacterInputCDC_LocalCopy.SReferenceOrTriggerDevice, true) : string.Empty;
        }

        /// <summary>
        /// Both device boxes are converted into CDC form whatever the method or checkbox state;
        /// SaveDataOnGeneralTabPage applies those conditions on OK.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            this.CharacterInputCDC_LocalCopy.DestinationDevice = GetDeviceAddressForCDCValues(this.characterInputPropertiesGeneralTabPage.txtDestinationDevice);
            this.CharacterInputCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(this.characterInputPropertiesGeneralTabPage.txtReferenceDevice);
        }
        #endregion
    }
}
