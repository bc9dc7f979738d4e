/*
 * Fills and reads the combo boxes of a registration-text properties page: font, horizontal and
 * vertical alignment, style and magnification. Each Load method clears a list and adds localized
 * item strings looked up by resource key. It then calls its matching Set method, which selects the
 * item for a stored enum value. Each Get method maps the selected index back to an enum value. The
 * two alignment lists depend on each other: choosing center-left horizontally collapses the
 * vertical list to one disabled center-top entry, and choosing any other horizontal option
 * rebuilds the three-entry vertical list. Selection indices are positions in the lists built here,
 * so the Set and Get mappings assume the item order used by the Load methods.
 */
namespace WindOINV3.DialogEventHandlers
{
    using DevComponents.DotNetBar.Controls;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.ProjectDB;
    using WindLDR.Globals.WindLDROptions;

    /// <summary>
    /// Stateless static helpers that work only on the controls and values passed in and on the
    /// shared resource manager, option and configuration singletons. No method assigns a new object
    /// to a ref ComboBoxEx parameter, so callers keep the same control.
    /// </summary>
    internal class RegistrationTextDlgHandlerHelper
    {
        internal static void LoadFontCmbBx(ref ComboBoxEx fontCmbBx, int fontIndex, eEntityType entityType)
        {
            // The list contents come from the configuration database for this entity type, and any
            // index chosen below has to fall within that list.
            ConfigurationDataBase.Default.InitialFontComboBox(fontCmbBx, entityType);
            WindLDROptionsData windLDROptionData = WindLDROptionsData.Instance;
            // A value of -1 means no font is stored yet, so a default is picked from the UI
            // language setting. For example, SelectedLanguage "Japanese" selects item 1. The
            // comparison is ordinal and case-sensitive, and any other language keeps whatever
            // selection InitialFontComboBox left.
            if(-1 == fontIndex)
            {
                if(string.Equals(windLDROptionData.SelectedLanguage, "English"))
                {
                    fontCmbBx.SelectedIndex = 0;
                }
                else if(string.Equals(windLDROptionData.SelectedLanguage, "Japanese"))
                {
                    fontCmbBx.SelectedIndex = 1;
                }
                else if(string.Equals(windLDROptionData.SelectedLanguage, "Chinese"))
                {
                    fontCmbBx.SelectedIndex = 2;
                }
            }
            else
            {
                // A stored index is applied as is, with no range check here.
                fontCmbBx.SelectedIndex = fontIndex;
            }
        }
        
        /// <summary>
        /// Maps a stored horizontal alignment to a list position. Left-middle, right-middle and
        /// center-left each get their own entry, and every other value, including CENTER_MIDDLE,
        /// falls to the center entry.
        /// </summary>
        internal static void SetAlignTextHorizontalCmbBxSelection(ref ComboBoxEx alignTextHorizontalCmbBx, eTextAlign textAlignHorizontal)
        {
            switch(textAlignHorizontal)
            {
                case eTextAlign.LEFT_MIDDLE:
                    alignTextHorizontalCmbBx.SelectedIndex = (int)eRegistrationTextAlignHomizontal.LEFT;
                    break;
                case eTextAlign.RIGHT_MIDDLE:
                    alignTextHorizontalCmbBx.SelectedIndex = (int)eRegistrationTextAlignHomizontal.RIGHT;
                    break;
                case eTextAlign.E_ALIGN_CENTER_LEFT:
                    alignTextHorizontalCmbBx.SelectedIndex = (int)eRegistrationTextAlignHomizontal.CENTERL;
                    break;
                default:
                    alignTextHorizontalCmbBx.SelectedIndex = (int)eRegistrationTextAlignHomizontal.CENTERM;
                    break;
            }
        }
        
        /// <summary>
        /// Rebuilds the horizontal list in the order left, center, right, then center-left, and
        /// selects the entry for textAlignHorizontal.
        /// </summary>
        internal static void LoadAlignTextHorizontalCmbBx(ref ComboBoxEx alignTextHorizontalCmbBx, eTextAlign textAlignHorizontal, eCheckState verticalWriting)
        {
            alignTextHorizontalCmbBx.Items.Clear();
            string itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50");
            alignTextHorizontalCmbBx.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
            alignTextHorizontalCmbBx.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50");
            alignTextHorizontalCmbBx.Items.Add(itemText);
            // Center-left is offered only when vertical writing is not checked, so with vertical
            // writing the list holds just three items.
            if(eCheckState.E_CHECKED != verticalWriting)
            {
                itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_LEFT_50");
                alignTextHorizontalCmbBx.Items.Add(itemText);
            }
            SetAlignTextHorizontalCmbBxSelection(ref alignTextHorizontalCmbBx, textAlignHorizontal);
        }
        
