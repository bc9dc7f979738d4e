/*
 * Wires the part properties dialog's view tab to the part being edited and keeps both in step.
 * ViewtabpageSubscribeEvents attaches handlers according to newPartLabelCDC's entity type, so it
 * must run after that object is assigned. Most handlers copy a picker's value into newPartLabelCDC
 * and call Invalidate on pBoxIcon so the preview repaints. The None, Standard and Picture radio
 * handlers switch the image type and enable or disable the Off/On controls. OnBtnOkClick validates
 * the tab pages, copies their values into the part, and then sets up trigger conditions only while
 * m_ValidateChild stays true.
 */
using System;
using System.Linq;
using WindOINV3.Global;
using WindOINV3.Data;
using System.Drawing;
using WindOINV3.DialogManager;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using DevComponents.DotNetBar;
using WindOINV3.FontManager.Fonts;
using WindOINV3.Common.MultiOIType;
using TALVINIA.WNV.ExceptionManager;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using CommonInterfaces;
using WindOINV3.TriggerConditionManager;
using WindOINV3.RepManager;




namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Viewtabpages the subscribe events.
        /// </summary>
        public virtual void ViewtabpageSubscribeEvents()
        {
            // Custom components get none of the Off/On colour, pattern, blink, browse or
            // bar-spacing handlers; every other entity type gets them all.
            if (newPartLabelCDC.EntityType != eEntityType.ENTITY_CUSTOM_COMPONENT)
            {
                viewPropertiesTabPage.btnBrowse.Click += new EventHandler(btnBrowse_Click);
                viewPropertiesTabPage.pBoxIcon.Paint +=new PaintEventHandler(pBoxIcon_Paint);
                viewPropertiesTabPage.rdoOff.Click += new EventHandler(rdoOffClick);
                viewPropertiesTabPage.rdoOn.Click += new EventHandler(rdoOnClick);
                viewPropertiesTabPage.foreColorOff.SelectedColorChanged += new EventHandler(foreColorOff_SelectedColorChanged);
                viewPropertiesTabPage.backColorOff.SelectedColorChanged += new EventHandler(backColorOff_SelectedColorChanged);
                viewPropertiesTabPage.backColorOn.SelectedColorChanged += new EventHandler(backColorOn_SelectedColorChanged);
                viewPropertiesTabPage.foreColorOn.SelectedColorChanged += new EventHandler(foreColorOn_SelectedColorChanged);
                viewPropertiesTabPage.OnPatternPicker.SelectedPatternChanged += new EventHandler(OnPatternPicker_SelectedPatternChanged);
                viewPropertiesTabPage.offPatternPicker.SelectedPatternChanged += new EventHandler(offPatternPicker_SelectedPatternChanged);
                viewPropertiesTabPage.rdoNone.CheckedChanged += new EventHandler(radioNone_CheckedChanged);
                viewPropertiesTabPage.chkBlink.CheckedChanged += new EventHandler(chkBlink_CheckedChanged);
                viewPropertiesTabPage.ipSpaceBetweenBars.ValueChanged += new EventHandler(ipSpaceBetweenBars_ValueChanged);
                // The bar-spacing input shares ipControl_Leave with the position and size inputs,
                // so clearing its text resets it to its minimum when focus moves away.
                viewPropertiesTabPage.ipSpaceBetweenBars.Leave += new EventHandler(ipControl_Leave);
            }
             // The Standard and Picture radios are wired for every entity type, custom components
             // included.
             viewPropertiesTabPage.rdoPicture.CheckedChanged += new EventHandler(radioPicture_CheckedChanged);
             viewPropertiesTabPage.rdoStandard.CheckedChanged += new EventHandler(radioStandard_CheckedChanged);
             // This is a direct cast, so newPartLabelCDC must be a PartDataCDC here, or an
             // InvalidCastException escapes the method. Group object properties skip the Leave
             // handlers on position and size.
             if (!((PartDataCDC)newPartLabelCDC).IsGroupObjectProperty)
             {
             viewPropertiesTabPage.ipCordX.Leave += new EventHandler(ipControl_Leave);
             viewPropertiesTabPage.ipCordY.Leave += new EventHandler(ipControl_Leave);
             viewPropertiesTabPage.ipSizeW.Leave += new EventHandler(ipControl_Leave);
             viewPropertiesTabPage.ipSizeH.Leave += new EventHandler(ipControl_Leave);
            }
             // The plate colour picker starts enabled only if Standard is already checked.
             // radioStandard_CheckedChanged later keeps it in step with that radio.
             if (RepresentationManager.Default.IsDisplayObject(newPartLabelCDC))
             {
                 viewPropertiesTabPage.customClrPkrPlateColor.Enabled = viewPropertiesTabPage.rdoStandard.Checked;
                 viewPropertiesTabPage.lblPlateColor.Enabled = viewPropertiesTabPage.rdoStandard.Checked;
                 viewPropertiesTabPage.customClrPkrPlateColor.SelectedColorChanged += new EventHandler(OnPlateColor_SelectedColorChanged);
             }
             // The entity types in these checks don't overlap, so each handler is attached at most
             // once. Plate colour is wired for meter base, extended switch, graph 2 and switch;
             // slider colour for meter base, extended switch and numeric 1.
             if (newPartLabelCDC.EntityType == eEntityType.ENTITY_METER_BASE || newPartLabelCDC.EntityType == eEntityType.ENTITY_EXTENDED_SWITCH)
             {
                 viewPropertiesTabPage.sliderColor.SelectedColorChanged += new EventHandler(sliderColor_SelectedColorChanged);
                 viewPropertiesTabPage.plateColor.SelectedColorChanged += new EventHandler(plateColor_SelectedColorChanged);
             }
             else if (newPartLabelCDC.EntityType == eEntityType.ENTITY_GRAPH_2)
                 viewPropertiesTabPage.plateColor.SelectedColorChanged += new EventHandler(plateColor_SelectedColorChanged);

             if (newPartLabelCDC.EntityType == eEntityType.ENTITY_SWITCH)
                 viewPropertiesTabPage.plateColor.SelectedColorChanged += new EventHandler(plateColor_SelectedColorChanged);

             if (newPartLabelCDC.EntityType == eEntityType.ENTITY_NUMERIC_1)
                   viewPropertiesTabPage.sliderColor.SelectedColorChanged += new EventHandler(sliderColor_SelectedColorChanged);

             // Only special input parts react to the Not Display Image check box.
             if (newPartLabelCDC.EntityType == eEntityType.ENTITY_SPECIALINPUT)
                 viewPropertiesTabPage.chkNotDisplayImage.CheckedChanged += new EventHandler(chkNotDisplayImage_CheckedChanged);
        }

        /// <summary>
        /// Maps the three check states to E_CHECKED, E_UNCHECKED and E_DIMMED_CHECKED on the part
        /// and enables the Off colour and pattern controls to match.
        /// </summary>
        void chkNotDisplayImage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the Off colours and pattern can't be edited. The preview is hidden
                // only while the Off state is being shown, and the registration text tab is forced
                // to set its text by state.
                if (viewPropertiesTabPage.chkNotDisplayImage.CheckState == CheckState.Checked)
                {
                    viewPropertiesTabPage.lblBackColorOff.Enabled = false;
                    viewPropertiesTabPage.lblForeColorOff.Enabled = false;
                    viewPropertiesTabPage.backColorOff.Enabled = false;
                    viewPropertiesTabPage.foreColorOff.Enabled = false;
                    viewPropertiesTabPage.lblOffPattern.Enabled = false;
                    viewPropertiesTabPage.offPatternPicker.Enabled = false;
                    if (viewPropertiesTabPage.rdoOff.Checked)
                        viewPropertiesTabPage.pBoxIcon.Visible = false;
                    registrationTextPropertiesTabPage.setByStateChkBx.Checked = true;
                    newPartLabelCDC.NotDisplayImage = eCheckState.E_CHECKED;
                }
                else if (viewPropertiesTabPage.chkNotDisplayImage.CheckState == CheckState.Unchecked)
                {
                    // In Picture mode the Off colour and pattern controls stay disabled, because
                    // radioPicture_CheckedChanged turned them off through
                    // EnableDisableOffOnControls(false).
                    if (!viewPropertiesTabPage.rdoPicture.Checked) //On selecting Not Display Image then Wiring Switch and SpecialInput image  is not getting displayed.Moreover Background color also not getting enabled.
                    {
                        viewPropertiesTabPage.lblBackColorOff.Enabled = true;
                        viewPropertiesTabPage.lblForeColorOff.Enabled = true;
                        viewPropertiesTabPage.backColorOff.Enabled = true;
                        viewPropertiesTabPage.foreColorOff.Enabled = true;
                        viewPropertiesTabPage.lblOffPattern.Enabled = true;
                        viewPropertiesTabPage.offPatternPicker.Enabled = true;
                    }
                    viewPropertiesTabPage.pBoxIcon.Visible = true;
                    newPartLabelCDC.NotDisplayImage = eCheckState.E_UNCHECKED;
                }
                else if (viewPropertiesTabPage.chkNotDisplayImage.CheckState == CheckState.Indeterminate)
                {
                    viewPropertiesTabPage.lblBackColorOff.Enabled = false;
                    viewPropertiesTabPage.lblForeColorOff.Enabled = false;
                    viewPropertiesTabPage.backColorOff.Enabled = false;
                    viewPropertiesTabPage.foreColorOff.Enabled = false;
                    viewPropertiesTabPage.lblOffPattern.Enabled = false;
                    viewPropertiesTabPage.offPatternPicker.Enabled = false;
                    newPartLabelCDC.NotDisplayImage = eCheckState.E_DIMMED_CHECKED;
                }
                // Set after any of the three states, so the dialog records that this setting was
                // touched.
                IsAdvancedPropVisited = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }            
        }

        /// <summary>
        /// Copies the spacing into the bar chart part, narrowed to short. If the part isn't a
        /// BarChartCDC, the as-cast yields null, and the resulting exception is caught and logged.
        /// </summary>
        private void ipSpaceBetweenBars_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                (this.newPartLabelCDC as BarChartCDC).SpaceBetweenBars = (short)this.viewPropertiesTabPage.ipSpaceBetweenBars.Value;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

       /// <summary>
       /// Shared Leave handler for integer inputs. An input left with empty text gets its MinValue,
       /// so it never keeps a blank value.
       /// </summary>
       private void ipControl_Leave(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null if the sender isn't an IntegerInput; the exception that
                // follows is logged, not thrown.
                DevComponents.Editors.IntegerInput ipControl = (sender as DevComponents.Editors.IntegerInput);
                if (string.IsNullOrEmpty(ipControl.Text))
                {
                    ipControl.Value = ipControl.MinValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

       /// <summary>
       /// CheckedChanged fires both when None becomes checked and when it loses its check, so the
       /// else branch runs when another image radio takes over and shows Browse again.
       /// </summary>
       protected virtual void radioNone_CheckedChanged(object sender, EventArgs e)
       {
           viewPropertiesTabPage.btnBrowse.Visible = !viewPropertiesTabPage.rdoNone.Checked;
           
           // Choosing None clears the preview image, disables the Off/On controls and sets
           // changeWidthAndHeight so the part's size can be changed again.
           if (viewPropertiesTabPage.rdoNone.Checked)
           {
               newPartLabelCDC.ImageType = eImageType.E_NO_IMAGE;
               viewPropertiesTabPage.btnBrowse.Visible = false;
               viewPropertiesTabPage.pBoxIcon.Image = null;
               EnableDisableOffOnControls(false);
               changeWidthAndHeight = true;
           }
           else
           {
               viewPropertiesTabPage.btnBrowse.Visible = true;
           }
       }

        private void chkBlink_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecked maps to E_UNCHECKED; checked maps to E_CHECKED. This check box has no
                // third state here.
                newPartLabelCDC.IsBlink = viewPropertiesTabPage.chkBlink.Checked == false ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs both when Standard becomes checked and when it loses its check. Only the first
        /// block depends on the new state; the plate colour and flange steps below always run.
        /// </summary>
        protected virtual void radioStandard_CheckedChanged(object sender, EventArgs e)
        {
            
            if (viewPropertiesTabPage.rdoStandard.Checked)
            {
                viewPropertiesTabPage.rdoOff.Enabled = true;
                viewPropertiesTabPage.rdoOn.Enabled = true;
                viewPropertiesTabPage.btnBrowse.Enabled = true;
                viewPropertiesTabPage.offGroupPanel.Enabled = true;
                viewPropertiesTabPage.onGroupPanel.Enabled = true;
                newPartLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
                // Both the Off and On images use the same standard image ID.
                newPartLabelCDC.OFFImageID = newPartLabelCDC.ONImageID = m_StandardImageID;
                // The default representation is applied only the first time Standard is chosen.
                // Clearing the flag means later switches back to Standard keep the user's colours
                // and patterns instead of resetting them. The image IDs then come from
                // m_DefaultPartLabelCDC, not from m_StandardImageID.
                if (m_ShowDefaultRepresentation)
                {
                    RepresentationManager.Default.SetDefaultRepresentation(this.newPartLabelCDC);
                    RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(this.newPartLabelCDC);
                    this.newPartLabelCDC.OFFImageID = this.newPartLabelCDC.ONImageID = this.m_DefaultPartLabelCDC.OFFImageID;
                    m_ShowDefaultRepresentation = false;
                }
                EnableDisableOffOnControls(true);

                // Applies the same Not Display Image rule as chkNotDisplayImage_CheckedChanged,
                // because EnableDisableOffOnControls(true) has just re-enabled these controls.
                if (viewPropertiesTabPage.chkNotDisplayImage.Checked)
                {
                    viewPropertiesTabPage.lblBackColorOff.Enabled = false;
                    viewPropertiesTabPage.lblForeColorOff.Enabled = false;
                    viewPropertiesTabPage.backColorOff.Enabled = false;
                    viewPropertiesTabPage.foreColorOff.Enabled = false;
                    viewPropertiesTabPage.lblOffPattern.Enabled = false;
                    viewPropertiesTabPage.offPatternPicker.Enabled = false;
                    if (viewPropertiesTabPage.rdoOff.Checked)
                        viewPropertiesTabPage.pBoxIcon.Visible = false;
                }
                else
                {
                    viewPropertiesTabPage.lblBackColorOff.Enabled = true;
                    viewPropertiesTabPage.lblForeColorOff.Enabled = true;
                    viewPropertiesTabPage.backColorOff.Enabled = true;
                    viewPropertiesTabPage.foreColorOff.Enabled = true;
                    viewPropertiesTabPage.lblOffPattern.Enabled = true;
                    viewPropertiesTabPage.offPatternPicker.Enabled = true;
                    viewPropertiesTabPage.pBoxIcon.Visible = true;
                }

                // The preview bitmap is dropped, and the pickers are reloaded from the part, which
                // holds the default representation's values if it was just applied.
                viewPropertiesTabPage.pBoxIcon.Image = null;
                viewPropertiesTabPage.foreColorOff.SelectedColor = newPartLabelCDC.OffOrFlangeForeColor;
                viewPropertiesTabPage.backColorOff.SelectedColor = newPartLabelCDC.OffOrFlangeBackColor;
                viewPropertiesTabPage.offPatternPicker.SelectedPattern = newPartLabelCDC.OffOrFlangePattern;
                viewPropertiesTabPage.foreColorOn.SelectedColor = newPartLabelCDC.OnOrSwitchForeColor;
                viewPropertiesTabPage.backColorOn.SelectedColor = newPartLabelCDC.OnOrSwitchBackColor;
                viewPropertiesTabPage.OnPatternPicker.SelectedPattern = newPartLabelCDC.OnOrSwitchPattern;

                // Standard mode re-enables the scale and range tabs that
                // radioPicture_CheckedChanged disables for meter bases. It doesn't restore the
                // tick and range check boxes that were cleared.
                if ((this.newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE) && (newPartLabelCDC.EntityType == eEntityType.ENTITY_METER_BASE))
                {
                    (this.scaleTabPage).Enabled = true;
                    (this.rangeTabPage).Enabled = true;
                }
            }

            // With Standard unchecked, this turns the plate colour picker and its label off. With
            // it checked, they are turned on and loaded with the part's plate colour.
            if (RepresentationManager.Default.IsDisplayObject(newPartLabelCDC))
            {
                viewPropertiesTabPage.customClrPkrPlateColor.Enabled = viewPropertiesTabPage.rdoStandard.Checked;
                viewPropertiesTabPage.lblPlateColor.Enabled = viewPropertiesTabPage.rdoStandard.Checked;
                viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor = newPartLabelCDC.PlateColor;
            }
            ShowHideFlangeControlData();
        }

        /// <summary>
        /// Sets the part to picture images using m_OffPictureID and m_OnPictureID, then loads
        /// whichever of the Off and On pictures is selected into the preview.
        /// </summary>
        protected virtual void radioPicture_CheckedChanged(object sender, EventArgs e)
        {

            if (viewPropertiesTabPage.rdoPicture.Checked)
            {
                viewPropertiesTabPage.rdoOff.Enabled = true;
                viewPropertiesTabPage.rdoOn.Enabled = true;
                viewPropertiesTabPage.btnBrowse.Enabled = true;
                viewPropertiesTabPage.offGroupPanel.Enabled = true;
                viewPropertiesTabPage.onGroupPanel.Enabled = true;
                EnableDisableOffOnControls(false);//On selecting picture then the folder/PB22 icon background color is green and picture is not getting set after selecting OFF and ON picture from browse window.
                if (initialPartLabelCDC.EntityType == eEntityType.ENTITY_SPECIALINPUT)
                {
                    // The check box is moved out of its current parent onto the tab page only
                    // once. Its location is shifted by the Off group panel's position plus a fixed
                    // offset so that it is placed in tab page coordinates.
                    if (viewPropertiesTabPage.chkNotDisplayImage.Parent != viewPropertiesTabPage)
                    {
                        viewPropertiesTabPage.chkNotDisplayImage.Parent = viewPropertiesTabPage;
                        viewPropertiesTabPage.chkNotDisplayImage.Location = new System.Drawing.Point(viewPropertiesTabPage.chkNotDisplayImage.Location.X + viewPropertiesTabPage.offGroupPanel.Location.X + 3,
                                    viewPropertiesTabPage.chkNotDisplayImage.Location.Y + viewPropertiesTabPage.offGroupPanel.Location.Y + 20);
                    }
                    // Brought to the front so the group panels on the same tab page don't cover
                    // it.
                    viewPropertiesTabPage.chkNotDisplayImage.BringToFront();
                    viewPropertiesTabPage.chkNotDisplayImage.Enabled = true;
                }
                if (viewPropertiesTabPage.chkNotDisplayImage.Checked)
                {
                    viewPropertiesTabPage.pBoxIcon.Visible = !viewPropertiesTabPage.rdoOff.Checked;
                }
                else //On selecting picture then the folder/PB22 icon background color is green and picture is not getting set after selecting OFF and ON picture from browse window.
                {
                    viewPropertiesTabPage.pBoxIcon.Visible = true;
                }
                newPartLabelCDC.ImageType = eImageType.E_PICTURE_IMAGE;
                newPartLabelCDC.OFFImageID = m_OffPictureID;
                newPartLabelCDC.ONImageID = m_OnPictureID;
                // ImageState records which picture is shown (true for On, false for Off) before
                // SetOnOffPicture loads it.
                if (viewPropertiesTabPage.rdoOn.Checked)
                {
                    ImageState = true;
                    SetOnOffPicture(newPartLabelCDC.ONImageID);
                }
                else
                {
                    ImageState = false;
                    SetOnOffPicture(newPartLabelCDC.OFFImageID);
                }
                // Picture mode, like None, sets changeWidthAndHeight.
                changeWidthAndHeight = true;

            }
            // This check sits outside the Checked block and tests the part's image type. A meter
            // base in picture mode gets its scale and range tabs disabled, and its tick and range
            // display turned off.
            if ((newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE) && newPartLabelCDC.EntityType == eEntityType.ENTITY_METER_BASE)
            {
                this.scaleTabPage.Enabled = false;
                this.scaleTabPage.xChkOnShowTicks.Checked = false;

                this.rangeTabPage.Enabled = false;
                this.rangeTabPage.chkOnShowRange.Checked = false;
            }
        }
        /// <summary>
        /// Each of these picker handlers writes one value into the part and invalidates pBoxIcon so
        /// the preview repaints with it.
        /// </summary>
        public virtual  void offPatternPicker_SelectedPatternChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OffOrFlangePattern = viewPropertiesTabPage.offPatternPicker.SelectedPattern;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        private void sliderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Numeric 1 parts take the knob colour through the declared type of
                // newPartLabelCDC. The other types wired to this handler (meter base and extended
                // switch) go through a PartCommonDataCDC cast, and a failed cast is logged.
                if (newPartLabelCDC.EntityType == eEntityType.ENTITY_NUMERIC_1)
                    newPartLabelCDC.KnobColor = viewPropertiesTabPage.sliderColor.SelectedColor;
                else
                    (this.newPartLabelCDC as PartCommonDataCDC).KnobColor = viewPropertiesTabPage.sliderColor.SelectedColor;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// The standard plate colour picker, wired for meter base, extended switch, graph 2 and
        /// switch.
        /// </summary>
        private void plateColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                this.newPartLabelCDC.PlateColor = viewPropertiesTabPage.plateColor.SelectedColor;
                viewPropertiesTabPage.pBoxIcon.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Display objects use a different picker, customClrPkrPlateColor, but it writes the same
        /// PlateColor property.
        /// </summary>
        public virtual void OnPlateColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.PlateColor = viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        public virtual void OnPatternPicker_SelectedPatternChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OnOrSwitchPattern = viewPropertiesTabPage.OnPatternPicker.SelectedPattern;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        public virtual void foreColorOn_SelectedColorChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OnOrSwitchForeColor = viewPropertiesTabPage.foreColorOn.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        public virtual void backColorOn_SelectedColorChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OnOrSwitchBackColor = viewPropertiesTabPage.backColorOn.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
       public virtual void backColorOff_SelectedColorChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OffOrFlangeBackColor = viewPropertiesTabPage.backColorOff.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        public virtual void foreColorOff_SelectedColorChanged(object sender, EventArgs e)
        {
            this.newPartLabelCDC.OffOrFlangeForeColor = viewPropertiesTabPage.foreColorOff.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        /// <summary>
        /// Sets both radios itself so exactly one state is selected, and tells ImageRAC to show the
        /// Off image.
        /// </summary>
        private void rdoOffClick(object sender, EventArgs e)
        {
            try
            {
                this.viewPropertiesTabPage.rdoOff.Checked = true;
                this.viewPropertiesTabPage.rdoOn.Checked = false;
                this.ImageRAC.EImage = CDC.eImage.E_OFF_IMAGE;
                // A picture only needs reloading in Picture mode; standard images are drawn from
                // the colours and patterns when the preview repaints.
                if (viewPropertiesTabPage.rdoPicture.Checked == true)
                {
                    this.ImageState = false;
                    SetOnOffPicture(this.newPartLabelCDC.OFFImageID);
                }
                // With Not Display Image checked, the Off state has no preview. Otherwise the
                // preview is shown and repainted.
                if (viewPropertiesTabPage.chkNotDisplayImage.Checked && viewPropertiesTabPage.rdoOff.Checked)
                    viewPropertiesTabPage.pBoxIcon.Visible = false;
                else
                {
                    viewPropertiesTabPage.pBoxIcon.Visible = true;
                    this.viewPropertiesTabPage.pBoxIcon.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Mirrors rdoOffClick for the On state: ImageState becomes true and the On picture ID is
        /// loaded in Picture mode.
        /// </summary>
        private void rdoOnClick(object sender, EventArgs e)
        {
            try
            {
                this.viewPropertiesTabPage.rdoOn.Checked = true;
                this.viewPropertiesTabPage.rdoOff.Checked = false;
                this.ImageRAC.EImage = CDC.eImage.E_ON_IMAGE;
                if (viewPropertiesTabPage.rdoPicture.Checked == true)
                {
                    this.ImageState = true;
                    SetOnOffPicture(this.newPartLabelCDC.ONImageID);
                }
                if (viewPropertiesTabPage.chkNotDisplayImage.Checked && viewPropertiesTabPage.rdoOff.Checked)
                    viewPropertiesTabPage.pBoxIcon.Visible = false;
                else
                {
                    viewPropertiesTabPage.pBoxIcon.Visible = true;
                    this.viewPropertiesTabPage.pBoxIcon.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The order matters: the view, option and comment tabs are written to the part first, then
        /// font settings, then trigger conditions. The trigger steps run only while m_ValidateChild
        /// is still true.
        /// </summary>
        protected virtual void OnBtnOkClick()
        {
            this.ValidateViewTab();
            this.UpdateOptionTabDataInCDC();
            this.UpdateCommentTabDataInCDC();
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // When outline fonts are enabled, a failed line-spacing check clears
                // m_ValidateChild. That skips the font copy below and the trigger condition setup.
                if (this.m_ValidateChild && this.m_ValidateChild)
                    this.m_ValidateChild = (this.VerifyLineSpacingValue());
                if (this.m_ValidateChild)
                {
                    newPartLabelCDC.OutlineFontSize = registrationTextPropertiesTabPage.SizeIntegerInput.Value;
                    newPartLabelCDC.LineSpacing = registrationTextPropertiesTabPage.integerLineSpacing.Value;
                    //For OutlineFont
                }
            }
            else
            {
                
                // Without outline fonts, the size input is copied into FontSizeIndex only for font
                // index 9; every other font index keeps its current value.
                if (this.newPartLabelCDC.FontIndex == 9)
                {
                    newPartLabelCDC.FontSizeIndex = registrationTextPropertiesTabPage.SizeIntegerInput.Value;
                    
                }
            }
            // Input and visibility trigger conditions are set up only for entity types that
            // support them and only if validation passed.
            if (this.m_ValidateChild && this.IsInputConditionApply(this.newPartLabelCDC.EntityType))
                InitInputTriggerCondition();

            if (this.m_ValidateChild && WindOINV4.TagManager.NV3HelperFunctions.IsVisibilityConditionApply(this.newPartLabelCDC.EntityType))
                InitVisibleTriggerCondition();

            // Runs even when validation failed.
            this.UpdateTextBoxValuesOnValidation();
        }

        /// <summary>
        /// Returns false when Helper rejects the size, font and line spacing combination. On
        /// failure it switches to the registration text tab and focuses the line-spacing input so
        /// the user lands on the field that failed.
        /// </summary>
        protected virtual bool VerifyLineSpacingValue()
        {
            bool validate = true;
            if (!Helper.VerifyLineSpacingValue(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(),
                    registrationTextPropertiesTabPage.SizeIntegerInput.Value,
                    (int)this.registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                    registrationTextPropertiesTabPage.integerLineSpacing.Value,
                    false, WNV4OutlineFont.GetOutlineTextSize))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.registrationTextTbItem;
                this.registrationTextPropertiesTabPage.integerLineSpacing.Focus();
                validate = false;
            }

            return validate;
        }

        /// <summary>
        /// Writes the trigger condition tab into the part first, so the checks below read the
        /// current settings.
        /// </summary>
        protected void InitInputTriggerCondition()
        {
            this.UpdateTriggerConditionTabDataInCDC();
            // For special input, based on initialPartLabelCDC: any trigger type other than device
            // or mixed device is confirmed, and so is a device type with a device entered. A
            // device or mixed-device type with an empty device box clears the input trigger
            // condition. Every other entity type is always confirmed.
            if (this.initialPartLabelCDC.EntityType == eEntityType.ENTITY_SPECIALINPUT)
            {
                if (((this.objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.DEVICE_TYPE) &&
                        this.objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.MIX_DEVICE_TYPE) ||
                        (!string.IsNullOrEmpty(this.triggerConditionPropertiesTabPage.txtDevice.Text)))
                    ComfirmConditionTab();
                else if (string.IsNullOrEmpty(this.triggerConditionPropertiesTabPage.txtDevice.Text))
                    TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingCDC);
            }
            else
                ComfirmConditionTab();
           
        }
    }
}
