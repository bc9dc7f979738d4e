/*
 * Keeps the registration text page of the part properties dialog in step with the label being
 * edited in newPartLabelCDC. The magnification combo boxes are filled with nine localized rows and
 * mapped to and from eMagnification by position, so LoadMagnificationCmbBoxes must add the rows
 * before SetMagnification selects one. OnRegtextUseTextbrowserOnSetByState reads UseTextBrowser
 * and SetByState. It then shows, hides, enables or disables the OFF and ON text controls, font
 * controls and Windows font groups to match, and writes some text IDs and ON font fields back into
 * newPartLabelCDC along the way. The Update...WindowsFontInformation methods copy OFF or ON
 * Windows font fields into the value labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
	public partial class PartObjectPropertiesDlgHandler
	{
		// for part event handlers
		protected void SetMagnification(eMagnification magnificationValue, ComboBoxEx magnificationCombobox)
		{
			// Maps each magnification to its row in the list built by LoadMagnificationCmbBoxes,
			// whose rows run 0.5x, 1x, 2x up to 8x. So 0.5x is row 0, 1x is row 1, and 2x through
			// 8x land on the row matching their number.
			switch (magnificationValue)
			{
				case eMagnification.E_MAGNIFICATION_0_5 :
					magnificationCombobox.SelectedIndex = 0;
					break;

				case eMagnification.E_MAGNIFICATION_2 :
					magnificationCombobox.SelectedIndex = 2;
					break;

				case eMagnification.E_MAGNIFICATION_3 :
					magnificationCombobox.SelectedIndex = 3;
					break;

				case eMagnification.E_MAGNIFICATION_4 :
					magnificationCombobox.SelectedIndex = 4;
					break;

				case eMagnification.E_MAGNIFICATION_5 :
					magnificationCombobox.SelectedIndex = 5;
					break;

				case eMagnification.E_MAGNIFICATION_6 :
					magnificationCombobox.SelectedIndex = 6;
					break;

				case eMagnification.E_MAGNIFICATION_7 :
					magnificationCombobox.SelectedIndex = 7;
					break;

				case eMagnification.E_MAGNIFICATION_8 :
					magnificationCombobox.SelectedIndex = 8;
					break;

				case eMagnification.E_MAGNIFICATION_1 :
					magnificationCombobox.SelectedIndex = 1;
					break;

				// Index -1 clears the selection, leaving the combo box empty instead of showing a
				// value.
				case eMagnification.MAGNIFICATION_UNDEFINED :
					magnificationCombobox.SelectedIndex = -1;
					break;

				// Any other enum value falls back to row 1, the 1x entry.
				default :
				magnificationCombobox.SelectedIndex = 1;
					break;
			}
		}

		protected eMagnification GetMagnification(ComboBoxEx magnificationCombobox)
		{
			// This is the inverse of SetMagnification. Row 1, a cleared selection (-1) and any
			// unexpected index all fall through to default and read back as 1x, so an undefined
			// magnification that was shown as empty is returned as E_MAGNIFICATION_1.
			switch (magnificationCombobox.SelectedIndex)
			{
				case 0 :
					return eMagnification.E_MAGNIFICATION_0_5;

				case 2 :
					return eMagnification.E_MAGNIFICATION_2;

				case 3 :
					return eMagnification.E_MAGNIFICATION_3;

				case 4 :
					return eMagnification.E_MAGNIFICATION_4;

				case 5 :
					return eMagnification.E_MAGNIFICATION_5;

				case 6 :
					return eMagnification.E_MAGNIFICATION_6;

				case 7 :
					return eMagnification.E_MAGNIFICATION_7;

				case 8 :
					return eMagnification.E_MAGNIFICATION_8;

				default :
					return eMagnification.E_MAGNIFICATION_1;
			}
		}

		/// <summary>
		/// Rebuilds both magnification combo boxes on the registration text page, then selects the
		/// label's current width and height magnification.
		/// </summary>
		protected void LoadMagnificationCmbBoxes()
		{
			//width magnification
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Clear();
			// Both lists are cleared first so a repeated call does not append a second set of rows
			// after the first.
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Clear();

			// Rows must be added in exactly this order, 0.5 and then 1 through 8, because
			// SetMagnification and GetMagnification address them by position. The same localized
			// string goes into both the width box and the height box.
			string pointFive = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_0.5_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(pointFive);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(pointFive);

			string one = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_1_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(one);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(one);

			string two = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_2_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(two);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(two);

			string three = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_3_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(three);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(three);

			string four = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_4_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(four);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(four);

			string five = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_5_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(five);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(five);

			string six = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_6_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(six);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(six);

			string seven = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_7_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(seven);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(seven);

			string eight = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_8_50");
			registrationTextPropertiesTabPage.magnificationWCmbBx.Items.Add(eight);
			registrationTextPropertiesTabPage.magnificationHCmbBx.Items.Add(eight);

			// set the magnification.
			SetMagnification(newPartLabelCDC.WidthMagnification, registrationTextPropertiesTabPage.magnificationWCmbBx);
			// As with the width box above, the height box is selected only after all nine rows
			// exist, since SelectedIndex can only point at a row already in the list. Width and
			// height come independently from the label's two magnification fields.
			SetMagnification(newPartLabelCDC.HeightMagnification, registrationTextPropertiesTabPage.magnificationHCmbBx);
		}
		/// <summary>
		/// Same as the parameterless overload, but fills the two combo boxes the caller passes in.
		/// The selection still comes from newPartLabelCDC, not from any earlier state of those
		/// boxes.
		/// </summary>
		protected void LoadMagnificationCmbBoxes(ref ComboBoxEx magnificationWCmbBx, ref ComboBoxEx magnificationHCmbBx)
		{
			//width magnification
			magnificationWCmbBx.Items.Clear();
			// Clearing first makes the 0.5 entry land at index 0, as the magnification mapping
			// expects.
			magnificationHCmbBx.Items.Clear();

			string pointFive = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_0.5_50");
			magnificationWCmbBx.Items.Add(pointFive);
			magnificationHCmbBx.Items.Add(pointFive);

			string one = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_1_50");
			magnificationWCmbBx.Items.Add(one);
			magnificationHCmbBx.Items.Add(one);

			string two = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_2_50");
			magnificationWCmbBx.Items.Add(two);
			magnificationHCmbBx.Items.Add(two);

			string three = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_3_50");
			magnificationWCmbBx.Items.Add(three);
			magnificationHCmbBx.Items.Add(three);

			string four = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_4_50");
			magnificationWCmbBx.Items.Add(four);
			magnificationHCmbBx.Items.Add(four);

			string five = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_5_50");
			magnificationWCmbBx.Items.Add(five);
			magnificationHCmbBx.Items.Add(five);

			string six = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_6_50");
			magnificationWCmbBx.Items.Add(six);
			magnificationHCmbBx.Items.Add(six);

			string seven = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_7_50");
			magnificationWCmbBx.Items.Add(seven);
			magnificationHCmbBx.Items.Add(seven);

			string eight = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_8_50");
			magnificationWCmbBx.Items.Add(eight);
			magnificationHCmbBx.Items.Add(eight);

			// set the magnification.
			SetMagnification(newPartLabelCDC.WidthMagnification, magnificationWCmbBx);
			// Must stay after the Add calls, because an empty list has no row for SetMagnification
			// to select.
			SetMagnification(newPartLabelCDC.HeightMagnification, magnificationHCmbBx);
		}

        // Events related to Register Text

        private void OnRegtextUseTextbrowserOnSetByState()
        {
            // Text browser mode: OFF and ON text are shown from the message list by ID, so the
            // font selection is locked and the ID inputs are shown.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                registrationTextPropertiesTabPage.fontLbl.Enabled = false;

                WindLDR.Globals.WindLDROptions.WindLDROptionsData WLDROptions = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;

                // The font row follows the application language: English selects row 0, Japanese
                // row 1 and Chinese row 2. Any other language leaves the current selection
                // unchanged before the combo box is disabled.
                if (String.Equals( WLDROptions.SelectedLanguage, "English"))
                {
                    registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 0;
                }
                else if ( String.Equals( WLDROptions.SelectedLanguage, "Japanese"))
                {
                    registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 1;
                }
                else if (String.Equals( WLDROptions.SelectedLanguage, "Chinese"))
                {
                    registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 2;
                }
                registrationTextPropertiesTabPage.fontCmbBx.Enabled = false;
                // Called with true here, the same argument the default font branch below uses for
                // rows other than 8, 9 and -1.
                EnableDisableControlsOnFontChange(true);

                //      OFF Text 

                if (this.newPartLabelCDC.OFFTextID != 32001ul)
                {
                    // An OFFTextID of 32001 is not shown as a number; the input is blanked
                    // instead, and the checks that follow then leave OFFTextID as it is.
                    // Convert.ToInt32 throws OverflowException if the ulong ID is above
                    // int.MaxValue.
                    this.registrationTextPropertiesTabPage.offTextIdIntInput.Value = Convert.ToInt32(this.newPartLabelCDC.OFFTextID);
                    
                }
                else
                {
                    this.registrationTextPropertiesTabPage.offTextIdIntInput.Text = null;
                }
                // A non-empty, non-zero ID is looked up in the display text group. IDs are
                // one-based and the message list is zero-based, so ID 5 reads entry 4. The input's
                // value is then written back into OFFTextID.
                if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.offTextIdIntInput.Text) && this.registrationTextPropertiesTabPage.offTextIdIntInput.Text != "0")
                {
                    int offIndex = (registrationTextPropertiesTabPage.offTextIdIntInput.Value);
                    registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (offIndex - 1));
                    this.newPartLabelCDC.OFFTextID = Convert.ToUInt64(registrationTextPropertiesTabPage.offTextIdIntInput.Value);

                }
                else
                {
                    // Reached for an empty input or for "0". Only "0" clears the shown text and
                    // stores 0; an empty input, as after the 32001 case, changes nothing.
                    if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.offTextIdIntInput.Text))
                    {
                        this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                        this.newPartLabelCDC.OFFTextID = 0;
                    }
                }
                // In this mode the text box only displays the looked-up message; the ID input and
                // its button are the controls left for the user.
                registrationTextPropertiesTabPage.offTextTextIDTxtBx.Enabled = false;
                registrationTextPropertiesTabPage.offTextIdLbl.Visible = true;
                registrationTextPropertiesTabPage.offTextIdIntInput.Visible = true;
                registrationTextPropertiesTabPage.offTextTextIdBtn.Visible = true;

                // Sets the input again from OFFTextID unless it is 32001, since OFFTextID may have
                // been rewritten from the input just above.
                if (this.newPartLabelCDC.OFFTextID != 32001ul)
                {
                    this.registrationTextPropertiesTabPage.offTextIdIntInput.Value = Convert.ToInt32(this.newPartLabelCDC.OFFTextID);
                }

                // The ON text follows the same steps as the OFF text: 32001 blanks the input, a
                // non-zero ID reads entry ID - 1 and is stored back, and "0" clears the text and
                // stores 0.
                if (this.newPartLabelCDC.ONTextID != 32001ul)
                {
                    this.registrationTextPropertiesTabPage.onTextIdIntInput.Value = Convert.ToInt32(this.newPartLabelCDC.ONTextID);
                }
                else
                {
                    this.registrationTextPropertiesTabPage.onTextIdIntInput.Text = null;
                }
                if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.onTextIdIntInput.Text) && this.registrationTextPropertiesTabPage.onTextIdIntInput.Text != "0")
                {
                    int onIndex = (registrationTextPropertiesTabPage.onTextIdIntInput.Value);
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (onIndex - 1));
                    this.newPartLabelCDC.ONTextID = Convert.ToUInt64(registrationTextPropertiesTabPage.onTextIdIntInput.Value);
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.onTextIdIntInput.Text))
                    {
                        this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                        this.newPartLabelCDC.ONTextID = 0;
                    }
                }
                // The ON text label is disabled and hidden while the ON ID controls are made
                // visible. Whether those ID controls are enabled depends on SetByState below.
                registrationTextPropertiesTabPage.onTextLbl.Enabled = false;
                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Enabled = false;
                registrationTextPropertiesTabPage.onTextLbl.Visible = false;
                registrationTextPropertiesTabPage.onTextIdLbl.Visible = true;
                registrationTextPropertiesTabPage.onTextIdIntInput.Visible = true;
                registrationTextPropertiesTabPage.onTextTextIdBtn.Visible = true;

                // Both Windows font groups are turned off in text browser mode.
                EnableDisableWindowsFontOFFGroup(false);
                EnableDisableWindowsFontONGroup(false);
                // Only a checked SetByState enables the ON ID controls. Unchecked and invalid
                // disable them, and any other value leaves their Enabled state as it was.
                if (this.newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
                {
                    registrationTextPropertiesTabPage.onTextIdLbl.Enabled = true;
                    registrationTextPropertiesTabPage.onTextIdIntInput.Enabled = true;
                    registrationTextPropertiesTabPage.onTextTextIdBtn.Enabled = true;
                }
                else if (this.newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || this.newPartLabelCDC.SetByState == eCheckState.E_INVALID_CHECK)
                {
                    registrationTextPropertiesTabPage.onTextIdLbl.Enabled = false;
                    registrationTextPropertiesTabPage.onTextIdIntInput.Enabled = false;
                    registrationTextPropertiesTabPage.onTextTextIdBtn.Enabled = false;
                }
                // As with the OFF ID, the ON input is set again from ONTextID unless it is 32001.
                if (this.newPartLabelCDC.ONTextID != 32001ul)
                {
                    this.registrationTextPropertiesTabPage.onTextIdIntInput.Value = Convert.ToInt32(this.newPartLabelCDC.ONTextID);
                }

            }


            else if (newPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                // Typed-text mode: the font can be chosen, and the selected font row decides which
                // controls are usable.
                registrationTextPropertiesTabPage.fontLbl.Enabled = true;
                registrationTextPropertiesTabPage.fontCmbBx.Enabled = true;
               
                // Switches on the combo box's current row, not on newPartLabelCDC.FontIndex, which
                // the code below checks separately.
                switch (registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex)
                {
                    // Rows 8 and 9 both call EnableDisableControlsOnFontChange with false; only
                    // row 8 also copies the OFF font into the ON font.
                    case 8:
                        EnableDisableControlsOnFontChange(false);
                        // When SetByState is not checked, the ON font is made to mirror the OFF
                        // font field by field. The LOGFONT is built anew from the OFF one instead
                        // of assigning the OFF reference.
                        if (this.newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || this.newPartLabelCDC.SetByState == eCheckState.E_INVALID_CHECK)
                        {
                            this.newPartLabelCDC.WinFontONCDC.FaceName = this.newPartLabelCDC.WinFontOFFCDC.FaceName;
                            this.newPartLabelCDC.WinFontONCDC.Size = this.newPartLabelCDC.WinFontOFFCDC.Size;
                            this.newPartLabelCDC.WinFontONCDC.CodePage = this.newPartLabelCDC.WinFontOFFCDC.CodePage;
                            this.newPartLabelCDC.WinFontONCDC.StyleName = this.newPartLabelCDC.WinFontOFFCDC.StyleName;
                            this.newPartLabelCDC.WinFontONCDC.WinLogFont = new LOGFONT(newPartLabelCDC.WinFontOFFCDC.WinLogFont);
                            this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines  = this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines;
                            this.newPartLabelCDC.WinFontONCDC.CharacterPitch = this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch;
                            // The ON value labels are refreshed from the copied fields, then the
                            // spacing and pitch inputs are set from the OFF values, cast to int.
                            UpdateONWindowsFontInformation();
                            registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Value = (int)newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines;
                            registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Value = (int)newPartLabelCDC.WinFontOFFCDC.CharacterPitch;
                        }
                        break;
                    case 9:
                        EnableDisableControlsOnFontChange(false);
                        break;
                    default:
                        // Index -1 (nothing selected) leaves the controls untouched; every other
                        // row not handled above enables them.
                        if (registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex == -1)
                        {
                        }
                        else
                        {
                            EnableDisableControlsOnFontChange(true);
                        }
                        break;
                }
                

                // other labels.
                registrationTextPropertiesTabPage.offTextTextIDTxtBx.Enabled = true;
                // With the OFF text box enabled above, the ID input, its label and its button,
                // which are used only in text browser mode, are hidden.
                registrationTextPropertiesTabPage.offTextIdLbl.Visible = false;
                registrationTextPropertiesTabPage.offTextIdIntInput.Visible = false;
                registrationTextPropertiesTabPage.offTextTextIdBtn.Visible = false;

                //if we are in Windows Font mode, make sure to take care of the OFF font as well.
                if (this.newPartLabelCDC.FontIndex == 8)
                {
                    // This branch only enables the OFF group; when FontIndex is not 8, its Enabled
                    // state is left as it was.
                    EnableDisableWindowsFontOFFGroup(true);
                }

                registrationTextPropertiesTabPage.onTextIdLbl.Visible = false;
                registrationTextPropertiesTabPage.onTextLbl.Visible = true;
                registrationTextPropertiesTabPage.onTextIdIntInput.Visible = false;
                registrationTextPropertiesTabPage.onTextTextIdBtn.Visible = false;
                // Here the ON text box shows the stored ONLabel string instead of a looked-up
                // message.
                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = this.newPartLabelCDC.ONLabel;
                // With SetByState checked, the ON text is editable, and so is its Windows font
                // group when FontIndex is 8; unchecked or invalid disables both.
                if (this.newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
                {
                    registrationTextPropertiesTabPage.onTextLbl.Enabled = true;
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Enabled = true;
                    if (this.newPartLabelCDC.FontIndex == 8)
                    {
                        EnableDisableWindowsFontONGroup(true);
                    }
                }
                else if (this.newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || this.newPartLabelCDC.SetByState == eCheckState.E_INVALID_CHECK)
                {
                    registrationTextPropertiesTabPage.onTextLbl.Enabled = false;
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Enabled = false;
                    EnableDisableWindowsFontONGroup(false);
                }
            }
            else if(newPartLabelCDC.UseTextBrowser == eCheckState.E_INVALID_CHECK)
            {
                // Most text and font controls are disabled and the ID controls hidden. This is the
                // only branch that also disables the alignment controls.
                registrationTextPropertiesTabPage.fontLbl.Enabled = false;
                registrationTextPropertiesTabPage.fontCmbBx.Enabled = false;
                registrationTextPropertiesTabPage.offTextIdLbl.Visible = false;
                registrationTextPropertiesTabPage.offTextIdIntInput.Visible = false;
                registrationTextPropertiesTabPage.offTextTextIdBtn.Visible = false;
                

                registrationTextPropertiesTabPage.offTextTextIDTxtBx.Enabled = false;
                EnableDisableWindowsFontOFFGroup(false);

                registrationTextPropertiesTabPage.alignTextVerticalLbl.Enabled = false;
                registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Enabled = false;
                registrationTextPropertiesTabPage.alignTextHorizontalLbl.Enabled = false;
                registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Enabled = false;

                registrationTextPropertiesTabPage.onTextIdLbl.Visible = false;
                registrationTextPropertiesTabPage.onTextLbl.Visible = true;
                registrationTextPropertiesTabPage.onTextIdIntInput.Visible = false;
                registrationTextPropertiesTabPage.onTextTextIdBtn.Visible = false;

                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Enabled = false;
                EnableDisableWindowsFontONGroup(false);
                // SetByState changes only the ON label's Enabled here; a checked SetByState leaves
                // it as it was.
                if (this.newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || this.newPartLabelCDC.SetByState == eCheckState.E_INVALID_CHECK)
                {
                    registrationTextPropertiesTabPage.onTextLbl.Enabled = false;
                }
            }
        }

        protected void UpdateWindowsFontInformation()
        {
            // Only these two label string entity types get their OFF Windows font shown on the
            // format tab; for other entity types those labels are left as they are.
            if(newPartLabelCDC.EntityType == eEntityType.CDC_PART_OBJ_LABEL_STRING_56OF ||
                   newPartLabelCDC.EntityType == eEntityType.CDC_PART_OBJ_LABEL_STRING_67XF)
            {
                formatPropertiesTabPage.textWindowsFontFontValueLbl.Text = this.newPartLabelCDC.WinFontOFFCDC.FaceName;
                formatPropertiesTabPage.textWindowsFontSizeValueLbl.Text = this.newPartLabelCDC.WinFontOFFCDC.Size;
                formatPropertiesTabPage.textWindowsFontStyleValueLbl.Text = Helper.GetWindowsFontStyle(this.newPartLabelCDC.WinFontOFFCDC.StyleName.ToString());
            }
        }
        /// <summary>
        /// Fills the OFF value labels from WinFontOFFCDC, with the code page and style turned into
        /// display text by Helper.
        /// </summary>
        private void UpdateOFFWindowsFontInformation()
        {
            registrationTextPropertiesTabPage.offTextWindowsFontFontValueLbl.Text = this.newPartLabelCDC.WinFontOFFCDC.FaceName;
            registrationTextPropertiesTabPage.offTextWindowsFontSizeValueLbl.Text = this.newPartLabelCDC.WinFontOFFCDC.Size;
            registrationTextPropertiesTabPage.offTextWindowsFontCharacterSetValueLbl.Text = Helper.GetCharactersetString(this.newPartLabelCDC.WinFontOFFCDC.CodePage);
            registrationTextPropertiesTabPage.offTextWindowsFontStyleValueLbl.Text = Helper.GetWindowsFontStyle(this.newPartLabelCDC.WinFontOFFCDC.StyleName.ToString());
            // Then calls GetEncoding for the OFF text box with the current font row and the text
            // manager check box state. After that it applies the byte-length limit to that same
            // box, passing the dialog title.
            GetEncoding(registrationTextPropertiesTabPage.offTextTextIDTxtBx, registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex, registrationTextPropertiesTabPage.useTextManagerChkBx.Checked, null);
            Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { registrationTextPropertiesTabPage.offTextTextIDTxtBx }, dialogTitleString);

        }

        /// <summary>
        /// Works like UpdateOFFWindowsFontInformation but uses WinFontONCDC and the ON text box.
        /// The font row and text manager check box passed to GetEncoding are the same shared
        /// controls the OFF side uses.
        /// </summary>
        private void UpdateONWindowsFontInformation()
        {
            registrationTextPropertiesTabPage.onTextWindowsFontFontValueLbl.Text = this.newPartLabelCDC.WinFontONCDC.FaceName;
            registrationTextPropertiesTabPage.onTextWindowsFontSizeValueLbl.Text = this.newPartLabelCDC.WinFontONCDC.Size;
            registrationTextPropertiesTabPage.onTextWindowsFontCharacterSetValueLbl.Text = Helper.GetCharactersetString(this.newPartLabelCDC.WinFontONCDC.CodePage);
            registrationTextPropertiesTabPage.onTextWindowsFontStyleValueLbl.Text = Helper.GetWindowsFontStyle(this.newPartLabelCDC.WinFontONCDC.StyleName.ToString());

            GetEncoding(registrationTextPropertiesTabPage.onTextTextIDTxtBx, registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex, registrationTextPropertiesTabPage.useTextManagerChkBx.Checked, null);
            Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { registrationTextPropertiesTabPage.onTextTextIDTxtBx }, dialogTitleString);


        }
    }
}