        /// <summary>
        /// Emboss is shown as the bold entry and shadow has its own entry. Any other style selects
        /// regular.
        /// </summary>
        internal static void SetStyleCmbBxSelection(ref ComboBoxEx styleCmbBx, eTextStyle textStyle)
        {
            switch(textStyle)
            {
                case eTextStyle.EMBOSS:
                    styleCmbBx.SelectedIndex = (int)eRegistrationTextStyle.BOLD;
                    break;
                case eTextStyle.E_TS_SHADOW:
                    styleCmbBx.SelectedIndex = (int)eRegistrationTextStyle.SHADOW;
                    break;
                default:
                    styleCmbBx.SelectedIndex = (int)eRegistrationTextStyle.REGULAR;
                    break;
            }
        }
        
        /// <summary>
        /// Adds regular and bold, plus shadow only for drawing text, then selects the stored style.
        /// </summary>
        internal static void LoadStyleCmbBx(ref ComboBoxEx styleCmbBx, eTextStyle textStyle, bool isDrawingText)
        {
            styleCmbBx.Items.Clear();
            string itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_REGULAR_50");
            styleCmbBx.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_BOLD_50");
            styleCmbBx.Items.Add(itemText);
            if(isDrawingText)
            {
                itemText = XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_STYLE_SHADOW_50");
                styleCmbBx.Items.Add(itemText);
            }
            SetStyleCmbBxSelection(ref styleCmbBx, textStyle);
        }
        
        /// <summary>
        /// Reverses SetStyleCmbBxSelection: the bold position reads back as EMBOSS, so a bold
        /// choice round-trips to the same stored value. Any other index gives E_TS_REGULAR.
        /// </summary>
        internal static eTextStyle GetTextStyle(ComboBoxEx styleCmbBx)
        {
            int styleValue = styleCmbBx.SelectedIndex;
            eTextStyle textStyle;
            switch(styleValue)
            {
                case (int)eRegistrationTextStyle.BOLD:
                    textStyle = eTextStyle.EMBOSS;
                    break;
                case (int)eRegistrationTextStyle.SHADOW:
                    textStyle = eTextStyle.E_TS_SHADOW;
                    break;
                default:
                    textStyle = eTextStyle.E_TS_REGULAR;
                    break;
            }
            return textStyle;
        }
        
        /// <summary>
        /// Keeps the vertical list consistent with the horizontal choice. verticalWrititng is used
        /// only when the horizontal list is rebuilt.
        /// </summary>
        internal static void SetAlignTextVerticalCmbBxSelection(ref ComboBoxEx alignTextVerticalCmbBx, 
                        ref ComboBoxEx alignTextHorizontalCmbBx, eTextAlign textAlignVertical,
                        eTextAlign textAlignHorizontal, eCheckState verticalWrititng)
        {
            // For every horizontal option except center-left, the vertical list stays enabled and
            // offers top, center and bottom.
            if(eTextAlign.E_ALIGN_CENTER_LEFT != textAlignHorizontal)
            {
                alignTextVerticalCmbBx.Enabled = true;
                // Fewer than three vertical items means the list is still in its collapsed
                // center-left form. In that case the horizontal list is rebuilt and reselected
                // from textAlignHorizontal; the vertical items themselves are not reloaded here.
                if(alignTextVerticalCmbBx.Items.Count < 3)
                {
                    LoadAlignTextHorizontalCmbBx(ref alignTextHorizontalCmbBx, textAlignHorizontal, verticalWrititng);
                }
                // Top and bottom map directly, and any other vertical value selects the center
                // entry.
                switch(textAlignVertical)
                {
                    case eTextAlign.E_ALIGN_BOTTOM:
                        alignTextVerticalCmbBx.SelectedIndex = (int)eRegistrationTextAlignRepresentationVertical.BOTTOM;
                        break;
                    case eTextAlign.E_ALIGN_TOP:
                        alignTextVerticalCmbBx.SelectedIndex = (int)eRegistrationTextAlignRepresentationVertical.TOP;
                        break;
                    default:
                        alignTextVerticalCmbBx.SelectedIndex = (int)eRegistrationTextAlignRepresentationVertical.CENTERM;
                        break;
                }
                
            }
            else
            {
                // Center-left fixes the vertical position, so the list is cut to a single
                // center-top entry, which is selected and disabled. GetTextAlignVertical relies on
                // this one-item count to tell the case apart.
                alignTextVerticalCmbBx.Items.Clear();
                string itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_CENTER_TOP_50");
                alignTextVerticalCmbBx.Items.Add(itemText);
                alignTextVerticalCmbBx.SelectedIndex = 0;
                alignTextVerticalCmbBx.Enabled = false;
            }
        }
        
