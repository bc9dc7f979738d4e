/*
 * Runs the modal properties dialog for a numerical display part. It clones the part's data object,
 * lets the General, Format and shared tabs edit that clone, and writes the clone back to the
 * component only when OK passes validation. The constructor calls Init, which builds the dialog,
 * attaches the control handlers, loads the stored values into the controls and then blocks in
 * ShowDialog. Most control handlers copy a change straight into the clone. The data type combo
 * drives the digit ranges, the sign check boxes and the data-over limits through
 * OnSelChangeComboDataType. The OK handler checks mode, devices and digit counts in stages gated
 * by m_ValidateChild, then assigns the clone to the component and closes.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.Common.Factory;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.DialogManager;
    using WindOINV3.Drawing;
    using WindOINV3.CDC;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;
    using DevComponents.DotNetBar;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Works with three data objects. NumericalDisplayCDC_Original is the component's stored
    /// object. NumericalDisplayCDC_LocalCopy is a clone that receives all edits, and
    /// newPartLabelCDC points at that same clone. initialPartLabelCDC is a second clone, kept as
    /// the before-edit snapshot for comparisons at OK time.
    /// </summary>
    class NumericalDisplayPropertiesDldHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// General page created in Init. Almost every handler here reads its controls, so it must
        /// exist before SubscribeEvents attaches them.
        /// </summary>
        NumericalDisplayPropertiesGeneralTab numericalDisplayPropertiesgeneraltabpage = null;
        /// <summary>
        /// Filled by CreateTabPage through its ref parameter; hosts the General page inside the tab
        /// control.
        /// </summary>
        TabControlPanel generalTbCtrlPanel = null;
        /// <summary>
        /// The part being edited. Its partDataCDC is read at construction and is replaced by the
        /// clone when OK succeeds.
        /// </summary>
        WindOINV3.Data.DataObjects.PartObjectComponent selectedComponent = null;
        /// <summary>
        /// Clone that the handlers write into. newPartLabelCDC refers to the same object, so a
        /// write through either name reaches it.
        /// </summary>
        protected NumericDisplayCDC NumericalDisplayCDC_LocalCopy = null;
        /// <summary>
        /// The component's own stored object, not a copy. SetDialogInfo reads most initial control
        /// states from it, and btnOk_Click checks its CurrentMode to decide whether to confirm a
        /// mode reset.
        /// </summary>
        protected NumericDisplayCDC NumericalDisplayCDC_Original = null;
        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = null;
        private string deviceName = null;
        const string channel = "Ch";
        /// <summary>
        /// Set by cmbDataType_KeyDown when an arrow key is pressed with the list open. The next
        /// OnSelChangeComboDataType call clears it and returns early, so arrowing through the list
        /// doesn't rebuild the ranges for every entry passed.
        /// </summary>
        private bool isOpenedFlag = false;
        /// <summary>
        /// Data type seen at the previous data-over update. It starts at -1, and that is the value
        /// SetMinAndMaxValueForDataOverTab receives on the first OnSelChangeComboDataType run
        /// inside SetDialogInfo.
        /// </summary>
        private eDataType preDataType = (eDataType)(-1);

        /// <summary>
        /// Builds nothing and shows no dialog; only the constructor that takes a component runs
        /// Init.
        /// </summary>
        public NumericalDisplayPropertiesDldHandler()
        {
        }

        /// <summary>
        /// The component must be a PartObjectComponent whose ShapeComponent partDataCDC is a
        /// NumericDisplayCDC. Init runs last and returns only when the dialog closes, so the
        /// constructor blocks while the dialog is open. A failed cast or null object throws inside
        /// the try and is logged rather than rethrown.
        /// </summary>
        public NumericalDisplayPropertiesDldHandler(IComponent component)
        {
            try
            {
                selectedComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
                this.entityID = selectedComponent.EntityID;
                this.layerOrderFrontBack = selectedComponent.LayerOrder;
                NumericalDisplayCDC_LocalCopy = ((ShapeComponent)selectedComponent).partDataCDC as NumericDisplayCDC;
                // Replaces the reference with a clone, so dialog edits don't touch the component
                // until OK assigns the clone back.
                NumericalDisplayCDC_LocalCopy = (NumericDisplayCDC)NumericalDisplayCDC_LocalCopy.Clone();
                NumericalDisplayCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as NumericDisplayCDC;
                // Snapshot of the starting state; Init clones it again. OK compares against it
                // when updating text ID usage and image properties, and the format tab checks its
                // FontIndex for -1.
                initialPartLabelCDC = (PartCommonDataCDC)NumericalDisplayCDC_LocalCopy.Clone();
                // Aliases the clone rather than copying it, so base-class code that writes
                // newPartLabelCDC edits the same object as the handlers here.
                newPartLabelCDC = NumericalDisplayCDC_LocalCopy;
                newPartLabelCDC.EntityType = eEntityType.E_NUMERICALDISPLAY;
                this.Init();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Builds the dialog, its General tab and the shared tabs, attaches handlers, loads stored
        /// values, sizes the dialog and shows it modally. The order matters: handlers are attached
        /// before values are loaded, and the format page must exist before the dialog is sized from
        /// it.
        /// </summary>
        private void Init()
        {
            ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;
            if (NumericalDisplayCDC_LocalCopy != null)
            {
                initialPartLabelCDC = (PartCommonDataCDC)NumericalDisplayCDC_LocalCopy.Clone();
            }
            newPartLabelCDC.EntityType = eEntityType.E_NUMERICALDISPLAY;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_NUMERICALDISPLAY_PROPERTIES_DIALOG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            this.numericalDisplayPropertiesgeneraltabpage = new NumericalDisplayPropertiesGeneralTab();
            numericalDisplayPropertiesgeneraltabpage.txtPartName.MaxByteLength = 20u;

            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through the ref parameters
            // and hosts the General page in them. The tab is titled and added before base.Init
            // adds the shared tabs.
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, numericalDisplayPropertiesgeneraltabpage);
            generalTbItem.Text = generalTabTitleString;

            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            SetDeviceImeModeFromAutoChangeIME();
            // The stored data type is handed over before base.Init(2) runs;
            // SetDefaultDataOverControls later keeps CurrentDataType in step with combo changes.
            this.CurrentDataType = NumericalDisplayCDC_LocalCopy.DataType;
            // The base class builds the shared tabs here. The format page (formatPropertiesTabPage) and
            // viewPropertiesTabPage are used below, so they must exist before the steps that
            // follow.
            base.Init(2);
            partObjectPropertiesDialog.tabControl1.Refresh();

            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            // Handlers are attached before SetDialogInfo fills the controls. Setting a check box
            // or combo during setup therefore also runs its handler, which writes the same value
            // into the clone. Only the data type selection handler is taken off around that setup.
            SubscribeEvents();
            this.InitFormatTab();
            SetDialogInfo();
            base.SetDataOverPageInformation();
            // Recorded after SetDialogInfo has applied the stored type. The first user change of
            // data type then passes this type to SetMinAndMaxValueForDataOverTab as the previous
            // one.
            preDataType = NumericalDisplayCDC_LocalCopy.DataType;
            // Cleared last, so the OK handler runs the reset check only in two cases: the
            // Advanced/Basic button was used in this session, or a part stored in advanced mode is
            // now basic.
            IsAdvancedPropVisited = false;

            // Sizes the dialog from the format page. For a page 400 wide and 300 high, the tab
            // control becomes 330 high and the dialog 460 wide by 430 high.
            partObjectPropertiesDialog.tabControl1.Height = this.formatPropertiesTabPage.Height + 30;
            partObjectPropertiesDialog.Height = this.formatPropertiesTabPage.Height + 130;
            partObjectPropertiesDialog.Width = this.formatPropertiesTabPage.Width + 60;
            // Picks the opening tab for the component just before the modal ShowDialog call, which
            // blocks until the dialog closes.
            SetSelectedTab(selectedComponent);
            //display window wait for user input
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Applies one IME mode, taken from the auto-change IME setting, to both device address
        /// text boxes.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            var imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice.ImeMode = imeMode;
            this.numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.ImeMode = imeMode;
        }
        /// <summary>
        /// sets the intial values on the dialog controls
        /// </summary>
        private void SetDialogInfo()
        {
            //multi language
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            // Floating-point controls start disabled; the floating-point block further down
            // enables them only when the stored part has floating points turned on.
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Enabled = false;
            numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Enabled = false;
            // Filled before the error sign is restored, because filling clears the list and
            // selects index 0, which writes the question-mark sign into the clone. The restore
            // uses the enum's numeric value as the index, so the list order must follow that
            // numeric order.
            this.FillErrorSignCombo();
            //Part name
            numericalDisplayPropertiesgeneraltabpage.txtPartName.Text = NumericalDisplayCDC_LocalCopy.PartName;

            //Data type
            this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndexChanged -= new EventHandler(cmbDataType_SelectedIndexChanged);
            // The data type handler was just taken off, so the radio change and the selection
            // below don't each rerun OnSelChangeComboDataType. It is called once by hand here and
            // reattached at the end. Checking a radio button runs its CheckedChanged handler when
            // the state actually changes, and that handler refills the data type list.
            if (NumericalDisplayCDC_LocalCopy.DisplayTypeProp == eDisplayType.E_DECIMAL_DISPLAY)
            {
                numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked = true;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.rbHexaDecimal.Checked = true;
            }
            // Needs the list already filled for the current radix. It selects the index matching
            // the stored type; a type not in the list leaves the selection as it was.
            this.loadDisplayDataTypeInformation();

            try
            {
                // Run by hand because the handler is detached, and isOpenedFlag is still false
                // here. So it applies full ranges, the clone's data type, the sign states and the
                // data-over limits. Its range setters put numDigits at its maximum, which is why
                // the stored digit count is written back just after.
                this.OnSelChangeComboDataType();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
            // Restores the stored digit count after that range reset; numDigits_ValueChanged
            // copies it back into the clone and adjusts the floating range.
            numericalDisplayPropertiesgeneraltabpage.numDigits.Value = NumericalDisplayCDC_LocalCopy.ByDigits;

            // Resets the symbol list and selects the dot entry, which writes the period symbol
            // into the clone; the switch below then selects the stored symbol.
            this.FillFloatingSignCombo();
            // Unchecked: SetStateForFloatingPointControls(false) disables the controls and drops
            // the count to its minimum. Checked: the check box handler enables them, enabling the
            // symbol combo refills it, and the stored count is then set.
            if (NumericalDisplayCDC_Original.FloatingPoints == eCheckState.E_UNCHECKED)
            {
                this.SetStateForFloatingPointControls(false);
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked = true;
                numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value = NumericalDisplayCDC_LocalCopy.ByFloatingDigits;
            }

            //Floating Symbol
            switch (NumericalDisplayCDC_Original.FloatingSymbol)
            {
                // Index order must match FillFloatingSignCombo and
                // cmbFloatingSymbol_SelectedIndexChanged: dot 0, colon 1, semicolon 2, comma 3,
                // slash 4. A symbol not listed keeps the dot selected by the refill.
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 0;

                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 1;

                    break;
                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 2;

                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 3;

                    break;
                case eFloatingSymbol.SLASH:
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 4;

                    break;

            }

            //Error Sign
            numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.SelectedIndex = (int)NumericalDisplayCDC_Original.ErrorSign;

            //Surpress Zero
            if (NumericalDisplayCDC_LocalCopy.SuppresZeros == eCheckState.E_CHECKED)
            {
                numericalDisplayPropertiesgeneraltabpage.cbSurpressZero.Checked = true;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbSurpressZero.Checked = false;
            }
            // Each opening zeroes the numeric DisplayDevice and ReferenceDevice fields and empties
            // DestinationDevice in the clone. The addresses themselves live in DisplayDeviceAddr
            // and ReferenceDeviceAddr, which fill the text boxes below.
            NumericalDisplayCDC_LocalCopy.DisplayDevice = 0;
            NumericalDisplayCDC_LocalCopy.ReferenceDevice = 0;

            // Text alignment is forced to right on every opening, whatever value was stored.
            NumericalDisplayCDC_LocalCopy.TextAlign = eTextAlign.E_ALIGN_RIGHT;

            //Display positive sign
            if (NumericalDisplayCDC_Original.DisplayPositiveSign == eCheckState.E_UNCHECKED)
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Checked = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Checked = true;
            }

            //Display negative sign
            if (NumericalDisplayCDC_Original.DisplayNegativeSign == eCheckState.E_UNCHECKED)
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.Checked = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.Checked = true;
            }

            //Destination device
            NumericalDisplayCDC_LocalCopy.DestinationDevice = string.Empty;

            //Not Display Zero
            if (NumericalDisplayCDC_Original.DisplayZeros == eCheckState.E_UNCHECKED)
            {
                // The 'not display zero' box mirrors DisplayZeros directly, here and in
                // cbNotDisplayZero_CheckedChanged: checked means E_CHECKED.
                numericalDisplayPropertiesgeneraltabpage.cbNotDisplayZero.Checked = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbNotDisplayZero.Checked = true;
            }

            //Use reference device
            if (NumericalDisplayCDC_Original.UseReferenceDevice == eCheckState.E_UNCHECKED)
            {
                // Sets the text box and button states directly. When the check state actually
                // changes, cbUseReferenceDevice_CheckedChanged also runs and copies the state into
                // the clone.
                numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked = false;
                numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Enabled = false;
                numericalDisplayPropertiesgeneraltabpage.btnReferenceDevice.Enabled = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked = true;
                numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Enabled = true;
                numericalDisplayPropertiesgeneraltabpage.btnReferenceDevice.Enabled = true;
            }

            // The reference text box is filled only when the box is checked; the display device
            // text box is always filled from the clone's address.
            if (numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked)
            {
                this.UpdateTextBoxValues(this.numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice, NumericalDisplayCDC_LocalCopy.ReferenceDeviceAddr);
            }
            this.UpdateTextBoxValues(this.numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice, NumericalDisplayCDC_LocalCopy.DisplayDeviceAddr);

            // A mode of -1 on the clone is treated as unset and becomes basic, so
            // SetCurrentModeOnUI and the OK checks see a mode they handle.
            if ((int)NumericalDisplayCDC_LocalCopy.CurrentMode == -1)
            {
                NumericalDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }

            // Written a second time from the stored object, because the steps above can move these
            // values (SetStateForFloatingPointControls and the data type range reset).
            // ValueChanged copies both values into the clone.
            numericalDisplayPropertiesgeneraltabpage.numDigits.Value = NumericalDisplayCDC_Original.ByDigits;
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value = NumericalDisplayCDC_Original.ByFloatingDigits;

            SetCurrentModeOnUI();
            // Reattached only now, so the user's later selections run OnSelChangeComboDataType.
            // SubscribeEvents attached it once, the removal at the top took it off, and this
            // restores a single subscription.
            this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
        }
        /// <summary>
        /// Initializes the Format tab page
        /// </summary>
        /// 

        public override void InitFormatTab()
        {
            // Shows a fixed set of controls, loads the combos, and rearranges the style, size,
            // magnification and alignment rows for a numeric display. It then applies stored
            // colors and values, and picks a language-based default font for a part with no stored
            // font.
            SetDeviceImeModeForFormatTab();
            // Hides every control on the page and shows a fixed set. It runs again near the end,
            // re-hiding and re-showing that same set over whatever the steps in between chose.
            EnableDisableControlsOfFormatTab();
            LoadFontCmbBx(ref this.formatPropertiesTabPage.FontCmbBx);
            LoadStyleCmbBx(ref this.formatPropertiesTabPage.StyleCmdEx);
            LoadAlignTextVerticalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextVerticalCmbX);
            LoadAlignTextHorizontalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextHorizantalCmbX);
            LoadMagnificationCmbBoxes(ref this.formatPropertiesTabPage.magnificationWcmbBx, ref this.formatPropertiesTabPage.magnificationHcmbBx);
            this.formatPropertiesTabPage.SizeCmbEx.Visible = true;
            SetAlignTextHorizontalVertical(false);
            this.formatPropertiesTabPage.chkVerticalWriting.Visible = false;
            SetTextColorVisibility(false);
            SetChangeColorControlVisibility(false);
            SetChangeColorLocation();
            SetNumericDisplayVisibility(false);
            SetSizeControlVisibility(true);
            LoadSizeCombo();
            // SizeCmbEx is disabled only for the hex display entity type when font index 1 isn't
            // selected; every other case leaves it enabled.
            if (newPartLabelCDC.EntityType == eEntityType.ENTITY_HEX_DISP && this.formatPropertiesTabPage.FontCmbBx.SelectedIndex != 1)
            {
                this.formatPropertiesTabPage.SizeCmbEx.Enabled = false;
            }
            else
            {
                this.formatPropertiesTabPage.SizeCmbEx.Enabled = true;
            }

            SetMessageDataDisplayVisibility(false);
            SetNumericDataDisplayVisibility(true);

            #region rearrange the data font controls in format tab

            // Swaps the style row and the size row. The style label and combo take the size
            // positions, and the size pair takes the saved style positions.
            Point loc = this.formatPropertiesTabPage.lblStyle.Location;
            Point loc2 = this.formatPropertiesTabPage.StyleCmdEx.Location;
            this.formatPropertiesTabPage.lblStyle.Visible = true;
            this.formatPropertiesTabPage.StyleCmdEx.Visible = true;
            this.formatPropertiesTabPage.lblStyle.Location = this.formatPropertiesTabPage.lblSize.Location;
            this.formatPropertiesTabPage.StyleCmdEx.Location = this.formatPropertiesTabPage.SizeCmbEx.Location;
            this.formatPropertiesTabPage.lblSize.Location = loc;
            this.formatPropertiesTabPage.SizeCmbEx.Location = loc2;

            // Moves the magnification label, the H label and both magnification combos to the
            // height of the horizontal alignment row, keeping each control's own X position.
            this.formatPropertiesTabPage.lblMagnification.Location = this.formatPropertiesTabPage.lblAligntextHorizontal.Location;
            this.formatPropertiesTabPage.lblMagnificationH.Location = new Point(this.formatPropertiesTabPage.lblMagnificationH.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            this.formatPropertiesTabPage.magnificationHcmbBx.Location = new Point(this.formatPropertiesTabPage.magnificationHcmbBx.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            this.formatPropertiesTabPage.magnificationWcmbBx.Location = new Point(this.formatPropertiesTabPage.magnificationWcmbBx.Location.X, this.formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);

            // One align-text combo and label take the vertical alignment slot. The separate
            // horizontal and vertical alignment controls and the numeric size input are hidden.
            this.formatPropertiesTabPage.cmbAlignText.Location = this.formatPropertiesTabPage.AlignTextVerticalCmbX.Location;
            this.formatPropertiesTabPage.lblAligntext.Location = this.formatPropertiesTabPage.lblAligntextVertical.Location;
            this.formatPropertiesTabPage.lblAligntext.Visible = true;
            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = false;

            this.formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
            this.formatPropertiesTabPage.lblAligntextHorizontal.Visible = false;
            this.formatPropertiesTabPage.lblAligntextVertical.Visible = false;
            this.formatPropertiesTabPage.SizeIntegerInput.Visible = false;
            LoadAlignTextCmbBx();
            #endregion

            OnCheckChangeFontWithCheckedChanged();

            // Display and entry mode colors come from tempNumericalCharacterInputFormatPageStruct,
            // not from the clone.
            formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor = tempNumericalCharacterInputFormatPageStruct.clrDisplayMode;
            formatPropertiesTabPage.clrPcrEntryMode.SelectedColor = tempNumericalCharacterInputFormatPageStruct.clrEntryMode;
            // Second visibility pass. It moves the text color row 25 pixels below the align-text
            // row again, and resets visibility for the controls in its set.
            EnableDisableControlsOfFormatTab();
            FormatTabpageSubscribeEvents();
            // Loads font, size, style and unit values from the edited object. It runs after the
            // combos are loaded because it selects entries in them by index.
            SetFormatPageInformation();
            this.formatPropertiesTabPage.FontCmbBx.Focus();

            // Only for a single part whose snapshot has no font (-1): English selects font 0 and
            // Japanese font 1. Any other language keeps the index 0 that SetFormatPageInformation
            // selected.
            if (!newPartLabelCDC.IsGroupObjectProperty && ((PartDataCDC)initialPartLabelCDC).FontIndex == -1)
            {
                WindLDROptionsData wldOptionsData = WindLDROptionsData.Instance;
                if (string.Equals(wldOptionsData.SelectedLanguage, "English"))
                {
                    this.formatPropertiesTabPage.FontCmbBx.SelectedIndex = 0;
                }
                else if (string.Equals(wldOptionsData.SelectedLanguage, "Japanese"))
                {
                    this.formatPropertiesTabPage.FontCmbBx.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// SetFormatPageInformation
        /// </summary>
        public override void SetFormatPageInformation()
        {
            // For a single part, a missing font index (-1) in the snapshot becomes 0, and the font
            // type is derived from that index. Group properties keep their own values.
            if (!newPartLabelCDC.IsGroupObjectProperty) 
            {
                newPartLabelCDC.FontIndex = ((PartDataCDC)initialPartLabelCDC).FontIndex == -1 ? 0 : ((PartDataCDC)initialPartLabelCDC).FontIndex;
                newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetNumericalFontTypeByFontIndex(newPartLabelCDC.FontIndex);
            }
            base.SetFormatPageInformation();

            // Group properties show the numeric display controls and disable the with-unit group.
            if ((newPartLabelCDC).IsGroupObjectProperty)
            {
                this.SetNumericDataDisplayVisibility(true);
                EnableDisableWithUnitGroupControls(false);
            }
            SetCheckedStatusofCheckboxControl(this.formatPropertiesTabPage.chkWithUnit, newPartLabelCDC.WithUnit);
            this.formatPropertiesTabPage.FontCmbBx.SelectedIndex = ((PartDataCDC)newPartLabelCDC).FontIndex;

            // Called by hand after selecting the index, since selecting an index that is already
            // selected raises no change event. It recomputes the dependent control states but
            // resets size and style to their first entries.
            FontCmbBxSelectedIndexChanged(this.formatPropertiesTabPage.FontCmbBx, new EventArgs());
            // When outline fonts are unsupported, the stored size index and the text style are
            // restored after that reset. The text style comes from the component's stored object,
            // not the clone.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() == false)
            {
                this.formatPropertiesTabPage.SizeCmbEx.SelectedIndex = ((PartDataCDC)newPartLabelCDC).FontSizeIndex;
                ((PartDataCDC)newPartLabelCDC).TextStyle = ((PartDataCDC)NumericalDisplayCDC_Original).TextStyle;
                SetStyleCmbBxSelection(this.formatPropertiesTabPage.StyleCmdEx);
            }

            UpdateWindowsFontInformation();
        }

        /// <summary>
        /// This function sets Data font vailidity, rearrange controls, Removes Business,Language font from Format tab.
        /// </summary>
        private void EnableDisableControlsOfFormatTab()
        {
            // Only direct children of the page are hidden here; controls inside group panels keep
            // their own Visible setting under their parent.
            foreach (System.Windows.Forms.Control c in this.formatPropertiesTabPage.Controls)
            {
                c.Visible = false;
            }

            this.formatPropertiesTabPage.FontCmbBx.Visible = true;
            this.formatPropertiesTabPage.FontCmbBx.Enabled = true;

            this.formatPropertiesTabPage.lblFont.Visible = true;
            this.formatPropertiesTabPage.lblFont.Enabled = true;

            this.formatPropertiesTabPage.SizeCmbEx.Visible = true;
            this.formatPropertiesTabPage.SizeCmbEx.Enabled = true;

            this.formatPropertiesTabPage.lblSize.Visible = true;
            this.formatPropertiesTabPage.lblSize.Enabled = true;

            this.formatPropertiesTabPage.lblMagnification.Visible = true;
            this.formatPropertiesTabPage.lblMagnification.Enabled = true;

            this.formatPropertiesTabPage.lblMagnificationH.Visible = true;
            this.formatPropertiesTabPage.lblMagnificationH.Enabled = true;

            this.formatPropertiesTabPage.magnificationHcmbBx.Visible = true;
            this.formatPropertiesTabPage.magnificationHcmbBx.Enabled = true;

            this.formatPropertiesTabPage.magnificationWcmbBx.Visible = true;
            this.formatPropertiesTabPage.magnificationWcmbBx.Enabled = true;

            this.formatPropertiesTabPage.StyleCmdEx.Visible = true;
            this.formatPropertiesTabPage.StyleCmdEx.Enabled = true;

            this.formatPropertiesTabPage.lblStyle.Visible = true;
            this.formatPropertiesTabPage.lblStyle.Enabled = true;

            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = true;
            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = true;

            this.formatPropertiesTabPage.lblAligntext.Visible = true;
            this.formatPropertiesTabPage.lblAligntextHorizontal.Enabled = true;

            this.formatPropertiesTabPage.customClrPkrTextColorF.Visible = true;
            this.formatPropertiesTabPage.customClrPkrTextColorF.Enabled = true;

            this.formatPropertiesTabPage.lbltextColor.Visible = true;
            this.formatPropertiesTabPage.lbltextColor.Enabled = true;

            // The unit text ID input stays disabled after this pass.
            this.formatPropertiesTabPage.TextIdIntegerInput.Enabled = false;
            // The horizontal align combo and the align-text label take the vertical alignment
            // positions.
            this.formatPropertiesTabPage.lblAligntext.Location = this.formatPropertiesTabPage.lblAligntextVertical.Location;
            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Location = this.formatPropertiesTabPage.AlignTextVerticalCmbX.Location;

            // Text color label and picker sit 25 pixels below the align-text row at the same X
            // positions; a row at Y 100 puts them at Y 125.
            this.formatPropertiesTabPage.lbltextColor.Location = new Point(this.formatPropertiesTabPage.lblAligntext.Location.X, this.formatPropertiesTabPage.lblAligntext.Location.Y + 25);
            this.formatPropertiesTabPage.customClrPkrTextColorF.Location = new Point(this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Location.X, this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Location.Y + 25);
            this.formatPropertiesTabPage.textWindowsFontGrpPnl.Visible = true;
        }

        /// <summary>
        /// Brings the button text, the data-over tab, the with-unit and color controls, and the
        /// floating symbol controls in line with the clone's CurrentMode. A mode other than basic
        /// or advanced changes nothing.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            if (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                // Format page controls are touched only when the format tab is in the tab control.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(formatTbItem))
                {
                    this.formatPropertiesTabPage.chkWithUnit.Visible = false;
                    this.formatPropertiesTabPage.grpWithUnit.Visible = false;
                    ShowHideColorAndBlinkControls(false);
                }

                // Basic mode hides the floating-point label and the symbol combo; their values in
                // the clone are left as they are.
                numericalDisplayPropertiesgeneraltabpage.lbl_Floating_Points.Visible = false;
                numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Visible = false;
            }
            else if (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;

                // Inserts the data-over tab at position 3 when it is absent, then refreshes and
                // relabels the dialog. The trigger and option tabs are inserted only by
                // btnAdvancedBasic_Click.
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(dataOverTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }

                if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(formatTbItem))
                {
                    this.formatPropertiesTabPage.chkWithUnit.Visible = true;
                    this.formatPropertiesTabPage.grpWithUnit.Visible = true;
                    ShowHideColorAndBlinkControls(true);

                    // With the unit box unchecked, the text ID button and both labels stay
                    // disabled.
                    if (!this.formatPropertiesTabPage.chkWithUnit.Checked)
                    {
                        this.formatPropertiesTabPage.btnTextID.Enabled = false;
                        this.formatPropertiesTabPage.lblText.Enabled = false;
                        this.formatPropertiesTabPage.lblTextID.Enabled = false;
                    }
                    // Places the unit group 40 pixels below the text color label. The check box
                    // goes 5 pixels right of and 8 pixels above the group's corner, over its
                    // frame. A label at Y 125 puts the group at 165 and the box at 157.
                    this.formatPropertiesTabPage.grpWithUnit.Location = new Point(this.formatPropertiesTabPage.grpWithUnit.Location.X, this.formatPropertiesTabPage.lbltextColor.Location.Y + 40);
                    this.formatPropertiesTabPage.chkWithUnit.Location = new Point(this.formatPropertiesTabPage.grpWithUnit.Location.X + 5, this.formatPropertiesTabPage.grpWithUnit.Location.Y - 8);
                }

                numericalDisplayPropertiesgeneraltabpage.lbl_Floating_Points.Visible = true;
                numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Visible = true;
            }
        }

        /// <summary>
        /// subcribes to the events on the generla dialog controls
        /// </summary>
        private void SubscribeEvents()
        {
            // Called once from Init, before SetDialogInfo, so values set during setup also pass
            // through these handlers. SetDialogInfo removes and re-adds only the data type
            // selection handler.
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(btnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(btnAdvancedBasic_Click);
            numericalDisplayPropertiesgeneraltabpage.txtPartName.TextChanged += new EventHandler(txtPartName_TextChanged);
            numericalDisplayPropertiesgeneraltabpage.rbDecimal.CheckedChanged += new EventHandler(rbDecimal_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.rbHexaDecimal.CheckedChanged += new EventHandler(rbHexaDecimal_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            numericalDisplayPropertiesgeneraltabpage.numDigits.ValueChanged += new EventHandler(numDigits_ValueChanged);
            numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.CheckedChanged += new EventHandler(cbDisplayFloatingPoints_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cbSurpressZero.CheckedChanged += new EventHandler(cbSurpressZero_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cbNotDisplayZero.CheckedChanged += new EventHandler(cbNotDisplayZero_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.CheckedChanged += new EventHandler(cbDisplayNegativeSign_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.CheckedChanged += new EventHandler(cbDisplayPositiveSign_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.CheckedChanged += new EventHandler(cbUseReferenceDevice_CheckedChanged);
            numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.SelectedIndexChanged += new EventHandler(cmbErrorSign_SelectedIndexChanged);
            numericalDisplayPropertiesgeneraltabpage.btnDisplayDevice.Click += new EventHandler(btnDisplayDevice_Click);
            numericalDisplayPropertiesgeneraltabpage.btnReferenceDevice.Click += new EventHandler(btnReferenceDevice_Click);
            numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.EnabledChanged += new EventHandler(cmbFloatingSymbol_EnabledChanged);
            numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndexChanged += new EventHandler(cmbFloatingSymbol_SelectedIndexChanged);
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.ValueChanged += new EventHandler(numFloatingPoints_ValueChanged);
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tabControl1_SelectedTabChanged);
            this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
            this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);

        }
        /// <summary>
        /// changes the amount of floating point digits displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void numFloatingPoints_ValueChanged(object sender, EventArgs e)
        {
            // Runs for user edits and for programmatic changes, such as the minimum reset in
            // SetStateForFloatingPointControls and the stored value set in SetDialogInfo.
            NumericalDisplayCDC_LocalCopy.ByFloatingDigits = numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value;
        }
        /// <summary>
        /// changes the current floating symbol for the selected index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbFloatingSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the order FillFloatingSignCombo builds. An index outside 0 to 4, such as -1
            // right after the list is cleared, leaves the symbol unchanged.
            switch (numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex)
            {
                case 0:
                    NumericalDisplayCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
                    break;
                case 1:
                    NumericalDisplayCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.E_COLON_SYMBOL;
                    break;
                case 2:
                    NumericalDisplayCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.E_SEMICOLON_SYMBOL;
                    break;
                case 3:
                    NumericalDisplayCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.E_COMMA_SYMBOL;
                    break;
                case 4:
                    NumericalDisplayCDC_LocalCopy.FloatingSymbol = eFloatingSymbol.SLASH;
                    break;
            }
        }
        /// <summary>
        /// called when the comboBox is disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbFloatingSymbol_EnabledChanged(object sender, EventArgs e)
        {
            // Refills the list only when the combo becomes enabled. That selects the dot entry,
            // which writes the period symbol into the clone through the selection handler.
            // cbDisplayFloatingPoints_CheckedChanged saves and restores the index around this.
            if (numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Enabled)
            {
                this.FillFloatingSignCombo();
            }
        }
        /// <summary>
        /// opens the tag browser when reference device button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnReferenceDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device browser bound to the reference text box, using the same
                // device-kind key the OK handler validates against. Errors from the browser are
                // logged.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice, "WORD_R_RW");

            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// opens the tag browser when display device button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDisplayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the reference device button, but bound to the display device text box.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice, "WORD_R_RW");

            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Changes the current error sign for the selected index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbErrorSign_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the order FillErrorSignCombo builds: question, space, sharp, percent, dollar,
            // minus, at, asterisk, exclamation mark, plus. Any other index changes nothing.
            switch (numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.SelectedIndex)
            {
                case 0:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_QUESTION;
                    break;
                case 1:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_SPACE;
                    break;
                case 2:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_SHARP;
                    break;
                case 3:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_PERCENT;
                    break;
                case 4:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_DOLLAR;
                    break;
                case 5:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_MINUS;
                    break;
                case 6:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_AT;
                    break;
                case 7:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_ASTERICK;
                    break;
                case 8:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.EXPLANATION_MARK;
                    break;
                case 9:
                    NumericalDisplayCDC_LocalCopy.ErrorSign = eErrorSign.E_PLUS;
                    break;
            }
        }

        /// <summary>
        /// Adds/Removes the use refernce device information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbUseReferenceDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the reference text box before disabling it. OK then records the
            // internal buffer display method and takes the reference address from that empty box.
            if (numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked)
            {
                this.SetStateForReferenceDeviceControls(true);
                NumericalDisplayCDC_LocalCopy.UseReferenceDevice = eCheckState.E_CHECKED;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Clear();
                this.SetStateForReferenceDeviceControls(false);
                NumericalDisplayCDC_LocalCopy.UseReferenceDevice = eCheckState.E_UNCHECKED;
            }

        }
        /// <summary>
        /// sets the state of related control related to the use reference device control
        /// </summary>
        /// <param name="state"></param>
        private void SetStateForReferenceDeviceControls(bool state)
        {
            numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Enabled = state;
            numericalDisplayPropertiesgeneraltabpage.btnReferenceDevice.Enabled = state;
        }

        /// <summary>
        /// Adds/Removes the display positive sign information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbDisplayPositiveSign_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the box into the clone. setDisplayDataType also unchecks it in hexadecimal
            // mode, and that change passes through here.
            if (numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Checked)
            {
                NumericalDisplayCDC_LocalCopy.DisplayPositiveSign = eCheckState.E_CHECKED;
            }
            else
            {
                NumericalDisplayCDC_LocalCopy.DisplayPositiveSign = eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Adds/ Removes the negative sign information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbDisplayNegativeSign_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when SetStateOfSignControls changes the box, so picking a data type
            // updates DisplayNegativeSign as well.
            if (numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.Checked)
            {
                NumericalDisplayCDC_LocalCopy.DisplayNegativeSign = eCheckState.E_CHECKED;
            }
            else
            {
                NumericalDisplayCDC_LocalCopy.DisplayNegativeSign = eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Adds/ removes the Display Zeros information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbNotDisplayZero_CheckedChanged(object sender, EventArgs e)
        {
            if (numericalDisplayPropertiesgeneraltabpage.cbNotDisplayZero.Checked)
            {
                NumericalDisplayCDC_LocalCopy.DisplayZeros = eCheckState.E_CHECKED;
            }
            else
            {
                NumericalDisplayCDC_LocalCopy.DisplayZeros = eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Adds/ removes the suppress zero information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbSurpressZero_CheckedChanged(object sender, EventArgs e)
        {
            if (numericalDisplayPropertiesgeneraltabpage.cbSurpressZero.Checked)
            {
                NumericalDisplayCDC_LocalCopy.SuppresZeros = eCheckState.E_CHECKED;
            }
            else
            {
                NumericalDisplayCDC_LocalCopy.SuppresZeros = eCheckState.E_UNCHECKED;
            }
        }


        /// <summary>
        /// Enables/Disablesthe floating point controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbDisplayFloatingPoints_CheckedChanged(object sender, EventArgs e)
        {
            // The symbol index is read before enabling, because enabling the symbol combo refills
            // it and selects index 0; the saved index is then put back. In both branches the
            // floating count drops to its minimum through SetStateForFloatingPointControls.
            if (numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked)
            {
                int Selectedindex = numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex;
                NumericalDisplayCDC_LocalCopy.FloatingPoints = eCheckState.E_CHECKED;
                this.SetStateForFloatingPointControls(true);
                numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = Selectedindex;
            }
            else
            {
                NumericalDisplayCDC_LocalCopy.FloatingPoints = eCheckState.E_UNCHECKED;
                this.SetStateForFloatingPointControls(false);
            }

        }

        /// <summary>
        /// Sets the state of the floating point controls
        /// </summary>
        /// <param name="state"></param>
        private void SetStateForFloatingPointControls(bool state)
        {
            // The count is reset to MinValue on both enable and disable, and reaches the clone
            // through numFloatingPoints_ValueChanged. Enabling the symbol combo also triggers its
            // refill.
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Enabled = state;
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value = numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MinValue;
            numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Enabled = state;
            numericalDisplayPropertiesgeneraltabpage.lbl_Floating_Points.Enabled = state;
            numericalDisplayPropertiesgeneraltabpage.lblFloatingSymbol.Enabled = state;
        }

        /// <summary>
        /// Sets the value to digits property
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void numDigits_ValueChanged(object sender, EventArgs e)
        {
            // Index 6 is Float32 in the decimal list, and there the floating count is capped at 8.
            // Every digit change also sets the floating minimum to 1 and clamps the value: a
            // floating count of 10 with a maximum of 8 becomes 8. The floating count is compared
            // with the digit count only at OK, in ValidDigitsandFloatingDigits.
            if (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex == 6)
            {
                numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MaxValue = 8;
            }
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MinValue = 1;
            if (numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value > numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MaxValue)
            {
                numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value = numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MaxValue;
            }

            NumericalDisplayCDC_LocalCopy.ByDigits = numericalDisplayPropertiesgeneraltabpage.numDigits.Value;
        }

        /// <summary>
        /// Called when the data type combobox selction changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every data type selection goes through OnSelChangeComboDataType, which skips it
            // while isOpenedFlag is set. Exceptions are logged rather than passed to the dialog.
            try
            {
                this.OnSelChangeComboDataType();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Only the four arrow keys pressed while the list is open set the flag, so the selection
        /// change they cause is skipped. Typing, or arrows on a closed list, run the full update.
        /// </summary>
        void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.DroppedDown)
                    {
                        this.isOpenedFlag = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }
        void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Closing the drop-down runs the full selection logic once, after any arrow-key
                // browsing was skipped, when the chosen type differs from the current one.
                int index = this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex;
                // Maps the index the same way setDisplayDataType does. In decimal mode index 3
                // gives E_DT_BIN32_PLUS; in hexadecimal mode index 1 gives E_DT_BIN32_PLUSMINUS
                // and any other index E_DT_BIN16_PLUSMINUS. A type different from the clone's runs
                // the selection handler; an equal type only clears the flag.
                eDataType selectedType = this.numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked ? this.GetDataTypeEnumFromSelectedIndex(index) : (index == 1 ? eDataType.E_DT_BIN32_PLUSMINUS : eDataType.E_DT_BIN16_PLUSMINUS);
                if (selectedType != this.NumericalDisplayCDC_LocalCopy.DataType)
                    this.cmbDataType_SelectedIndexChanged(sender, e);
                else
                    this.isOpenedFlag = false;
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Writes the clone's DataType for the selected index and sets the sign boxes. In decimal
        /// mode negative sign is checked for every type; it stays editable except for the two
        /// PLUSMINUS types at indices 0 and 2, and positive sign is always editable. Hexadecimal
        /// mode unchecks and disables both sign boxes. An index outside the list leaves the type
        /// unchanged.
        /// </summary>
        private void setDisplayDataType()
        {
            if (numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked)
                switch (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
                {
                    case 0:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                        this.SetStateOfSignControls(true, false, true);
                        break;
                    case 1:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUS;
                        this.SetStateOfSignControls(true, true, true);
                        break;
                    case 2:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                        this.SetStateOfSignControls(true, false, true);
                        break;
                    case 3:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUS;
                        this.SetStateOfSignControls(true, true, true);
                        break;
                    case 4:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BCD4;
                        this.SetStateOfSignControls(true, true, true);
                        break;
                    case 5:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BCD8;
                        this.SetStateOfSignControls(true, true, true);
                        break;
                    case 6:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_FLOAT32;
                        this.SetStateOfSignControls(true, true, true);
                        break;
                }
            else
                switch (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
                {
                    case 0:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                        this.SetStateOfSignControls(false, false, false);
                        numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Checked = false;
                        break;
                    case 1:
                        NumericalDisplayCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                        this.SetStateOfSignControls(false, false, false);
                        numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Checked = false;
                        break;
                }
        }

        /// <summary>
        /// sets the state of the display negative and negative sign controls
        /// </summary>
        /// <param name="negativeSignChecked"></param>
        /// <param name="negativeSignEnabled"></param>
        /// <param name="positiveSignEnabled"></param>
        private void SetStateOfSignControls( bool isNegativeSignChecked,bool isNegativeSignEnabled, bool isPositiveSignEnabled)
        {
            // Setting Checked runs cbDisplayNegativeSign_CheckedChanged when the state changes, so
            // the clone follows. When the dialog opens, SetDialogInfo afterwards overwrites this
            // with the stored state, even on a disabled box.
            numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.Checked = isNegativeSignChecked;
            numericalDisplayPropertiesgeneraltabpage.cbDisplayNegativeSign.Enabled = isNegativeSignEnabled;
            numericalDisplayPropertiesgeneraltabpage.cbDisplayPositiveSign.Enabled = isPositiveSignEnabled;
        }

        /// <summary>
        /// Sets the default data type information in the CDC
        /// </summary>
        private void loadDisplayDataTypeInformation()
        {
            // Reverse of setDisplayDataType, read from the component's stored object. Decimal has
            // seven types at indices 0 to 6; hexadecimal has only the two PLUSMINUS types at 0 and
            // 1. Any other stored type leaves the selection alone.
            if (numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked)
            {
                switch (NumericalDisplayCDC_Original.DataType)
                {
                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 0;
                        break;
                    case eDataType.E_DT_BIN16_PLUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 1;
                        break;
                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 2;
                        break;
                    case eDataType.E_DT_BIN32_PLUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 3;
                        break;
                    case eDataType.E_DT_BCD4:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 4;
                        break;
                    case eDataType.E_DT_BCD8:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 5;
                        break;
                    case eDataType.E_DT_FLOAT32:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 6;
                        break;
                }
            }
            else
            {
                switch (NumericalDisplayCDC_Original.DataType)
                {
                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 0;
                        break;
                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets CurrentDataType to the new type, passes the previous type to
        /// SetMinAndMaxValueForDataOverTab, then records the new type. Switching from
        /// E_DT_BIN16_PLUSMINUS to E_DT_BCD4 calls it with E_DT_BIN16_PLUSMINUS while
        /// CurrentDataType is E_DT_BCD4.
        /// </summary>
        private void SetDefaultDataOverControls()
        {
            CurrentDataType = NumericalDisplayCDC_LocalCopy.DataType;
            SetMinAndMaxValueForDataOverTab(preDataType);
            preDataType = NumericalDisplayCDC_LocalCopy.DataType;
        }


        /// <summary>
        /// Sets the range of digits numeric up down according to hexa decimal data type combobox selected
        /// </summary>
        /// 
        private void SetNumberOfDigitsNumericUpDownForHexaDecimal()
        {
            // Hexadecimal digit limits: index 0 allows 1 to 4 digits and index 1 allows 1 to 8,
            // and the count jumps to that maximum. Other indices leave the range untouched.
            switch (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
            {
                case 0:
                    SetRangeOfDigitsValues(4, 1, 4);
                    break;
                case 1:
                    SetRangeOfDigitsValues(8, 1, 8);
                    break;
            }
        }

        /// <summary>
        /// Sets the range of digits numeric up down according to decimal data type combobox selected
        /// </summary>
        private void SetNumberOfDigitsNumericUpDownForDecimal()
        {
            // Decimal digit limits by index, with the count set to the maximum: 5 for both BIN16
            // types, 10 for both BIN32 types and Float32, 4 for BCD4 and 8 for BCD8. Choosing
            // index 2 gives a range of 1 to 10 with 10 selected.
            switch (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
            {
                case 0:
                    SetRangeOfDigitsValues(5, 1, 5);
                    break;
                case 1:
                    SetRangeOfDigitsValues(5, 1, 5);
                    break;
                case 2:
                    SetRangeOfDigitsValues(10, 1, 10);
                    break;
                case 3:
                    SetRangeOfDigitsValues(10, 1, 10);
                    break;
                case 4:
                    SetRangeOfDigitsValues(4, 1, 4);
                    break;
                case 5:
                    SetRangeOfDigitsValues(8, 1, 8);
                    break;
                case 6:
                    SetRangeOfDigitsValues(10, 1, 10);
                    break;

            }

        }

        /// <summary>
        /// Sets the range of floating digit numeric up down according to decimal data type combobox selected
        /// </summary>
        private void SetNumberofFloatingDigitsNumericalUpDownForDecimal()
        {
            // Floating digit limits by index, with the count reset to 1: maximum 5 for the BIN16
            // types, 10 for the BIN32 types, 4 for BCD4, and 8 for BCD8 and Float32. Called only
            // from the decimal branch of OnSelChangeComboDataType.
            switch (numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex)
            {
                case 0:
                    SetRangeOfFloatingDigitsValues(5, 1, 1);
                    break;
                case 1:
                    SetRangeOfFloatingDigitsValues(5, 1, 1);
                    break;
                case 2:
                    SetRangeOfFloatingDigitsValues(10, 1, 1);
                    break;
                case 3:
                    SetRangeOfFloatingDigitsValues(10, 1, 1);
                    break;
                case 4:
                    SetRangeOfFloatingDigitsValues(4, 1, 1);
                    break;
                case 5:
                    SetRangeOfFloatingDigitsValues(8, 1, 1);
                    break;
                case 6:
                    //Floating point
                    SetRangeOfFloatingDigitsValues(8, 1, 1);
                    break;
            }

        }


        /// <summary>
        /// sets the range for number of digits
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        /// <param name="currentValue"></param>

        private void SetRangeOfDigitsValues(int maxValue, int minValue, int currentValue)
        {
            // The maximum is set before the minimum and the value. Setting the value raises
            // numDigits_ValueChanged when it changes, which adjusts the floating range and stores
            // the count in the clone.
            numericalDisplayPropertiesgeneraltabpage.numDigits.MaxValue = maxValue;
            numericalDisplayPropertiesgeneraltabpage.numDigits.MinValue = minValue;
            numericalDisplayPropertiesgeneraltabpage.numDigits.Value = currentValue;
        }

        /// <summary>
        /// sets the range for number of floating point digits
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        /// <param name="currectValue"></param>
        private void SetRangeOfFloatingDigitsValues(int maxValue, int minValue, int currectValue)
        {
            // Setting the value reaches the clone through numFloatingPoints_ValueChanged.
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MaxValue = maxValue;
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.MinValue = minValue;
            numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value = currectValue;
        }

        /// <summary>
        /// sets the hexa decimal data type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void rbHexaDecimal_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to hexadecimal refills the data type list with two entries and selects
            // index 0, which runs the data type handler when it is attached. Floating points are
            // turned off and locked, and the data-over minimum and maximum inputs switch to
            // hexadecimal entry.
            if (numericalDisplayPropertiesgeneraltabpage.rbHexaDecimal.Checked)
            {
                NumericalDisplayCDC_LocalCopy.DisplayTypeProp = eDisplayType.Hexadecimal;
                FillDataTypeCombo();
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Enabled = false;
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked = false;
                dataOverPropertiesTabPage.ipMinimum.Hexadecimal = true;
                dataOverPropertiesTabPage.ipMaximum.Hexadecimal = true;
            }
        }
        /// <summary>
        /// sets the Decimal data type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void rbDecimal_CheckedChanged(object sender, EventArgs e)
        {
            // Decimal refills the seven-entry list and unlocks the floating-point box but leaves
            // it unchecked. The else branch, reached when decimal becomes unchecked, also clears
            // the floating-point box.
            if (numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked)
            {
                NumericalDisplayCDC_LocalCopy.DisplayTypeProp = eDisplayType.E_DECIMAL_DISPLAY;
                FillDataTypeCombo();
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Enabled = true;
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked = false;
                dataOverPropertiesTabPage.ipMinimum.Hexadecimal = false;
                dataOverPropertiesTabPage.ipMaximum.Hexadecimal = false;
            }
            else
            {
                numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked = false;
            }
        }

        void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
        }

        /// <summary>
        /// Passes the text box to SavePartName on every change; OK also copies the text into
        /// newPartLabelCDC.PartName.
        /// </summary>
        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
            this.SavePartName(numericalDisplayPropertiesgeneraltabpage.txtPartName);
        }

        /// <summary>
        /// switches to the advanced/basic based on the current mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // Basic to advanced: sets the visited flag, so OK runs
            // ValidationsForAdvancedAndBasicMode. It inserts the data-over, trigger and option
            // tabs at positions 3, 4 and 5 when missing, then refreshes and relabels the dialog.
            if (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                IsAdvancedPropVisited = true;
                NumericalDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(dataOverTbItem))
                {

                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, dataOverTbItem);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                {

                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, triggerConditionTbItem);
                }

                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {

                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(5, optionTbItem);
                }
                partObjectPropertiesDialog.tabControl1.Refresh();
                MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            }
            else if (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // Advanced to basic: if a tab about to be removed is selected, the format tab is
                // selected first.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem || partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem || partObjectPropertiesDialog.tabControl1.SelectedTab == dataOverTbItem)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                }

                NumericalDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                // A view mode other than OFF also sets the visited flag, which makes OK run
                // ValidationsForAdvancedAndBasicMode.
                if (NumericalDisplayCDC_LocalCopy.ViewMode != eViewMode.OFF)
                {
                    IsAdvancedPropVisited = true;
                }
                // The data-over tab is removed only while more than one tab remains;
                // RemoveFromOptionAndTriggerCondtionTab handles the trigger and option tabs.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(dataOverTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                RemoveFromOptionAndTriggerCondtionTab();
            }
            SetCurrentModeOnUI();
            // The view page group caption is set again after every toggle, in either direction.
            this.viewPropertiesTabPage.offGroupPanel.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50");

        }

        void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// checks the validity of dialog when advanced/basic button is clicked
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            // Prompts only in basic mode; in advanced mode it returns true without asking.
            // Confirming turns off scroll and message-length alignment, unchecks the unit, sets
            // text ID 1, selects the first symbol, sets scroll speed 3, runs the trigger, color,
            // data-over and option resets, and clears the visited flag. Cancelling returns false,
            // and OK then returns with the dialog still open.
            bool isValidForAdvancedAndBasicMode = true;
            if (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isValidForAdvancedAndBasicMode = true;
                    //CDC to default for advanced tab and trigger tab and for format tab(with unit) is checked.s
                    newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                    ((PartCommonDataCDC)newPartLabelCDC).AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_UNCHECKED;
                    this.formatPropertiesTabPage.chkWithUnit.Checked = false;
                    formatPropertiesTabPage.TextIdIntegerInput.Text = "1";
                    // Selecting index 0 writes the period symbol into the clone through the
                    // selection handler.
                    numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 0;
                    this.newPartLabelCDC.ScrollSpeed = (byte)3;
                    ResetTriggerConditionSettings();
                    ResetColorAndBlinkSettings();
                    ResetDataOverTabSetting();
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    isValidForAdvancedAndBasicMode = false;
                }
            }
            return isValidForAdvancedAndBasicMode;
        }

      


        /// <summary>
        /// Called when OK button is pressed
        /// </summary>
        /// 
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The reset check runs when the mode was toggled this session, or when a part
                // stored in advanced mode is now basic. Declining leaves the dialog open.
                if (IsAdvancedPropVisited ||
                                                (NumericalDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE &&
                                                 NumericalDisplayCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
                {
                    if (!ValidationsForAdvancedAndBasicMode())
                    {
                        return;
                    }
                }

                // An empty display device passes this step. A non-empty one must validate for the
                // same device-kind key the browser uses; otherwise the General page is selected
                // and focus moves to its text box.
                if (!string.IsNullOrEmpty(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice.Text) &&
                    !ValidateSelectedDeviceNameForInvalidCase(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice, "WORD_R_RW", null, null, false))
                {
                    this.numericalDisplayPropertiesgeneraltabpage.Select();
                    this.numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice.Focus();
                    return;
                }
                // With the reference device in use, it must be non-empty and valid, and the
                // display method records that choice. Otherwise the internal buffer method is used
                // and the reference address is emptied.
                if (numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked)
                {

                    if (string.IsNullOrEmpty(numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Text))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Select();
                        numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Focus();
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50"), dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (!ValidateSelectedDeviceNameForInvalidCase(numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice, "WORD_R_RW", null, null, false))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                        numericalDisplayPropertiesgeneraltabpage.Select();
                        numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Focus();
                        return;
                    }
                    NumericalDisplayCDC_LocalCopy.DisplayMethod = eDisplayMethod.USED_REFERENCE_DEVICE;
                }
                else
                {
                    NumericalDisplayCDC_LocalCopy.DisplayMethod = eDisplayMethod.USED_INTERNAL_BUFFER;
                    NumericalDisplayCDC_LocalCopy.ReferenceDeviceAddr = string.Empty;
                }

                // Floating digits are stored as 0 whenever the floating-point box is unchecked,
                // whatever the disabled control shows.
                if (!numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked)
                {
                    NumericalDisplayCDC_LocalCopy.ByFloatingDigits = 0;
                }

                newPartLabelCDC.PartName = numericalDisplayPropertiesgeneraltabpage.txtPartName.Text;
                // Sets m_ValidateChild. Each later stage runs only while it is still true, so a
                // stage that clears it stops the rest without closing the dialog.
                this.ValidDigitsandFloatingDigits();
                if (m_ValidateChild)
                {
                    this.OnBtnOkClick();
                }

                if (m_ValidateChild)
                {
                    bool isDeviceNameToBeKeptEmpty = false;
                    this.ValidateSelectedDeviceNameForEmpty(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice, ref isDeviceNameToBeKeptEmpty);
                }


                if (m_ValidateChild)
                {
                    // Unit text and device addresses are written into the clone before it is
                    // assigned to the component, so the component receives them in the same
                    // object.
                    this.setDisplayText();
                    this.SetDeviceAddressValuesFromTextBoxToCDC();

                    // newPartLabelCDC is the clone, so these are the clone's own start and end
                    // points, copied onto the component.
                    selectedComponent.StartPoint = newPartLabelCDC.ptStart;
                    selectedComponent.EndPoint = newPartLabelCDC.ptEnd;

                    //Assign NumericalDisplayCDC_LocalCopy to partdatacdc
                    ((ShapeComponent)selectedComponent).partDataCDC = NumericalDisplayCDC_LocalCopy;
                    // From here on the component holds the clone itself; SetFontInfo then applies
                    // the selected font item.
                    SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
                    // Without the unit box, the unit text ID goes back to 1 in both the control
                    // and the clone.
                    if (!formatPropertiesTabPage.chkWithUnit.Checked)
                    {
                        this.formatPropertiesTabPage.TextIdIntegerInput.Value = 1;
                        NumericalDisplayCDC_LocalCopy.UnitTextID = 1;
                    }
                    if (m_ValidateChild)
                    {
                        // Devices reach the symbol table only after validation has passed. The
                        // clone is then assigned again and the saved layer order restored.
                        AddDevicesToSymbolTable();
                        CheckAndAddFormatTabDevices();
                        ((ShapeComponent)selectedComponent).partDataCDC = NumericalDisplayCDC_LocalCopy;
                        selectedComponent.LayerOrder = layerOrderFrontBack;

                        // Text ID usage is updated by comparing the edited object with the
                        // starting snapshot.
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(this.newPartLabelCDC, initialPartLabelCDC);
                        
                        ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        //Reset regTrigCondtnMap
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        // Closing comes after the OK flag is set on the component's object and the
                        // trigger map is reset.
                        this.partObjectPropertiesDialog.Close();
                    }

                    // Runs after Close on the validated path. Image properties compare the
                    // snapshot with the edited object, and the edited object is passed to
                    // SetLastSelectedProperties under its entity type.
                    WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, this.newPartLabelCDC);
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                    UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC, this.IsShowInputColumn);
                    if (((PartImageCDC)newPartLabelCDC).ImageType == eImageType.SELECTABLE_GROUP)
                    {
                        UpdatePartList();
                    }
                }

            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Rejects more floating digits than total digits while floating points are on. With 3
        /// digits, 4 floating digits shows the error, selects the General tab and clears
        /// m_ValidateChild; 2 floating digits with 5 digits passes. With floating points off it
        /// always passes.
        /// </summary>
        protected void ValidDigitsandFloatingDigits()
        {
            if (numericalDisplayPropertiesgeneraltabpage.cbDisplayFloatingPoints.Checked)
            {
                if (numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Value > numericalDisplayPropertiesgeneraltabpage.numDigits.Value)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    MessageBox.Show(errMessageInvalidScaledata, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numericalDisplayPropertiesgeneraltabpage.numFloatingPoints.Focus();
                    m_ValidateChild = false;
                }
                else
                {
                    m_ValidateChild = true;
                }
            }
            else
                m_ValidateChild = true;
        }

        #region Methods

        /// <summary>
        /// Adds to the symbol table the display device, the reference device only when it is in
        /// use, and then the trigger condition and data-over devices. Called only after all OK
        /// validation has passed.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice.Text);
            if (numericalDisplayPropertiesgeneraltabpage.cbUseReferenceDevice.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice.Text);
            }
            CheckAndAddTrigerConditionDevices();
            CheckAndAddDataOverDevices();
        }

        /// <summary>
        /// TextMessage holds the unit text when WithUnit is checked and is empty otherwise, so
        /// turning the unit off clears any earlier text.
        /// </summary>
        private void setDisplayText()
        {
            String concatenatedMessageString = string.Empty;
            if (newPartLabelCDC.WithUnit == eCheckState.E_CHECKED)
            {
                string strMessage = getStringForTextID();
                concatenatedMessageString += strMessage;
            }
            NumericalDisplayCDC_LocalCopy.TextMessage = concatenatedMessageString;
        }

        /// <summary>
        /// Unit text IDs count from 1 while message indices count from 0. ID 1 reads index 0 of the
        /// display text group, and ID 0 gives an empty string.
        /// </summary>
        private string getStringForTextID()
        {
            if (((PartDataCDC)NumericalDisplayCDC_LocalCopy).UnitTextID != 0)
            {
                return WNVManager.Default.MessageBrowserCDC.GetMessageString(
                    WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((PartDataCDC)NumericalDisplayCDC_LocalCopy).UnitTextID - 1);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Keeps the text before the first '(' of the symbol's text, so ',(comma)' yields ','. Text
        /// with no '(' comes back whole.
        /// </summary>
        private string getSelectedFloatingSymbol()
        {
            return this.GetFloatingSymbol(NumericalDisplayCDC_LocalCopy.FloatingSymbol).Split('(')[0];
        }
        #endregion

        #region new UI events Member functions



        /// <summary>
        /// Adds the items in Data Type combo box
        /// </summary>
        private void FillDataTypeCombo()
        {
            // Decimal mode lists seven types in the index order setDisplayDataType uses.
            // Hexadecimal lists two, reusing the first and third decimal items to match indices 0
            // and 1 of the hexadecimal mapping.
            DevComponents.DotNetBar.ComboBoxItem cbiSignedDecimal = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiUnSignedDecimal = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiSignedDoubleWordDecimal = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiUnSignedDoubleWordDecimal = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiBCD = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiDoubleWordBCD = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiFloatingPoint = new DevComponents.DotNetBar.ComboBoxItem();

            cbiSignedDecimal.Text = XMLResourceManager.Default.GetMLString("UBIN16(W)", "UBIN16(W)");
            cbiUnSignedDecimal.Text = XMLResourceManager.Default.GetMLString("BIN16(I)", "BIN16(I)");
            cbiSignedDoubleWordDecimal.Text = XMLResourceManager.Default.GetMLString("UBIN32(D)", "UBIN32(D)");
            cbiUnSignedDoubleWordDecimal.Text = XMLResourceManager.Default.GetMLString("BIN32(L)", "BIN32(L)");
            cbiBCD.Text = XMLResourceManager.Default.GetMLString("BCD4(B)", "BCD4(B)");
            cbiDoubleWordBCD.Text = XMLResourceManager.Default.GetMLString("BCD8(EB)", "BCD8(EB)");
            cbiFloatingPoint.Text = XMLResourceManager.Default.GetMLString("float32(F)", "Float32(F)");

            if (numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked)
            {
                this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.Items.Clear();
                this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.Items.AddRange(new object[] {
          cbiSignedDecimal,
          cbiUnSignedDecimal,
            cbiSignedDoubleWordDecimal,
          cbiUnSignedDoubleWordDecimal,
          cbiBCD,
          cbiDoubleWordBCD,
          cbiFloatingPoint});
            }
            else if (numericalDisplayPropertiesgeneraltabpage.rbHexaDecimal.Checked)
            {
                this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.Items.Clear();
                this.numericalDisplayPropertiesgeneraltabpage.cmbDataType.Items.AddRange(new object[] {
                    cbiSignedDecimal,
                    cbiSignedDoubleWordDecimal
                    });
            }
            // Selecting index 0 runs the data type handler when it is attached, so a radix change
            // also resets the ranges and sets the data type to the first entry.
            numericalDisplayPropertiesgeneraltabpage.cmbDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the items in Floating sign combo box
        /// </summary>
        private void FillFloatingSignCombo()
        {
            // Cleared first, which drops the selection. The five symbols are added in the order
            // every symbol switch in this class expects, and index 0 is selected.
            this.numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Items.Clear();

            DevComponents.DotNetBar.ComboBoxItem cbiFloatingSignCommaF = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiFloatingSignColonF = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiFloatingSignSemiColon = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiFloatingSignDot = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiFloatingSignSlash = new DevComponents.DotNetBar.ComboBoxItem();

            cbiFloatingSignDot.Text = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_DOT", ".(dot)");
            cbiFloatingSignColonF.Text = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_COLON", ":(colon)");
            cbiFloatingSignSemiColon.Text = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_SEMICOLON", ";(semicolon)");
            cbiFloatingSignCommaF.Text = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_COMMA", ",(comma)");
            cbiFloatingSignSlash.Text = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_SLASH", "/(slash)");

            this.numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.Items.AddRange(new object[] {
              
          cbiFloatingSignDot,
          cbiFloatingSignColonF,
          cbiFloatingSignSemiColon,
          cbiFloatingSignCommaF,
          cbiFloatingSignSlash});

            numericalDisplayPropertiesgeneraltabpage.cmbFloatingSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the items in Error Sign Combo
        /// </summary>
        private void FillErrorSignCombo()
        {
            DevComponents.DotNetBar.ComboBoxItem cbiQuestion = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiSpace = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiSharp = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiPercent = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiDollar = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiMinus = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiAt = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiAsterisk = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiExplanationMark = new DevComponents.DotNetBar.ComboBoxItem();
            DevComponents.DotNetBar.ComboBoxItem cbiPlus = new DevComponents.DotNetBar.ComboBoxItem();

            // Items are rebuilt on each call. The ten entries follow the order
            // cmbErrorSign_SelectedIndexChanged maps, and selecting 0 sets the question-mark sign
            // in the clone.
            this.numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.Items.Clear();

            cbiQuestion.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_QUESTION", "? (question)");
            cbiSpace.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_SPACE", "  (space)");
            cbiSharp.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_SHARP", "# (sharp)");
            cbiPercent.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_PERCENT", "% (percent)");
            cbiDollar.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_DOLLAR", "$ (dollar)");
            cbiMinus.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_MINUS", "- (minus)");
            cbiAt.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_AT", "@ (at)");
            cbiAsterisk.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_ASTERICK", "* (asterisk)");
            cbiExplanationMark.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_EXPLANATION_MARK", "! (exclamation mark)");
            cbiPlus.Text = XMLResourceManager.Default.GetMLString("CMB_ERROR_SIGN_ITEM_PLUS", "+ (plus)");

            this.numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.Items.AddRange(new object[] {cbiQuestion,
          cbiSpace,
          cbiSharp,
          cbiPercent,
          cbiDollar,
          cbiMinus,
          cbiAt,
          cbiAsterisk,
          cbiExplanationMark,
          cbiPlus});
            numericalDisplayPropertiesgeneraltabpage.cmbErrorSign.SelectedIndex = 0;
        }

        /// <summary>
        /// Decimal index mapping used by cmbDataType_DropDownClosed; -1 or any index above 6 gives
        /// E_DT_BIN16_PLUS.
        /// </summary>
        private eDataType GetDataTypeEnumFromSelectedIndex(int SelectedIndex)
        {
            eDataType enmDatype;
            switch (SelectedIndex)
            {
                case 0:
                    enmDatype = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 1:
                    enmDatype = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 2:
                    enmDatype = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 3:
                    enmDatype = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 4:
                    enmDatype = eDataType.E_DT_BCD4;
                    break;
                case 5:
                    enmDatype = eDataType.E_DT_BCD8;
                    break;
                case 6:
                    enmDatype = eDataType.E_DT_FLOAT32;
                    break;
                default:
                    enmDatype = eDataType.E_DT_BIN16_PLUS;
                    break;
            }
            return enmDatype;
        }

        /// <summary>
        /// Stores the font index and its numeric font type, applies the font item when one is
        /// selected, and enables the Windows font panel only when the index equals
        /// GetWinFtIndexOfNumInputNumDisplay. It then lays out the size, style and magnification
        /// controls based on that and on whether the OI type supports outline fonts. It ends by
        /// selecting the first style and size entries, so callers that need stored values must
        /// restore them afterwards.
        /// </summary>
        protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.FontIndex = this.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
            this.newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetNumericalFontTypeByFontIndex(this.newPartLabelCDC.FontIndex); 
            if (formatPropertiesTabPage.FontCmbBx.SelectedItem != null)
            {
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
            }
            bool isOutlineFontSelected = (this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == Helper.GetWinFtIndexOfNumInputNumDisplay());
            this.formatPropertiesTabPage.textWindowsFontGrpPnl.Enabled = (isOutlineFontSelected);
            bool isOutlineFontEnabled;
            isOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            // Index 0, -1 and the Windows font index share one layout, in which outline font
            // support swaps the size combo for the numeric size input. For example, with outline
            // fonts unsupported and the Windows font not selected, the size and style combos are
            // shown and enabled and the size input is disabled.
            if (this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == 0 || this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1 || (this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == Helper.GetWinFtIndexOfNumInputNumDisplay()))
            {
                EnableDisableControlsBasedOnSelectedFont(!isOutlineFontEnabled);
                this.formatPropertiesTabPage.SizeCmbEx.Visible = !isOutlineFontEnabled;
                this.formatPropertiesTabPage.lblSize.Visible = !isOutlineFontEnabled;
                this.formatPropertiesTabPage.lblStyle.Visible = !isOutlineFontEnabled;
                this.formatPropertiesTabPage.SizeIntegerInput.Visible = isOutlineFontEnabled;

                this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = isOutlineFontEnabled;

                EnableDisableMagnificationControls(!isOutlineFontEnabled & !isOutlineFontSelected);

                // For group properties with no font index (-1), the size input is disabled when
                // outline fonts are supported; otherwise the group format controls are disabled.
                if (this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1 && newPartLabelCDC.IsGroupObjectProperty)
                {
                    if (isOutlineFontEnabled)
                    {
                        this.formatPropertiesTabPage.SizeIntegerInput.Enabled = false;
                        this.formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = false;
                    }
                    else
                    {
                        DisableFormatTabControlsForGroupObjects();
                    }

                }

                this.formatPropertiesTabPage.SizeCmbEx.Enabled = !isOutlineFontSelected & !isOutlineFontEnabled;
                this.formatPropertiesTabPage.lblSize.Enabled = !isOutlineFontSelected & !isOutlineFontEnabled;
                this.formatPropertiesTabPage.StyleCmdEx.Enabled = !isOutlineFontSelected & !isOutlineFontEnabled;
                this.formatPropertiesTabPage.lblStyle.Enabled = !isOutlineFontSelected & !isOutlineFontEnabled;

                this.formatPropertiesTabPage.SizeIntegerInput.Enabled = !isOutlineFontSelected &isOutlineFontEnabled;
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = !isOutlineFontSelected & isOutlineFontEnabled;

            }
            else
            {
                // Any other font uses the numeric size input, placed in the width-magnification
                // slot with its label in the magnification label slot. Magnification controls and
                // the size combo are hidden, and the style label shows only when outline fonts are
                // unsupported.
                this.formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                this.formatPropertiesTabPage.SizeIntegerInput.Location = this.formatPropertiesTabPage.magnificationWcmbBx.Location;
                EnableDisableControlsBasedOnSelectedFont(false);
                this.formatPropertiesTabPage.lblStyle.Visible = (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()==false);
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Location = this.formatPropertiesTabPage.lblMagnification.Location;
                this.formatPropertiesTabPage.SizeIntegerInput.Enabled = true;
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Enabled = true;
            }
            // Style and size always return to their first entries when the lists aren't empty;
            // SetFormatPageInformation restores the stored values after calling this.
            if (this.formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
            {
                this.formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
            }
            if (this.formatPropertiesTabPage.SizeCmbEx.Items.Count > 0)
            {
                this.formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 0;
            }
            SetSizeControlsVIsibilityForGroupProperties(false);
        }

        /// <summary>
        /// Enable/Disable magnification,size,style sizecmbex.cmmbex controls on the basis of isOutlineFontEnabled value.Set its visibilty.
        /// For no(-None-) bit input  width. 
        /// </summary>
        private void EnableDisableControlsBasedOnSelectedFont(bool state)
        {
            // One flag sets the visibility of the magnification controls, size combo and size
            // label, and the enabled state of the size and style combos and the style label. The
            // style label's visibility is left alone.
            this.formatPropertiesTabPage.lblMagnification.Visible = state;
            this.formatPropertiesTabPage.lblMagnificationH.Visible = state;
            this.formatPropertiesTabPage.magnificationHcmbBx.Visible = state;
            this.formatPropertiesTabPage.magnificationWcmbBx.Visible = state;

            this.formatPropertiesTabPage.SizeCmbEx.Enabled = state;
            this.formatPropertiesTabPage.SizeCmbEx.Visible = state;
            this.formatPropertiesTabPage.lblSize.Visible = state;
            this.formatPropertiesTabPage.StyleCmdEx.Enabled = state;
            this.formatPropertiesTabPage.lblStyle.Enabled = state;
        }

        #endregion

        /// <summary>
        /// Writes the current text into the clone first, then refreshes both device text boxes from
        /// it. The boxes therefore show the addresses as converted by GetDeviceAddressForCDCValues
        /// and UpdateTextBoxValues. The reference box is refreshed even when the reference device
        /// is unused.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice, this.NumericalDisplayCDC_LocalCopy.ReferenceDeviceAddr);
            UpdateTextBoxValues(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice, this.NumericalDisplayCDC_LocalCopy.DisplayDeviceAddr);
        }

        /// <summary>
        /// Reads both address text boxes into the clone, including the reference box when it isn't
        /// in use. In that case the box is empty: it is cleared on uncheck and left unfilled at
        /// opening.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            NumericalDisplayCDC_LocalCopy.ReferenceDeviceAddr = GetDeviceAddressForCDCValues(numericalDisplayPropertiesgeneraltabpage.txtReferenceDevice);
            NumericalDisplayCDC_LocalCopy.DisplayDeviceAddr = GetDeviceAddressForCDCValues(numericalDisplayPropertiesgeneraltabpage.txtDisplayDevice);
        }

        /// <summary>
        /// Applies a data type choice. If isOpenedFlag is set, it clears the flag and returns.
        /// Otherwise it sets digit ranges for the radix, floating ranges in decimal mode only, the
        /// clone's type and sign boxes, and the data-over limits, in that order. Decimal index 5
        /// gives 1 to 8 digits set to 8, floating digits 1 to 8 set to 1, and E_DT_BCD8.
        /// </summary>
        private void OnSelChangeComboDataType()
        {
            if (isOpenedFlag)
            {
                isOpenedFlag = false;
                return;
            }
            if (numericalDisplayPropertiesgeneraltabpage.rbDecimal.Checked)
            {
                this.SetNumberOfDigitsNumericUpDownForDecimal();
                this.SetNumberofFloatingDigitsNumericalUpDownForDecimal();
            }
            else if (numericalDisplayPropertiesgeneraltabpage.rbHexaDecimal.Checked)
            {
                this.SetNumberOfDigitsNumericUpDownForHexaDecimal();
            }
            this.setDisplayDataType();
            this.SetDefaultDataOverControls();

        }
    }
}
