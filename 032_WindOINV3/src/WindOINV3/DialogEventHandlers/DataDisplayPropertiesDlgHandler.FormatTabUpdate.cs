/*
 * Copies the Format tab of the part properties dialog into the label CDC and keeps the tab's
 * controls consistent while the user edits. UpdateFormatTabDataInCDC reads font, color, alignment,
 * scroll, unit and change-color controls into newPartLabelCDC, its PartCommonDataCDC view and
 * tempNumericalCharacterInputFormatPageStruct. The event handlers for font, alignment, scroll and
 * vertical writing rewrite the CDC's alignment fields at once and enable, disable or show controls
 * to match. Horizontal and vertical alignment are coupled: the horizontal writing-limit values are
 * chosen only while vertical alignment is TOP_WRITING_LIMIT, and choosing one of them disables the
 * vertical combo and forces TOP_WRITING_LIMIT. Unit text and unit width are read from the message
 * browser, and unit digits are capped at 4.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using WindOINV3.Common.MultiOIType;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;
using WindOINV3.Drawing;

namespace WindOINV3.DialogEventHandlers
{
    using CommonClasses;
    using CommonInterfaces;
    using FBDDataClasses;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms.Design;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV4.CommonDialog;

    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Passes the raw text of the trigger device box and the three change-color device boxes,
        /// in that order, to CheckAndAddNewSymbolForDisplayDevice, one call per box; it reads only
        /// the text boxes and writes nothing to the CDC.
        /// </summary>
        protected void CheckAndAddFormatTabDevices()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(formatPropertiesTabPage.txtTriggerDevice.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(formatPropertiesTabPage.txtDevice1.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(formatPropertiesTabPage.txtdevice2.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(formatPropertiesTabPage.txtdevice3.Text);
        }

        /// <summary>
        /// Writes every Format tab control into the CDC in one pass; some fields depend on whether
        /// the current OI type has outline fonts enabled, on the entity type and on the current
        /// mode, so the same control can be stored, ignored or replaced by a fixed value.
        /// </summary>
        protected void UpdateFormatTabDataInCDC()
        {
            // m_PartLabelCDC is newPartLabelCDC viewed as PartCommonDataCDC, which gives access to
            // the color, device and alignment members that this method sets through it.
            PartCommonDataCDC m_PartLabelCDC = (PartCommonDataCDC)newPartLabelCDC;

            newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;
            m_PartLabelCDC.TextColor = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;
            newPartLabelCDC.FontSizeIndex = formatPropertiesTabPage.SizeCmbEx.SelectedIndex;
            // With outline fonts the size comes from SizeIntegerInput; without them a fixed 16 is
            // stored and line spacing below is stored as 0.
            newPartLabelCDC.OutlineFontSize = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? Convert.ToInt32(formatPropertiesTabPage.SizeIntegerInput.Value) : 16;
            newPartLabelCDC.LineSpacing = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? formatPropertiesTabPage.integerLineSpacing.Value : 0;
            newPartLabelCDC.VerticalWriting = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkVerticalWriting);
            SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
            // This is the inverse of the outline size rule: with outline fonts FontWidth is fixed
            // at 8, otherwise it takes SizeIntegerInput, e.g. input 12 without outline fonts gives
            // FontWidth 12 and OutlineFontSize 16; the byte cast keeps only the low 8 bits of
            // larger values.
            newPartLabelCDC.FontWidth = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)8 : (byte)formatPropertiesTabPage.SizeIntegerInput.Value;
            m_PartLabelCDC.ONLabelColor = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;

            // Numeric and character displays take horizontal alignment from
            // AlignTextHorizantalCmbX, all other types from cmbAlignText; either index is passed
            // to SetAlignTextCmbBX.
            if (newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_DISPLAY || newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_CHARACTER_DISPLAY)
            {
                this.SetAlignTextCmbBX(formatPropertiesTabPage.AlignTextHorizantalCmbX.SelectedIndex);
            }
            else
            {
                this.SetAlignTextCmbBX(formatPropertiesTabPage.cmbAlignText.SelectedIndex);
            }
            m_PartLabelCDC.TextAlignHorizontal = newPartLabelCDC.TextAlignHorizontal;
            m_PartLabelCDC.TextAlignVertical = newPartLabelCDC.TextAlignVertical;
            // In ONLY_VARIABLEMESSAGE mode the scroll controls are ignored and fixed values are
            // stored: align-with-message on, speed 3, scroll off, start scroll on.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.ONLY_VARIABLEMESSAGE)
            {
                m_PartLabelCDC.AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_CHECKED;
                newPartLabelCDC.ScrollSpeed = 3;
                newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                newPartLabelCDC.StartScroll = eCheckState.E_CHECKED;
            }
            else
            {
                m_PartLabelCDC.AlignTextDependingOnLengthOfVariableMessage = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkAligntextWithMessage);
                // Convert.ToByte throws an OverflowException if the speed input holds a value
                // outside 0 to 255.
                newPartLabelCDC.ScrollSpeed = Convert.ToByte(formatPropertiesTabPage.intIpSpeed1Fastest.Value);
                newPartLabelCDC.Scroll = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkScroll);
                // OnScroll_CheckedChanged disables chkStartScroll while scroll is unchecked; in
                // that state E_CHECKED is stored whatever the box shows.
                newPartLabelCDC.StartScroll = formatPropertiesTabPage.chkStartScroll.Enabled ? GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkStartScroll) : eCheckState.E_CHECKED;
            }
            this.tempNumericalCharacterInputFormatPageStruct.clrDisplayMode = formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor;
            // The trigger device text is converted to a CDC address here and again for
            // TriggerDevice, so both fields always hold the same value.
            this.tempNumericalCharacterInputFormatPageStruct.sTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(formatPropertiesTabPage.txtTriggerDevice.Text);
            this.tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = formatPropertiesTabPage.chkDisplayCharactervalue.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice = formatPropertiesTabPage.chkChangeFontWith.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.tempNumericalCharacterInputFormatPageStruct.eReverse = formatPropertiesTabPage.chkReverse.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.tempNumericalCharacterInputFormatPageStruct.clrEntryMode = formatPropertiesTabPage.clrPcrEntryMode.SelectedColor;
            this.tempNumericalCharacterInputFormatPageStruct.TriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(formatPropertiesTabPage.txtTriggerDevice.Text);
            // The temp struct is handed to the CDC only after all of its fields above are filled.
            m_PartLabelCDC.StNumericalCharacterInputFormatPageStruct = tempNumericalCharacterInputFormatPageStruct;

            // With Unit
            if (newPartLabelCDC.WithUnit == eCheckState.E_CHECKED)
            {
                //Assigning Unit TextID to CDC
                newPartLabelCDC.UnitTextID = (ulong)formatPropertiesTabPage.TextIdIntegerInput.Value;
                // SetUnitText runs before SetUnitLength; both look up the message selected by
                // UnitTextID, which must already be stored.
                SetUnitText(m_PartLabelCDC);
                // Unit width is computed only for numeric display and numeric input; other types
                // keep their current UnitDigits.
                if (newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_DISPLAY || newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_INPUT)
                {
                    SetUnitLength(m_PartLabelCDC);
                }
            }
            else
            {
                // Without a unit, text ID and digit count are reset to 1 rather than 0.
                newPartLabelCDC.UnitTextID = 1;
                newPartLabelCDC.UnitDigits = 1;
            }

            // Change Color
            if (newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_INPUT)
            {
                tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = formatPropertiesTabPage.chkDisplayNumericValue.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }

            // Message displays with a message have their own change-color checkbox; every other
            // type uses chkChangeColor.
            if (newPartLabelCDC.EntityType != eEntityType.EDT_M_OBJ_MESSAGE_DISPLAY_WITH_MESSAGE)
            {
                m_PartLabelCDC.CheckChangeColor = formatPropertiesTabPage.chkChangeColor.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                m_PartLabelCDC.CheckChangeColor = formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            // The two radio buttons are stored as two separate check states, plus the three device
            // addresses converted from their text boxes.
            m_PartLabelCDC.CheckSpecifyColor = formatPropertiesTabPage.radSpecifyColor.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            m_PartLabelCDC.Device1 = NV3HelperFunctions.GetDeviceAddressForCDCValues(formatPropertiesTabPage.txtDevice1.Text);
            m_PartLabelCDC.TextColor2 = formatPropertiesTabPage.btnTextColor2.SelectedColor;
            m_PartLabelCDC.PlateColor1 = formatPropertiesTabPage.btnPlateColor1.SelectedColor;
            m_PartLabelCDC.CheckSpecifyColorByDevice = formatPropertiesTabPage.radSpecifyColorByDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            m_PartLabelCDC.Device2 = NV3HelperFunctions.GetDeviceAddressForCDCValues(formatPropertiesTabPage.txtdevice2.Text);
            m_PartLabelCDC.CheckBlink = formatPropertiesTabPage.chkBlink.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            m_PartLabelCDC.Device3 = NV3HelperFunctions.GetDeviceAddressForCDCValues(formatPropertiesTabPage.txtdevice3.Text);
            m_PartLabelCDC.TextColor3 = formatPropertiesTabPage.btnTextColor3.SelectedColor;
            m_PartLabelCDC.PlateColor2 = formatPropertiesTabPage.btnPlateColor2.SelectedColor;
        }

        /// <summary>
        /// Reads the string at index UnitTextID - 1 of the display text group, so text ID 5 reads
        /// index 4, and stores it as TextMessage on the numeric display or numeric input CDC; for
        /// other entity types nothing is written. Convert.ToInt32 throws if the ulong ID exceeds
        /// int.MaxValue.
        /// </summary>
        private void SetUnitText(PartCommonDataCDC objPartCommonCDC)
        {
            var messageDictionaryForMessageDisplayIndex = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt32(objPartCommonCDC.UnitTextID) - 1);

            if (objPartCommonCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_DISPLAY)
            {
                ((NumericDisplayCDC)objPartCommonCDC).TextMessage = messageDictionaryForMessageDisplayIndex;
            }
            else if (newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_NUMERIC_INPUT)
            {
                ((NumericalInputCDC)objPartCommonCDC).TextMessage = messageDictionaryForMessageDisplayIndex;
            }
        }

        /// <summary>
        /// Sets UnitDigits from the longest encoded form of the unit text across every
        /// MessageRefDic key that GetKeysByTextID returns for UnitTextID. Each key's Item1 selects
        /// the encoding used to count bytes, and the largest count wins.
        /// </summary>
        private void SetUnitLength(PartCommonDataCDC objPartCommonCDC)
        {
            var maxLength = 0;
            var unitTextIDKeyList = Helper.GetKeysByTextID(WNVManager.Default.MessageBrowserCDC.MessageRefDic.Keys.ToList(), System.Convert.ToInt32(objPartCommonCDC.UnitTextID));

            if (unitTextIDKeyList.Count > 0)
            {
                foreach (Tuple<int, int> key in unitTextIDKeyList)
                {
                    var msgByteCount = Helper.GetEncodingForTextID(WNVManager.Default.MessageBrowserCDC, Convert.ToInt32(objPartCommonCDC.UnitTextID), key.Item1).GetByteCount(WNVManager.Default.MessageBrowserCDC.MessageRefDic[key].Message);
                    // Keeps the running maximum, e.g. byte counts 3 then 6 leave maxLength at 6.
                    maxLength = maxLength < msgByteCount ? msgByteCount : maxLength;
                }
            }

            // When the display-group string is not empty, UnitDigits is the maximum capped at 4:
            // counts of 3 and 6 give 4, a single count of 2 gives 2, and no matching keys give 0.
            // An empty string gives 1.
            if (!string.IsNullOrEmpty(WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt32(objPartCommonCDC.UnitTextID) - 1)))
            {
                objPartCommonCDC.UnitDigits = Convert.ToByte(maxLength > 4 ? 4 : maxLength);
            }
            else
            {
                objPartCommonCDC.UnitDigits = 1;
            }
        }

        /// <summary>
        /// Hook for font combo changes that does nothing here; a derived handler overrides it to
        /// react to a new font selection.
        /// </summary>
        protected virtual void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The parameter named newPartLabelCDC hides the field of the same name inside this method,
        /// so FontIndex goes to the passed object, while OnStrokfontSelected and
        /// SetSizeControlVisibility read and write the field.
        /// </summary>
        protected void OnFontCmbBxSelectedIndexChanged(ref PartLabelCDC newPartLabelCDC)
        {

            newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;

            // Font index 8 takes the OnStrokfontSelected path; the size input is set to 8 after it
            // because SetSizeControlVisibility, called there, may have loaded FontWidth into the
            // same input.
            if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == 8)
            {
                OnStrokfontSelected();
                formatPropertiesTabPage.SizeIntegerInput.Value = 8;
            }
            else
            {
                // Any other font restores vertical writing, style and magnification and hides the
                // size input, reversing what OnStrokfontSelected did.
                formatPropertiesTabPage.chkVerticalWriting.Enabled = true;
                EnableDisableStyleControl(true);
                SetMagnificationControlVisibility(true);
                SetSizeControlVisibility(false);
            }
        }

        /// <summary>
        /// Locks the tab to the settings for font index 8: style is disabled and TextStyle reset to
        /// Default with the combo resynced, magnification is hidden, vertical writing is disabled
        /// and the size input is shown. For character input the change-font-with-device box is also
        /// disabled.
        /// </summary>
        protected void OnStrokfontSelected()
        {
            EnableDisableStyleControl(false);
            newPartLabelCDC.TextStyle = eTextStyle.Default;
            SetStyleCmbBxSelection(formatPropertiesTabPage.StyleCmdEx);
            SetMagnificationControlVisibility(false);
            formatPropertiesTabPage.chkVerticalWriting.Enabled = false;
            SetSizeControlVisibility(true);
            if (newPartLabelCDC.EntityType == eEntityType.EDT_M_OBJ_CHARACTER_INPUT)
            {
                formatPropertiesTabPage.chkChangeFontWith.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the new vertical selection, then forces the horizontal alignment to
        /// E_ALIGN_RIGHT when TOP_WRITING_LIMIT is chosen, and resyncs the horizontal combo.
        /// Exceptions are logged and not rethrown, so the dialog stays open.
        /// </summary>
        protected void AlignTextVerticalCmbBXSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = formatPropertiesTabPage.AlignTextVerticalCmbX.SelectedIndex;
                SetAlignTextVerticalCmbBX(selectedIndex);

                if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                {
                    this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                }
                SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }

        }

        /// <summary>
        /// To align the itheme in Vertical Position
        /// </summary>
        protected void SetAlignTextVerticalCmbBX(int currentSelection)
        {
            // Maps index 0, 1, 2 and 3 to UPPER_OF_CENTER, E_ALIGN_CENTER, BOTTOM_OF_CENTER and
            // TOP_WRITING_LIMIT; any other index leaves TextAlignVertical unchanged.
            switch (currentSelection)
            {
                case 0:// Up
                    // When leaving TOP_WRITING_LIMIT, the new value is set before the horizontal
                    // combo is reloaded with defaults, so the reload already sees it; from any
                    // other previous value no reload happens and only the assignment after the if
                    // runs.
                    if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                    {
                        this.newPartLabelCDC.TextAlignVertical = eTextAlign.UPPER_OF_CENTER;
                        LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                    }
                    this.newPartLabelCDC.TextAlignVertical = eTextAlign.UPPER_OF_CENTER;
                    break;
                case 1:// Center
                    if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                    {
                        this.newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
                        LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                    }
                    this.newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
                    break;
                case 2://Bottom
                    if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                    {
                        this.newPartLabelCDC.TextAlignVertical = eTextAlign.BOTTOM_OF_CENTER;
                        LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                    }
                    this.newPartLabelCDC.TextAlignVertical = eTextAlign.BOTTOM_OF_CENTER;
                    break;
                case 3:// Top Lmit
                    // Selecting TOP_WRITING_LIMIT always reloads the horizontal combo with its
                    // defaults.
                    this.newPartLabelCDC.TextAlignVertical = eTextAlign.TOP_WRITING_LIMIT;
                    LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                    break;
            }
        }

        /// <summary>
        /// Stores the horizontal selection, then adjusts the vertical combo through
        /// OnAlignTextHorizontal_Change; that order matters because the second call reads the value
        /// the first one wrote. Exceptions are logged and swallowed.
        /// </summary>
        protected void AlignTextHorizontalCmbBXSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = formatPropertiesTabPage.AlignTextHorizantalCmbX.SelectedIndex;
                SetAlignTextHorizontalCmbBX(selectedIndex);
                OnAlignTextHorizontal_Change();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// A horizontal writing limit (left or right) disables the vertical combo and forces
        /// vertical alignment to TOP_WRITING_LIMIT; any other horizontal value enables the vertical
        /// combo only while vertical writing is unchecked.
        /// </summary>
        protected void OnAlignTextHorizontal_Change()
        {
            if ((newPartLabelCDC.TextAlignHorizontal == eTextAlign.RIGHT_WRITING_LIMIT)
                || (newPartLabelCDC.TextAlignHorizontal == eTextAlign.LEFT_WRITING_LIMIT))
            {
                formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;
                newPartLabelCDC.TextAlignVertical = eTextAlign.TOP_WRITING_LIMIT;
            }
            else
            {
                if (!formatPropertiesTabPage.chkVerticalWriting.Checked)
                {
                    formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = true;
                }
                else
                {
                    formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the vertical combo first, which OnAlignTextHorizontal_Change may disable again.
        /// Index 2 is always E_ALIGN_RIGHT; under TOP_WRITING_LIMIT index 1 becomes
        /// RIGHT_WRITING_LIMIT and index 0 LEFT_WRITING_LIMIT, otherwise they are center and left.
        /// Example: vertical TOP_WRITING_LIMIT and index 1 gives RIGHT_WRITING_LIMIT, and the
        /// vertical combo then ends up disabled.
        /// </summary>
        protected void SetAlignTextHorizontalCmbBX(int currentSelection)
        {
            formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = true;
            switch (currentSelection)
            {
                case 2:// Right
                    this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                    break;
                case 1:// Center
                    if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                    {
                        this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.RIGHT_WRITING_LIMIT;
                    }
                    else
                    {
                        this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
                    }
                    break;
                case 0://Left
                    if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.TOP_WRITING_LIMIT)
                    {
                        this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.LEFT_WRITING_LIMIT;
                    }
                    else
                    {
                        this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
                    }
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the style label and combo together.
        /// </summary>
        protected void EnableDisableStyleControl(bool status)
        {
            formatPropertiesTabPage.lblStyle.Enabled = status;
            formatPropertiesTabPage.StyleCmdEx.Enabled = status;
        }

        /// <summary>
        /// Shows or hides both magnification labels and both magnification combos as one group.
        /// </summary>
        protected void SetMagnificationControlVisibility(bool status)
        {
            formatPropertiesTabPage.lblMagnification.Visible = status;
            formatPropertiesTabPage.lblMagnificationH.Visible = status;
            formatPropertiesTabPage.magnificationHcmbBx.Visible = status;
            formatPropertiesTabPage.magnificationWcmbBx.Visible = status;

        }

        /// <summary>
        /// Acts only when isStrokeOrSevenSegmentIsSelected is set and the font combo has no
        /// selection (index -1); it toggles the SizeCmbEx pair, not the SizeIntegerInput used by
        /// SetSizeControlVisibility.
        /// </summary>
        protected void SetSizeControlsVIsibilityForGroupProperties(bool status)
        {
            if ((isStrokeOrSevenSegmentIsSelected) && formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1)
            {
                formatPropertiesTabPage.lblSize.Visible = status;
                formatPropertiesTabPage.SizeCmbEx.Visible = status;
            }
        }


        /// <summary>
        /// Applies only to group object properties: with no font selected, size, magnification and
        /// style are disabled; with a font selected, the size label (except for character input)
        /// and the magnification controls are enabled.
        /// </summary>
        protected void EnableDisableControlsForGroupProperties()
        {
            if (newPartLabelCDC.IsGroupObjectProperty)
            {
                if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == -1)
                {
                    DisableFormatTabControlsForGroupObjects();
                }
                else
                {
                    if (this.newPartLabelCDC.EntityType != eEntityType.EDT_M_OBJ_CHARACTER_INPUT)
                    {
                        formatPropertiesTabPage.lblSize.Enabled = true;
                    }
                    EnableDisableMagnificationControls(true);
                }
            }
        }

        /// <summary>
        /// For group object properties, sets the font and alignment controls from the three-state
        /// UseTextBrowser: checked locks the font and shows the TMC button, unchecked unlocks the
        /// font, and E_INVALID_CHECK locks font and both alignments.
        /// </summary>
        protected void MaskControlsForUseTextManagerForGroupObjects()
        {
            if (newPartLabelCDC.IsGroupObjectProperty)
            {
                if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = true;
                    formatPropertiesTabPage.lblFont.Enabled = false;
                    formatPropertiesTabPage.FontCmbBx.Enabled = false;
                    formatPropertiesTabPage.lblAligntextHorizontal.Enabled = true;
                    formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = true;
                    formatPropertiesTabPage.lblAligntextVertical.Enabled = true;
                }

                else if (newPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = false;
                    formatPropertiesTabPage.lblFont.Enabled = true;
                    formatPropertiesTabPage.FontCmbBx.Enabled = true;
                    formatPropertiesTabPage.lblAligntextHorizontal.Enabled = true;
                    formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = true;
                    formatPropertiesTabPage.lblAligntextVertical.Enabled = true;
                }

                else if (newPartLabelCDC.UseTextBrowser == eCheckState.E_INVALID_CHECK)
                {
                    formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = false;
                    formatPropertiesTabPage.lblFont.Enabled = false;
                    formatPropertiesTabPage.FontCmbBx.Enabled = false;
                    formatPropertiesTabPage.lblAligntextHorizontal.Enabled = false;
                    formatPropertiesTabPage.AlignTextHorizantalCmbX.Enabled = false;
                    formatPropertiesTabPage.lblAligntextVertical.Enabled = false;
                    // Only the E_INVALID_CHECK branch disables the vertical combo; the other two
                    // branches leave its current state.
                    formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;

                }

                // This check runs after the three-state branch, so it disables the vertical combo
                // whatever UseTextBrowser holds.
                if (isCenterLeftOrLeftRightIsSelected)
                {
                    formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disables size, magnification and style controls for group objects, leaving their values
        /// as they are.
        /// </summary>
        protected void DisableFormatTabControlsForGroupObjects()
        {
            formatPropertiesTabPage.SizeCmbEx.Enabled = false;
            formatPropertiesTabPage.lblSize.Enabled = false;
            EnableDisableMagnificationControls(false);
            formatPropertiesTabPage.StyleCmdEx.Enabled = false;
            formatPropertiesTabPage.lblStyle.Enabled = false;
        }

        /// <summary>
        /// Shows or hides the size label and input; without outline fonts it also loads the input
        /// from FontWidth, whether it is being shown or hidden.
        /// </summary>
        protected void SetSizeControlVisibility(bool status)
        {
            formatPropertiesTabPage.lblSize.Visible = status;
            formatPropertiesTabPage.SizeIntegerInput.Visible = status;

            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                if (newPartLabelCDC.FontWidth != 0)
                {
                    formatPropertiesTabPage.SizeIntegerInput.Value = newPartLabelCDC.FontWidth;
                }
                else
                {
                    // A FontWidth of 0 loads the value 8, then clears the text after the value is
                    // set.
                    formatPropertiesTabPage.SizeIntegerInput.Value = (8);
                    formatPropertiesTabPage.SizeIntegerInput.Text = null;
                }
            }
        }

        /// <summary>
        /// Toggles only the two specify-color radios and the device2 row; the device1 and device3
        /// controls keep their visibility.
        /// </summary>
        protected void SetChangeColorControlVisibility(bool status)
        {
            formatPropertiesTabPage.radSpecifyColor.Visible = status;
            formatPropertiesTabPage.radSpecifyColorByDevice.Visible = status;
            formatPropertiesTabPage.lblDevice2.Visible = status;
            formatPropertiesTabPage.txtdevice2.Visible = status;
            formatPropertiesTabPage.btnDevice2.Visible = status;
        }

        /// <summary>
        /// Turning scroll off resets the speed to 3, the same value stored in ONLY_VARIABLEMESSAGE
        /// mode. The speed and start-scroll controls are usable only with scroll, line and
        /// character spacing only without it, and turning scroll on sets line spacing to 0.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void OnScroll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                bool isChecked = (formatPropertiesTabPage.chkScroll.CheckState == CheckState.Checked) ? true : false;
                if (!isChecked)
                {
                    formatPropertiesTabPage.intIpSpeed1Fastest.Value = 3;
                }
                formatPropertiesTabPage.lblSpeed1Fastest.Enabled = isChecked;
                formatPropertiesTabPage.intIpSpeed1Fastest.Enabled = isChecked;
                // UpdateFormatTabDataInCDC reads this Enabled state to decide whether the
                // start-scroll box is stored or replaced by E_CHECKED.
                formatPropertiesTabPage.chkStartScroll.Enabled = isChecked;
                formatPropertiesTabPage.lblLineSpacing.Enabled = !(isChecked);
                formatPropertiesTabPage.lblCharacterSpacing.Enabled = !(isChecked);
                formatPropertiesTabPage.integerLineSpacing.Enabled = !(isChecked);
                if (isChecked)
                {
                    formatPropertiesTabPage.integerLineSpacing.Value = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Writes VerticalWriting to the CDC before the alignment reset, which reads it. With
        /// outline fonts, vertical writing shows the character-spacing label in place of the
        /// line-spacing label. Exceptions are logged and swallowed.
        /// </summary>
        protected void OnVerticalWriting_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.newPartLabelCDC.VerticalWriting = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkVerticalWriting);
                SetTextAlignOnVerticalWritingCheckedChanged();
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    if (formatPropertiesTabPage.chkVerticalWriting.CheckState == CheckState.Checked)
                    {
                        formatPropertiesTabPage.lblCharacterSpacing.Visible = true;
                        formatPropertiesTabPage.lblLineSpacing.Visible = false;
                    }
                    else
                    {
                        formatPropertiesTabPage.lblLineSpacing.Visible = true;
                        formatPropertiesTabPage.lblCharacterSpacing.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Turning vertical writing on resets alignment to center and UPPER_OF_CENTER, then reloads
        /// both combos and selects those values. The vertical combo stays enabled only while
        /// vertical writing is off and the horizontal value is not a writing limit.
        /// </summary>
        private void SetTextAlignOnVerticalWritingCheckedChanged()
        {
            if (newPartLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
            {
                newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
                newPartLabelCDC.TextAlignVertical = eTextAlign.UPPER_OF_CENTER;
                LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                LoadAligntextVerticalCbmBx(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
                SetAlignTextVerticalCmbBXSelection(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
                SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);

            }
            if (!formatPropertiesTabPage.chkVerticalWriting.Checked && (newPartLabelCDC.TextAlignHorizontal != eTextAlign.RIGHT_WRITING_LIMIT)
                && (newPartLabelCDC.TextAlignHorizontal != eTextAlign.LEFT_WRITING_LIMIT))
            {
                formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = true;
            }
            else
            {
                formatPropertiesTabPage.AlignTextVerticalCmbX.Enabled = false;
            }
        }

        public override void UpdateOptionTabDataInCDC()
        {
            base.UpdateOptionTabDataInCDC();
        }

        /// <summary>
        /// Runs the base layout first, then resizes the image type panel and enables the plate
        /// color controls only for TRANSPARENT_IMAGE. The cast throws an InvalidCastException if
        /// newPartLabelCDC is not a PartImageCDC.
        /// </summary>
        public override void ShowHideControls()
        {
            base.ShowHideControls();
            SetImageTypeGroupPanelProperties(false);
            //Color ( Image type combo box and the other view properties tab controls width-ve separation adjusted )
            viewPropertiesTabPage.ImagetypeGroupPanel.Size = new Size(296, 57);

            if (((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TRANSPARENT_IMAGE)
            {
                viewPropertiesTabPage.lblPlateColor.Enabled = true;
                viewPropertiesTabPage.plateColor.Enabled = true;
                viewPropertiesTabPage.customClrPkrPlateColor.Enabled = true;
            }
            else
            {
                viewPropertiesTabPage.lblPlateColor.Enabled = false;
                viewPropertiesTabPage.plateColor.Enabled = false;
                viewPropertiesTabPage.customClrPkrPlateColor.Enabled = false;
            }


        }
    }
}