       /// <summary>
       /// Adds three vertical entries before selecting. With three items present, the count check
       /// in SetAlignTextVerticalCmbBxSelection cannot fire, so the horizontal list is left alone.
       /// A center-left horizontal value still collapses the list straight away.
       /// </summary>
       internal static void LoadAlignTextVerticalCmbBx(ref ComboBoxEx alignTextVerticalCmbBx, 
                                            ref ComboBoxEx alignTextHorizontalCmbBx, eTextAlign textAlignVertical,
                       eTextAlign textAlignHorizontal, eCheckState verticalWriting)
        {
            alignTextVerticalCmbBx.Items.Clear();
            string itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_TOP_50");
            alignTextVerticalCmbBx.Items.Add(itemText);
            // The middle vertical entry reuses the horizontal center text.
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
            alignTextVerticalCmbBx.Items.Add(itemText);
            itemText = string.Empty;
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_BOTTOM_50");
            alignTextVerticalCmbBx.Items.Add(itemText);
            SetAlignTextVerticalCmbBxSelection(ref alignTextVerticalCmbBx, ref alignTextHorizontalCmbBx, textAlignVertical, textAlignHorizontal, verticalWriting);
        }
        
        /// <summary>
        /// Reads the horizontal choice and, as a side effect, brings the vertical list into line
        /// with it. The enum parameters are passed by value, so the reassignments below change only
        /// local copies. Only the horizontal result is returned; the vertical value is read
        /// separately through GetTextAlignVertical.
        /// </summary>
        internal static eTextAlign GetTextAlignHorizontal(ref ComboBoxEx alignTextVerticalCmbBx, ref ComboBoxEx alignTextHorizontalCmbBx,
                            eTextAlign textAlignVertical, eTextAlign textAlignHorizontal, eCheckState vertcalWriting)
        {
            switch(alignTextHorizontalCmbBx.SelectedIndex)
            {
                case (int)eRegistrationTextAlignHomizontal.LEFT:
                    textAlignHorizontal = eTextAlign.LEFT_MIDDLE;
                    // A collapsed vertical list, left by an earlier center-left choice, is rebuilt
                    // to three entries using the textAlignVertical passed in. For example,
                    // switching from center-left to left with E_ALIGN_BOTTOM restores the list and
                    // selects bottom.
                    if(alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx(ref alignTextVerticalCmbBx, ref alignTextHorizontalCmbBx, textAlignVertical, textAlignHorizontal, vertcalWriting);
                    }
                    break;
                case (int)eRegistrationTextAlignHomizontal.RIGHT:
                    textAlignHorizontal = eTextAlign.RIGHT_MIDDLE;
                    if(alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx(ref alignTextVerticalCmbBx, ref alignTextHorizontalCmbBx, textAlignVertical, textAlignHorizontal, vertcalWriting);
                    }
                    break;
                // Center-left forces center-top vertically and collapses the vertical list to one
                // disabled entry, whatever vertical value was passed in.
                case (int)eRegistrationTextAlignHomizontal.CENTERL:
                    textAlignHorizontal = eTextAlign.E_ALIGN_CENTER_LEFT;
                    textAlignVertical = eTextAlign.E_ALIGN_CENTER_TOP;
                    SetAlignTextVerticalCmbBxSelection(ref alignTextVerticalCmbBx, ref alignTextHorizontalCmbBx, textAlignVertical, textAlignHorizontal, vertcalWriting);
                    break;
                // The center entry and any unmatched index give CENTER_MIDDLE, and a collapsed
                // vertical list is restored as in the left and right cases.
                default:
                    textAlignHorizontal = eTextAlign.CENTER_MIDDLE;
                    if(alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx(ref alignTextVerticalCmbBx, ref alignTextHorizontalCmbBx, textAlignVertical, textAlignHorizontal, vertcalWriting);
                    }
                    break;
            }
            return textAlignHorizontal;
        }
        
