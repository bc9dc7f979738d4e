/*
 * Handles the view and format tabs of a properties dialog for data display parts, with
 * newPartLabelCDC as the shared part data that every handler reads and writes after casting it to
 * a CDC type picked by EntityType. The picture, standard and none radio handlers first call the
 * base handler, then refresh the color-change, scroll and flange state. Two layout routines
 * rebuild the view tab, one for video display and one for alarm log, alarm list and data log
 * displays, and each has a matching subscription routine. The layout routines put new
 * CustomColorPicker instances into plateColor and sliderColor, so the subscription routine must
 * run after its layout routine or the handlers end up on pickers that are no longer in the panel.
 * The remaining methods reset and validate the color and blink settings, and copy device addresses
 * between the format-tab text boxes and the part data.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WindOINV3.DialogManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// When Picture is selected, the on/off controls are disabled, scrolling is turned off and
        /// locked, and the image type is forced to Fixed. The color-change and scroll refresh calls
        /// run on every state change, not only when the button becomes checked.
        /// </summary>
        protected override void radioPicture_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                base.radioPicture_CheckedChanged(sender, e);

                // CheckedChanged fires both when the button is checked and when it is unchecked,
                // so the picture-only restrictions apply only in the checked case.
                if (this.viewPropertiesTabPage.rdoPicture.Checked)
                {
                    this.EnableDisableOffOnControls(false);
                    this.formatPropertiesTabPage.chkScroll.Enabled = false;
                    this.formatPropertiesTabPage.chkScroll.Checked = false;
                    ((CDC.PartImageCDC)this.newPartLabelCDC).ImageType = CDC.eImageType.Fixed;
                }
                // Runs whether the button was checked or unchecked, so the color-change controls
                // follow the radio state that has just been set.
                OnChangeColorCheckedChanged();
                // Called directly with null sender and arguments, as a plain method call rather
                // than through an event.
                OnScroll_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged through the ErrorLogHandler singleton and not rethrown,
                // so the dialog stays open, but the steps after the failing one in this handler do
                // not run.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// After the base handling, the flange panels are re-evaluated because the Standard style
        /// uses the representation's shape counts.
        /// </summary>
        protected override void radioStandard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                base.radioStandard_CheckedChanged(sender, e);
                OnChangeColorCheckedChanged();
                // Enables or disables the off and on group panels from the current representation
                // and the switch count.
                ShowHideFlangeControlData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The scroll refresh only happens for GraphView and video display parts. For other entity
        /// types only the color-change refresh runs.
        /// </summary>
        protected override void radioNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                base.radioNone_CheckedChanged(sender, e);
                OnChangeColorCheckedChanged();
                // Casts newPartLabelCDC to ScreenEntityCDC only to read EntityType for this check.
                if (((CDC.ScreenEntityCDC)newPartLabelCDC).EntityType == CDC.eEntityType.GraphView || ((CDC.ScreenEntityCDC)newPartLabelCDC).EntityType == CDC.eEntityType.E_VIDEODISPLAY)
                {
                    OnScroll_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Layout visibility for video display: the image-type group is hidden, the slider table
        /// and both group panels are shown, and the on/off radios, bar spacing, blink, slider color
        /// label and line-color checkbox are hidden. The only difference from the alarm and data
        /// log variant is that chkLineColor stays hidden here.
        /// </summary>
        protected void ShowHideControlForVideoDisplay()
        {
            this.viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;
            this.viewPropertiesTabPage.SliderTablePanel.Visible = true;
            this.viewPropertiesTabPage.offGroupPanel.Visible = true;
            this.viewPropertiesTabPage.onGroupPanel.Visible = true;
            this.viewPropertiesTabPage.rdoOff.Visible = false;
            this.viewPropertiesTabPage.rdoOn.Visible = false;
            this.viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
            this.viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
            this.viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;
            this.viewPropertiesTabPage.chkBlink.Visible = false;
            this.viewPropertiesTabPage.lblSliderColor.Visible = false;
            this.viewPropertiesTabPage.chkLineColor.Visible = false;
        }

        /// <summary>
        /// Rebuilds the slider table as a single row with the plate color label in column 0 and a
        /// new picker in column 1. It enlarges the preview box, widens the tab page by 100 pixels
        /// and moves the right-hand panels and the coordinate and size inputs right by the same 100
        /// pixels.
        /// </summary>
        protected void SetControlNameAndLocationForVideoDisplay()
        {
            // Clearing first lets the grid start empty, so the cells added below do not end up
            // next to controls from an earlier layout.
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Clear();
            this.viewPropertiesTabPage.lblFoot.Visible = true;
            this.viewPropertiesTabPage.btnBrowse.Location = new System.Drawing.Point(20, 15);
            this.viewPropertiesTabPage.pBoxIcon.Size = new System.Drawing.Size(350, 400);
            this.viewPropertiesTabPage.pBoxIcon.Location = new System.Drawing.Point(20, 40);
            this.viewPropertiesTabPage.lblPlateColor.Visible = true;
            // This Visible setting applies to the picker held before it is replaced just below,
            // not to the new instance.
            this.viewPropertiesTabPage.plateColor.Visible = true;
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.lblPlateColor, 0, 0);
            // Replaces the field with a fresh picker. Handlers attached to the previous instance
            // stay with that instance, which is why ViewTabSubEventForVideoDisplay has to be
            // called after this method.
            this.viewPropertiesTabPage.plateColor = new CustomColorPicker();
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.plateColor, 1, 0);
            // Every shift below uses the same 100-pixel offset, so the spacing between the moved
            // controls stays the same. For example, a panel at X = 210 moves to X = 310 and a text
            // box at X = 260 moves to X = 360.
            this.viewPropertiesTabPage.Size = new Size(this.viewPropertiesTabPage.Size.Width + 100, this.viewPropertiesTabPage.Size.Height);
            this.viewPropertiesTabPage.SliderTablePanel.Location = new Point(this.viewPropertiesTabPage.SliderTablePanel.Location.X + 100, this.viewPropertiesTabPage.SliderTablePanel.Location.Y);
            this.viewPropertiesTabPage.onGroupPanel.Location = new Point(this.viewPropertiesTabPage.onGroupPanel.Location.X + 100, this.viewPropertiesTabPage.onGroupPanel.Location.Y);
            this.viewPropertiesTabPage.offGroupPanel.Location = new Point(this.viewPropertiesTabPage.offGroupPanel.Location.X + 100, this.viewPropertiesTabPage.offGroupPanel.Location.Y);
            this.viewPropertiesTabPage.lblCoordinates.Location = new Point(this.viewPropertiesTabPage.lblCoordinates.Location.X + 100, this.viewPropertiesTabPage.lblCoordinates.Location.Y);

            this.viewPropertiesTabPage.ipCordX.Location = new Point(this.viewPropertiesTabPage.ipCordX.Location.X + 100, this.viewPropertiesTabPage.ipCordX.Location.Y);

            this.viewPropertiesTabPage.lblCordinateY.Location = new Point(this.viewPropertiesTabPage.lblCordinateY.Location.X + 100, this.viewPropertiesTabPage.lblCordinateY.Location.Y);

            this.viewPropertiesTabPage.ipCordY.Location = new Point(this.viewPropertiesTabPage.ipCordY.Location.X + 100, this.viewPropertiesTabPage.ipCordY.Location.Y);

            this.viewPropertiesTabPage.lblSize.Location = new Point(this.viewPropertiesTabPage.lblSize.Location.X + 100, this.viewPropertiesTabPage.lblSize.Location.Y);

            this.viewPropertiesTabPage.ipSizeW.Location = new Point(this.viewPropertiesTabPage.ipSizeW.Location.X + 100, this.viewPropertiesTabPage.ipSizeW.Location.Y);

            this.viewPropertiesTabPage.lblSizeH.Location = new Point(this.viewPropertiesTabPage.lblSizeH.Location.X + 100, this.viewPropertiesTabPage.lblSizeH.Location.Y);

            this.viewPropertiesTabPage.ipSizeH.Location = new Point(this.viewPropertiesTabPage.ipSizeH.Location.X + 100, this.viewPropertiesTabPage.ipSizeH.Location.Y);
            // Sets TXT=-prefixed key strings on the Tag of the group panels and color labels,
            // specific to video display.
            this.viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_DIALOG_FLANGE_50";
            this.viewPropertiesTabPage.onGroupPanel.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_BUTTON_50";
            this.viewPropertiesTabPage.lblPlateColor.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_PLATECOLOR_50";
            this.viewPropertiesTabPage.lblForeColorOff.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_FOREGROUNDOFFCOLOR_50";
            this.viewPropertiesTabPage.lblBackColorOff.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_BACKGROUNDOFFCOLOR_50";
            this.viewPropertiesTabPage.lblForeColorOn.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_FOREGROUNDONCOLOR_50";
            this.viewPropertiesTabPage.lblBackColorOn.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_BACKGROUNDONCOLOR_50";
            this.viewPropertiesTabPage.lblOnPattern.Tag = "TXT=WNV_VIDEO_DISPLAY_VIEW_PROPERTIES_ONPATTERN_50";
        }

        /// <summary>
        /// Attaches only the plate color handler. Each call adds another subscription with +=, so
        /// calling it twice makes the handler run twice per color change.
        /// </summary>
        protected void ViewTabSubEventForVideoDisplay()
        {
            this.viewPropertiesTabPage.plateColor.SelectedColorChanged += new EventHandler(plateColor_SelectedColorChanged);
        }

        /// <summary>
        /// Same visibility as the video display layout, except that chkLineColor is shown because
        /// these displays have a line-color option.
        /// </summary>
        protected void ShowHideControlForAlarmLogAndListDataLogDisplay()
        {
            this.viewPropertiesTabPage.ImagetypeGroupPanel.Visible = false;
            this.viewPropertiesTabPage.SliderTablePanel.Visible = true;
            this.viewPropertiesTabPage.offGroupPanel.Visible = true;
            this.viewPropertiesTabPage.onGroupPanel.Visible = true;
            this.viewPropertiesTabPage.rdoOff.Visible = false;
            this.viewPropertiesTabPage.rdoOn.Visible = false;
            this.viewPropertiesTabPage.chkNotDisplayImage.Visible = false;
            this.viewPropertiesTabPage.lblSpaceBetWeenBars.Visible = false;
            this.viewPropertiesTabPage.ipSpaceBetweenBars.Visible = false;
            this.viewPropertiesTabPage.chkBlink.Visible = false;
            this.viewPropertiesTabPage.lblSliderColor.Visible = false;
            this.viewPropertiesTabPage.chkLineColor.Visible = true;
        }
        /// <summary>
        /// Rebuilds the slider table as two rows. Row 0 holds the plate color label and a new plate
        /// picker, and row 1 holds the line-color checkbox and a new slider color picker. The Tags
        /// get key strings for the alarm log display.
        /// </summary>
        protected void SetControlNameAndLocationForAlarmLogAndAlarList()
        {
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Clear();
            this.viewPropertiesTabPage.btnBrowse.Location = new System.Drawing.Point(24, 5);
            this.viewPropertiesTabPage.lblPlateColor.Visible = true;
            this.viewPropertiesTabPage.plateColor.Visible = true;
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.lblPlateColor, 0, 0);
            this.viewPropertiesTabPage.plateColor = new CustomColorPicker();
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.plateColor, 1, 0);

            // As with plateColor, this Visible setting applies to the sliderColor instance that is
            // replaced two lines later.
            this.viewPropertiesTabPage.sliderColor.Visible = true;
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.chkLineColor, 0, 1);
            // The new instance is the one that SetVisibilityOfLineColor later enables or disables,
            // so the subscriptions in ViewTabSubEventForAlarmAndDataDisplay must come after this.
            this.viewPropertiesTabPage.sliderColor = new CustomColorPicker();
            this.viewPropertiesTabPage.SliderTablePanel.Controls.Add(this.viewPropertiesTabPage.sliderColor, 1, 1);

            this.viewPropertiesTabPage.offGroupPanel.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_DIALOG_FLANGE_50";
            this.viewPropertiesTabPage.onGroupPanel.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BUTTON_50";
            this.viewPropertiesTabPage.lblPlateColor.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_PLATECOLOR_50";
            this.viewPropertiesTabPage.lblForeColorOff.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_FOREGROUNDOFFCOLOR_50";
            this.viewPropertiesTabPage.lblBackColorOff.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BACKGROUNDOFFCOLOR_50";
            this.viewPropertiesTabPage.lblForeColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_FOREGROUNDONCOLOR_50";
            this.viewPropertiesTabPage.lblBackColorOn.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_BACKGROUNDONCOLOR_50";
            this.viewPropertiesTabPage.lblOnPattern.Tag = "TXT=WNV_ALRAMLOGDISPLAY_VIEW_PROPERTIES_ONPATTERN_50";
            this.viewPropertiesTabPage.chkLineColor.Tag = "TXT=WNV_ALARMLOGDISPLAY_PROPERTIES_LINE_COLOR_50";

        }
        /// <summary>
        /// Wires the plate picker, the line-color checkbox and the line color picker to their
        /// handlers. It has to run after SetControlNameAndLocationForAlarmLogAndAlarList so it
        /// reaches the new picker instances.
        /// </summary>
        protected void ViewTabSubEventForAlarmAndDataDisplay()
        {
            this.viewPropertiesTabPage.plateColor.SelectedColorChanged += new EventHandler(plateColor_SelectedColorChanged);
            this.viewPropertiesTabPage.chkLineColor.CheckedChanged += new EventHandler(chkLineColor_CheckedChanged);
            this.viewPropertiesTabPage.sliderColor.SelectedColorChanged += new EventHandler(sliderColor_SelectedColorChanged);
        }
        /// <summary>
        /// Copies the selected plate color into the part's PlateColor, then invalidates the preview
        /// box so it repaints with the new color.
        /// </summary>
        private void plateColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                ((CDC.PartImageCDC)newPartLabelCDC).PlateColor = viewPropertiesTabPage.plateColor.SelectedColor;
                viewPropertiesTabPage.pBoxIcon.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Points the representation manager at the part's entity type, looks up the representation
        /// by that name and the OFF image ID, and uses its minimum complex size as the lower bound
        /// for the width and height inputs.
        /// </summary>
        public override void SetRangesForComplexComponentFromIni()
        {
            // Must run before GetPartCurrentName below, which reads the name set here.
            RepManager.RepresentationManager.Default.SetPartCurrentName(newPartLabelCDC.EntityType);
            // The cast to ComplexRepresentation assumes the looked-up representation is complex.
            // If the cast or the lookup fails, the exception propagates to the caller, since this
            // method has no try block.
            Size minSizeComplex = ((ComplexRepresentation)RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation
               (RepManager.RepresentationManager.Default.GetPartCurrentName(), (Int32)((CDC.PartImageCDC)newPartLabelCDC).OFFImageID)).GetMinSizeForComplexRepresentation();
            viewPropertiesTabPage.ipSizeW.MinValue = minSizeComplex.Width;
            viewPropertiesTabPage.ipSizeH.MinValue = minSizeComplex.Height;
        }
        #region Alarm log and alarm list

        /// <summary>
        /// Stores the checkbox state in the property each entity type uses: ChkLineColor for alarm
        /// log, LineColor for alarm list and UseLineColor for data log. Other entity types store
        /// nothing, but the visibility is still refreshed.
        /// </summary>
        private void chkLineColor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                switch (newPartLabelCDC.EntityType)
                {
                    case CDC.eEntityType.E_ALARMLOGDISPLAY: (newPartLabelCDC as CDC.AlarmLogDisplayCDC).ChkLineColor = GetCheckedStatusofCheckboxControl(viewPropertiesTabPage.chkLineColor); break;
                    case CDC.eEntityType.E_ALARMLISTDISPLAY: (newPartLabelCDC as CDC.AlarmListDisplayCDC).LineColor = GetCheckedStatusofCheckboxControl(viewPropertiesTabPage.chkLineColor); break;
                    case CDC.eEntityType.E_DATALOGDISPLAY: (newPartLabelCDC as CDC.DataLogDisplayCDC).UseLineColor = GetCheckedStatusofCheckboxControl(viewPropertiesTabPage.chkLineColor); break;
                }
                // Reads the state back from the part data rather than from the checkbox, so the
                // picker's enabled state follows what was actually stored.
                this.SetVisibilityOfLineColor();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

        }
        /// <summary>
        /// Enables the line color picker only when the stored line-color state is E_CHECKED. Entity
        /// types other than the three listed keep the E_UNCHECKED default, so their picker is
        /// disabled. The preview is repainted in every case.
        /// </summary>
        protected void SetVisibilityOfLineColor()
        {
            CDC.eCheckState CheckedMode = CDC.eCheckState.E_UNCHECKED;

            if (newPartLabelCDC.EntityType == CDC.eEntityType.E_ALARMLOGDISPLAY)
            {
                CheckedMode = (newPartLabelCDC as CDC.AlarmLogDisplayCDC).ChkLineColor;
            }
            else if (newPartLabelCDC.EntityType == CDC.eEntityType.E_ALARMLISTDISPLAY)
            {
                CheckedMode = (newPartLabelCDC as CDC.AlarmListDisplayCDC).LineColor;
            }
            else if (newPartLabelCDC.EntityType == CDC.eEntityType.E_DATALOGDISPLAY)
            {
                CheckedMode = (newPartLabelCDC as CDC.DataLogDisplayCDC).UseLineColor;
            }

            if (CheckedMode == CDC.eCheckState.E_CHECKED)
            {
                this.viewPropertiesTabPage.sliderColor.Enabled = true;
            }
            else
            {
                this.viewPropertiesTabPage.sliderColor.Enabled = false;
            }
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// Writes the chosen line color to LineColor for alarm log and to ClrlineColor for alarm
        /// list. For data log and any other type no color is stored, and only the repaint happens.
        /// </summary>
        private void sliderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (newPartLabelCDC.EntityType == CDC.eEntityType.E_ALARMLOGDISPLAY)
                {
                    (newPartLabelCDC as CDC.AlarmLogDisplayCDC).LineColor = viewPropertiesTabPage.sliderColor.SelectedColor;
                }
                else if (newPartLabelCDC.EntityType == CDC.eEntityType.E_ALARMLISTDISPLAY)
                {
                    (newPartLabelCDC as CDC.AlarmListDisplayCDC).ClrlineColor = viewPropertiesTabPage.sliderColor.SelectedColor;
                }

                this.viewPropertiesTabPage.pBoxIcon.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Returns the format tab's color-change and blink section to its defaults: change color
        /// off, the fixed-color option selected, the three device boxes cleared, and blink colors
        /// set to white text on black.
        /// </summary>
        protected void ResetColorAndBlinkSettings()
        {
            this.formatPropertiesTabPage.chkChangeColor.Checked = false;
            this.formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked = false;
            this.formatPropertiesTabPage.radSpecifyColor.Checked = true;
            this.formatPropertiesTabPage.txtDevice1.Text = string.Empty;
            // The default alternate colors depend on whether the current operator interface type
            // supports color. A color type gets red text on yellow, and any other type gets grey
            // on dark grey.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                this.formatPropertiesTabPage.btnTextColor2.SelectedColor = WindOINV3.Common.Enums.ColorConstants.RED_COLOR;
                this.formatPropertiesTabPage.btnPlateColor1.SelectedColor = WindOINV3.Common.Enums.ColorConstants.YELLOW_COLOR;
            }
            else
            {
                this.formatPropertiesTabPage.btnTextColor2.SelectedColor = WindOINV3.Common.Enums.ColorConstants.GREY_COLOR;
                this.formatPropertiesTabPage.btnPlateColor1.SelectedColor = WindOINV3.Common.Enums.ColorConstants.DARKGREY_COLOR;
            }
            this.formatPropertiesTabPage.radSpecifyColorByDevice.Checked = false;
            this.formatPropertiesTabPage.txtdevice2.Text = string.Empty;
            this.formatPropertiesTabPage.chkBlink.Checked = false;
            this.formatPropertiesTabPage.txtdevice3.Text = string.Empty;
            this.formatPropertiesTabPage.btnTextColor3.SelectedColor = WindOINV3.Common.Enums.ColorConstants.WHITE_COLOR;
            this.formatPropertiesTabPage.btnPlateColor2.SelectedColor = WindOINV3.Common.Enums.ColorConstants.BLACK_COLOR;
        }

        /// <summary>
        /// Returns false at the first device that fails validation and true otherwise. If change
        /// color is enabled but neither color radio is checked, no device is checked and the result
        /// stays true.
        /// </summary>
        protected bool ValidationForColorAndBlink()
        {
            bool retValue = true;
            // && binds tighter than ||, so the condition reads as chkChangeColor, or GraphView
            // together with the message-display change-color checkbox. For example, a GraphView
            // with only the message-display box checked still validates its device.
            if (this.formatPropertiesTabPage.chkChangeColor.Checked || newPartLabelCDC.EntityType == CDC.eEntityType.GraphView && this.formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked)
            {
                if (this.formatPropertiesTabPage.radSpecifyColor.Checked)
                {
                    // A fixed color switch is driven by a bit device, checked with the BIT_R_RW
                    // kind.
                    retValue = this.ValidateDeviceForFormatPage(this.formatPropertiesTabPage.txtDevice1, "BIT_R_RW");
                }
                else if (this.formatPropertiesTabPage.radSpecifyColorByDevice.Checked)
                {
                    // A device-driven color is checked as a word device with the WORD_R_RW kind.
                    retValue = this.ValidateDeviceForFormatPage(this.formatPropertiesTabPage.txtdevice2, "WORD_R_RW");
                }
            }
            // The blink device is only checked if the color validation passed, so only the first
            // failing device is reported.
            if (retValue && this.formatPropertiesTabPage.chkBlink.Checked)
            {
                retValue = this.ValidateDeviceForFormatPage(this.formatPropertiesTabPage.txtdevice3, "BIT_R_RW");
            }
            return retValue;
        }
        #endregion
        /// <summary>
        /// The magnification labels and combos, the size label and size combo are shown or hidden
        /// with state, and the size and style combos are enabled or disabled with it.
        /// </summary>
        protected void EnableDisableControlsBasedOnSelectedFont(bool state)
        {
            this.formatPropertiesTabPage.lblMagnification.Visible = state;
            this.formatPropertiesTabPage.lblMagnificationH.Visible = state;
            this.formatPropertiesTabPage.magnificationHcmbBx.Visible = state;
            this.formatPropertiesTabPage.magnificationWcmbBx.Visible = state;
            this.formatPropertiesTabPage.SizeCmbEx.Enabled = state;
            this.formatPropertiesTabPage.SizeCmbEx.Visible = state;
            this.formatPropertiesTabPage.lblSize.Visible = state;
            this.formatPropertiesTabPage.StyleCmdEx.Enabled = state;
        }
        /// <summary>
        /// After the base browse handling, the flange panels are refreshed only when neither
        /// Picture nor None is selected, which is when the representation's shape counts apply.
        /// </summary>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                base.btnBrowse_Click(sender, e);

                if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
                    ShowHideFlangeControlData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enables the off group panel only when the representation has more than two off shapes.
        /// For a complex representation the flange representation's count is used. For example, 2
        /// shapes disable the panel and 3 enable it. A null lookup leaves the off panel as it was.
        /// </summary>
        public override void ShowHideFlangeControlData()
        {
            Representation representation = RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation
                (RepManager.RepresentationManager.Default.GetPartCurrentName(), (Int32)((CDC.PartImageCDC)newPartLabelCDC).OFFImageID);
            if (representation != null)
            {
                if (representation.IfObjectIsComplex)
                {
                       if (((ComplexRepresentation)representation).FlangeRepresentation.OffShapes <= 2)
                        this.viewPropertiesTabPage.offGroupPanel.Enabled = false;
                    else
                        this.viewPropertiesTabPage.offGroupPanel.Enabled = true;

                }
                else
                {
                    if (representation.OffShapes <= 2)
                        this.viewPropertiesTabPage.offGroupPanel.Enabled = false;
                    else
                        this.viewPropertiesTabPage.offGroupPanel.Enabled = true;
                }
            }
            // The on group panel is enabled exactly when the part has at least one switch, so a
            // NumberOfSwitches of 0 disables it.
            if (((CDC.PartDataCDC)newPartLabelCDC).NumberOfSwitches == 0)
            {
                this.viewPropertiesTabPage.onGroupPanel.Enabled = false;
            }
            else
            {
                this.viewPropertiesTabPage.onGroupPanel.Enabled = true;
            }
        }

        /// <summary>
        /// Despite the direction in its name, this first copies the text boxes into the part data
        /// and then writes the stored values back into the boxes. The boxes therefore show each
        /// address after the conversion done by GetDeviceAddressForCDCValues.
        /// </summary>
        public override void SetFormatTabDeviceAddressValuesFromCDCToTextBox()
        {
            // This write must come first. Without it, the reads below would show the part's
            // previous addresses and discard what was typed.
            SetFormatTabDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(this.formatPropertiesTabPage.txtDevice1, ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device1);
            UpdateTextBoxValues(this.formatPropertiesTabPage.txtdevice2, ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device2);
            UpdateTextBoxValues(this.formatPropertiesTabPage.txtdevice3, ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device3);
            // The trigger device comes from tempNumericalCharacterInputFormatPageStruct rather
            // than the part data, matching where SetFormatTabDeviceAddressValuesFromTextBoxToCDC
            // stores it.
            UpdateTextBoxValues(this.formatPropertiesTabPage.txtTriggerDevice, this.tempNumericalCharacterInputFormatPageStruct.sTriggerDevice);


        }

        /// <summary>
        /// Converts the text of the three color and blink device boxes into addresses on the part's
        /// common data. newPartLabelCDC is cast through object to PartCommonDataCDC to reach
        /// Device1 through Device3.
        /// </summary>
        public override void SetFormatTabDeviceAddressValuesFromTextBoxToCDC()
        {
            ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device1 = this.GetDeviceAddressForCDCValues(this.formatPropertiesTabPage.txtDevice1);
            ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device2 = this.GetDeviceAddressForCDCValues(this.formatPropertiesTabPage.txtdevice2);
            ((CDC.PartCommonDataCDC)(object)newPartLabelCDC).Device3 = this.GetDeviceAddressForCDCValues(this.formatPropertiesTabPage.txtdevice3);
            // The trigger device is kept in the temporary format-page structure rather than on the
            // part data.
            this.tempNumericalCharacterInputFormatPageStruct.sTriggerDevice = this.GetDeviceAddressForCDCValues(this.formatPropertiesTabPage.txtTriggerDevice);


        }
    }
}
