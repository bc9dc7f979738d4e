/*
 * Builds and shows a group properties dialog for several selected parts, then applies its View,
 * Format and Security tab values to each part in the selection, descending into nested groups.
 * InitDataDisplayGroupPropertyDialog creates the dialog, adds its tabs, wires OK and Cancel and
 * shows it modally. OnOkOfGroupPropertyDialog validates first and sets m_ValidateChild; only on
 * success does it walk the list through UpdateDataInComponetsForAllTabs and close the dialog. Most
 * Format controls left mixed (index -1, empty text, Indeterminate, MultiColor) are skipped, so
 * each part keeps its own value, while set controls are written to the part and often to
 * defaultPropertyCDC too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager.Fonts;
using System.Runtime.InteropServices;
using WindOINV3.Common.Factory;
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Used to handle data display details
    /// </summary>
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Update Format Tab Data In Component
        /// </summary>
        /// <param name="com">Component</param>
        /// <param name="commonPartCommonDataCDC">common part common data cdc</param>
        /// <param name="defaultPropertyCDC">default Property CDC</param>        
        protected void UpdateFormatTabDataInComponent(IComponent com, WindOINV3.CDC.PartCommonDataCDC commonPartCommonDataCDC,
                                                                      WindOINV3.CDC.PartCommonDataCDC defaultPropertyCDC)
        {
            // A FontIndex of -1 skips the whole font block, leaving each part's font as it was;
            // otherwise index and type are copied and IsWindowsFont is true only when the name
            // derived from the font type equals "Windows".
            if (commonPartCommonDataCDC.FontIndex != -1)
            {
                ((ShapeComponent)com).partDataCDC.FontIndex = commonPartCommonDataCDC.FontIndex;
                ((ShapeComponent)com).partDataCDC.FontType = commonPartCommonDataCDC.FontType;

                ((ShapeComponent)com).partDataCDC.FontName = Helper.GetFontNameByFontType(commonPartCommonDataCDC.FontType);
                ((ShapeComponent)com).partDataCDC.IsWindowsFont = (((ShapeComponent)com).partDataCDC.FontName == "Windows") ? true : false;
                // Records the shared font settings as defaults for the entity type held in
                // commonPartCommonDataCDC, not for the type of each part.
                WNVScreenEntityManager.Default.SetFontSettingsDefaultValueFromPartObjects(commonPartCommonDataCDC.EntityType, commonPartCommonDataCDC);
            }

            // SizeIntegerInput serves two roles: in outline font mode it sets OutlineFontSize
            // together with line spacing, otherwise it sets FontWidth next to the size index,
            // style and magnifications.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Empty text means no value was entered for the group, so the part's own size
                // stays.
                if (!string.IsNullOrEmpty(formatPropertiesTabPage.SizeIntegerInput.Text))
                {
                    ((ShapeComponent)com).partDataCDC.OutlineFontSize = (int)(Byte)formatPropertiesTabPage.SizeIntegerInput.Value;
                }

                if (!string.IsNullOrEmpty(formatPropertiesTabPage.integerLineSpacing.Text))
                {
                    ((ShapeComponent)com).partDataCDC.LineSpacing = formatPropertiesTabPage.integerLineSpacing.Value;
                }
            }
            else
            {
                // Only a chosen size index is applied, and it also becomes the default size index
                // for new parts.
                if (formatPropertiesTabPage.SizeCmbEx.SelectedIndex != -1)
                {
                    ((ShapeComponent)com).partDataCDC.FontSizeIndex = formatPropertiesTabPage.SizeCmbEx.SelectedIndex;
                    defaultPropertyCDC.FontSizeIndex = formatPropertiesTabPage.SizeCmbEx.SelectedIndex;
                }

                if (!string.IsNullOrEmpty(formatPropertiesTabPage.SizeIntegerInput.Text))
                {
                    ((ShapeComponent)com).partDataCDC.FontWidth = (Byte)formatPropertiesTabPage.SizeIntegerInput.Value;
                }

                // TextStyle is compared as an int against -1, the value used here for no common
                // style.
                if ((int)commonPartCommonDataCDC.TextStyle != -1)
                {
                    ((ShapeComponent)com).partDataCDC.TextStyle = commonPartCommonDataCDC.TextStyle;
                    defaultPropertyCDC.TextStyle = commonPartCommonDataCDC.TextStyle;
                }

                // GetMagnification is called once for the part and again for the defaults, reading
                // the same combo each time.
                if (formatPropertiesTabPage.magnificationWcmbBx.SelectedIndex != -1)
                {
                    ((ShapeComponent)com).partDataCDC.WidthMagnification = GetMagnification(formatPropertiesTabPage.magnificationWcmbBx);
                    defaultPropertyCDC.WidthMagnification = GetMagnification(formatPropertiesTabPage.magnificationWcmbBx);
                }

                if (formatPropertiesTabPage.magnificationHcmbBx.SelectedIndex != -1)
                {
                    ((ShapeComponent)com).partDataCDC.HeightMagnification = GetMagnification(formatPropertiesTabPage.magnificationHcmbBx);
                    defaultPropertyCDC.HeightMagnification = GetMagnification(formatPropertiesTabPage.magnificationHcmbBx);
                }
            }

            // SetAlignTextCmbBX must run first because the horizontal alignment is read back from
            // newPartLabelCDC after the call; vertical alignment is forced to center here and may
            // be replaced by the vertical combo further down.
            if (formatPropertiesTabPage.cmbAlignText.SelectedIndex != -1)
            {
                SetAlignTextCmbBX(formatPropertiesTabPage.cmbAlignText.SelectedIndex);
                ((ShapeComponent)com).partDataCDC.TextAlignHorizontal = newPartLabelCDC.TextAlignHorizontal;
                ((ShapeComponent)com).partDataCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            }

            // The part's numerical and character input format settings are held in a field while
            // the steps below edit it; they reach the part only when assigned back near the end of
            // the method.
            this.tempNumericalCharacterInputFormatPageStruct = ((PartCommonDataCDC)(((ShapeComponent)com).partDataCDC)).StNumericalCharacterInputFormatPageStruct;
            // Defaults come from the global NumericalInputCDC default container and are later
            // stored into defaultPropertyCDC, not back into that container.
            WindOINV3.CDC.PartCommonDataCDC.NumericalCharacterInputFormatPageStruct defaultNumericalCharacterInputFormatPageStruct = WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.NumericalInputCDC.StNumericalCharacterInputFormatPageStruct;
            // MultiColor marks parts with differing colors; only a real color overwrites both
            // display mode colors.
            if (formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor != CustomColorPicker.MultiColor)
            {
                this.tempNumericalCharacterInputFormatPageStruct.clrDisplayMode = formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor;
                defaultNumericalCharacterInputFormatPageStruct.clrDisplayMode = formatPropertiesTabPage.clrPcrDisplayMode.SelectedColor;
            }

            if (formatPropertiesTabPage.clrPcrEntryMode.SelectedColor != CustomColorPicker.MultiColor)
            {
                this.tempNumericalCharacterInputFormatPageStruct.clrEntryMode = formatPropertiesTabPage.clrPcrEntryMode.SelectedColor;
                defaultNumericalCharacterInputFormatPageStruct.clrEntryMode = formatPropertiesTabPage.clrPcrEntryMode.SelectedColor;
            }

            // Indeterminate means the parts differ, so the reverse flag is left as each part has
            // it.
            if (formatPropertiesTabPage.chkReverse.CheckState != CheckState.Indeterminate)
            {
                this.tempNumericalCharacterInputFormatPageStruct.eReverse = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkReverse);
                defaultNumericalCharacterInputFormatPageStruct.eReverse = this.tempNumericalCharacterInputFormatPageStruct.eReverse;
            }

            // The horizontal combo is used only while visible; when it is, its value replaces the
            // alignment set from cmbAlignText above.
            if (formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible == true)
            {
                if (formatPropertiesTabPage.AlignTextHorizantalCmbX.SelectedIndex != -1)
                {
                    SetAlignTextHorizontalCmbBX(formatPropertiesTabPage.AlignTextHorizantalCmbX.SelectedIndex);
                    ((ShapeComponent)com).partDataCDC.TextAlignHorizontal = newPartLabelCDC.TextAlignHorizontal;
                    defaultPropertyCDC.TextAlignHorizontal = newPartLabelCDC.TextAlignHorizontal;
                }
            }

            // A selected vertical alignment overrides the center alignment forced by the
            // cmbAlignText block.
            if (formatPropertiesTabPage.AlignTextVerticalCmbX.SelectedIndex != -1)
            {
                SetAlignTextVerticalCmbBX(formatPropertiesTabPage.AlignTextVerticalCmbX.SelectedIndex);
                ((ShapeComponent)com).partDataCDC.TextAlignVertical = newPartLabelCDC.TextAlignVertical;
                defaultPropertyCDC.TextAlignVertical = newPartLabelCDC.TextAlignVertical;
            }

            if (formatPropertiesTabPage.chkVerticalWriting.CheckState != CheckState.Indeterminate)
            {
                ((ShapeComponent)com).partDataCDC.VerticalWriting = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkVerticalWriting);
                defaultPropertyCDC.VerticalWriting = ((ShapeComponent)com).partDataCDC.VerticalWriting;
            }

            // ONLabelColor exists on PartLabelCDC, so the cast throws InvalidCastException for a
            // part whose data is of another type.
            Color textColor = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;
            if (textColor != CustomColorPicker.MultiColor)
            {
                ((PartLabelCDC)((ShapeComponent)com).partDataCDC).ONLabelColor = textColor;
                defaultPropertyCDC.ONLabelColor = textColor;
            }

            // The password display flag comes from a different checkbox per component type; the
            // ComponentType match is an exact string comparison.
            if (com.ComponentType == "NUMERICALINPUT" && formatPropertiesTabPage.chkDisplayNumericValue.CheckState != CheckState.Indeterminate)
            {
                this.tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkDisplayNumericValue);
            }

            if (com.ComponentType == "CHARACTERINPUT" && formatPropertiesTabPage.chkDisplayCharactervalue.CheckState != CheckState.Indeterminate)
            {
                this.tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkDisplayCharactervalue);
            }

            // Text ID usage counts are updated before WithUnit is overwritten, because
            // CheckTextManagerTextIdForGroupProperties compares the part's current WithUnit with
            // newPartLabelCDC's; an empty ID box passes the part's existing UnitTextID so the ID
            // itself stays the same.
            if (formatPropertiesTabPage.chkWithUnit.CheckState != CheckState.Indeterminate)
            {
                if (string.IsNullOrEmpty(formatPropertiesTabPage.TextIdIntegerInput.Text))
                {
                    CheckTextManagerTextIdForGroupProperties(((ShapeComponent)com).partDataCDC, newPartLabelCDC, (int)((ShapeComponent)com).partDataCDC.UnitTextID);
                }
                else
                {
                    CheckTextManagerTextIdForGroupProperties(((ShapeComponent)com).partDataCDC, newPartLabelCDC, Convert.ToInt32(formatPropertiesTabPage.TextIdIntegerInput.Value));
                }

                ((ShapeComponent)com).partDataCDC.WithUnit = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkWithUnit);
            }

            // The new unit text ID is stored only after the usage counts above have seen the old
            // one.
            if (!string.IsNullOrEmpty(formatPropertiesTabPage.TextIdIntegerInput.Text))
            {
                ((ShapeComponent)com).partDataCDC.UnitTextID = (UInt64)formatPropertiesTabPage.TextIdIntegerInput.Value;
            }

            // Windows OFF font settings are copied only for text push buttons and message
            // displays, field by field, each only when set in newPartLabelCDC (non-empty text,
            // CodePage not -1).
            if (((ShapeComponent)com).partDataCDC.EntityType == eEntityType.eEntityType_TEXTPUSHBUTTON || ((ShapeComponent)com).partDataCDC.EntityType == eEntityType.E_MESSAGEDISPLAY)
            {
                if (!string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.FaceName))
                {
                    ((ShapeComponent)com).partDataCDC.WinFontOFFCDC.FaceName = newPartLabelCDC.WinFontOFFCDC.FaceName;
                }

                if (!string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.Size))
                {
                    ((ShapeComponent)com).partDataCDC.WinFontOFFCDC.Size = newPartLabelCDC.WinFontOFFCDC.Size;
                }

                if (newPartLabelCDC.WinFontOFFCDC.CodePage != -1)
                {
                    ((ShapeComponent)com).partDataCDC.WinFontOFFCDC.CodePage = newPartLabelCDC.WinFontOFFCDC.CodePage;
                }

                if (!string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.StyleName))
                {
                    ((ShapeComponent)com).partDataCDC.WinFontOFFCDC.StyleName = newPartLabelCDC.WinFontOFFCDC.StyleName;
                }

                // The LOGFONT is rebuilt only when the part uses a Windows font and all four OFF
                // font fields are set, so a partly set font never replaces it.
                if (((ShapeComponent)com).partDataCDC.IsWindowsFont &&
               !string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.FaceName) &&
               !string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.Size) &&
               newPartLabelCDC.WinFontOFFCDC.CodePage != -1 &&
               !string.IsNullOrEmpty(newPartLabelCDC.WinFontOFFCDC.StyleName))
                {
                    ((ShapeComponent)com).partDataCDC.WinFontOFFCDC.WinLogFont = Helper.GetCurrentSelectedFontSettings(newPartLabelCDC.WinFontOFFCDC.WinLogFont);
                }
            }

            // The font-change flag and trigger device go into the held format settings, not
            // directly onto the part.
            if (formatPropertiesTabPage.chkChangeFontWith.CheckState != CheckState.Indeterminate)
            {
                this.tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkChangeFontWith);
            }

            if (!string.IsNullOrEmpty(formatPropertiesTabPage.txtTriggerDevice.Text))
            {
                this.tempNumericalCharacterInputFormatPageStruct.sTriggerDevice = formatPropertiesTabPage.txtTriggerDevice.Text;
            }

            if (formatPropertiesTabPage.chkAligntextWithMessage.CheckState != CheckState.Indeterminate)
            {
                ((PartCommonDataCDC)((ShapeComponent)com).partDataCDC).AlignTextDependingOnLengthOfVariableMessage = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkAligntextWithMessage);

            }

            if (formatPropertiesTabPage.chkScroll.CheckState != CheckState.Indeterminate)
            {
                ((ShapeComponent)com).partDataCDC.Scroll = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkScroll);
            }

            // The scroll speed input is cast to Byte before storing.
            if (!string.IsNullOrEmpty(formatPropertiesTabPage.intIpSpeed1Fastest.Text))
            {
                ((ShapeComponent)com).partDataCDC.ScrollSpeed = (Byte)formatPropertiesTabPage.intIpSpeed1Fastest.Value;
            }

            // Writes the collected defaults to defaultPropertyCDC and the held format settings
            // back to the part; edits to the held settings after this line would not reach the
            // part.
            defaultPropertyCDC.StNumericalCharacterInputFormatPageStruct = defaultNumericalCharacterInputFormatPageStruct;
            ((PartCommonDataCDC)((ShapeComponent)com).partDataCDC).StNumericalCharacterInputFormatPageStruct = this.tempNumericalCharacterInputFormatPageStruct;

            if (formatPropertiesTabPage.chkStartScroll.CheckState != CheckState.Indeterminate)
            {
                // A disabled StartScroll checkbox forces the part to checked rather than using the
                // checkbox state.
                if (formatPropertiesTabPage.chkStartScroll.Enabled)
                {
                    ((ShapeComponent)com).partDataCDC.StartScroll = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkStartScroll);
                }
                else
                {
                    ((ShapeComponent)com).partDataCDC.StartScroll = eCheckState.E_CHECKED;
                }
            }
        }

        /// <summary>
        /// Keeps the text ID usage dictionary in step with the unit text setting by comparing the
        /// part's old WithUnit with the new one: both checked with a different ID records a change
        /// (new, old), e.g. old 5 and textID 7 gives (7, 5, Changed); turning it on increments
        /// textID; turning it off decrements textID; any other pair makes no call.
        /// </summary>
        private void CheckTextManagerTextIdForGroupProperties(WindOINV3.CDC.PartDataCDC OldpartDataCDC, WindOINV3.CDC.PartLabelCDC newPartLabelCDC, int textID)
        {
            if (OldpartDataCDC.WithUnit == eCheckState.E_CHECKED && newPartLabelCDC.WithUnit == eCheckState.E_CHECKED)
            {
                // The stored UInt64 ID is widened to long for the comparison and narrowed to int
                // when passed to the dictionary.
                if ((long)OldpartDataCDC.UnitTextID != textID)
                {
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textID, (int)OldpartDataCDC.UnitTextID, UsedIDCntFlg.eUsedIDCNTFlg_Changed);
                }
            }
            else if (newPartLabelCDC.WithUnit == eCheckState.E_CHECKED && OldpartDataCDC.WithUnit == eCheckState.E_UNCHECKED)
            {
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(textID, 0, UsedIDCntFlg.Increment);
            }
            else if (newPartLabelCDC.WithUnit == eCheckState.E_UNCHECKED && OldpartDataCDC.WithUnit == eCheckState.E_CHECKED)
            {
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
            }
        }

        /// <summary>
        /// update Data In Components for All tabs
        /// </summary>
        /// <param name="componentList">list Of Component </param>
        /// <param name="defaultPropertyCDC">default Property CDC</param>
        /// <param name="commonPartCommonDataCDC">common Part Common Data CDC</param>
        protected void UpdateDataInComponetsForAllTabs(List<IComponent> componentList, WindOINV3.CDC.PartCommonDataCDC defaultPropertyCDC,
                                                                                       WindOINV3.CDC.PartCommonDataCDC commonPartCommonDataCDC)
        {
            // Groups are recursed into with the same arguments and flagged as OK-clicked, so parts
            // at any depth receive the same values.
            foreach (IComponent com in componentList)
            {
                if (com is GroupComponent)
                {
                    ((GroupComponent)com).partDataCDC.IsOkButtonClickedOnDialog = true;
                    UpdateDataInComponetsForAllTabs(((GroupComponent)com).ComponentList, defaultPropertyCDC, commonPartCommonDataCDC);
                }
                else
                {
                    // A copy of the part's label data is taken before any tab updates, so
                    // SetImageProperties receives both the old and the updated state; the cast
                    // requires the part data to be a PartLabelCDC.
                    WindOINV3.CDC.PartLabelCDC newLabelCDC = new WindOINV3.CDC.PartLabelCDC((WindOINV3.CDC.PartLabelCDC)((ShapeComponent)com).partDataCDC);

                    // View, Format and Security updates run in this order for each part, each
                    // reading the dialog's controls directly.
                    UpdateViewTabDataInComponent(com, defaultPropertyCDC);

                    UpdateFormatTabDataInComponent(com, commonPartCommonDataCDC, defaultPropertyCDC);

                    UpdateSecurityTabDataInComponent(((ShapeComponent)com).partDataCDC, IsShowInputColumn);

                    WNVScreenEntityManager.Default.SetImageProperties(newLabelCDC, (WindOINV3.CDC.PartLabelCDC)((ShapeComponent)com).partDataCDC);
                    ((ShapeComponent)com).partDataCDC.IsOkButtonClickedOnDialog = true;
                }
            }

        }

        /// <summary>
        /// OnOk Of Group Property Dialog
        /// </summary>
        /// <param name="componentList">list Of components</param>
        /// <param name="defaultPropertyCDC">default Property CDC</param>
        /// <param name="commonPartCommonDataCDC">common Part Common Data CDC</param>
        protected void OnOkOfGroupPropertyDialog(List<IComponent> componentList, WindOINV3.CDC.PartCommonDataCDC defaultPropertyCDC,
                                                                                   WindOINV3.CDC.PartCommonDataCDC commonPartCommonDataCDC)
        {
            // m_ValidateChild is reset on each OK and is the result callers can read; it stays
            // true unless a check below fails.
            m_ValidateChild = true;

            // Picture selections are checked only when an image type is set and the picture option
            // is chosen; a failure returns before any part is changed and leaves the dialog open.
            if (newPartLabelCDC.ImageType != eImageType.E_NO_IMAGE)
            {
                if (viewPropertiesTabPage.rdoPicture.Checked)
                {
                    if (!ValidateOnOffPictureSelection())
                    {
                        m_ValidateChild = false;
                        return;
                    }
                }
            }

            // Line spacing is checked only for the two alarm history entity types, and only if the
            // picture check passed.
            if (newPartLabelCDC.EntityType == eEntityType.eEntityType_ALARMHISTORYONLY ||
                newPartLabelCDC.EntityType == eEntityType.eEntityType_PROCESSALARMHISTORYONLY)
            {
                if (m_ValidateChild)
                {
                    m_ValidateChild = VerifyLineSpacingValue();
                }
            }

            if (m_ValidateChild)
            {
                UpdateDataInComponetsForAllTabs(componentList, defaultPropertyCDC, commonPartCommonDataCDC);

                // UpdatePartList runs after all parts are updated and only when the image type is
                // a picture.
                if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                {
                    UpdatePartList();
                }

                // The dialog closes only on success, which ends the modal ShowDialog call in
                // InitDataDisplayGroupPropertyDialog.
                partObjectPropertiesDialog.Close();
            }
        }

        /// <summary>
        /// Verify or Check Line Spacing Value
        /// </summary>
        protected override bool VerifyLineSpacingValue()
        {
            bool isAllDataValid = true;
            // Passes the outline font mode, size, font index, line spacing and whether vertical
            // writing is on to the shared helper; on failure the Format tab is selected and the
            // spacing box focused so the user lands on the bad value.
            if (!Helper.VerifyLineSpacingValue(
                CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(),
                formatPropertiesTabPage.SizeIntegerInput.Value,
                formatPropertiesTabPage.FontCmbBx.SelectedIndex,
                formatPropertiesTabPage.integerLineSpacing.Value,
                newPartLabelCDC.VerticalWriting == eCheckState.E_CHECKED,
                WNV4OutlineFont.GetOutlineTextSize))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;

                formatPropertiesTabPage.integerLineSpacing.Focus();
                isAllDataValid = false;
            }

            return isAllDataValid;
        }

        protected bool VerifyLineSpacingValueForDataDisplays()
        {
            bool isAllDataValid = true;

            // Same check as VerifyLineSpacingValue but vertical writing is always passed as false.
            if (!Helper.VerifyLineSpacingValue(
                CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(),
                formatPropertiesTabPage.SizeIntegerInput.Value,
                formatPropertiesTabPage.FontCmbBx.SelectedIndex,
                formatPropertiesTabPage.integerLineSpacing.Value,
                false,
                WNV4OutlineFont.GetOutlineTextSize))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;

                formatPropertiesTabPage.integerLineSpacing.Focus();
                isAllDataValid = false;
            }

            return isAllDataValid;
        }

        protected bool VerifyMaxNumOfLinesValueForDataDisplays(int maxNumOfLinesValue)
        {
            bool isAllDataValid = true;

            bool isOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();

            // On failure the field focused depends on the font mode: the size input for outline
            // fonts, otherwise the height magnification combo, each shown on the Format tab.
            if (!Helper.VerifyMaxNumOfLinesValue(isOutlineFontEnabled, maxNumOfLinesValue))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                if (isOutlineFontEnabled)
                {
                    formatPropertiesTabPage.SizeIntegerInput.Focus();
                }
                else
                {
                    formatPropertiesTabPage.magnificationHcmbBx.Focus();
                }

                isAllDataValid = false;
            }

            return isAllDataValid;
        }

        /// <summary>
        /// Intialize data Display Group Property Dialog
        /// </summary>
        protected void InitDataDisplayGroupPropertyDialog(string dialogTitleString)
        {
            // The factory's DialogType must be set before CreateDialog, and the result is cast to
            // PartObjectPropertiesDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (WindOINV3.DialogManager.PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = viewTabTitleString;
            // The group box Tag holds a text resource key and is set before
            // MultiLanguage.UpdateStrings runs below on the whole dialog.
            viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50";
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);

            // Display data for the selected parts is gathered before the View and Format tabs are
            // initialized.
            UpdateDisplayObjectCDC(this.componentList);
            InitViewTab();
            // Flange controls are adjusted only when neither the picture nor the none option is
            // chosen.
            if (!(viewPropertiesTabPage.rdoPicture.Checked) && !(viewPropertiesTabPage.rdoNone.Checked))
            {
                ShowHideFlangeControlData();
            }

            // The Format tab is added at index 1, after the View tab.
            AddFormatTabToPropertiesDlg(1);
            InitFormatTab();

            // The Security tab is added only when security functions are in use.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                AddSecurityTabToPropertiesDlg();
            }

            SubscribeEvents();

            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            partObjectPropertiesDialog.btnPreview.Visible = false;

            // OK and Cancel are shifted 85 pixels right after the Advanced/Basic and Preview
            // buttons are hidden.
            partObjectPropertiesDialog.btnOk.Location = new Point(partObjectPropertiesDialog.btnOk.Location.X + 85, partObjectPropertiesDialog.btnOk.Location.Y);
            partObjectPropertiesDialog.btnCancel.Location = new Point(partObjectPropertiesDialog.btnCancel.Location.X + 85, partObjectPropertiesDialog.btnCancel.Location.Y);

            // The pattern picker is told the type of the grouped parts before the dialog opens.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = WNVScreenEntityManager.Default.GetGroupedComponentsType(componentList);
            // ShowDialog blocks until the dialog is closed, either by OK after validation or by
            // Cancel.
            partObjectPropertiesDialog.ShowDialog();
        }

        private void SubscribeEvents()
        {
            // Handlers are attached once per dialog built here; the base BtnOk_Click does nothing,
            // so OK has no effect unless a derived class overrides it.
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
        }

        protected virtual void BtnOk_Click(object sender, EventArgs e)
        {
            // Returns without action; derived handlers supply the OK behaviour.
            return;
        }
    }
}