        /// <summary>
        /// Reads the vertical choice. The result depends on both the selected index and how many
        /// items the list holds.
        /// </summary>
        internal static eTextAlign GetTextAlignVertical(ComboBoxEx alignTextVerticalCmbBx)
        {
            int index = alignTextVerticalCmbBx.SelectedIndex;
            eTextAlign textAlignVertical;
            switch(index)
            {
                case (int)eRegistrationTextAlignRepresentationVertical.TOP:
                    // A single-item list is the collapsed center-left form, so the TOP position
                    // there reads as center-top rather than top.
                    if(alignTextVerticalCmbBx.Items.Count > 1)
                    {
                        textAlignVertical = eTextAlign.E_ALIGN_TOP;
                    }
                    else
                    {
                        textAlignVertical = eTextAlign.E_ALIGN_CENTER_TOP;
                    }
                    break;
                case (int)eRegistrationTextAlignRepresentationVertical.BOTTOM:
                    textAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
                    break;
                // The center entry and any unmatched index give CENTER_MIDDLE, the same value used
                // for horizontal center.
                default:
                    textAlignVertical = eTextAlign.CENTER_MIDDLE;
                    break;
            }
            return textAlignVertical;
        }
        
        /// <summary>
        /// Builds nine entries in the order of their resource keys, 0.5 and then 1 through 8, and
        /// then selects the stored magnification.
        /// </summary>
        internal static void LoadMagnificationCmbBoxes(ref ComboBoxEx magnificationCombobox, eMagnification magnificationValue)
        {
            magnificationCombobox.Items.Clear();
            string itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_0.5_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_1_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_2_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_3_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_4_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_5_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_6_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_7_50");
            magnificationCombobox.Items.Add(itemText);
            itemText = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_8_50");
            magnificationCombobox.Items.Add(itemText);
            SetMagnification(magnificationValue, ref magnificationCombobox);
        }
        
        /// <summary>
        /// For 2 through 8 and for the default case, the list position is the enum's integer value,
        /// so those enum values must match the order in which items were added. The 0.5 value is
        /// pinned to position 0. Any value not listed, such as E_MAGNIFICATION_1, selects the entry
        /// at (int)E_MAGNIFICATION_1.
        /// </summary>
        internal static void SetMagnification(eMagnification magnificationValue, ref ComboBoxEx magnificationCombobox)
        {
            switch(magnificationValue)
            {
                case eMagnification.E_MAGNIFICATION_0_5:
                    magnificationCombobox.SelectedIndex = 0;
                    break;
                case eMagnification.E_MAGNIFICATION_2:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_2;
                    break;
                case eMagnification.E_MAGNIFICATION_3:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_3;
                    break;
                case eMagnification.E_MAGNIFICATION_4:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_4;
                    break;
                case eMagnification.E_MAGNIFICATION_5:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_5;
                    break;
                case eMagnification.E_MAGNIFICATION_6:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_6;
                    break;
                case eMagnification.E_MAGNIFICATION_7:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_7;
                    break;
                case eMagnification.E_MAGNIFICATION_8:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_8;
                    break;
                default:
                    magnificationCombobox.SelectedIndex = (int)eMagnification.E_MAGNIFICATION_1;
                    break;
            }
            
        }
        
        /// <summary>
        /// Reverses SetMagnification using the same enum-as-position rule. The 1 entry and any
        /// index matching no listed case give E_MAGNIFICATION_1.
        /// </summary>
        internal static eMagnification GetMagnification(ComboBoxEx magnificationCombobox)
        {
            int value = magnificationCombobox.SelectedIndex;
            eMagnification magnification;
            switch(value)
            {
                case (int)eMagnification.E_MAGNIFICATION_0_5:
                    magnification = eMagnification.E_MAGNIFICATION_0_5;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_2:
                    magnification = eMagnification.E_MAGNIFICATION_2;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_3:
                    magnification = eMagnification.E_MAGNIFICATION_3;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_4:
                    magnification = eMagnification.E_MAGNIFICATION_4;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_5:
                    magnification = eMagnification.E_MAGNIFICATION_5;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_6:
                    magnification = eMagnification.E_MAGNIFICATION_6;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_7:
                    magnification = eMagnification.E_MAGNIFICATION_7;
                    break;
                case (int)eMagnification.E_MAGNIFICATION_8:
                    magnification = eMagnification.E_MAGNIFICATION_8;
                    break;
                default:
                    magnification = eMagnification.E_MAGNIFICATION_1;
                    break;
            }
            return magnification;
        }
    }
}
