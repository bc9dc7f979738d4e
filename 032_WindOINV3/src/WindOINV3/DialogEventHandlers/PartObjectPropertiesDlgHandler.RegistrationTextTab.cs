/*
 * Fills the registration-text tab of the part object properties dialog from the part being edited
 * (newPartLabelCDC) and keeps its font, style and alignment combo boxes consistent with that data.
 * InitRegistrationTextTab picks the tab page for the entity type, copies check states, label
 * texts, colors and font spacing into the controls, then calls the loaders for fonts, horizontal
 * alignment and style. The font helpers translate between font names stored on the part and combo
 * indexes, and the index layout depends on the entity type. The alignment loaders rebuild their
 * item lists, so the text manager check box must be set before they run.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
	public partial class PartObjectPropertiesDlgHandler
	{
		/// <summary>
		/// Entry point for the tab. It runs only when a matching tab page is found, and every other
		/// step below dereferences registrationTextPropertiesTabPage.
		/// </summary>
		protected virtual void InitRegistrationTextTab() {
			// Group objects, calendars and other entities keep the registration text page on
			// different tabs: index 1, 3 and 2. A Pv7 complex playlist matches no branch, so the
			// field keeps whatever value it already had.
			if (((PartDataCDC)this.newPartLabelCDC).IsGroupObjectProperty)
			{
				this.registrationTextPropertiesTabPage = (this.partObjectPropertiesDialog.tabControl1.Tabs[1].AttachedControl.Controls[0] as CommonRegistrationTextPropertiesTabPage);
			}
			else if (((ScreenEntityCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectCalendar)
			{
				this.registrationTextPropertiesTabPage = (this.partObjectPropertiesDialog.tabControl1.Tabs[3].AttachedControl.Controls[0] as CommonRegistrationTextPropertiesTabPage);
			}
			else if (((ScreenEntityCDC)this.newPartLabelCDC).EntityType != eEntityType.ePartEntityTypeObjectPv7ComplexPlayList)
			{
				this.registrationTextPropertiesTabPage = (this.partObjectPropertiesDialog.tabControl1.Tabs[2].AttachedControl.Controls[0] as CommonRegistrationTextPropertiesTabPage);
			}
			// The "as" casts give null when the tab's first control is not a
			// CommonRegistrationTextPropertiesTabPage. In that case the whole initialization is
			// skipped.
			if (this.registrationTextPropertiesTabPage != null)
			{
				this.LoadMagnificationCmbBoxes();
				// The text manager check box is set here, before LoadAlignTextHorizontalCmbBx runs
				// further down, because that loader reads useTextManagerChkBx.Checked to decide
				// whether the fourth, center-left item exists.
				if (((PartDataCDC)this.newPartLabelCDC).UseTextBrowser == eCheckState.E_CHECKED)
				{
					this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = true;
					this.registrationTextPropertiesTabPage.offTextClrPckr.ShowTMCBtn = true;
					this.registrationTextPropertiesTabPage.onTextClrPckr.ShowTMCBtn = true;
				}
				else if (((PartDataCDC)this.newPartLabelCDC).UseTextBrowser == eCheckState.E_UNCHECKED)
				{
					this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
					this.registrationTextPropertiesTabPage.offTextClrPckr.ShowTMCBtn = false;
					this.registrationTextPropertiesTabPage.onTextClrPckr.ShowTMCBtn = false;
				}
				else if (((PartDataCDC)this.newPartLabelCDC).UseTextBrowser == eCheckState.E_DIMMED_CHECKED)
				{
					// For the dimmed state only the check box goes indeterminate. The color
					// pickers' ShowTMCBtn is left as it is.
					this.registrationTextPropertiesTabPage.useTextManagerChkBx.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				}
				// Maps the three eCheckState values onto the WinForms check states. Any other
				// value leaves setByStateChkBx unchanged.
				if (this.newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
				{
					this.registrationTextPropertiesTabPage.setByStateChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
				}
				else if (this.newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED)
				{
					this.registrationTextPropertiesTabPage.setByStateChkBx.CheckState = System.Windows.Forms.CheckState.Unchecked;
				}
				else if (this.newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
				{
					this.registrationTextPropertiesTabPage.setByStateChkBx.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				}
				// Event subscription comes before the combo boxes are loaded, so handlers are
				// already attached when the loaders below change the selections.
				this.SubscribeEventsRegistrationTextTab();
				this.LoadFontCmbBx();
				this.LoadAlignTextHorizontalCmbBx();
				this.LoadStyleCmbBx();
				this.UpdateOFFWindowsFontInformation();
				this.UpdateONWindowsFontInformation();
				// The byte limit is applied before the label texts are assigned on the next lines.
				this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.MaxByteLength = 3750U;
				this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.MaxByteLength = 3750U;
				this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = this.newPartLabelCDC.OFFLabel;
				this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = this.newPartLabelCDC.ONLabel;
				this.registrationTextPropertiesTabPage.offTextClrPckr.SelectedColor = this.newPartLabelCDC.OFFLabelColor;
				this.registrationTextPropertiesTabPage.onTextClrPckr.SelectedColor = this.newPartLabelCDC.ONLabelColor;
				// A stored value of 101 is handled specially: the input is set to 0 and its text
				// is cleared, so the box shows blank instead of a number. Any other value is shown
				// as is. The same rule is repeated for OFF pitch and for the ON font values.
				if (((PartDataCDC)this.newPartLabelCDC).WinFontOFFCDC.SpaceBetweenLines != 101U)
				{
					this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Value = Convert.ToInt32(((PartDataCDC)this.newPartLabelCDC).WinFontOFFCDC.SpaceBetweenLines);
				}
				else
				{
					this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Value = 0;
					this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Text = null;
				}
				if (((PartDataCDC)this.newPartLabelCDC).WinFontOFFCDC.CharacterPitch != 101U)
				{
					this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Value = Convert.ToInt32(((PartDataCDC)this.newPartLabelCDC).WinFontOFFCDC.CharacterPitch);
				}
				else
				{
					this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Value = 0;
					this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Text = null;
				}
				if (((PartDataCDC)this.newPartLabelCDC).WinFontONCDC.SpaceBetweenLines != 101U)
				{
					this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Value = Convert.ToInt32(((PartDataCDC)this.newPartLabelCDC).WinFontONCDC.SpaceBetweenLines);
				}
				else
				{
					this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Value = 0;
					this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Text = null;
				}
				if (((PartDataCDC)this.newPartLabelCDC).WinFontONCDC.CharacterPitch != 101U)
				{
					this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Value = Convert.ToInt32(((PartDataCDC)this.newPartLabelCDC).WinFontONCDC.CharacterPitch);
				}
				else
				{
					this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Value = 0;
					this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Text = null;
				}
				// With outline fonts enabled, size comes from OutlineFontSize, where -1 shows a
				// blank box backed by 8. Line spacing uses -128 the same way, backed by 0. Without
				// outline fonts, only a part with FontIndex 9 gets a size value, and its style
				// combo is disabled.
				if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
				{
					if (((PartDataCDC)this.newPartLabelCDC).OutlineFontSize != -1)
					{
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = ((PartDataCDC)this.newPartLabelCDC).OutlineFontSize;
					}
					else
					{
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = 8;
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Text = null;
					}
					if (((PartDataCDC)this.newPartLabelCDC).LineSpacing != -128)
					{
						this.registrationTextPropertiesTabPage.integerLineSpacing.Value = ((PartDataCDC)this.newPartLabelCDC).LineSpacing;
					}
					else
					{
						this.registrationTextPropertiesTabPage.integerLineSpacing.Value = 0;
						this.registrationTextPropertiesTabPage.integerLineSpacing.Text = null;
					}
				}
				else if (((PartDataCDC)this.newPartLabelCDC).FontIndex == 9)
				{
					if (((PartDataCDC)this.newPartLabelCDC).FontSizeIndex != -1)
					{
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = ((PartDataCDC)this.newPartLabelCDC).FontSizeIndex;
					}
					else
					{
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = 8;
						this.registrationTextPropertiesTabPage.SizeIntegerInput.Text = null;
					}
					this.registrationTextPropertiesTabPage.styleCmbBx.Enabled = false;
				}
				this.OnRegtextUseTextbrowserOnSetByState();
			}
		}

		/// <summary>
		/// Turns the style and both magnification labels and combos on or off together. It is used
		/// here to grey them out for group objects that have no single font.
		/// </summary>
		private void EnableDisableControlsOnFontChange(bool status)
		{
			this.registrationTextPropertiesTabPage.styleLbl.Enabled = status;
			this.registrationTextPropertiesTabPage.styleCmbBx.Enabled = status;
			this.registrationTextPropertiesTabPage.magnificationWLbl.Enabled = status;
			this.registrationTextPropertiesTabPage.magnificationHLbl.Enabled = status;
			this.registrationTextPropertiesTabPage.magnificationWCmbBx.Enabled = status;
			this.registrationTextPropertiesTabPage.magnificationHCmbBx.Enabled = status;
		}

		private void EnableDisableWindowsFontOFFGroup(bool isWinFontSelected)
		{
			this.registrationTextPropertiesTabPage.offTextWindowsFontGrpPnl.Enabled = isWinFontSelected;
		}

		private void EnableDisableWindowsFontONGroup(bool isWinFontSelected)
		{
			this.registrationTextPropertiesTabPage.onTextWindowsFontGrpPnl.Enabled = isWinFontSelected;
		}

		/// <summary>
		/// Rebuilds the font list for the entity type and selects a font. With outline fonts on, it
		/// also rearranges the size and line-spacing controls. It must run after the tab page is
		/// resolved.
		/// </summary>
		protected void LoadFontCmbBx()
		{
			ConfigurationDataBase.Default.InitialFontComboBox(this.registrationTextPropertiesTabPage.fontCmbBx, ((ScreenEntityCDC)this.newPartLabelCDC).EntityType);
			bool isOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
			if (isOutlineFontEnabled)
			{
				// The size label and input are moved onto the width magnification controls'
				// positions, and the input is shifted a further 75 pixels left. The outline-size
				// maximum is raised to 512 before the value is assigned.
				this.ShowHideSizeControl(true);
				this.registrationTextPropertiesTabPage.styleLbl.Visible = false;
				this.registrationTextPropertiesTabPage.styleCmbBx.Visible = false;
				this.registrationTextPropertiesTabPage.lblLineSpacing.Visible = true;
				this.registrationTextPropertiesTabPage.integerLineSpacing.Visible = true;
				this.registrationTextPropertiesTabPage.labelSizeForNumUpDown.Location = this.registrationTextPropertiesTabPage.magnificationWLbl.Location;
				this.registrationTextPropertiesTabPage.SizeIntegerInput.Location = this.registrationTextPropertiesTabPage.magnificationWCmbBx.Location;
				this.registrationTextPropertiesTabPage.SizeIntegerInput.Location = new System.Drawing.Point(this.registrationTextPropertiesTabPage.SizeIntegerInput.Location.X - 75, this.registrationTextPropertiesTabPage.SizeIntegerInput.Location.Y);
				this.registrationTextPropertiesTabPage.SizeIntegerInput.MaxValue = 512;
				this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = ((PartDataCDC)this.newPartLabelCDC).OutlineFontSize;
				this.registrationTextPropertiesTabPage.integerLineSpacing.Value = ((PartDataCDC)this.newPartLabelCDC).LineSpacing;
			}
			WindLDROptionsData instance = WindLDROptionsData.Instance;
			// FontIndex -1 means no font is stored. A single part gets a default from the UI
			// language: English 0, Japanese 1, Chinese 2, and any other language leaves the
			// selection unchanged. A group object instead gets its style, magnification and both
			// Windows font groups disabled.
			if (((PartDataCDC)this.newPartLabelCDC).FontIndex == -1)
			{
				if (!((PartDataCDC)this.newPartLabelCDC).IsGroupObjectProperty)
				{
					if (String.Equals(instance.SelectedLanguage, "English"))
					{
						this.registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 0;
					}
					else if (String.Equals(instance.SelectedLanguage, "Japanese"))
					{
						this.registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 1;
					}
					else if (String.Equals(instance.SelectedLanguage, "Chinese"))
					{
						this.registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 2;
					}
				}
				else
				{
					this.ShowHideSizeControl(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());
					this.EnableDisableControlsOnFontChange(false);
					this.EnableDisableWindowsFontOFFGroup(false);
					this.EnableDisableWindowsFontONGroup(false);
				}
			}
			else
			{
				this.SetSelectedFont(((PartDataCDC)this.newPartLabelCDC).FontName, this.registrationTextPropertiesTabPage.fontCmbBx);
			}
			// When the selected font's text equals STROKE, the size input shows FontSizeIndex.
			// This also overrides an outline size set above.
			if (this.registrationTextPropertiesTabPage.fontCmbBx.SelectedItem != null && this.registrationTextPropertiesTabPage.fontCmbBx.SelectedItem.ToString() == STROKE)
			{
				this.registrationTextPropertiesTabPage.SizeIntegerInput.Value = ((PartDataCDC)this.newPartLabelCDC).FontSizeIndex;
			}
		}

		/// <summary>
		/// Overload for a caller-supplied combo box. With no stored font it falls back to
		/// SetDefaultFont, and it does none of the layout changes the parameterless version makes.
		/// </summary>
		protected void LoadFontCmbBx(ref ComboBoxEx fontCmbBx)
		{
			ConfigurationDataBase.Default.InitialFontComboBox(fontCmbBx, ((ScreenEntityCDC)this.newPartLabelCDC).EntityType);
			if (((PartDataCDC)this.newPartLabelCDC).FontIndex == -1)
			{
				this.SetDefaultFont(fontCmbBx);
				return;
			}
			this.SetSelectedFont(((PartDataCDC)this.newPartLabelCDC).FontName, fontCmbBx);
		}

		/// <summary>
		/// Converts a stored font name to a combo index. Stroke, 7-Segment and Windows sit at
		/// different positions depending on the entity type, because each type's list holds
		/// different entries. Example: Stroke is index 1 for a numeric input, 8 for a playlist and
		/// 9 otherwise.
		/// </summary>
		private void SetSelectedFont(string FontName, ComboBoxEx fontCmbBx)
		{
			int index = 0;
			if (FontName != null)
			{
				if (FontName.ToString() == "Western")
				{
					index = 0;
				}
				else if (FontName.ToString() == "Japanese")
				{
					index = 1;
				}
				else if (FontName.ToString() == "Simplified Chinese")
				{
					index = 2;
				}
				else if (FontName.ToString() == "Traditional Chinese")
				{
					index = 3;
				}
				else if (FontName.ToString() == "Hangul")
				{
					index = 4;
				}
				else if (FontName.ToString() == "Central European")
				{
					index = 5;
				}
				else if (FontName.ToString() == "Baltic")
				{
					index = 6;
				}
				else if (FontName.ToString() == "Cyrillic")
				{
					index = 7;
				}
				else if (FontName.ToString() == "Stroke")
				{
					if (this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectPlayList || this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectPv7SimplePlayList || this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectPv7ComplexPlayList)
					{
						index = 8;
					}
					else if (this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT || this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY || this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectCalendar)
					{
						index = 1;
					}
					else if (this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectUserDefine)
					{
						index = 8;
					}
					else
					{
						index = 9;
					}
				}
				else if (FontName.ToString() == "7-Segment")
				{
					if (this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT || this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
					{
						// For numeric input and display, the 7-Segment and Windows positions come
						// from Helper rather than fixed numbers.
						index = Helper.Get7SegIndexOfNumInputNumDisplay();
					}
					else if (this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectCalendar)
					{
						index = Helper.Get7SegIndexOfCalendar();
					}
					else
					{
						index = 10;
					}
				}
				else if (FontName.ToString() == "Windows")
				{
					if (this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT || this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
					{
						index = Helper.GetWinFtIndexOfNumInputNumDisplay();
					}
					else
					{
						index = 8;
					}
				}
			}
			else
			{
				fontCmbBx.SelectedItem = this.EUROPEAN;
			}
			// User-defined parts use a shorter list, so indexes of 2 and above move down by 3.
			// Example: Central European 5 becomes 2, and Stroke 8 becomes 5.
			// setFontNameFromFontIndex adds the 3 back.
			if (this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectUserDefine)
			{
				fontCmbBx.SelectedIndex = ((index >= 2) ? (index - 3) : index);
				return;
			}
			fontCmbBx.SelectedIndex = index;
		}

        /// <summary>
        /// Reverse of SetSelectedFont, turning a combo index into the font name to store. For
        /// user-defined parts, indexes of 2 and above are first shifted up by 3. Example: 5 becomes
        /// 8, which returns "Stroke" for a user-defined part. For numeric and calendar entities, 1
        /// and 2 mean Stroke and 7-Segment instead of Japanese and Simplified Chinese.
        /// </summary>
        public string setFontNameFromFontIndex(int fontIndex)
		{
			if (this.newPartLabelCDC.EntityType == eEntityType.ePartEntityTypeObjectUserDefine)
			{
				fontIndex = ((fontIndex >= 2) ? (fontIndex + 3) : fontIndex);
			}
			if (fontIndex == 0)
			{
				return "Western";
			}
			if (fontIndex == 1)
			{
				if (((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.E_NUMERICINPUT || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.E_NUMERICALDISPLAY || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectCalendar)
				{
					return "Stroke";
				}
				return "Japanese";
			}
			else if (fontIndex == 2)
			{
				if (((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.E_NUMERICINPUT || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.E_NUMERICALDISPLAY || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectCalendar)
				{
					return "7-Segment";
				}
				return "Simplified Chinese";
			}
			else
			{
				if (fontIndex == 3)
				{
					return "Traditional Chinese";
				}
				if (fontIndex == 4)
				{
					return "Hangul";
				}
				if (fontIndex == 5)
				{
					return "Central European";
				}
				if (fontIndex == 6)
				{
					return "Baltic";
				}
				if (fontIndex == 7)
				{
					return "Cyrillic";
				}
				// Index 8 is Stroke for playlists and user-defined parts and Windows for the rest,
				// matching the choices in SetSelectedFont.
				if (fontIndex == 8)
				{
					if (((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectPlayList || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectPv7SimplePlayList || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectPv7ComplexPlayList || ((PartDataCDC)this.newPartLabelCDC).EntityType == eEntityType.ePartEntityTypeObjectUserDefine)
					{
						return "Stroke";
					}
					return "Windows";
				}
				else
				{
					if (fontIndex == 9)
					{
						return "Stroke";
					}
					if (fontIndex == 10)
					{
						return "7-Segment";
					}
				}
			}
			// Indexes that match no case, including negative ones, fall back to "Western".
			return "Western";
		}

		/// <summary>
		/// Picks the language default font: English 0, Japanese 1, Chinese 2. Any other language
		/// leaves the current selection as it is.
		/// </summary>
		protected void SetDefaultFont(ComboBoxEx fontCmbBx)
		{
			WindLDROptionsData instance = WindLDROptionsData.Instance;
			if (String.Equals(instance.SelectedLanguage, "English"))
			{
				fontCmbBx.SelectedIndex = 0;
				return;
			}
			if (String.Equals(instance.SelectedLanguage, "Japanese"))
			{
				fontCmbBx.SelectedIndex = 1;
				return;
			}
			if (String.Equals(instance.SelectedLanguage, "Chinese"))
			{
				fontCmbBx.SelectedIndex = 2;
			}
		}

		/// <summary>
		/// Maps the stored horizontal alignment to a combo index. Center-left has an item of its
		/// own (index 3) only when the text manager is off, so with it on center-left shows as
		/// center (1).
		/// </summary>
		private void SetAlignTextHorizontalCmbBxSelection()
		{
			eTextAlign textAlign = ((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal;
			switch (textAlign)
			{
				case eTextAlign.E_ALIGN_LEFT:
					this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 0;
					break;
				case eTextAlign.E_ALIGN_CENTER:
					{
						this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 1;
						break;
					}
				case eTextAlign.E_ALIGN_RIGHT:
					this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 2;
					break;
				case eTextAlign.E_ALIGN_CENTER_LEFT:
					if (this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked)
					{
						this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 1;
					}
					else
					{
						this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 3;
					}
					break;
				case eTextAlign.E_ALIGN_RIGHT_LEFT:
					this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 1;
					break;
				// The nested switch matches center-bottom and right-center and selects nothing for
				// them. No alignment clears the selection and rebuilds the vertical list, and any
				// other value shows center.
				default:
					switch (textAlign)
					{
						case eTextAlign.eTextAlignCenterBottom:
						case eTextAlign.eTextAlignRightCenter:
							break;
						default:
							if (textAlign == eTextAlign.eNoAlignment)
							{
								this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = -1;
								this.LoadAlignTextVerticalCmbBx();
							}
							else
							{
								this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex = 1;
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Rebuilds the horizontal alignment items as left, center and right, plus center-left when
		/// the text manager is unchecked, and then reselects from the part data. Items are cleared
		/// first, so repeated calls do not add duplicates.
		/// </summary>
		protected virtual void LoadAlignTextHorizontalCmbBx()
		{
			this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Items.Clear();
			string mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50");
			this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Items.Add(mLString);
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
			this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Items.Add(mLString);
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50");
			this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Items.Add(mLString);
			if (!this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked)
			{
				mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_LEFT_50");
				this.registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.Items.Add(mLString);
			}
			this.SetAlignTextHorizontalCmbBxSelection();
		}

		/// <summary>
		/// Style index mapping: no style clears the selection, bold selects 1, and regular or any
		/// other value selects 0. The item order must match the one built in LoadStyleCmbBx.
		/// </summary>
		protected void SetStyleCmbBxSelection(ComboBoxEx styleCmbBx)
		{
			eTextStyle textStyle = ((PartDataCDC)this.newPartLabelCDC).TextStyle;
			if (textStyle != eTextStyle.eNoStyle)
			{
				if (textStyle != eTextStyle.E_TS_REGULAR)
				{
					if (textStyle != eTextStyle.E_TS_BOLD)
					{
						styleCmbBx.SelectedIndex = 0;
					}
					else
					{
						styleCmbBx.SelectedIndex = 1;
					}
				}
				else
				{
					styleCmbBx.SelectedIndex = 0;
				}
			}
			else
			{
				styleCmbBx.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Rebuilds the style list as regular then bold before selecting, so the indexes used by
		/// SetStyleCmbBxSelection stay valid. The overload below does the same for a
		/// caller-supplied combo.
		/// </summary>
		protected void LoadStyleCmbBx()
		{
			this.registrationTextPropertiesTabPage.styleCmbBx.Items.Clear();
			string mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_REGULAR_50");
			this.registrationTextPropertiesTabPage.styleCmbBx.Items.Add(mLString);
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_BOLD_50");
			this.registrationTextPropertiesTabPage.styleCmbBx.Items.Add(mLString);
			this.SetStyleCmbBxSelection(this.registrationTextPropertiesTabPage.styleCmbBx);
		}

		protected void LoadStyleCmbBx(ref ComboBoxEx styleCmbBx)
		{
			styleCmbBx.Items.Clear();
			string mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_REGULAR_50");
			styleCmbBx.Items.Add(mLString);
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_BOLD_50");
			styleCmbBx.Items.Add(mLString);
			this.SetStyleCmbBxSelection(styleCmbBx);
		}

		/// <summary>
		/// With center-left alignment, or with no alignment while isCenterLeftselected is set, the
		/// vertical list is reduced to a single, disabled center-top item. For the no-alignment
		/// case its selection is cleared. The flag is reset afterwards, so it affects one call
		/// only.
		/// </summary>
		private void SetAlignTextVerticalCmbBxSelection()
		{
			if (((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT || ((((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal == eTextAlign.eNoAlignment) && this.isCenterLeftselected))
			{
				this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Clear();
				string mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_CENTER_TOP_50");
				this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Add(mLString);
				this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = 0;
				if (((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal == eTextAlign.eNoAlignment && this.isCenterLeftselected)
				{
					this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = -1;
				}
				this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Enabled = false;
				this.isCenterLeftselected = false;
				return;
            }
			else
			{
				// Otherwise the vertical combo is enabled and selected from TextAlignVertical: top
				// 0, bottom 2, no alignment clears it, and any other value selects 1.
				this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Enabled = true;
				if (this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Count < 3)
				{
					this.LoadAlignTextHorizontalCmbBx();
				}
				eTextAlign textAlign = ((PartDataCDC)this.newPartLabelCDC).TextAlignVertical;
				if (textAlign != eTextAlign.eNoAlignment)
				{
					if (textAlign == eTextAlign.E_ALIGN_TOP)
					{
						this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = 0;
						return;
					}
					if (textAlign != eTextAlign.E_ALIGN_BOTTOM)
					{
						this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = 1;
						return;
					}
					this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = 2;
					return;
				}
				else
				{
					this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex = -1;
				}
				return;
            }
        }

		/// <summary>
		/// Rebuilds the vertical items as top, center and bottom, then selects from the part data.
		/// The center item reuses the horizontal center resource string.
		/// </summary>
		private void LoadAlignTextVerticalCmbBx()
		{
			this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Clear();
			string mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_TOP_50");
			this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Add(mLString);
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
			this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Add(mLString);
			mLString = String.Empty;
			mLString = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_BOTTOM_50");
			this.registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Add(mLString);
			this.SetAlignTextVerticalCmbBxSelection();
		}
	}
}
