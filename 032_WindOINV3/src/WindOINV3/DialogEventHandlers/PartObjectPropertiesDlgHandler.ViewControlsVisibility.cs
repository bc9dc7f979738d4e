/*
 * Configures the view-properties tab page for the entity type of newPartLabelCDC and keeps the
 * part objects in step with the colour and pattern pickers on that page. ShowHideControls picks
 * one switch case per entity type and sets the visibility, caption keys, sizes and positions of
 * the page's controls; the bar meter case also calls SetImageTypeGroupPanelProperties. The two
 * EnableDisable helpers switch groups of controls on or off together, with a few per-type
 * exceptions. The picker handlers copy the picked value into two part objects and repaint the
 * preview box, and the trigger-condition methods pass objTriggerConditionSettingCDC to
 * WNVManager.Default. All methods act on the shared viewPropertiesTabPage and newPartLabelCDC
 * fields, so both must be set before any of them runs.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;

using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Data;
using WindOINV3.Global;
using WindOINV3.Serialization;

using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV4.CommonDialog;

namespace WindOINV3.DialogEventHandlers
{
    /**
     * Base class for deriving various PropertyPage handlers showing PropertyPage Controls
     */
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Each case sets only the controls it names, so any control a case leaves out keeps
        /// whatever Visible, Text, Size or Location it had before the call. An entity type with no
        /// case label changes nothing at all. Because the method is virtual, a derived handler can
        /// replace or extend this per-type layout.
        /// </summary>
        public virtual void ShowHideControls()
        {
            // The switch reads EntityType from newPartLabelCDC, so that field must already hold
            // the part being edited; a null field throws NullReferenceException here.
            switch (this.newPartLabelCDC.EntityType)
            {
                // Bar meter properties
                case eEntityType.HRZ_LEFT_BAR_METER:   //501
                case eEntityType.VERTICAL_TOP_BAR_METER: //502
                case eEntityType.VERTICAL_BOTTOM_BAR_METER: //503
                case eEntityType.HRZ_RIGHT_BAR_METER: //504
                case eEntityType.HRZ_RIGHT_FLANGE_BAR_METER: //507
                case eEntityType.HRZ_LEFT_FLANGE_BAR_METER: //508
                case eEntityType.BINARY_BAR_METER: //509
                case eEntityType.VERTICAL_TOP_FLANGE_BAR_METER: //512
                case eEntityType.VERTICAL_BOTTOM_FLANGE_BAR_METER://511 
                case eEntityType.VERTICAL_FILL_METER: //515
                case eEntityType.HORIZONTAL_FILL_METER: //520 
                case eEntityType.GENERIC_METER://526               
                // All thirteen labels in this group fall through to the one block below. A change
                // made in this block applies to every type listed here, not just one of them.
                case eEntityType.TREND_METER://535
                    #region Bar Meter show
                    //Not Display Image(chkNotDisplayImage)
                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
                    //Slider Color (lblSliderColor)
                    viewPropertiesTabPage.lblSliderColor.Visible = false;
                    //Slider Color (sliderColor)
                    viewPropertiesTabPage.sliderColor.Visible = false;
                    //Plate Color (plateColor)
                    viewPropertiesTabPage.plateColor.Visible = false;
                    // These lines hide the plate label, and the
                    // SetImageTypeGroupPanelProperties(true) call below hides it again. With true,
                    // that helper also hides customClrPkrPlateColor and rdoNone and shows
                    // onGroupPanel with its On/Off radios.
                    viewPropertiesTabPage.lblPlateColor.Visible = false;
                    //SpaceBetWeenBars (lblSpaceBetWeenBars)
                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
                    //Space Between Bars (ipSpaceBetweenBars)
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;

                    //Image Type (ImagetypeGroupPanel)
                    SetImageTypeGroupPanelProperties(true);
                    // The size is set after the helper call and gives the image-type panel a fixed
                    // 230 by 57 pixels for every type in this group.
                    viewPropertiesTabPage.ImagetypeGroupPanel.Size = new System.Drawing.Size(230, 57);
                    if (this.newPartLabelCDC.EntityType == eEntityType.BINARY_BAR_METER)
                    {
                        // The binary bar meter also hides the blink option. It brings back
                        // chkNotDisplayImage only when the part is a group object property,
                        // reversing the hide done at the top of this case. The cast to PartDataCDC
                        // throws InvalidCastException if the part is not of that type.
                        viewPropertiesTabPage.chkBlink.Visible = false;
                        //Not Display Image(chkNotDisplayImage) 
                        if (((PartDataCDC)newPartLabelCDC).IsGroupObjectProperty)
                            viewPropertiesTabPage.chkNotDisplayImage.Visible = true;
                    }
                    #endregion Bar Meter show
                    break;
                // This case shows all three image-type choices (Standard, Picture, None) and hides
                // the spacing and On-state controls. It then gives the slider, plate and flange
                // areas their own caption keys.
                case eEntityType.HORIZONTAL_METER_DIGITAL: //519
                    #region hrzMetersHandlePropertySheetHandler show
                    //Image Type (ImagetypeGroupPanel)
                    viewPropertiesTabPage.ImagetypeGroupPanel.Visible = true;
                    viewPropertiesTabPage.rdoStandard.Visible = true;
                    //Image (rdoPicture)
                    viewPropertiesTabPage.rdoPicture.Visible = true;
                    //None (rdoNone)
                    viewPropertiesTabPage.rdoNone.Visible = true;

                    // The not-display-image option and the spacing input are hidden, because only
                    // the bar meter and fill meter digital cases show them.
                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;

                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;

                    // The On group and its radios are hidden here, so only the Off/flange group
                    // stays available for this type.
                    viewPropertiesTabPage.onGroupPanel.Visible = false;
                    viewPropertiesTabPage.rdoOff.Visible = false;
                    viewPropertiesTabPage.rdoOn.Visible = false;
                    viewPropertiesTabPage.customClrPkrPlateColor.Visible = false;

                    // Every caption change in this method writes the key twice: Tag gets it with a
                    // "TXT=" prefix and Text gets the bare key. This pair of lines is always
                    // written together.
                    viewPropertiesTabPage.lblSliderColor.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_NEEDLE_50";
                    viewPropertiesTabPage.lblSliderColor.Text = "WNV_METER_PROPERTIES_VIEW_NEEDLE_50";

                    viewPropertiesTabPage.lblPlateColor.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_PLATE_50";
                    viewPropertiesTabPage.lblPlateColor.Text = "WNV_METER_PROPERTIES_VIEW_PLATE_50";

                    viewPropertiesTabPage.offGroupPanel.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_FLANGE_50";
                    viewPropertiesTabPage.offGroupPanel.Text = "WNV_METER_PROPERTIES_VIEW_FLANGE_50";
                    #endregion hrzMetersHandlePropertySheetHandler show
                    break;
                // Unlike the horizontal digital meter, this case hides the Picture option, leaving
                // only Standard and None. It shows the bar-spacing input and hides the slider
                // colour controls.
                case eEntityType.HORIZONTAL_FILL_METER_DIGITAL: //516
                    #region HRZMeterDigitalPropertySheetHandler show
                    //Image Type (ImagetypeGroupPanel)
                    viewPropertiesTabPage.ImagetypeGroupPanel.Visible = true;
                    viewPropertiesTabPage.rdoStandard.Visible = true;
                    //Image (rdoPicture)
                    viewPropertiesTabPage.rdoPicture.Visible = false;
                    //None (rdoNone)
                    viewPropertiesTabPage.rdoNone.Visible = true;

                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;

                    // This is the only case in the method that makes the spacing label and input
                    // visible. EnableDisableOffOnControls also forces them to stay enabled for
                    // this type.
                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = true;
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = true;
                    viewPropertiesTabPage.onGroupPanel.Visible = false;
                    viewPropertiesTabPage.rdoOff.Visible = false;
                    viewPropertiesTabPage.rdoOn.Visible = false;

                    //Slider Color (lblSliderColor) 
                    viewPropertiesTabPage.lblSliderColor.Visible = false;
                    viewPropertiesTabPage.sliderColor.Visible = false;
                    viewPropertiesTabPage.customClrPkrPlateColor.Visible = false;

                    viewPropertiesTabPage.lblPlateColor.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_PLATE_50";
                    viewPropertiesTabPage.lblPlateColor.Text = "WNV_METER_PROPERTIES_VIEW_PLATE_50";

                    viewPropertiesTabPage.offGroupPanel.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_FLANGE_50";
                    viewPropertiesTabPage.offGroupPanel.Text = "WNV_METER_PROPERTIES_VIEW_FLANGE_50";


                    // The preview box is enlarged to 250 by 250 pixels. The spacing input is moved
                    // to (494, 212) so that its placement for this type does not depend on the
                    // designer layout.
                    viewPropertiesTabPage.pBoxIcon.Size = new Size(250, 250);
                    viewPropertiesTabPage.ipSpaceBetweenBars.Location = new Point(494, 212);
                    #endregion HRZMeterDigitalPropertySheetHandler show
                    break;
                // The bit button hides the whole image-type group and every state option. It
                // leaves the slider and plate colour visibility untouched and only changes their
                // captions.
                case eEntityType.E_BITBUTTON:
                    #region BitButtonPropertySheetHandler show
                    //Not Display Image(chkNotDisplayImage)
                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
                    //SpaceBetWeenBars (lblSpaceBetWeenBars)
                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
                    //Space Between Bars (ipSpaceBetweenBars)
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;
                    //None (rdoNone)
                    viewPropertiesTabPage.rdoNone.Visible = false;
                    //Off (rdoOff)
                    viewPropertiesTabPage.rdoOff.Visible = false;
                    //On (rdoOn)
                    viewPropertiesTabPage.rdoOn.Visible = false;
                    //Blink (chkBlink)
                    viewPropertiesTabPage.chkBlink.Visible = false;
                    //Image Type (ImagetypeGroupPanel)
                    viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;
                    // This uses the same 250 by 250 preview size as the fill meter digital case.
                    viewPropertiesTabPage.pBoxIcon.Size = new Size(250, 250);

                    viewPropertiesTabPage.lblSliderColor.Tag = "TXT=" + "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SLIDER_COLOR_TEXT_50";
                    viewPropertiesTabPage.lblSliderColor.Text = "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SLIDER_COLOR_TEXT_50";

                    viewPropertiesTabPage.lblPlateColor.Tag = "TXT=" + "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PLATE_COLOR_TEXT_50";
                    viewPropertiesTabPage.lblPlateColor.Text = "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_PLATE_COLOR_TEXT_50";

                    // Both group panels get new caption keys here, but this case does not change
                    // the Visible value of either panel.
                    viewPropertiesTabPage.offGroupPanel.Tag = "TXT=" + "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50";
                    viewPropertiesTabPage.offGroupPanel.Text = "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50";

                    viewPropertiesTabPage.onGroupPanel.Tag = "TXT=" + "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_SWITCH_GRPBOX_CAPTION_50";
                    viewPropertiesTabPage.onGroupPanel.Text = "WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_SWITCH_GRPBOX_CAPTION_50";
                    #endregion BitButtonPropertySheetHandler show
                    break;
                // The alarm log display hides the image-type, state, blink, spacing and plate
                // colour controls. It then moves the browse button and preview box to the top left
                // of the page.
                case eEntityType.E_ALARMLOGDISPLAY:
                    #region AlarmLoggerDisplayPropertySheetHandler show
                    //Image Type (ImagetypeGroupPanel)
                    viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;
                    //Not Display Image(chkNotDisplayImage)
                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
                    //SpaceBetWeenBars (lblSpaceBetWeenBars)
                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
                    //Space Between Bars (ipSpaceBetweenBars)
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;
                    //None (rdoNone)
                    viewPropertiesTabPage.rdoNone.Visible = false;
                    //Off (rdoOff)
                    viewPropertiesTabPage.rdoOff.Visible = false;
                    //On (rdoOn)
                    viewPropertiesTabPage.rdoOn.Visible = false;
                    //Blink (chkBlink)
                    viewPropertiesTabPage.chkBlink.Visible = false;
                    //Plate Color (lblPlateColor)
                    viewPropertiesTabPage.lblPlateColor.Visible = false;
                    //Custom Color Picker (customClrPkrPlateColor)
                    viewPropertiesTabPage.customClrPkrPlateColor.Visible = false;
                    //Plate Color (plateColor)
                    viewPropertiesTabPage.plateColor.Visible = false;

                    // The button sits at y = 15 and the preview starts at y = 40, so the preview's
                    // top edge is 25 pixels below the button's top edge, and both share x = 20.
                    viewPropertiesTabPage.btnBrowse.Location = new Point(20, 15);

                    // The preview is 200 by 230 pixels here, narrower than the 250 by 250 used by
                    // the bit button and fill meter digital cases.
                    viewPropertiesTabPage.pBoxIcon.Size = new Size(200, 230);
                    viewPropertiesTabPage.pBoxIcon.Location = new Point(20, 40);

                    // The slider label takes its caption key from the selector switch set of keys.
                    viewPropertiesTabPage.lblSliderColor.Tag = "TXT=" + "WNV_SELECTOR_SWITCH_VIEW_PROPERTIES_DIALOG_KNOB_COLOR_50";
                    viewPropertiesTabPage.lblSliderColor.Text = "WNV_SELECTOR_SWITCH_VIEW_PROPERTIES_DIALOG_KNOB_COLOR_50";

                    // For these two group panels this case writes only Tag with the prefixed key.
                    // Their Text keeps whatever value it had before the call.
                    viewPropertiesTabPage.offGroupPanel.Tag = "TXT=" + "WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_DIALOG_FLANGE_50";

                    viewPropertiesTabPage.onGroupPanel.Tag = "TXT=" + "WNV_SELECTOR_SWITCH_PROPERTIES_VIEW_SWITCH_GROUPBOX_50";
                    #endregion AlarmLoggerDisplayPropertySheetHandler show
                    break;
                    // The selector switch shows Standard and None but not Picture, and it hides
                    // every slider and plate colour control. Only the Off/flange group keeps a
                    // caption, which it shares with the meter cases.
                    case eEntityType.E_SELECTORSWITCH:
                    #region SelectorSwitchPropertysheetHandler show
                    //Image Type (ImagetypeGroupPanel)
                    viewPropertiesTabPage.ImagetypeGroupPanel.Visible = true;
                    viewPropertiesTabPage.rdoStandard.Visible = true;
                    //Image (rdoPicture)
                    viewPropertiesTabPage.rdoPicture.Visible = false;
                    //None (rdoNone) 
                    viewPropertiesTabPage.rdoNone.Visible = true;

                    viewPropertiesTabPage.chkNotDisplayImage.Visible = false;

                    viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
                    viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;

                    viewPropertiesTabPage.onGroupPanel.Visible = false;
                    viewPropertiesTabPage.rdoOff.Visible = false;
                    viewPropertiesTabPage.rdoOn.Visible = false;

                    // Both the slider label and its picker are hidden, unlike the horizontal
                    // digital meter, which relabels them instead.
                    viewPropertiesTabPage.lblSliderColor.Visible = false;
                    viewPropertiesTabPage.sliderColor.Visible = false;

                    viewPropertiesTabPage.customClrPkrPlateColor.Visible = false;
                    viewPropertiesTabPage.lblPlateColor.Visible = false;
                    viewPropertiesTabPage.plateColor.Visible = false;

                    // The same flange caption key is used by both horizontal digital meter cases.
                    viewPropertiesTabPage.offGroupPanel.Tag = "TXT=" + "WNV_METER_PROPERTIES_VIEW_FLANGE_50";
                    viewPropertiesTabPage.offGroupPanel.Text = "WNV_METER_PROPERTIES_VIEW_FLANGE_50"; 
                    #endregion SelectorSwitchPropertysheetHandler show
                    break;
            }
        }
        #region Common Methods
        /// <summary>
        /// The status flag switches between two sets of controls. With true, the On group and its
        /// Off/On radios are shown and the plate label, custom plate picker and None radio are
        /// hidden; with false, the reverse. plateColor follows the flag only for
        /// HORIZONTAL_METER_DIGITAL, and every other type leaves it as it was. The only call in
        /// this file passes true.
        /// </summary>
        protected void SetImageTypeGroupPanelProperties(bool status)
        {
            //Plate Color (lblPlateColor)
            viewPropertiesTabPage.lblPlateColor.Visible = !status;
            viewPropertiesTabPage.customClrPkrPlateColor.Visible = !status;

            if (this.newPartLabelCDC.EntityType == eEntityType.HORIZONTAL_METER_DIGITAL)
            {
                //Plate Color (plateColor)
                viewPropertiesTabPage.plateColor.Visible = !status;
            }
            // The group panel and both of its radios always get the same value, so none of them is
            // ever shown without the others.
            viewPropertiesTabPage.onGroupPanel.Visible = status;
            viewPropertiesTabPage.rdoOff.Visible = status;
            viewPropertiesTabPage.rdoOn.Visible = status;//On (rdoOn)

            // rdoNone takes the opposite of the flag, so it is hidden whenever the Off/On choice
            // is shown.
            viewPropertiesTabPage.rdoNone.Visible = !status; //None (rdoNone)
        }
        /// <summary>
        /// The Off and On colour, pattern, slider, plate and spacing controls first all take the
        /// status value. The per-type blocks that follow then overwrite some of them. Those blocks
        /// must stay after the general lines, or the general lines would reset them.
        /// </summary>
        protected void EnableDisableOffOnControls(bool status)
        {
            viewPropertiesTabPage.lblForeColorOff.Enabled = status;
            viewPropertiesTabPage.foreColorOff.Enabled = status;

            viewPropertiesTabPage.lblBackColorOff.Enabled = status;
            viewPropertiesTabPage.backColorOff.Enabled = status;

            viewPropertiesTabPage.lblOffPattern.Enabled = status;
            viewPropertiesTabPage.offPatternPicker.Enabled = status;

            viewPropertiesTabPage.lblForeColorOn.Enabled = status;
            viewPropertiesTabPage.foreColorOn.Enabled = status;

            viewPropertiesTabPage.lblBackColorOn.Enabled = status;
            viewPropertiesTabPage.backColorOn.Enabled = status;

            viewPropertiesTabPage.lblOnPattern.Enabled = status;
            viewPropertiesTabPage.OnPatternPicker.Enabled = status;

            viewPropertiesTabPage.lblSliderColor.Enabled = status;
            viewPropertiesTabPage.lblPlateColor.Enabled = status;
            viewPropertiesTabPage.chkNotDisplayImage.Enabled = status;
            viewPropertiesTabPage.lblSpaceBetWeenBars.Enabled = status;
            viewPropertiesTabPage.ipSpaceBetweenBars.Enabled = status;

            // For example, with status false and HORIZONTAL_METER_DIGITAL, this line disables
            // SliderTablePanel, and the type block below turns it back on. The net result is
            // slider enabled and plate colour disabled.
            viewPropertiesTabPage.SliderTablePanel.Enabled = status;

            viewPropertiesTabPage.offGroupPanel.Enabled = status;
            // onGroupPanel follows status only for the binary bar meter; for every other type this
            // method leaves its Enabled value alone.
            if (this.newPartLabelCDC.EntityType == eEntityType.BINARY_BAR_METER)
            {
                viewPropertiesTabPage.onGroupPanel.Enabled = status;
            }
            if (this.newPartLabelCDC.EntityType == eEntityType.HORIZONTAL_METER_DIGITAL)
            {
                viewPropertiesTabPage.SliderTablePanel.Enabled = true;
                viewPropertiesTabPage.sliderColor.Enabled = true;
                viewPropertiesTabPage.lblSliderColor.Enabled = true;
                viewPropertiesTabPage.plateColor.Enabled = status;
            }
            // The fill meter digital keeps its spacing controls enabled even when status is false,
            // undoing the general lines above.
            if (this.newPartLabelCDC.EntityType == eEntityType.HORIZONTAL_FILL_METER_DIGITAL)
            {
                viewPropertiesTabPage.lblSpaceBetWeenBars.Enabled = true;
                viewPropertiesTabPage.ipSpaceBetweenBars.Enabled = true;
            }
        }
        /// <summary>
        /// This toggles the image-type choice, the Off/On radios, browse, blink and both group
        /// panels together. For pBoxIcon it changes Visible rather than Enabled, so passing false
        /// hides the preview. offGroupPanel and onGroupPanel are also set by
        /// EnableDisableOffOnControls, so whichever helper runs last decides their state.
        /// </summary>
        protected void EnableDisableControl(bool status)
        {
            viewPropertiesTabPage.rdoPicture.Enabled = status;
            viewPropertiesTabPage.rdoStandard.Enabled = status;

            viewPropertiesTabPage.rdoOff.Enabled = status;
            viewPropertiesTabPage.rdoOn.Enabled = status;

            viewPropertiesTabPage.ImagetypeGroupPanel.Enabled = status;
            viewPropertiesTabPage.pBoxIcon.Visible = status;
            viewPropertiesTabPage.btnBrowse.Enabled = status;
            viewPropertiesTabPage.chkBlink.Enabled = status;
            viewPropertiesTabPage.offGroupPanel.Enabled = status;
            viewPropertiesTabPage.onGroupPanel.Enabled = status;
        }
        #endregion Common Methods

        /*------------------------Self Made Methods Start-------------------------*/

        public void CheckAndAddTrigerConditionDevices()
        {

            // This passes the input trigger type and the whole settings object to the manager; the
            // final false is the only argument that differs from the visible-condition variant.
            WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(this.objTriggerConditionSettingCDC.InputTriggerType, this.objTriggerConditionSettingCDC, false);

        }
        public void CheckAndAddTrigerConditionDevicesForVisibleCondition()
        {

            // Same call as above, but with the visible trigger type and the flag set to true.
            WNVManager.Default.CheckAndAddNewSymbolForTriggerCondition(this.objTriggerConditionSettingCDC.VisibleTriggerType, this.objTriggerConditionSettingCDC, true);

        }

        /// <summary>
        /// Each picker handler writes the picked value into both part objects so they stay equal.
        /// It casts each one to PartImageCDC, which throws InvalidCastException for any other type.
        /// It then calls Invalidate, which asks WinForms to repaint the preview box with the new
        /// value. The selectedComponent argument is not read.
        /// </summary>
        protected void OnforeColorOnSelectedColorChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OnOrSwitchForeColor = viewPropertiesTabPage.foreColorOn.SelectedColor;
            ((PartImageCDC)partLabelCDCLocalCopy).OnOrSwitchForeColor = viewPropertiesTabPage.foreColorOn.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// The On back colour is handled the same way as the On fore colour: both objects are
        /// written, then the preview is repainted.
        /// </summary>
        protected void OnbackColorOnSelectedColorChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OnOrSwitchBackColor = viewPropertiesTabPage.backColorOn.SelectedColor;
            ((PartImageCDC)partLabelCDCLocalCopy).OnOrSwitchBackColor = viewPropertiesTabPage.backColorOn.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// The On pattern picker feeds OnOrSwitchPattern on both objects, using the same two-write
        /// and repaint order.
        /// </summary>
        protected void OnPatternPickerSelectedPatternChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OnOrSwitchPattern = viewPropertiesTabPage.OnPatternPicker.SelectedPattern;
            ((PartImageCDC)partLabelCDCLocalCopy).OnOrSwitchPattern = viewPropertiesTabPage.OnPatternPicker.SelectedPattern;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// The Off pickers write the OffOrFlange properties, so the Off and flange settings share
        /// one set of fields on PartImageCDC.
        /// </summary>
        protected void OnbackColorOffSelectedColorChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OffOrFlangeBackColor = viewPropertiesTabPage.backColorOff.SelectedColor;
            ((PartImageCDC)partLabelCDCLocalCopy).OffOrFlangeBackColor = viewPropertiesTabPage.backColorOff.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// The Off fore colour is written to both objects before the repaint, so the preview draws
        /// the new colour.
        /// </summary>
        protected void OnforeColorOffSelectedColorChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OffOrFlangeForeColor = viewPropertiesTabPage.foreColorOff.SelectedColor;
            ((PartImageCDC)partLabelCDCLocalCopy).OffOrFlangeForeColor = viewPropertiesTabPage.foreColorOff.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// The Off pattern completes the six handlers, one for each of the fore colour, back colour
        /// and pattern pickers in the Off and On groups.
        /// </summary>
        protected void OnOffPatternPickerSelectedPatternChanged(IComponent selectedComponent, PartLabelCDC partLabelCDC, PartLabelCDC partLabelCDCLocalCopy)
        {
            ((PartImageCDC)partLabelCDC).OffOrFlangePattern = viewPropertiesTabPage.offPatternPicker.SelectedPattern;
            ((PartImageCDC)partLabelCDCLocalCopy).OffOrFlangePattern = viewPropertiesTabPage.offPatternPicker.SelectedPattern;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /*------------------------Self Made Methods End-------------------------*/
    }
}
