/*
 * Folds the Format-tab settings of several selected data display entities into one common settings
 * object, so the dialog can show a value where all entities agree and a mixed marker where they
 * differ. UpdateDisplayObjectCDCForFormatTab is called once per entity with the shared common
 * object and that entity's own object, and a property that differs is overwritten with its marker
 * (-1, 0, -128, 32001, an empty string, E_DIMMED_CHECKED or CustomColorPicker.MultiColor), which
 * later calls keep. Colour, reverse and keypad settings are merged into the
 * tempNumericalCharacterInputFormatPageStruct field rather than the common object. Three boolean
 * fields are only ever set to true here, when an entity uses particular fonts, alignments or
 * keypad locations. EnableDisableMagnificationControls switches the magnification labels and combo
 * boxes on the format tab page together.
 */
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class is responsible for handling events specific to Data Display properties dialog
    /// </summary>
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// This method is used in apply changes function to update common CDC for each screen entity. Data Display entities specific method.
        /// </summary>
        /// <param name="commonPartCommonDataCDC"></param>
        /// <param name="individualPartCommonDataCDC"></param>
        protected void UpdateDisplayObjectCDCForFormatTab(PartCommonDataCDC commonPartCommonDataCDC, PartCommonDataCDC individualPartCommonDataCDC)
        {
            // Every block follows one rule. The common value survives only while it equals this
            // entity's value. If they differ, or the common value already holds the marker, it is
            // set to the marker, so a mixed result sticks for all later calls. For FontIndex,
            // common 3 with entity 3 stays 3. A later entity with 5 makes it -1, and a further
            // entity with 3 leaves it -1 because the second clause matches. The explicit
            // PartDataCDC casts throw InvalidCastException if either object is not of that type at
            // runtime.
            if (((PartDataCDC)commonPartCommonDataCDC).FontIndex != ((PartDataCDC)individualPartCommonDataCDC).FontIndex && ((PartDataCDC)commonPartCommonDataCDC).FontIndex != -1 ||
                ((PartDataCDC)commonPartCommonDataCDC).FontIndex == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).FontIndex = -1;
            }
            // The font name comes from this entity's own FontIndex, not the merged one, so the
            // check still works after the common index has become -1; setFontNameFromFontIndex is
            // called up to twice with the same index.
            if (setFontNameFromFontIndex(((PartDataCDC)individualPartCommonDataCDC).FontIndex) == "Stroke" || setFontNameFromFontIndex(((PartDataCDC)individualPartCommonDataCDC).FontIndex) == "7-Segment")
            {
                // The flag is set to true but never cleared in this method, so over a series of
                // calls it means at least one entity matched; it keeps a true value from any
                // earlier run unless it is reset before the first call.
                isStrokeOrSevenSegmentIsSelected = true;
            }
            // FontSizeIndex uses -1 as its marker, the same as FontIndex.
            if (((PartDataCDC)commonPartCommonDataCDC).FontSizeIndex != ((PartDataCDC)individualPartCommonDataCDC).FontSizeIndex && ((PartDataCDC)commonPartCommonDataCDC).FontSizeIndex != -1 ||
                ((PartDataCDC)commonPartCommonDataCDC).FontSizeIndex == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).FontSizeIndex = -1;
            }
            // FontWidth uses 0 as its marker instead of -1, so an entity whose width is 0 gives
            // the same result as a mismatch.
            if (((PartDataCDC)commonPartCommonDataCDC).FontWidth != ((PartDataCDC)individualPartCommonDataCDC).FontWidth && ((PartDataCDC)commonPartCommonDataCDC).FontWidth != 0 ||
                ((PartDataCDC)commonPartCommonDataCDC).FontWidth == 0)
            {
                ((PartDataCDC)commonPartCommonDataCDC).FontWidth = 0;
            }
            // OutlineFontSize is merged with -1 as its marker.
            if (((PartDataCDC)commonPartCommonDataCDC).OutlineFontSize != ((PartDataCDC)individualPartCommonDataCDC).OutlineFontSize && ((PartDataCDC)commonPartCommonDataCDC).OutlineFontSize != -1 ||
                ((PartDataCDC)commonPartCommonDataCDC).OutlineFontSize == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).OutlineFontSize = -1;
            }
            // LineSpacing uses -128 as its marker.
            if (((PartDataCDC)commonPartCommonDataCDC).LineSpacing != ((PartDataCDC)individualPartCommonDataCDC).LineSpacing && ((PartDataCDC)commonPartCommonDataCDC).LineSpacing != -128 ||
                ((PartDataCDC)commonPartCommonDataCDC).LineSpacing == -128)
            {
                ((PartDataCDC)commonPartCommonDataCDC).LineSpacing = -128;
            }
            // The enum is cast to int to compare against -1, which is written back as
            // (eTextStyle)(-1) because no named member is used for the marker.
            if ((((PartDataCDC)commonPartCommonDataCDC).TextStyle != ((PartDataCDC)individualPartCommonDataCDC).TextStyle && (int)((PartDataCDC)commonPartCommonDataCDC).TextStyle != -1) ||
                (int)((PartDataCDC)commonPartCommonDataCDC).TextStyle == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).TextStyle = (eTextStyle)(-1);
            }
            // Width and height magnification are merged independently, so one can hold a shared
            // value while the other is marked mixed.
            if (((PartDataCDC)commonPartCommonDataCDC).WidthMagnification != ((PartDataCDC)individualPartCommonDataCDC).WidthMagnification && ((PartDataCDC)commonPartCommonDataCDC).WidthMagnification != (eMagnification)(-1) ||
                ((PartDataCDC)commonPartCommonDataCDC).WidthMagnification == (eMagnification)(-1))
            {
                ((PartDataCDC)commonPartCommonDataCDC).WidthMagnification = (eMagnification)(-1);
            }
            if (((PartDataCDC)commonPartCommonDataCDC).HeightMagnification != ((PartDataCDC)individualPartCommonDataCDC).HeightMagnification && ((PartDataCDC)commonPartCommonDataCDC).HeightMagnification != (eMagnification)(-1) ||
                ((PartDataCDC)commonPartCommonDataCDC).HeightMagnification == (eMagnification)(-1))
            {
                ((PartDataCDC)commonPartCommonDataCDC).HeightMagnification = (eMagnification)(-1);
            }
            // The display-mode colour is merged into the
            // tempNumericalCharacterInputFormatPageStruct field against the entity's
            // StNumericalCharacterInputFormatPageStruct. There is no not-already-marker clause,
            // but the effect is the same: any mismatch, or an existing MultiColor, gives
            // MultiColor.
            if (tempNumericalCharacterInputFormatPageStruct.clrDisplayMode != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.clrDisplayMode ||
                tempNumericalCharacterInputFormatPageStruct.clrDisplayMode == CustomColorPicker.MultiColor)
            {
                tempNumericalCharacterInputFormatPageStruct.clrDisplayMode = CustomColorPicker.MultiColor;
            }
            // The entry-mode colour follows the same rule as the display-mode colour, in the same
            // temp struct.
            if (tempNumericalCharacterInputFormatPageStruct.clrEntryMode != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.clrEntryMode ||
                tempNumericalCharacterInputFormatPageStruct.clrEntryMode == CustomColorPicker.MultiColor)
            {
                tempNumericalCharacterInputFormatPageStruct.clrEntryMode = CustomColorPicker.MultiColor;
            }
            // eReverse is merged in the temp struct with E_DIMMED_CHECKED as the mixed state of
            // the check box.
            if ((tempNumericalCharacterInputFormatPageStruct.eReverse != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.eReverse && tempNumericalCharacterInputFormatPageStruct.eReverse != eCheckState.E_DIMMED_CHECKED) ||
                tempNumericalCharacterInputFormatPageStruct.eReverse == eCheckState.E_DIMMED_CHECKED)
            {
                tempNumericalCharacterInputFormatPageStruct.eReverse = eCheckState.E_DIMMED_CHECKED;
            }
            if (((PartDataCDC)commonPartCommonDataCDC).TextAlignHorizontal != ((PartDataCDC)individualPartCommonDataCDC).TextAlignHorizontal && (int)((PartDataCDC)commonPartCommonDataCDC).TextAlignHorizontal != -1 ||
                (int)((PartDataCDC)commonPartCommonDataCDC).TextAlignHorizontal == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).TextAlignHorizontal = (eTextAlign)(-1);
            }
            // As with the font flag, this tests the entity's own horizontal alignment, so it is
            // set when any entity uses E_ALIGN_CENTER_LEFT or E_ALIGN_LEFT, whatever the merged
            // value is.
            if (((PartDataCDC)individualPartCommonDataCDC).TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT || ((PartDataCDC)individualPartCommonDataCDC).TextAlignHorizontal == eTextAlign.E_ALIGN_LEFT)
            {
                isCenterLeftOrLeftRightIsSelected = true;
            }
            // Vertical alignment shares the eTextAlign type and its -1 marker with horizontal
            // alignment.
            if (((PartDataCDC)commonPartCommonDataCDC).TextAlignVertical != ((PartDataCDC)individualPartCommonDataCDC).TextAlignVertical && (int)((PartDataCDC)commonPartCommonDataCDC).TextAlignVertical != -1 ||
                (int)((PartDataCDC)commonPartCommonDataCDC).TextAlignVertical == -1)
            {
                ((PartDataCDC)commonPartCommonDataCDC).TextAlignVertical = (eTextAlign)(-1);
            }
            // VerticalWriting is a check state, so its mixed marker is E_DIMMED_CHECKED.
            if ((((PartDataCDC)commonPartCommonDataCDC).VerticalWriting != ((PartDataCDC)individualPartCommonDataCDC).VerticalWriting && ((PartDataCDC)commonPartCommonDataCDC).VerticalWriting != eCheckState.E_DIMMED_CHECKED) ||
                 ((PartDataCDC)commonPartCommonDataCDC).VerticalWriting == eCheckState.E_DIMMED_CHECKED)
            {
                ((PartDataCDC)commonPartCommonDataCDC).VerticalWriting = eCheckState.E_DIMMED_CHECKED;
            }
            // ONLabelColor needs a PartLabelCDC cast. This runs for every entity type, so both
            // objects must be PartLabelCDC at runtime or the cast throws.
            if (((PartLabelCDC)commonPartCommonDataCDC).ONLabelColor != ((PartLabelCDC)individualPartCommonDataCDC).ONLabelColor ||
                ((PartLabelCDC)commonPartCommonDataCDC).ONLabelColor == CustomColorPicker.MultiColor)
            {
                ((PartLabelCDC)commonPartCommonDataCDC).ONLabelColor = CustomColorPicker.MultiColor;
            }
            // The branch is chosen from the common object's EntityType; the individual object's
            // type is not checked here or in the later type branches.
            if (((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_TEXT_MESSAGE ||
                 ((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_VARI_TEXT_MESSAGE)
            {
                // UseTextBrowser is merged only for the two text message types. For any other type
                // it is left untouched.
                if ((((PartDataCDC)commonPartCommonDataCDC).UseTextBrowser != ((PartDataCDC)individualPartCommonDataCDC).UseTextBrowser &&
                 ((PartDataCDC)commonPartCommonDataCDC).UseTextBrowser != eCheckState.E_DIMMED_CHECKED) ||
                     ((PartDataCDC)commonPartCommonDataCDC).UseTextBrowser == eCheckState.E_DIMMED_CHECKED)
                {
                    ((PartDataCDC)commonPartCommonDataCDC).UseTextBrowser = eCheckState.E_DIMMED_CHECKED;
                }
            }
            // Keypad-related settings are merged only for numeric and character inputs.
            if (((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_NUMERIC_INPUT ||
                 ((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_CHARACTER_INPUT)
            {
                // This reads the entity's own keypad location, so isCurrentScreenSelected becomes
                // true if any such entity uses eKeyPadLocationType.Screen.
                if (individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.Screen)
                {
                    isCurrentScreenSelected = true;
                }
                if (((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_NUMERIC_INPUT)
                {
                    // This is reached only for PT_NUMERIC_INPUT, so the casts to NumericalInputCDC
                    // apply only to numeric inputs; KPDDisplayMode uses -1 as its marker like the
                    // other enum properties.
                    if (((NumericalInputCDC)(object)commonPartCommonDataCDC).KPDDisplayMode != ((NumericalInputCDC)(object)individualPartCommonDataCDC).KPDDisplayMode &&
                      (int)((NumericalInputCDC)(object)commonPartCommonDataCDC).KPDDisplayMode != -1 ||
                          (int)((NumericalInputCDC)(object)commonPartCommonDataCDC).KPDDisplayMode == -1)
                    {
                        ((NumericalInputCDC)(object)commonPartCommonDataCDC).KPDDisplayMode = (eKPDDisplayMode)(-1);
                    }
                }
                // The password display check state is merged in the temp struct, not in the common
                // object.
                if ((tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd &&
                    tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd != eCheckState.E_DIMMED_CHECKED) ||
                    tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd == eCheckState.E_DIMMED_CHECKED)
                {
                    tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = eCheckState.E_DIMMED_CHECKED;
                }
                // The change-font-with-device check state is merged in the temp struct by the same
                // rule.
                if ((tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice &&
                    tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice != eCheckState.E_DIMMED_CHECKED) ||
                    tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice == eCheckState.E_DIMMED_CHECKED)
                {
                    tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice = eCheckState.E_DIMMED_CHECKED;
                }
                // String != compares contents. The empty string doubles as the mixed marker, so a
                // mixed result cannot be told apart from trigger devices that are all empty.
                if ((tempNumericalCharacterInputFormatPageStruct.sTriggerDevice != individualPartCommonDataCDC.StNumericalCharacterInputFormatPageStruct.sTriggerDevice &&
                    tempNumericalCharacterInputFormatPageStruct.sTriggerDevice != string.Empty) ||
                    tempNumericalCharacterInputFormatPageStruct.sTriggerDevice == string.Empty)
                {
                    tempNumericalCharacterInputFormatPageStruct.sTriggerDevice = string.Empty;
                }
            }
            // WithUnit is merged for every entity type, not only inputs.
            if ((((PartDataCDC)commonPartCommonDataCDC).WithUnit != ((PartDataCDC)individualPartCommonDataCDC).WithUnit &&
               ((PartDataCDC)commonPartCommonDataCDC).WithUnit != eCheckState.E_DIMMED_CHECKED) ||
                ((PartDataCDC)commonPartCommonDataCDC).WithUnit == eCheckState.E_DIMMED_CHECKED)
            {
                ((PartDataCDC)commonPartCommonDataCDC).WithUnit = eCheckState.E_DIMMED_CHECKED;
            }
            // UnitTextID follows the same rule, with 32001 as its marker.
            if (((PartDataCDC)commonPartCommonDataCDC).UnitTextID != ((PartDataCDC)individualPartCommonDataCDC).UnitTextID && ((PartDataCDC)commonPartCommonDataCDC).UnitTextID != 32001 ||
                ((PartDataCDC)commonPartCommonDataCDC).UnitTextID == 32001)
            {
                ((PartDataCDC)commonPartCommonDataCDC).UnitTextID = 32001; //default value
            }

            // The OFF-state Windows font (WinFontOFFCDC) is merged only for numeric inputs and
            // date/time entities.
            if (((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_NUMERIC_INPUT ||
                 ((ScreenEntityCDC)commonPartCommonDataCDC).EntityType == eEntityType.PT_DATE_TIME)
            {
                // IsNullOrEmpty also matches null, so a null common face name is replaced with
                // string.Empty.
                if (((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.FaceName != ((PartDataCDC)individualPartCommonDataCDC).WinFontOFFCDC.FaceName &&
                    !string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.FaceName) || string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.FaceName))
                {
                    ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.FaceName = string.Empty;
                }
                // Size is compared as a string and uses the empty string as its marker, like
                // FaceName.
                if (((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.Size != ((PartDataCDC)individualPartCommonDataCDC).WinFontOFFCDC.Size &&
                    !string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.Size) || string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.Size))
                {
                    ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.Size = string.Empty;
                }
                // CodePage is numeric, so it uses -1 as its marker instead of an empty string.
                if (((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.CodePage != ((PartDataCDC)individualPartCommonDataCDC).WinFontOFFCDC.CodePage && ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.CodePage != -1 ||
                    ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.CodePage == -1)
                {
                    ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.CodePage = -1;
                }
                // StyleName follows the FaceName rule. After it,
                // UpdateLOGFONTForMultiSelectedComponent merges the LOGFONT, and its return value
                // replaces the common LOGFONT on every call in this branch.
                if (((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.StyleName != ((PartDataCDC)individualPartCommonDataCDC).WinFontOFFCDC.StyleName &&
                    !string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.StyleName) || string.IsNullOrEmpty(((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.StyleName))
                {
                    ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.StyleName = string.Empty;
                }
                ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.WinLogFont = UpdateLOGFONTForMultiSelectedComponent(
                ((PartDataCDC)commonPartCommonDataCDC).WinFontOFFCDC.WinLogFont, ((PartDataCDC)individualPartCommonDataCDC).WinFontOFFCDC.WinLogFont);
            }

            // AlignTextDependingOnLengthOfVariableMessage lives on PartCommonDataCDC itself, so it
            // needs no cast and is merged for every entity type.
            if ((commonPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage != individualPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage &&
                commonPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage != eCheckState.E_DIMMED_CHECKED) ||
                commonPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage == eCheckState.E_DIMMED_CHECKED)
            {
                commonPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_DIMMED_CHECKED;
            }
            // The Scroll check state is merged with E_DIMMED_CHECKED as its marker.
            if ((((PartDataCDC)commonPartCommonDataCDC).Scroll != ((PartDataCDC)individualPartCommonDataCDC).Scroll && ((PartDataCDC)commonPartCommonDataCDC).Scroll != eCheckState.E_DIMMED_CHECKED) ||
                ((PartDataCDC)commonPartCommonDataCDC).Scroll == eCheckState.E_DIMMED_CHECKED)
            {
                ((PartDataCDC)commonPartCommonDataCDC).Scroll = eCheckState.E_DIMMED_CHECKED;
            }
            // ScrollSpeed uses 0 as its marker, so a shared speed of 0 gives the same result as a
            // mixed one.
            if (((PartDataCDC)commonPartCommonDataCDC).ScrollSpeed != ((PartDataCDC)individualPartCommonDataCDC).ScrollSpeed && ((PartDataCDC)commonPartCommonDataCDC).ScrollSpeed != 0 ||
                ((PartDataCDC)commonPartCommonDataCDC).ScrollSpeed == 0)
            {
                ((PartDataCDC)commonPartCommonDataCDC).ScrollSpeed = 0;
            }
            // CheckBlink is also a base-class property, merged for every entity type.
            if ((commonPartCommonDataCDC.CheckBlink != individualPartCommonDataCDC.CheckBlink && commonPartCommonDataCDC.CheckBlink != eCheckState.E_DIMMED_CHECKED) ||
                commonPartCommonDataCDC.CheckBlink == eCheckState.E_DIMMED_CHECKED)
            {
                commonPartCommonDataCDC.CheckBlink = eCheckState.E_DIMMED_CHECKED;
            }
        }
        /// <summary>
        /// Enables or disables magnification combo box controls
        /// </summary>
        /// <param name="status">enable or disable</param>
        protected void EnableDisableMagnificationControls(bool status)
        {
            // All four controls get the same status, so width and height magnification cannot be
            // switched separately through this method, and each label stays in step with its combo
            // box.
            this.formatPropertiesTabPage.lblMagnification.Enabled = status;
            this.formatPropertiesTabPage.lblMagnificationH.Enabled = status;
            this.formatPropertiesTabPage.magnificationHcmbBx.Enabled = status;
            this.formatPropertiesTabPage.magnificationWcmbBx.Enabled = status;
        }
    }
}
