/*
 * Builds, shows and applies a shared properties dialog for a selection of touch buttons or pilot
 * lamps, which may contain nested groups. The constructor runs everything: Init creates the view,
 * registration text and option tabs, then UpdateButtonCDC walks the selection recursively. That
 * walk seeds newPartLabelCDC from the first leaf component and turns every property that differs
 * across the selection into a marker value (-1, None, dimmed check, empty string, MultiColor and
 * similar). The dialog is then shown modally. On OK, UpdateDataInComponetsForAllTabs walks the
 * selection again and writes back only the values that are not markers, so fields the user left
 * mixed keep each component's own value.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager;

namespace WindOINV3.DialogEventHandlers.GroupPropertiesDialogHandlers
{
	/// <summary>
	/// Class to handle group properties dialog for Touch buttons and pilot lamps
	/// </summary>
	internal class ButtonAndPilotLampPropertiesDlgHandler : PartObjectPropertiesDlgHandler
	{
		#region Fields (1) 

		/// <summary>
		/// Common layer order of the selected leaf components, taken from the first one in
		/// UpdateButtonCDC and reset to NONE once any component differs; it is copied into
		/// layerOrderFrontBack before the option tab is initialised.
		/// </summary>
		private LayerOrderFrontBack layerOrder = LayerOrderFrontBack.NONE;



		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Property Dialog Handler constructor
		/// </summary>
		/// <param name="componentList">List of the selected components</param>
		public ButtonAndPilotLampPropertiesDlgHandler(List<IComponent> componentList)
		{
			// The selection must be stored and newPartLabelCDC created before Init, because Init
			// reads both; Init also calls ShowDialog, so the constructor returns only after the
			// dialog closes.
			this.componentList = componentList;
			newPartLabelCDC = new PartLabelCDC();
			Init();
		}

		#endregion Constructors 

		#region Methods (11) 

		// Private Methods (11) 

		private void Init()
	{

		// The title comes from the grouped type of the whole selection; for any type other than
		// "BUTTONS" or "PILOTLAMP", dialogTitleString is left as it was.
		if (WNVScreenEntityManager.Default.GetGroupedComponentsType(componentList) == "BUTTONS")
		{
			dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_BUTTON_PROPERTIES_DIALOG_TITLE_50");
		}
		else if (WNVScreenEntityManager.Default.GetGroupedComponentsType(componentList) == "PILOTLAMP")
		{
			dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_PILOT_LAMP_PROPERTIES_DIALOG_TITLE_50");
		}
		// The factory builds whatever DialogType is set at the time of the call, so the type must
		// be set before CreateDialog.
		DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;

		partObjectPropertiesDialog = DialogFactory.Default.CreateDialog() as PartObjectPropertiesDialog;

		// This sets the form caption only; the dialog is not visible until ShowDialog at the end
		// of Init.
		this.partObjectPropertiesDialog.Text = dialogTitleString;

		// The view tab is added first, so it sits at index 0 of tabControl1.Tabs, before the
		// registration text tab at index 1 that is fetched again further down.
		this.viewPropertiesTabPage = new CommonViewPropertiesTabPage();
		this.CreateTabPage(ref this.viewTbItem, ref this.viewTbCtrlPanel, viewPropertiesTabPage);
	    this.viewTbItem.Text = this.viewTabTitleString;

	    // The tag holds a resource key, not display text; MultiLanguage.UpdateStrings near the end
	    // of Init resolves such keys, so it must run after every tag is set.
	    this.viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50";

		this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.viewTbItem);

		this.registrationTextPropertiesTabPage = new CommonRegistrationTextPropertiesTabPage();
		this.CreateTabPage(ref this.registrationTextTbItem, ref this.registrationTextTbCtrlPanel, this.registrationTextPropertiesTabPage);
	    this.registrationTextTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_TITLE_50");
		this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.registrationTextTbItem);

		this.optionPropertiesTabPage = new CommonOptionPropertiesTabPage();
		this.CreateTabPage(ref this.optionTbItem, ref this.optionTbCtrlPanel, this.optionPropertiesTabPage);
	    string text = optionTabTitleString;
	    this.optionTbItem.Text = text;
	    this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.optionTbItem);

		// Merges the properties of all selected leaf components into newPartLabelCDC, and this has
		// to happen before any Init*Tab call, because those read the merged values.
		UpdateButtonCDC(this.componentList);
		// Keeps a copy of the merged state before the user edits anything, so it can later be told
		// apart from the edited newPartLabelCDC.
		this.initialPartLabelCDC = new PartLabelCDC(this.newPartLabelCDC);
		InitViewTab();

		// The "do not display image" box is only mapped for alarm summary components; the
		// three-state value maps to Checked, Unchecked or Indeterminate, the last meaning the
		// selection disagrees.
		if (this.newPartLabelCDC.EntityType == eEntityType.AlarmSummaryComponent)
		{
			if (this.newPartLabelCDC.NotDisplayImage == eCheckState.E_CHECKED)
	        {
	            this.viewPropertiesTabPage.chkNotDisplayImage.CheckState = System.Windows.Forms.CheckState.Checked;
	        }
	        else if (this.newPartLabelCDC.NotDisplayImage == eCheckState.E_UNCHECKED)
	        {
	            this.viewPropertiesTabPage.chkNotDisplayImage.CheckState = System.Windows.Forms.CheckState.Unchecked;
	        }
	        else if (this.newPartLabelCDC.NotDisplayImage == eCheckState.E_DIMMED_CHECKED)
	        {
	            this.viewPropertiesTabPage.chkNotDisplayImage.CheckState = System.Windows.Forms.CheckState.Indeterminate;
	        }
		}

		// For a user group image, the general and OFF/ON view controls are disabled so these
		// settings cannot be edited for the group.
		if (newPartLabelCDC.ImageType == eImageType.userGroup)
		{
			EnableDisableControl(false);
			EnableDisableOffOnControls(false);
		}

	    // Takes the registration text page back from the control hosted in tab 1 and uses that
	    // instance from here on; this depends on the tab order set up above.
	    this.registrationTextPropertiesTabPage = this.partObjectPropertiesDialog.tabControl1.Tabs[1].AttachedControl.Controls[0] as CommonRegistrationTextPropertiesTabPage;
		InitRegistrationTextTab();

		// For user group images the whole registration text page is disabled and its text IDs and
		// check boxes are cleared, so the page shows no values for the group.
		if (newPartLabelCDC.ImageType == eImageType.userGroup)
		{
			this.registrationTextPropertiesTabPage.Enabled = false;
			this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
			this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
			this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
			this.registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
		}

		// The merged layer order is handed to the base field before InitOptionTab, which reads it
		// to set up the front layer check box.
		this.layerOrderFrontBack = this.layerOrder;
		this.InitOptionTab();

	    // The security tab is added only when security functions are turned on in the user
	    // manager.
	    if ( UserManagerCDC.Instance.UseSecurityFunctions )
	    {
		    this.AddSecurityTabToPropertiesDlg();
	    }
	    // OK and Cancel handlers are attached before the dialog is shown, because ShowDialog
	    // blocks until the dialog closes.
	    this.SubscribeEvents();
	    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);

	    // With the Advanced/Basic and Preview buttons hidden, OK and Cancel are each moved 85
	    // pixels to the right so they fill the freed space.
	    this.partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
	    this.partObjectPropertiesDialog.btnPreview.Visible = false;
		this.partObjectPropertiesDialog.btnOk.Location = new System.Drawing.Point(this.partObjectPropertiesDialog.btnOk.Location.X + 85, this.partObjectPropertiesDialog.btnOk.Location.Y);
		this.partObjectPropertiesDialog.btnCancel.Location = new System.Drawing.Point(this.partObjectPropertiesDialog.btnCancel.Location.X + 85, this.partObjectPropertiesDialog.btnCancel.Location.Y);
		// Both pattern pickers get the grouped component type, so they offer patterns for buttons
		// or for pilot lamps as matching the selection.
		this.viewPropertiesTabPage.offPatternPicker.SelectedComponent = WNVScreenEntityManager.Default.GetGroupedComponentsType(componentList);
	    this.viewPropertiesTabPage.OnPatternPicker.SelectedComponent = WNVScreenEntityManager.Default.GetGroupedComponentsType(componentList);
	    // Modal call: control comes back here only after BtnOk_Click or BtnCancel_Click closes the
	    // dialog.
	    this.partObjectPropertiesDialog.ShowDialog();
	}

		/// <summary>
		/// Each call adds another handler for OK and Cancel, so this must run only once for each
		/// dialog instance.
		/// </summary>
		void SubscribeEvents()
		{
			this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
			this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
		}
		
		/// <summary>
		/// Recursive merge over the selection. Groups are opened and their children visited in list
		/// order, so the first leaf reached, depth first, becomes the reference in newPartLabelCDC.
		/// Each leaf, the first included, is then compared with the reference, tab by tab;
		/// comparing the first leaf with itself changes nothing unless it already holds a marker
		/// value. Every group and leaf has IsOkButtonClickedOnDialog reset to false, which only OK
		/// sets back to true.
		/// </summary>
		private void UpdateButtonCDC(List<IComponent> selectedComponents)
		{
			PartLabelCDC buttonCDC = null;
			foreach (IComponent component in selectedComponents)
			{
				// A group only passes its flag reset down and recurses; its own partDataCDC is
				// never merged.
				if (component is GroupComponent)
				{
					((GroupComponent)component).partDataCDC.IsOkButtonClickedOnDialog = false;
					UpdateButtonCDC(((GroupComponent)component).ComponentList);
				}
				else
				{
					// isFirstPartObjectCDC is set once and never cleared here, so only the first
					// leaf in the whole recursive walk seeds the reference copy, the layer order
					// and the current security values.
					if (!this.isFirstPartObjectCDC)
					{
						this.newPartLabelCDC = new PartLabelCDC((PartLabelCDC)((PartObjectComponent)component).partDataCDC);
						layerOrder = component.LayerOrder;
						this.newPartLabelCDC.IsGroupObjectProperty = true;
						// Width and height are taken as absolute values, so the result does not
						// depend on point order; for example start (110,70) and end (10,20) still
						// give 100 by 50.
						this.newPartLabelCDC.GroupWidth = Math.Abs(this.newPartLabelCDC.ptEnd.X - this.newPartLabelCDC.ptStart.X);
						this.newPartLabelCDC.GroupHeight = Math.Abs(this.newPartLabelCDC.ptEnd.Y - this.newPartLabelCDC.ptStart.Y);
						currentDisplaySecurity = this.newPartLabelCDC.DisplaySecurity;
						currentInputSecurity = this.newPartLabelCDC.InputSecurity;
						this.isFirstPartObjectCDC = true;
					}

					// A copy of each component's data is compared, so the merge never changes the
					// component itself.
					buttonCDC = new PartLabelCDC((PartLabelCDC)((PartObjectComponent)component).partDataCDC);
					this.UpdatePartObjectCDCForViewTab(buttonCDC);
					this.UpdateButtonCDCForRegistrationTextTab(buttonCDC);
					this.UpdateButtonCDCForOptionsTab(buttonCDC);
					// Passes the first component's display and input security with the two isSame
					// flags by reference, so the helper can update those flags for each component
					// as it is visited.
					Helper.UpadatePartLableCDCForSecurity(currentDisplaySecurity, currentInputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity, true, buttonCDC);
					// The layer order becomes NONE once any leaf differs and stays NONE after
					// that; with A, A, B the result is A, A, then NONE. A first leaf whose own
					// order is NONE also leaves it NONE.
					if ((layerOrder != component.LayerOrder && layerOrder != LayerOrderFrontBack.NONE) || layerOrder == LayerOrderFrontBack.NONE)
					{
						layerOrder = LayerOrderFrontBack.NONE;
					}
				    ((PartObjectComponent)component).partDataCDC.IsOkButtonClickedOnDialog = false;
				}
			}
		}

		/// <summary>
		/// Each check has the pattern "(reference differs and is not yet the marker) or reference
		/// is already the marker", so a property becomes the marker as soon as one component
		/// differs and never changes back.
		/// </summary>
		private void UpdateButtonCDCForOptionsTab(PartLabelCDC buttonCDC)
		{
			// A dimmed check marks a mixed ON delay; the option tab shows it as Indeterminate, and
			// the component values are then kept on OK.
			if (this.newPartLabelCDC.IsONDelay != buttonCDC.IsONDelay && this.newPartLabelCDC.IsONDelay != eCheckState.E_DIMMED_CHECKED || this.newPartLabelCDC.IsONDelay == eCheckState.E_DIMMED_CHECKED)
			{
				this.newPartLabelCDC.IsONDelay = eCheckState.E_DIMMED_CHECKED;
			}
			// -1 marks mixed delay time and mixed security group IDs; this works because -1 is not
			// used here as a real value for them.
			if (this.newPartLabelCDC.TimeSec != buttonCDC.TimeSec && this.newPartLabelCDC.TimeSec != -1 || this.newPartLabelCDC.TimeSec == -1)
			{
				this.newPartLabelCDC.TimeSec = -1;
			}
			if (this.newPartLabelCDC.DisplaySecurityGroupID != buttonCDC.DisplaySecurityGroupID && this.newPartLabelCDC.DisplaySecurityGroupID != -1 || this.newPartLabelCDC.DisplaySecurityGroupID == -1)
			{
				this.newPartLabelCDC.DisplaySecurityGroupID = -1;
			}
			if (this.newPartLabelCDC.InputSecurityGroupID != buttonCDC.InputSecurityGroupID && this.newPartLabelCDC.InputSecurityGroupID != -1 || this.newPartLabelCDC.InputSecurityGroupID == -1)
			{
				this.newPartLabelCDC.InputSecurityGroupID = -1;
			}
			if (this.newPartLabelCDC.NoTouchSound != buttonCDC.NoTouchSound && this.newPartLabelCDC.NoTouchSound != eCheckState.E_DIMMED_CHECKED || this.newPartLabelCDC.NoTouchSound == eCheckState.E_DIMMED_CHECKED)
			{
				this.newPartLabelCDC.NoTouchSound = eCheckState.E_DIMMED_CHECKED;
			}
		}

		/// <summary>
		/// Same marker merge as the options tab, covering font, alignment, style, magnification,
		/// size, line spacing, text browser, text IDs, labels, colors and the OFF and ON Windows
		/// font settings. For example, if font index 2 and font index 3 are both in the selection,
		/// the reference holds -1 after the second component, and on OK no FontIndex is written.
		/// </summary>
		private void UpdateButtonCDCForRegistrationTextTab(PartLabelCDC buttonCDC)
		{
			if (this.newPartLabelCDC.FontIndex != buttonCDC.FontIndex && this.newPartLabelCDC.FontIndex != -1 || this.newPartLabelCDC.FontIndex == -1)
			{
				this.newPartLabelCDC.FontIndex = -1;
			}

			if (this.newPartLabelCDC.TextAlignHorizontal != buttonCDC.TextAlignHorizontal && this.newPartLabelCDC.TextAlignHorizontal != eTextAlign.None || this.newPartLabelCDC.TextAlignHorizontal == eTextAlign.None)
			{
				this.newPartLabelCDC.TextAlignHorizontal = eTextAlign.None;
			}
			// isCenterLeftselected is set if any component uses center-left horizontal alignment,
			// even when alignment is mixed, and it is never reset in this class.
			if (buttonCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT)
			{
				isCenterLeftselected = true;
			}
			if (this.newPartLabelCDC.TextStyle != buttonCDC.TextStyle && this.newPartLabelCDC.TextStyle != eTextStyle.None || this.newPartLabelCDC.TextStyle == eTextStyle.None)
			{
				this.newPartLabelCDC.TextStyle = eTextStyle.None;
			}
			if (this.newPartLabelCDC.TextAlignVertical != buttonCDC.TextAlignVertical && this.newPartLabelCDC.TextAlignVertical != eTextAlign.None || this.newPartLabelCDC.TextAlignVertical == eTextAlign.None)
			{
				this.newPartLabelCDC.TextAlignVertical = eTextAlign.None;
			}
			if (this.newPartLabelCDC.WidthMagnification != buttonCDC.WidthMagnification && this.newPartLabelCDC.WidthMagnification != eMagnification.None || this.newPartLabelCDC.WidthMagnification == eMagnification.None)
			{
				this.newPartLabelCDC.WidthMagnification = eMagnification.None;
			}
			if (this.newPartLabelCDC.HeightMagnification != buttonCDC.HeightMagnification && this.newPartLabelCDC.HeightMagnification != eMagnification.None || this.newPartLabelCDC.HeightMagnification == eMagnification.None)
			{
				this.newPartLabelCDC.HeightMagnification = eMagnification.None;
			}
			if (this.newPartLabelCDC.FontSizeIndex != buttonCDC.FontSizeIndex && this.newPartLabelCDC.FontSizeIndex != -1 || this.newPartLabelCDC.FontSizeIndex == -1)
			{
				this.newPartLabelCDC.FontSizeIndex = -1;
			}
			// Outline font size and line spacing are merged only when the current OI type supports
			// outline fonts; otherwise the reference keeps the first component's values.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
			{
				if (this.newPartLabelCDC.OutlineFontSize != buttonCDC.OutlineFontSize && this.newPartLabelCDC.OutlineFontSize != -1 || this.newPartLabelCDC.OutlineFontSize == -1)
				{
					this.newPartLabelCDC.OutlineFontSize = -1;
				}
			}
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
			{
				// -128 is the marker for a mixed line spacing.
				if (this.newPartLabelCDC.LineSpacing != buttonCDC.LineSpacing && this.newPartLabelCDC.LineSpacing != -128 || this.newPartLabelCDC.LineSpacing == -128)
				{
					this.newPartLabelCDC.LineSpacing = -128;
				}
			}
			if (this.newPartLabelCDC.SetByState != buttonCDC.SetByState && this.newPartLabelCDC.SetByState != eCheckState.E_DIMMED_CHECKED || this.newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
			{
				this.newPartLabelCDC.SetByState = eCheckState.E_DIMMED_CHECKED;
			}
			if (this.newPartLabelCDC.UseTextBrowser != buttonCDC.UseTextBrowser && this.newPartLabelCDC.UseTextBrowser != eCheckState.E_DIMMED_CHECKED || this.newPartLabelCDC.UseTextBrowser == eCheckState.E_DIMMED_CHECKED)
			{
				this.newPartLabelCDC.UseTextBrowser = eCheckState.E_DIMMED_CHECKED;
			}
			// 32001 serves as the marker for a mixed OFF text ID, and the apply step writes the ID
			// back only when it is not 32001.
			if (this.newPartLabelCDC.OFFTextID != buttonCDC.OFFTextID && this.newPartLabelCDC.OFFTextID != 32001ul || this.newPartLabelCDC.OFFTextID == 32001ul)
			{
				this.newPartLabelCDC.OFFTextID = 32001ul;
			}
			// For strings, empty is the marker, so a label that is empty on the first component
			// counts as mixed as well, and on OK an empty label is never written.
			if (this.newPartLabelCDC.OFFLabel != buttonCDC.OFFLabel && !string.IsNullOrEmpty(this.newPartLabelCDC.OFFLabel) || string.IsNullOrEmpty(this.newPartLabelCDC.OFFLabel))
			{
				this.newPartLabelCDC.OFFLabel = string.Empty;
			}
			// Colors have no guard against the marker: any difference, or a reference that is
			// already MultiColor, gives MultiColor.
			if (this.newPartLabelCDC.OFFLabelColor != buttonCDC.OFFLabelColor || this.newPartLabelCDC.OFFLabelColor == CustomColorPicker.MultiColor)
			{
				this.newPartLabelCDC.OFFLabelColor = CustomColorPicker.MultiColor;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.FaceName != buttonCDC.WinFontOFFCDC.FaceName && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.FaceName) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.FaceName))
			{
				this.newPartLabelCDC.WinFontOFFCDC.FaceName = string.Empty;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.Size != buttonCDC.WinFontOFFCDC.Size && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.Size) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.Size))
			{
				this.newPartLabelCDC.WinFontOFFCDC.Size = string.Empty;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.CodePage != buttonCDC.WinFontOFFCDC.CodePage && this.newPartLabelCDC.WinFontOFFCDC.CodePage != -1 || this.newPartLabelCDC.WinFontOFFCDC.CodePage == -1)
			{
				this.newPartLabelCDC.WinFontOFFCDC.CodePage = -1;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.StyleName != buttonCDC.WinFontOFFCDC.StyleName && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.StyleName) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.StyleName))
			{
				this.newPartLabelCDC.WinFontOFFCDC.StyleName = string.Empty;
			}
			// The LOGFONT is merged by a helper instead of this pattern, and its result replaces
			// the reference's OFF LOGFONT for each component.
			this.newPartLabelCDC.WinFontOFFCDC.WinLogFont = this.UpdateLOGFONTForMultiSelectedComponent(this.newPartLabelCDC.WinFontOFFCDC.WinLogFont, buttonCDC.WinFontOFFCDC.WinLogFont);
			if (this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines != buttonCDC.WinFontOFFCDC.SpaceBetweenLines && this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines != 101u || this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines == 101u)
			{
				this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines = 101u;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch != buttonCDC.WinFontOFFCDC.CharacterPitch && this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch != 101u || this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch == 101u)
			{
				this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch = 101u;
			}

			// The ON-state block repeats the OFF-state checks field for field, with the same
			// marker values.
			if (this.newPartLabelCDC.ONTextID != buttonCDC.ONTextID && this.newPartLabelCDC.ONTextID != 32001ul || this.newPartLabelCDC.ONTextID == 32001ul)
			{
				this.newPartLabelCDC.ONTextID = 32001ul;
			}
			if (this.newPartLabelCDC.ONLabel != buttonCDC.ONLabel && !string.IsNullOrEmpty(this.newPartLabelCDC.ONLabel) || string.IsNullOrEmpty(this.newPartLabelCDC.ONLabel))
			{
				this.newPartLabelCDC.ONLabel = string.Empty;
			}
			if (this.newPartLabelCDC.ONLabelColor != buttonCDC.ONLabelColor || this.newPartLabelCDC.ONLabelColor == CustomColorPicker.MultiColor)
			{
				this.newPartLabelCDC.ONLabelColor = CustomColorPicker.MultiColor;
			}
			if (this.newPartLabelCDC.WinFontONCDC.FaceName != buttonCDC.WinFontONCDC.FaceName && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.FaceName) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.FaceName))
			{
				this.newPartLabelCDC.WinFontONCDC.FaceName = string.Empty;
			}
			if (this.newPartLabelCDC.WinFontONCDC.Size != buttonCDC.WinFontONCDC.Size && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.Size) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.Size))
			{
				this.newPartLabelCDC.WinFontONCDC.Size = string.Empty;
			}
			if (this.newPartLabelCDC.WinFontONCDC.CodePage != buttonCDC.WinFontONCDC.CodePage && this.newPartLabelCDC.WinFontONCDC.CodePage != -1 || this.newPartLabelCDC.WinFontONCDC.CodePage == -1)
			{
				this.newPartLabelCDC.WinFontONCDC.CodePage = -1;
			}
			if (this.newPartLabelCDC.WinFontONCDC.StyleName != buttonCDC.WinFontONCDC.StyleName && !string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.StyleName) || string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.StyleName))
			{
				this.newPartLabelCDC.WinFontONCDC.StyleName = string.Empty;
			}
			this.newPartLabelCDC.WinFontONCDC.WinLogFont = this.UpdateLOGFONTForMultiSelectedComponent(this.newPartLabelCDC.WinFontONCDC.WinLogFont, buttonCDC.WinFontONCDC.WinLogFont);
			if (this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines != buttonCDC.WinFontONCDC.SpaceBetweenLines && this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines != 101u || this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines == 101u)
			{
				this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines = 101u;
			}
			if (this.newPartLabelCDC.WinFontONCDC.CharacterPitch != buttonCDC.WinFontONCDC.CharacterPitch && this.newPartLabelCDC.WinFontONCDC.CharacterPitch != 101u || this.newPartLabelCDC.WinFontONCDC.CharacterPitch == 101u)
			{
				this.newPartLabelCDC.WinFontONCDC.CharacterPitch = 101u;
			}
		}


		/// <summary>
		/// Validation is chained through m_ValidateChild. The view tab is checked first, then line
		/// spacing, and only if both pass are the values applied and the dialog closed; otherwise
		/// the dialog stays open for correction.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			// The flag is reset to true on each click, so a failure on an earlier click does not
			// block a later one.
			this.m_ValidateChild = true;

			this.ValidateViewTab();

			if (this.m_ValidateChild)
		    {
			    this.m_ValidateChild = this.VerifyLineSpacingValue();
		    }

			if (this.m_ValidateChild)
			{
				// The apply walk follows the same recursion as the merge and writes to every leaf
				// component of the selection.
				UpdateDataInComponetsForAllTabs(this.componentList);
				// The part list is refreshed only for application part images.
				if (this.newPartLabelCDC.ImageType == eImageType.appliPart)
				{
					this.UpdatePartList();
				}
				this.partObjectPropertiesDialog.Close();
			}

		}

		/// <summary>
		/// Applies the dialog to every leaf, recursing into groups and marking both groups and
		/// leaves with IsOkButtonClickedOnDialog = true. The component's values are written, and
		/// for buttons and pilot lamps the default property containers are updated too, so that new
		/// objects take on the edited settings.
		/// </summary>
		private void UpdateDataInComponetsForAllTabs(List<IComponent> componentList)
		{
			foreach (IComponent component in componentList)
			{
				if (component is GroupComponent)
				{
					((GroupComponent)component).partDataCDC.IsOkButtonClickedOnDialog = true;
					UpdateDataInComponetsForAllTabs(((GroupComponent)component).ComponentList);
				}
				else
				{
					// Copy taken before any tab is applied, so SetImageProperties below gets the
					// values from before and after the edit.
					PartLabelCDC partLabelCDC = new PartLabelCDC((PartLabelCDC)((PartObjectComponent) component).partDataCDC);
					// The type check uses the field, so the whole selection decides it, not the
					// list of the current recursion level; a nested group is therefore handled as
					// buttons or as pilot lamps to match the top-level selection.
					if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "BUTTONS")
					{
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.BitButtonObjectCDC);
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.WordButtonObjectCDC);
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.PrintButtonObjectCDC);
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.KeyButtonObjectCDC);
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.GotoButtonObjectCDC);
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.MultiButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.BitButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.WordButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.PrintButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.KeyButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.GotoButtonObjectCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.MultiButtonObjectCDC);
					}
					else if (WNVScreenEntityManager.Default.GetGroupedComponentsType(this.componentList) == "PILOTLAMP")
					{
						UpdateViewTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.PilotLampCDC);
						UpdateRegistrationTextTabDataInComponent(component, WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.PilotLampCDC);
					}
					// Options and security are applied for every leaf whatever the grouped type,
					// even if it is neither buttons nor pilot lamps.
					UpdateOptionTabDataInComponent(component);
					UpdateSecurityTabDataInComponent(((PartObjectComponent) component).partDataCDC, IsShowInputColumn);
					// Compares the component's state before and after the edit to update its image
					// properties, so it must run after all tab updates.
					WNVScreenEntityManager.Default.SetImageProperties(partLabelCDC, (PartLabelCDC)((PartObjectComponent) component).partDataCDC);
					((PartObjectComponent) component).partDataCDC.IsOkButtonClickedOnDialog = true;
				}
			}
		}

		/// <summary>
		/// Writes the option tab values to one component. Indeterminate check boxes and an empty
		/// time field mean a mixed value and leave that property of the component as it was.
		/// </summary>
		private void UpdateOptionTabDataInComponent(IComponent com)
		{
			// Only Checked and Unchecked are written; Indeterminate stands for the mixed state set
			// up during the merge.
			if (this.optionPropertiesTabPage.chkOnDelay.CheckState != System.Windows.Forms.CheckState.Indeterminate)
			{
				if (this.optionPropertiesTabPage.chkOnDelay.CheckState == System.Windows.Forms.CheckState.Checked)
				{
					((PartObjectComponent)com).partDataCDC.IsONDelay = eCheckState.E_CHECKED;
				}
				else if (this.optionPropertiesTabPage.chkOnDelay.CheckState == System.Windows.Forms.CheckState.Unchecked)
				{
					((PartObjectComponent)com).partDataCDC.IsONDelay = eCheckState.E_UNCHECKED;
				}
			}
			// The delay time is taken from the input control, not from newPartLabelCDC, and is
			// cast to short.
			if (!string.IsNullOrEmpty(this.optionPropertiesTabPage.ipTimeSec.Text))
			{
				((PartObjectComponent)com).partDataCDC.TimeSec = (short)this.optionPropertiesTabPage.ipTimeSec.Value;
			}
			
			if (this.optionPropertiesTabPage.chkNoCheckSound.CheckState != System.Windows.Forms.CheckState.Indeterminate)
			{
				if (this.optionPropertiesTabPage.chkNoCheckSound.CheckState == System.Windows.Forms.CheckState.Checked)
				{
					((PartObjectComponent)com).partDataCDC.NoTouchSound = eCheckState.E_CHECKED;
				}
				else if (this.optionPropertiesTabPage.chkNoCheckSound.CheckState == System.Windows.Forms.CheckState.Unchecked)
				{
					((PartObjectComponent)com).partDataCDC.NoTouchSound = eCheckState.E_UNCHECKED;
				}
			}
			// The layer order is changed only when the front layer box is set; Indeterminate keeps
			// each component's own layer order.
			if (this.optionPropertiesTabPage.frontLayer.CheckState != System.Windows.Forms.CheckState.Indeterminate)
			{
			    com.LayerOrder = this.GetFrontLayerForOptionTab();
			}
		}

		/// <summary>
		/// Writes the registration text tab to one component and, for most font and text fields, to
		/// the given default properties container. Every field is skipped when it still holds its
		/// marker value, so mixed fields keep the component's own value. Text IDs, labels and
		/// Windows font fields go only to the component; the label colors also go to the container.
		/// </summary>
		private void UpdateRegistrationTextTabDataInComponent(IComponent com, PartLabelCDC defaultPropertyContainerCDC)
		{
			// A known font index also sets the font type and name, and IsWindowsFont is true only
			// when the name resolved from the type is "Windows".
			if (this.newPartLabelCDC.FontIndex != -1)
			{
				((PartObjectComponent)com).partDataCDC.FontIndex = this.newPartLabelCDC.FontIndex;
				((PartObjectComponent)com).partDataCDC.FontType = this.newPartLabelCDC.FontType;
				((PartObjectComponent)com).partDataCDC.FontName = Helper.GetFontNameByFontType(this.newPartLabelCDC.FontType);
                ((PartObjectComponent)com).partDataCDC.IsWindowsFont = (((PartObjectComponent)com).partDataCDC.FontName == "Windows") ? true : false;
				// The default container gets the same font values, so the defaults follow the last
				// applied edit.
				defaultPropertyContainerCDC.FontIndex = this.newPartLabelCDC.FontIndex;
				defaultPropertyContainerCDC.FontType = this.newPartLabelCDC.FontType;
				defaultPropertyContainerCDC.FontName = Helper.GetFontNameByFontType(this.newPartLabelCDC.FontType);
			}
			if (this.newPartLabelCDC.TextAlignHorizontal != eTextAlign.None)
			{
				((PartObjectComponent)com).partDataCDC.TextAlignHorizontal = this.newPartLabelCDC.TextAlignHorizontal;
				defaultPropertyContainerCDC.TextAlignHorizontal = this.newPartLabelCDC.TextAlignHorizontal;
			}
			if (this.newPartLabelCDC.TextStyle != eTextStyle.None)
			{
				((PartObjectComponent)com).partDataCDC.TextStyle = this.newPartLabelCDC.TextStyle;
				defaultPropertyContainerCDC.TextStyle = this.newPartLabelCDC.TextStyle;
			}
			if (this.newPartLabelCDC.TextAlignVertical != eTextAlign.None)
			{
				((PartObjectComponent)com).partDataCDC.TextAlignVertical = this.newPartLabelCDC.TextAlignVertical;
				defaultPropertyContainerCDC.TextAlignVertical = this.newPartLabelCDC.TextAlignVertical;
			}
			if (this.newPartLabelCDC.WidthMagnification != eMagnification.None)
			{
				((PartObjectComponent)com).partDataCDC.WidthMagnification = this.newPartLabelCDC.WidthMagnification;
				defaultPropertyContainerCDC.WidthMagnification = this.newPartLabelCDC.WidthMagnification;
			}
			if (this.newPartLabelCDC.HeightMagnification != eMagnification.None)
			{
				((PartObjectComponent)com).partDataCDC.HeightMagnification = this.newPartLabelCDC.HeightMagnification;
				defaultPropertyContainerCDC.HeightMagnification = this.newPartLabelCDC.HeightMagnification;
			}
			// Size is read from the input control; empty text means the size was mixed and left
			// alone.
			if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.SizeIntegerInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.FontSizeIndex = this.registrationTextPropertiesTabPage.SizeIntegerInput.Value;
				defaultPropertyContainerCDC.FontSizeIndex = this.registrationTextPropertiesTabPage.SizeIntegerInput.Value;
			}
			// The same size value is also written as the outline font size, only when the OI type
			// supports outline fonts.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && !string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.SizeIntegerInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.OutlineFontSize = this.registrationTextPropertiesTabPage.SizeIntegerInput.Value;
				defaultPropertyContainerCDC.OutlineFontSize = this.registrationTextPropertiesTabPage.SizeIntegerInput.Value;
			}
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && !string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.integerLineSpacing.Text))
			{
				((PartObjectComponent)com).partDataCDC.LineSpacing = this.registrationTextPropertiesTabPage.integerLineSpacing.Value;
				defaultPropertyContainerCDC.LineSpacing = this.registrationTextPropertiesTabPage.integerLineSpacing.Value;
			}
			// Labels and text IDs are set through the PartLabelCDC cast, so every leaf component
			// is expected to carry a PartLabelCDC.
			if (this.newPartLabelCDC.SetByState != eCheckState.E_DIMMED_CHECKED)
			{
				((PartLabelCDC)((PartObjectComponent)com).partDataCDC).SetByState = this.newPartLabelCDC.SetByState;
			}
			// Text manager usage counts are updated before UseTextBrowser is overwritten, because
			// the helper compares the component's old setting with the new one.
			if (this.newPartLabelCDC.UseTextBrowser != eCheckState.E_DIMMED_CHECKED)
			{
                CheckTextManagerTextIdForGroupProperties(((PartObjectComponent)com).partDataCDC, this.newPartLabelCDC);
				((PartObjectComponent)com).partDataCDC.UseTextBrowser = this.newPartLabelCDC.UseTextBrowser;
			}
			// The marker 32001 means the OFF text ID was mixed and is not written.
			if (this.newPartLabelCDC.OFFTextID != 32001ul)
			{
				((PartLabelCDC)((PartObjectComponent)com).partDataCDC).OFFTextID = this.newPartLabelCDC.OFFTextID;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.OFFLabel))
			{
				((PartLabelCDC)((PartObjectComponent)com).partDataCDC).OFFLabel = this.newPartLabelCDC.OFFLabel;
			}
			if (this.newPartLabelCDC.OFFLabelColor != CustomColorPicker.MultiColor)
			{
                ((PartLabelCDC)((PartObjectComponent)com).partDataCDC).OFFLabelColor = this.newPartLabelCDC.OFFLabelColor;
				defaultPropertyContainerCDC.OFFLabelColor = this.newPartLabelCDC.OFFLabelColor;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.FaceName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.FaceName = this.newPartLabelCDC.WinFontOFFCDC.FaceName;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.Size))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.Size = this.newPartLabelCDC.WinFontOFFCDC.Size;
			}
			if (this.newPartLabelCDC.WinFontOFFCDC.CodePage != -1)
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.CodePage = this.newPartLabelCDC.WinFontOFFCDC.CodePage;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.StyleName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.StyleName = this.newPartLabelCDC.WinFontOFFCDC.StyleName;
			}
			// Spacing and pitch are written only when their input fields are not empty, which is
			// taken as a known value for the selection.
			if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.SpaceBetweenLines = this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines;
			}
			if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.CharacterPitch = this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch;
			}
			// The OFF LOGFONT is rebuilt only for a Windows font component, and only when face
			// name, size, code page and style name are all known for the selection.
			if (((PartObjectComponent)com).partDataCDC.IsWindowsFont &&
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.FaceName) &&
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.Size) &&
				this.newPartLabelCDC.WinFontOFFCDC.CodePage != -1 &&
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontOFFCDC.StyleName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontOFFCDC.WinLogFont = Helper.GetCurrentSelectedFontSettings(this.newPartLabelCDC.WinFontOFFCDC.WinLogFont);
			}

			// The ON-state block mirrors the OFF-state rules, with the same markers.
			if (this.newPartLabelCDC.ONTextID != 32001ul)
			{
				((PartLabelCDC)((PartObjectComponent)com).partDataCDC).ONTextID = this.newPartLabelCDC.ONTextID;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.ONLabel))
			{
				((PartLabelCDC)((PartObjectComponent)com).partDataCDC).ONLabel = this.newPartLabelCDC.ONLabel;
			}
			if (this.newPartLabelCDC.ONLabelColor != CustomColorPicker.MultiColor)
			{
                ((PartLabelCDC)((PartObjectComponent)com).partDataCDC).ONLabelColor = this.newPartLabelCDC.ONLabelColor;
				defaultPropertyContainerCDC.ONLabelColor = this.newPartLabelCDC.ONLabelColor;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.FaceName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.FaceName = this.newPartLabelCDC.WinFontONCDC.FaceName;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.Size))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.Size = this.newPartLabelCDC.WinFontONCDC.Size;
			}
			if (this.newPartLabelCDC.WinFontONCDC.CodePage != -1)
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.CodePage = this.newPartLabelCDC.WinFontONCDC.CodePage;
			}
			if (!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.StyleName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.StyleName = this.newPartLabelCDC.WinFontONCDC.StyleName;
			}
			if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.SpaceBetweenLines = this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines;
			}
			if (!string.IsNullOrEmpty(this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Text))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.CharacterPitch = this.newPartLabelCDC.WinFontONCDC.CharacterPitch;
			}
			// Same gate as for the OFF font: Windows font and all four ON font fields known.
			if (((PartObjectComponent)com).partDataCDC.IsWindowsFont && 
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.FaceName) && 
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.Size) && 
				this.newPartLabelCDC.WinFontONCDC.CodePage != -1 && 
				!string.IsNullOrEmpty(this.newPartLabelCDC.WinFontONCDC.StyleName))
			{
				((PartObjectComponent)com).partDataCDC.WinFontONCDC.WinLogFont = Helper.GetCurrentSelectedFontSettings(this.newPartLabelCDC.WinFontONCDC.WinLogFont);
			}

			// Runs once for each component and container, so the font defaults for the entity type
			// end up matching the merged values.
			WNVScreenEntityManager.Default.SetFontSettingsDefaultValueFromPartObjects(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);
		}

        /// <summary>
        /// Keeps the text manager usage count for each text ID in step when a component's text
        /// browser setting or IDs change. Both checked with changed IDs: each changed ID is swapped
        /// with DELETE_REPLACE. Unchecked to checked: both new IDs are incremented. Checked to
        /// unchecked: both old IDs are decremented. Any other combination, including a dimmed
        /// value, leaves the counts as they are.
        /// </summary>
        private void CheckTextManagerTextIdForGroupProperties(PartDataCDC OldpartDataCDC, PartLabelCDC newPartLabelCDC)
        {
            // The OFF and ON IDs are compared on their own, so one may be swapped while the other
            // stays put.
            if (OldpartDataCDC.UseTextBrowser == eCheckState.E_CHECKED && newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                if (((PartLabelCDC)OldpartDataCDC).OFFTextID != newPartLabelCDC.OFFTextID)
                {
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.OFFTextID, (int)((PartLabelCDC)OldpartDataCDC).OFFTextID, UsedIDCntFlg.DELETE_REPLACE);
                }
                if (((PartLabelCDC)OldpartDataCDC).ONTextID != newPartLabelCDC.ONTextID)
                {
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.ONTextID, (int)((PartLabelCDC)OldpartDataCDC).ONTextID, UsedIDCntFlg.DELETE_REPLACE);
                }
            }
            else if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED && OldpartDataCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                // 0 is passed as the unused old ID when only incrementing the new ones.
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.OFFTextID, 0, UsedIDCntFlg.Increment);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.ONTextID, 0, UsedIDCntFlg.Increment);
            }
            else if (newPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED && OldpartDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                // 0 is passed as the unused new ID when only decrementing the old ones.
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, (int)((PartLabelCDC)OldpartDataCDC).OFFTextID, UsedIDCntFlg.Decrement);
                WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0, (int)((PartLabelCDC)OldpartDataCDC).ONTextID, UsedIDCntFlg.Decrement);
            }		
        }
        
        /// <summary>
        /// Closes without writing anything, so the components keep their data;
        /// IsOkButtonClickedOnDialog stays false from the merge walk.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.partObjectPropertiesDialog.Close();
		}

		#endregion Methods 
	}
}
