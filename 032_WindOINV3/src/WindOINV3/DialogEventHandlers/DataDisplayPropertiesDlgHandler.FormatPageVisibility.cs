/*
 * Fills and lays out the Format tab from the edited part's data object (newPartLabelCDC) and a
 * saved format-page struct, deciding which size, magnification, spacing, alignment, scroll, color
 * and blink controls are shown or enabled. SetFormatPageInformation is the main entry point: it
 * reads once whether the current OI type uses outline fonts, swaps between the numeric size input
 * and the magnification and size combo boxes, then copies each stored value into its control and
 * runs the change handlers so that dependent controls follow. The visibility helpers show or hide
 * related controls as a group. CalculateHeight works out how many text lines fit on the active
 * screen and the height they take. The alignment loaders rebuild combo lists whose items depend on
 * the vertical alignment, so they run before the matching selection setters.
 */
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager.Fonts;
using WindOINV4.TagManager;
namespace WindOINV3.DialogEventHandlers
{
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Reads from newPartLabelCDC, initialPartLabelCDC and
        /// tempNumericalCharacterInputFormatPageStruct. The font index is selected first, and each
        /// later block may override visibility that an earlier block set, so the order of the
        /// blocks decides the final layout.
        /// </summary>
        public virtual void SetFormatPageInformation()
        {
            // Computed once and reused by several later branches, so every decision below sees the
            // same font mode.
            bool isOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            // Skipped when the font list is empty, because an empty combo box has no valid index
            // to take FontIndex.
            if (formatPropertiesTabPage.FontCmbBx.Items.Count != 0)
            {
                formatPropertiesTabPage.FontCmbBx.SelectedIndex = newPartLabelCDC.FontIndex;
            }

            // Only these four pairs of font index and entity type take this layout. For example,
            // IntegerInp with FontIndex 5 enters it, but IntegerInp with FontIndex 8 does not. In
            // this layout the numeric size input and its label replace the magnification controls,
            // and the size combo is hidden.
            if ((newPartLabelCDC.FontIndex == 8 && newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp) ||
                (newPartLabelCDC.FontIndex == 5 && newPartLabelCDC.EntityType == eEntityType.IntegerInp) ||
                (newPartLabelCDC.FontIndex == 8 && newPartLabelCDC.EntityType == eEntityType.MessageDataDisp) ||
                (newPartLabelCDC.FontIndex == 1 && newPartLabelCDC.EntityType == eEntityType.MessageInp))
            {
                // Runs before the explicit visibility settings below, so those lines decide the
                // final state of the controls they touch.
                OnStrokfontSelected();
                formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                // Copying the location puts the size input in the same slot as the width
                // magnification combo, so only one of the two is seen there.
                formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                formatPropertiesTabPage.lblStyle.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;
                formatPropertiesTabPage.SizeCmbEx.Visible = false;
                formatPropertiesTabPage.lblSize.Visible = false;
            }
            else
            {
                // For bitmap fonts this shows style and magnification and hides size. The blocks
                // that follow then decide the size combo again.
                if (!isOutlineFont)
                {
                    this.SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
                    this.SetMagnificationControlVisibility(true);
                    this.SetSizeControlVisibility(false);
                }

                // The size combo is hidden for the two data-display types. It is also hidden when
                // the stroke/seven-segment flag is set while no font is selected (SelectedIndex
                // -1).
                if (newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp || newPartLabelCDC.EntityType == eEntityType.MessageDataDisp ||
                    (isStrokeOrSevenSegmentIsSelected && formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1))
                {
                    formatPropertiesTabPage.SizeCmbEx.Visible = false;
                    formatPropertiesTabPage.lblSize.Visible = false;
                }
                else
                {
                    // In all other cases the size combo is shown only when outline fonts are off.
                    formatPropertiesTabPage.SizeCmbEx.Visible = !isOutlineFont;
                    formatPropertiesTabPage.lblSize.Visible = !isOutlineFont;
                }

                if (newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp || newPartLabelCDC.EntityType == eEntityType.MessageDataDisp)
                {
                    // Vertical writing is disabled only for a data-display type whose
                    // stroke/seven-segment flag is set with no font selected. Nothing in this
                    // method enables it again.
                    if (isStrokeOrSevenSegmentIsSelected && formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1)
                    {
                        formatPropertiesTabPage.chkVerticalWriting.Enabled = false;
                    }
                }
            }

            // This block runs after both branches above, so in outline mode its settings win.
            // Style controls are hidden, and the numeric size input takes the magnification slot.
            if (isOutlineFont)
            {
                formatPropertiesTabPage.lblStyle.Visible = false;
                formatPropertiesTabPage.StyleCmdEx.Visible = false;

                if (newPartLabelCDC.EntityType == eEntityType.MessageDisp || newPartLabelCDC.EntityType == eEntityType.VariableDisp || newPartLabelCDC.EntityType == eEntityType.VariableMessage)
                {
                    formatPropertiesTabPage.lblLineSpacing.Visible = true;
                    formatPropertiesTabPage.integerLineSpacing.Visible = true;
                  }

                SetMagnificationControlVisibility(false);
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;
                formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;

                // The upper size limit is 150 for the two data-display types and 512 for every
                // other type. Checked vertical writing shows the character-spacing label and
                // otherwise the line-spacing label, and the spacing spinner is shown in both
                // cases.
                if (newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp || newPartLabelCDC.EntityType == eEntityType.MessageDataDisp )
                {
                    formatPropertiesTabPage.SizeIntegerInput.MaxValue = 150;
                    if (newPartLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                    {
                        formatPropertiesTabPage.lblCharacterSpacing.Visible = true;
                    }
                    else
                    {
                        formatPropertiesTabPage.lblLineSpacing.Visible = true;
                    }
                    formatPropertiesTabPage.integerLineSpacing.Visible = true;
                }
                else
                {
                    formatPropertiesTabPage.SizeIntegerInput.MaxValue = 512;
                }
            }
            else
            {
                // The style selection is always applied for bitmap fonts, including when the
                // stroke-font branch above skipped it.
                this.SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
            }

            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkVerticalWriting, newPartLabelCDC.VerticalWriting);
            // The horizontal alignment is reset to the initial value before its combo is selected,
            // so any unsaved change held in newPartLabelCDC is discarded.
            newPartLabelCDC.TextAlignHorizontal = initialPartLabelCDC.TextAlignHorizontal;
            this.SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkScroll, newPartLabelCDC.Scroll);
            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkAligntextWithMessage, ((PartCommonDataCDC)newPartLabelCDC).AlignTextDependingOnLengthOfVariableMessage);
            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkStartScroll, newPartLabelCDC.StartScroll);

            if (!isOutlineFont)
            {
                // Magnification is loaded only for bitmap fonts, because outline mode hides those
                // combos.
                this.SetMagnification(newPartLabelCDC.HeightMagnification, formatPropertiesTabPage.magnificationHcmbBx);
                this.SetMagnification(newPartLabelCDC.WidthMagnification, formatPropertiesTabPage.magnificationWcmbBx);
            }

            this.SetAlignTextVerticalCmbBXSelection(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            this.SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);

            // Input-type entities use the single alignment combo, and their size combo index comes
            // from FontSizeIndex.
            if (newPartLabelCDC.EntityType == eEntityType.IntegerInp || newPartLabelCDC.EntityType == eEntityType.KeypadDataIPAbs ||
                newPartLabelCDC.EntityType == eEntityType.MessageInp || newPartLabelCDC.EntityType == eEntityType.VariableMessageSelect)
            {
                this.SetAlignCmbBXSelection(ref formatPropertiesTabPage.cmbAlignText);
                formatPropertiesTabPage.SizeCmbEx.SelectedIndex = newPartLabelCDC.FontSizeIndex;
            }

            if (isOutlineFont)
            {
                // A stored outline size below 8 sets the spinner value to 8 but clears its text,
                // so the field shows blank. For example, a stored 0 appears empty with an
                // underlying value of 8.
                if (newPartLabelCDC.OutlineFontSize < 8)
                {
                    formatPropertiesTabPage.SizeIntegerInput.Value = 8;
                    formatPropertiesTabPage.SizeIntegerInput.Text = null;
                }
                else
                {
                    formatPropertiesTabPage.SizeIntegerInput.Value = newPartLabelCDC.OutlineFontSize;
                }

                // A line spacing below -127 is handled the same way: the value becomes 0 and the
                // text is cleared.
                if (newPartLabelCDC.LineSpacing < -127)
                {
                    formatPropertiesTabPage.integerLineSpacing.Value = 0;
                    formatPropertiesTabPage.integerLineSpacing.Text = null;
                }
                else
                {
                    formatPropertiesTabPage.integerLineSpacing.Value = newPartLabelCDC.LineSpacing;
                }
            }

            // A scroll speed of 0 counts as unset, so the field is blanked instead of showing 0.
            if (newPartLabelCDC.ScrollSpeed != 0)
            {
                formatPropertiesTabPage.intIpSpeed1Fastest.Value = (int)newPartLabelCDC.ScrollSpeed;
            }
            else
            {
                formatPropertiesTabPage.intIpSpeed1Fastest.Text = null;
            }

            // The vertical alignment combo is enabled only when vertical writing is unchecked and
            // the horizontal alignment is not E_ALIGN_RIGHT.
            if (formatPropertiesTabPage.chkVerticalWriting.Checked == false && (newPartLabelCDC.TextAlignHorizontal != eTextAlign.E_ALIGN_RIGHT &&
                newPartLabelCDC.TextAlignHorizontal != eTextAlign.E_ALIGN_RIGHT))
            {
                formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = true;
            }
            else
            {
                formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;
            }

            formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor = newPartLabelCDC.ONLabelColor;
            formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor = (this.tempNumericalCharacterInputFormatPageStruct.clrDisplayMode);

            // These read chkScroll, which was set from newPartLabelCDC.Scroll earlier in this
            // method. The scroll sub-options are enabled only while scrolling is checked.
            formatPropertiesTabPage.chkStartScroll.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Checked);
            formatPropertiesTabPage.lblSpeed1Fastest.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Checked);
            formatPropertiesTabPage.intIpSpeed1Fastest.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Checked);

            // For these three types the spacing controls are usable only while scrolling is off.
            // Every other type always keeps line spacing enabled.
            if (newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp || newPartLabelCDC.EntityType == eEntityType.MessageDataDisp || newPartLabelCDC.EntityType == eEntityType.MessageDisp)
            {
                formatPropertiesTabPage.lblLineSpacing.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Unchecked);
                formatPropertiesTabPage.integerLineSpacing.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Unchecked);
                formatPropertiesTabPage.lblCharacterSpacing.Enabled = (formatPropertiesTabPage.chkScroll.CheckState == System.Windows.Forms.CheckState.Unchecked);
            }
            else
            {
                formatPropertiesTabPage.lblLineSpacing.Enabled = true;
                formatPropertiesTabPage.integerLineSpacing.Enabled = true;
            }

            // Maps the three-state value onto the checkbox, with NotSupported shown as
            // Indeterminate. Any other value leaves the current check state unchanged.
            if (this.tempNumericalCharacterInputFormatPageStruct.eReverse == eCheckState.E_CHECKED)
            {
                formatPropertiesTabPage.chkReverse.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else if (this.tempNumericalCharacterInputFormatPageStruct.eReverse == eCheckState.E_UNCHECKED)
            {
                formatPropertiesTabPage.chkReverse.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else if (this.tempNumericalCharacterInputFormatPageStruct.eReverse == eCheckState.NotSupported)
            {
                formatPropertiesTabPage.chkReverse.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }

            formatPropertiesTabPage.clrPcrEntryMode.SelectedColor = this.tempNumericalCharacterInputFormatPageStruct.clrEntryMode;

            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkDisplayCharactervalue, tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd);
            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkChangeFontWith, tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice);
            // The trigger device address is shown only when changing the font with a device is
            // checked. Otherwise the box is emptied.
            formatPropertiesTabPage.txtTriggerDevice.Text = tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice == eCheckState.E_CHECKED ? NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(tempNumericalCharacterInputFormatPageStruct.TriggerDevice, true) : string.Empty;

            // IntegerDispDataDisp uses its own change-color checkbox, which matches the one
            // SetMessageDataDisplayVisibility shows for that type.
            if (newPartLabelCDC.EntityType != eEntityType.IntegerDispDataDisp)
            {
                this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkChangeColor, ((PartCommonDataCDC)newPartLabelCDC).CheckChangeColor);
            }
            else
            {
                this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkMessageDisplayChangeColor, ((PartCommonDataCDC)newPartLabelCDC).CheckChangeColor);
            }
            // Each radio or checkbox is set before its handler runs, so the handler acts on the
            // new state. OnChangeColorCheckedChanged runs after both radio handlers.
            formatPropertiesTabPage.radSpecifyColor.Checked = (((PartCommonDataCDC)newPartLabelCDC).CheckSpecifyColor == eCheckState.E_CHECKED); 
            OnSpecifyColorCheckedChanged();
            formatPropertiesTabPage.btnTextColor2.SelectedColor = ((PartCommonDataCDC)newPartLabelCDC).TextColor2;
            formatPropertiesTabPage.btnPlateColor1.SelectedColor = ((PartCommonDataCDC)newPartLabelCDC).PlateColor1;
            formatPropertiesTabPage.radSpecifyColorByDevice.Checked = (((PartCommonDataCDC)newPartLabelCDC).CheckSpecifyColorByDevice == eCheckState.E_CHECKED);
            OnSpecifyColorByDeviceCheckedChanged();
            OnChangeColorCheckedChanged();
            this.SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkBlink, ((PartCommonDataCDC)newPartLabelCDC).CheckBlink);
            OnBlinkCheckedChanged();
            this.UpdateTextBoxValues(formatPropertiesTabPage.txtDevice1, ((PartCommonDataCDC)newPartLabelCDC).Device1);
            this.UpdateTextBoxValues(formatPropertiesTabPage.txtdevice2, ((PartCommonDataCDC)newPartLabelCDC).Device2);
            this.UpdateTextBoxValues(formatPropertiesTabPage.txtdevice3, ((PartCommonDataCDC)newPartLabelCDC).Device3);
            formatPropertiesTabPage.btnTextColor3.SelectedColor = ((PartCommonDataCDC)newPartLabelCDC).TextColor3;
            formatPropertiesTabPage.btnPlateColor2.SelectedColor = ((PartCommonDataCDC)newPartLabelCDC).PlateColor2;

            // Loads the unit text for UnitTextID from the message browser's current display text
            // group.
            PopulateTextIDDetails((int)newPartLabelCDC.UnitTextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
            // For keypad entries, the numeric and numeric-data controls are shown only for group
            // object properties. chkDisplayNumericValue reuses the same eCheckDisplayForPasswd
            // value as chkDisplayCharactervalue.
            if (newPartLabelCDC.EntityType == eEntityType.KeypadDataIPAbs)
            {
                if (newPartLabelCDC.IsGroupObjectProperty)
                {
                    SetNumericDisplayVisibility(true);
                    SetNumericDataDisplayVisibility(true);
                }

                SetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkDisplayNumericValue, tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd);
            }
        }

        /// <summary>
        /// Shows or hides the change-color and flash groups together with their own checkboxes.
        /// </summary>
        protected void ShowHideColorAndBlinkControls(bool isVisible)
        {
            formatPropertiesTabPage.grpChangeColor.Visible = isVisible;
            formatPropertiesTabPage.chkChangeColor.Visible = isVisible;
            formatPropertiesTabPage.grpFlash.Visible = isVisible;
            formatPropertiesTabPage.chkBlink.Visible = isVisible;
        }

        /// <summary>
        /// Returns its results through maxValue, the number of lines that fit on the active screen,
        /// and nHeight. nNoOfLines is passed by value, so the clamped line count is not returned to
        /// the caller. size is used only in outline mode, and lineSpacing is passed to the helper
        /// and also added between lines in outline mode.
        /// </summary>
        protected void CalculateHeight(short nNoOfLines,ref int maxValue, ref short nHeight, int size = 0, int lineSpacing = 0)
        {
            float fHeight = 0;
            bool isOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // A height magnification of 0 is treated as a factor of 0.5, and any other value is
            // used as an integer. For bitmap fonts, 0 gives a text height of 16 × 0.5 = 8 and 2
            // gives 32.
            if ((int)newPartLabelCDC.HeightMagnification == 0)
            {
                fHeight = 0.5f;
            }
            else
            {
                fHeight = (int)newPartLabelCDC.HeightMagnification;
            }

            float textHeight = 0;

            if (isOutlineFont)
            {
                // In outline mode the line height is the measured height of the letter "A" at the
                // requested size in the current font.
                textHeight = WindOINV3.FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), size, newPartLabelCDC.FontIndex, false, false, 0).Height;
            }
            else
            {
                textHeight = 16f * fHeight;
            }

            // The line count is derived from the height of the active screen's component.
            maxValue = WindOINV3.CDC.Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height, textHeight, isOutlineFont , lineSpacing);
            // No line fits when maxValue is 0. A requested count of 0 is raised to 1 whenever at
            // least one line fits.
            if (maxValue == 0)
            {
                nNoOfLines = 0;
            }
            else if (nNoOfLines == 0 && maxValue > 0)
            {
                nNoOfLines = 1;
            }

            if (maxValue != 0)
            {
                // The count is clamped to maxValue. Bitmap example: magnification 2 gives 32 per
                // line, so 5 requested lines with a maxValue of 3 give 3 lines and a height of 96.
                // Outline example: 3 lines of height 20 with a spacing of 4 give 60 + 2 × 4 = 68.
                nNoOfLines = (short)maxValue >= nNoOfLines ? nNoOfLines : (short)maxValue;
                if (isOutlineFont)
                {
                    nHeight = (short)(nNoOfLines * textHeight + lineSpacing * (nNoOfLines - 1));
                }
                else
                {
                    nHeight = (short)(nNoOfLines * textHeight);
                }
            }
            else
            {
                // When no line fits, the height falls back to a fixed 8.
                nHeight = 8;
            }
        }

        /// <summary>
        /// Sets the alignment.
        /// </summary>   
        /// <param name="alignTextCmbBX">Alignment text comboBox control.</param>
        private void SetAlignCmbBXSelection(ref ComboBoxEx alignTextCmbBX)
        {
            // Shifts the enum by one. An underlying value of -1 clears the selection, values 0 to
            // 2 select the same index, and any other value selects 0.
            eTextAlign alignment = newPartLabelCDC.TextAlignHorizontal;

            switch ((int)alignment + 1)
            {
                case 0:
                    alignTextCmbBX.SelectedIndex = -1;
                    break;
                case 1:
                    alignTextCmbBX.SelectedIndex = 0;
                    break;
                case 2:
                    alignTextCmbBX.SelectedIndex = 1;
                    break;
                case 3:
                    alignTextCmbBX.SelectedIndex = 2;
                    break;
                default:
                    alignTextCmbBX.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Sets the Align text horizontal and vertical.
        /// </summary>   
        public virtual void SetAlignTextHorizontalVertical(bool isVisible)
        {
            // The single alignment combo and the horizontal/vertical pair are mutually exclusive.
            // true shows the pair, and false shows the single combo.
            formatPropertiesTabPage.lblAligntext.Visible = formatPropertiesTabPage.cmbAlignText.Visible = !isVisible;
            formatPropertiesTabPage.lblAligntextHorizontal.Visible = formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = isVisible;
            formatPropertiesTabPage.lblAligntextVertical.Visible = formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Text color visibility.
        /// </summary>
        public virtual void SetTextColorVisibility(bool isVisible)
        {
            // true shows the single text-color picker and hides the text-color group box, and
            // false does the reverse.
            formatPropertiesTabPage.grpBxTextColor.Visible = !isVisible;
            formatPropertiesTabPage.lbltextColor.Visible = formatPropertiesTabPage.customClrPkrTextColorF.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Numeric entry variable visibility.
        /// </summary>
        public virtual void SetNumericDisplayVisibility(bool isVisible)
        {
            formatPropertiesTabPage.chkDisplayNumericValue.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Character entry data display visibility.
        /// </summary>
        public virtual void SetCharacterDisplayVisibility(bool isVisible)
        {
            // All character-entry options, including the trigger device row, are shown or hidden
            // together.
            formatPropertiesTabPage.chkDisplayCharactervalue.Visible = isVisible;
            formatPropertiesTabPage.chkChangeFontWith.Visible = isVisible;
            formatPropertiesTabPage.lblTriggerDevice.Visible = formatPropertiesTabPage.txtTriggerDevice.Visible = isVisible;
            formatPropertiesTabPage.btnTriggerDevice.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Numeric data display visibility.
        /// </summary>
        public virtual void SetNumericDataDisplayVisibility(bool isVisible)
        {
            formatPropertiesTabPage.chkWithUnit.Visible = isVisible;
            formatPropertiesTabPage.grpWithUnit.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Message data display display visibility.
        /// </summary>
        public virtual void SetMessageDataDisplayVisibility(bool isVisible)
        {
            // After the shared color controls are toggled, chkChangeColor is overridden for
            // IntegerDispDataDisp so that only chkMessageDisplayChangeColor can show for that
            // type.
            ShowHideSetMessageDisplayFormatTabControls(isVisible);
            ShowHideColorAndBlinkControls(isVisible);

            if (newPartLabelCDC.EntityType == eEntityType.IntegerDispDataDisp)
            {
                formatPropertiesTabPage.chkChangeColor.Visible = false;
                formatPropertiesTabPage.chkMessageDisplayChangeColor.Visible = isVisible;
            }
            else
            {
                formatPropertiesTabPage.chkChangeColor.Visible = isVisible;
                formatPropertiesTabPage.chkMessageDisplayChangeColor.Visible = false;
            }
        }

        /// <summary>
        /// Displays or Hides controls in SetMessageDisplay Format.
        /// </summary> 
        protected void ShowHideSetMessageDisplayFormatTabControls(bool isVisible)
        {
            // The align-with-message option also requires the project setting AlignTheTextArea to
            // be checked. MessageDataDisp then hides it whatever isVisible is.
            formatPropertiesTabPage.chkAligntextWithMessage.Visible = isVisible && WNVManager.Default.projectSettingCDC.AlignTheTextArea == eCheckState.E_CHECKED;
            ShowHideScrollFormatTabControls(isVisible);

            if(this.newPartLabelCDC.EntityType == eEntityType.MessageDataDisp)
            {
                formatPropertiesTabPage.chkAligntextWithMessage.Visible = false;
            }
        }

        /// <summary>
        /// Displays or Hides controls in Scroll Format.
        /// </summary> 
        protected void ShowHideScrollFormatTabControls(bool isVisible)
        {
            formatPropertiesTabPage.chkScroll.Visible = isVisible;
            formatPropertiesTabPage.lblSpeed1Fastest.Visible = isVisible;
            formatPropertiesTabPage.intIpSpeed1Fastest.Visible = isVisible;
            formatPropertiesTabPage.chkStartScroll.Visible = isVisible;
        }

        /// <summary>
        /// Sets the Align text horizontal.
        /// </summary>   
        /// <param name="alignTextHorizontalCmbBX">Alignment text comboBox control.</param>  
        protected void LoadAlignTextHorizontalCmbBXWithDefaultValues(ref ComboBoxEx alignTextHorizontalCmbBX)
        {
            // The list is reloaded before the selection is set, so the selection indexes into the
            // current items.
            LoadAlignTexthorizontalcmbBx(ref alignTextHorizontalCmbBX);
            SetAlignTextHorizontalCmbBXSelection(ref alignTextHorizontalCmbBX);
        }

        /// <summary>
        /// Left empty, so the base class loads nothing. The list is filled by
        /// LoadAlignTexthorizontalcmbBx with an explicit combo instead.
        /// </summary>
        protected override void LoadAlignTextHorizontalCmbBx()
        {
        }

        protected void LoadAlignTexthorizontalcmbBx(ref ComboBoxEx alignTextHorizontalCmbBX)
        {
            // Clearing first keeps repeated calls from adding duplicate items. Both branches add
            // three items, and centered vertical alignment swaps the labels of the second and
            // third.
            alignTextHorizontalCmbBX.Items.Clear();
            string mlString;

            if (newPartLabelCDC.TextAlignVertical == eTextAlign.E_ALIGN_CENTER)
            {
                mlString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
                mlString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_LEFT_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
                mlString = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_LEFTRIGHT_DEVICE_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
              
            }
            else
            {
                mlString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
                mlString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
                mlString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50");
                alignTextHorizontalCmbBX.Items.Add(mlString);
            }

        }

        /// <summary>
        /// Moves are relative to the current positions, so each call shifts the controls again. The
        /// change-color group takes the flash group's size, and the device 1 row is aligned with
        /// the specify-color radio. The color rows move up 20 and the flash group moves up 80.
        /// </summary>
        public virtual void SetChangeColorLocation()
        {                      
            formatPropertiesTabPage.grpChangeColor.Size = formatPropertiesTabPage.grpFlash.Size;

            formatPropertiesTabPage.lblDevice1.Location = new Point(formatPropertiesTabPage.lblDevice1.Location.X, formatPropertiesTabPage.radSpecifyColor.Location.Y);
            formatPropertiesTabPage.txtDevice1.Location = new Point(formatPropertiesTabPage.txtDevice1.Location.X, formatPropertiesTabPage.radSpecifyColor.Location.Y);
            // The device 1 button is placed in the device 2 button's column.
            formatPropertiesTabPage.btnDevice1.Location = new Point(formatPropertiesTabPage.btnDevice2.Location.X, formatPropertiesTabPage.radSpecifyColor.Location.Y);

            formatPropertiesTabPage.lblTextColor2.Location = new Point(formatPropertiesTabPage.lblTextColor2.Location.X, formatPropertiesTabPage.lblTextColor2.Location.Y-20);
            formatPropertiesTabPage.btnTextColor2.Location = new Point(formatPropertiesTabPage.btnTextColor2.Location.X, formatPropertiesTabPage.btnTextColor2.Location.Y - 20);
            formatPropertiesTabPage.lblPlateColor1.Location = new Point(formatPropertiesTabPage.lblPlateColor1.Location.X, formatPropertiesTabPage.lblPlateColor1.Location.Y - 20);
            formatPropertiesTabPage.btnPlateColor1.Location = new Point(formatPropertiesTabPage.btnPlateColor1.Location.X, formatPropertiesTabPage.btnPlateColor1.Location.Y-20);
            formatPropertiesTabPage.grpFlash.Location = new Point(formatPropertiesTabPage.grpFlash.Location.X, formatPropertiesTabPage.grpFlash.Location.Y - 80);
            // Uses the flash group's position after the move above, placing the blink checkbox 5
            // pixels above the group's top.
            formatPropertiesTabPage.chkBlink.Location = new Point (formatPropertiesTabPage.chkBlink.Location.X, formatPropertiesTabPage.grpFlash.Location.Y-5);
        }

        /// <summary>
        /// Sets the Align text vertical.
        /// </summary>   
        /// <param name="alignTextVerticalCmbBX">Alignment text comboBox control.</param>  
        protected void LoadAlignTextVerticalCmbBXWithDefaultValues(ref ComboBoxEx alignTextVerticalCmbBX)
        {
            // Unlike the horizontal list, this list is loaded only while empty.
            if (alignTextVerticalCmbBX.Items.Count == 0)
            {
                LoadAligntextVerticalCbmBx(ref alignTextVerticalCmbBX);
            }
            // The vertical alignment is selected only when vertical writing is unchecked. Centered
            // vertical alignment with the text browser on is first rewritten to E_ALIGN_LEFT in
            // the data object. The horizontal list is then reloaded, because its items depend on
            // the vertical alignment.
            if (newPartLabelCDC.VerticalWriting == eCheckState.E_UNCHECKED)
            {
                if (newPartLabelCDC.TextAlignVertical == eTextAlign.E_ALIGN_CENTER && newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_LEFT;
                    LoadAlignTexthorizontalcmbBx(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                }

                SetAlignTextVerticalCmbBXSelection(ref alignTextVerticalCmbBX);
            }
        }
    }
}
