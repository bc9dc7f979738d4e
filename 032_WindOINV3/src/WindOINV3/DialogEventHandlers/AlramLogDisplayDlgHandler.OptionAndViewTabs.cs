/*
 * Builds and reads back the option, format and view tabs of the alarm log display properties
 * dialog. The Set… methods copy values from alramLogDisplayCDC_LocalCopy (and the working
 * newPartLabelCDC) into the tab controls, and the …OnOk/Save methods copy the edited control
 * values back into the local copy. Control event handlers keep the local copy or newPartLabelCDC
 * in step while the dialog is open, and view changes repaint the pBoxIcon preview. Block numbers
 * move between a text range in txtBlockNo and a 64-bit mask, m_i64BlockSettings. The reference
 * screen type is read from the shared WNVManager.Default.alarmlogSettingsCDC and decides whether
 * popup coordinates can be edited.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevComponents.Editors;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager.Fonts;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.Serialization;
using CommonInterfaces;
using Config;
using FBDDataClasses;
using FBDScreenManager;
using ScriptManager;
using DevComponents.DotNetBar;
using System.Reflection.Emit;
#endregion // USING DIRECTIVES

namespace WindOINV3.DialogEventHandlers
{
    internal partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region PRIVATE MEMBER FUNCTIONS
        /// <summary>
        /// Fills the format tab. The outline font branch shows the size and line spacing, and the
        /// other branch shows the style and width magnification. It then shows the line-height mode
        /// and, in number-of-lines mode, converts the stored pixel height into a line count. Last
        /// come the height in dots and the first-alarm settings.
        /// </summary>
        private void SetFormatTabData()
        {
            if(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.formatPropertiesTabPage.SizeIntegerInput.Value = this.newPartLabelCDC.OutlineFontSize;
                this.formatPropertiesTabPage.integerLineSpacing.Value = this.newPartLabelCDC.LineSpacing;
            }
            else
            {
                SetStyleCmbBxSelection(this.formatPropertiesTabPage.StyleCmdEx);
                SetMagnification(this.newPartLabelCDC.WidthMagnification, this.formatPropertiesTabPage.magnificationWcmbBx);
            }
            this.formatPropertiesTabPage.FontCmbBx.SelectedIndex = this.newPartLabelCDC.FontIndex;

            this.formatPropertiesTabPage.rbSetWithNoOfLine.Checked = this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE;
            this.formatPropertiesTabPage.rbSetWithDots.Checked = this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_DOTS;
            this.formatPropertiesTabPage.clrTitle.SelectedColor = this.alramLogDisplayCDC_LocalCopy.TitleTextColor;
            float fheightMag;
            float fMaxlines;
            // A height magnification of 0 is treated as half size (0.5). Any other value is
            // truncated to a whole number before it is used as a multiplier.
            if (this.newPartLabelCDC.HeightMagnification == 0)
            {
                fheightMag = 0.5f;
            }
            else
            {
                fheightMag = (int)this.newPartLabelCDC.HeightMagnification;
            }

            // The line count and its maximum are worked out only in number-of-lines mode. In dots
            // mode numNoOfLine keeps whatever value and maximum it already had.
            if (this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // Uses the pixel height of a single "A" in the outline font as the height of
                    // one line. Each line after the first also takes LineSpacing, so spacing is
                    // added to both sides of the division: a list height of 100, spacing 4 and
                    // glyph height 20 give 104 / 24, shown as 4 lines.
                    int iheight= WNV4OutlineFont.GetOutlineTextSize("A", this.alramLogDisplayCDC_LocalCopy.OutlineFontSize, this.alramLogDisplayCDC_LocalCopy.FontIndex, false, false, 0).Height;
                    fNoOfLines = (this.alramLogDisplayCDC_LocalCopy.LineHeightOfList + this.alramLogDisplayCDC_LocalCopy.LineSpacing) / ((iheight + this.alramLogDisplayCDC_LocalCopy.LineSpacing));
                    fMaxlines = Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height, iheight, true, this.alramLogDisplayCDC_LocalCopy.LineSpacing);
                }
                else
                {
                    // Bitmap fonts use 16 dots per line times the height magnification. A list
                    // height of 64 at magnification 2 gives 64 / 32 = 2 lines, and at
                    // magnification 0 it gives 64 / 8 = 8 lines.
                    this.fNoOfLines = this.alramLogDisplayCDC_LocalCopy.LineHeightOfList / (fheightMag * 16f);
                    fMaxlines = Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height, 16f * fheightMag, false, 0);
                }
                // The maximum is set before the value so that the value is not limited by an
                // older, smaller maximum. Both are truncated to whole lines.
                this.formatPropertiesTabPage.numNoOfLine.MaxValue = (int)fMaxlines;
                this.formatPropertiesTabPage.numNoOfLine.Value = (int)this.fNoOfLines;
            }
            this.formatPropertiesTabPage.numHightDots.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;
            // A zero line maximum, which also happens when the maximum was never set in dots mode,
            // falls back to a fixed height of 8 dots. Otherwise the stored list height is shown,
            // and lblNoOfLine shows the height in dots, not a line count.
            if (this.formatPropertiesTabPage.numNoOfLine.MaxValue == 0)
            {
                this.formatPropertiesTabPage.numHightDots.Value = 8;
                this.formatPropertiesTabPage.lblNoOfLine.Text = Convert.ToString(8);
            }
            else
            {
                this.formatPropertiesTabPage.numHightDots.Value = (int)this.alramLogDisplayCDC_LocalCopy.LineHeightOfList;
                this.formatPropertiesTabPage.lblNoOfLine.Text = Convert.ToString(this.alramLogDisplayCDC_LocalCopy.LineHeightOfList);
            }

            SetCheckedStatusofCheckboxControl(this.formatPropertiesTabPage.chkChangeColorOffFirstAlarm,
                alramLogDisplayCDC_LocalCopy.ChangeColorOfFirstAlarm);
            // The first-alarm colour panel can be edited only while its check box state is
            // E_CHECKED.
            this.formatPropertiesTabPage.pnlFirstAlarm.Enabled =
                (alramLogDisplayCDC_LocalCopy.ChangeColorOfFirstAlarm == eCheckState.E_CHECKED);

            SetFirstAlarmData();
        }

        /// <summary>
        /// Copies the format tab back into the local copy on OK. Font fields come from
        /// newPartLabelCDC, while outline size, line spacing and dots height are read straight from
        /// the controls. UpdateFontInformation runs only after the font fields are copied, so it
        /// sees the new values.
        /// </summary>
        private void SetFormatTabDataOnbtnok()
        {
            this.alramLogDisplayCDC_LocalCopy.WidthMagnification = this.newPartLabelCDC.WidthMagnification;
            this.alramLogDisplayCDC_LocalCopy.HeightMagnification = this.newPartLabelCDC.HeightMagnification;
            this.alramLogDisplayCDC_LocalCopy.TextStyle = this.newPartLabelCDC.TextStyle;
            this.alramLogDisplayCDC_LocalCopy.FontIndex = this.newPartLabelCDC.FontIndex;
            this.alramLogDisplayCDC_LocalCopy.OutlineFontSize = this.formatPropertiesTabPage.SizeIntegerInput.Value;
            this.alramLogDisplayCDC_LocalCopy.LineSpacing= this.formatPropertiesTabPage.integerLineSpacing.Value;
            UpdateFontInformation();
            // The dots height is narrowed to short, the type of LineHeightOfList.
            this.alramLogDisplayCDC_LocalCopy.LineHeightOfList = (short)(this.formatPropertiesTabPage.numHightDots.Value);
            SaveLevelAndFirstAlarmData();
        }

        /// <summary>
        /// Hides the on-delay and arithmetic-operation controls of the shared option tab page and
        /// shows the block number and reference screen groups. Coordinate maximums are the active
        /// screen size minus one, so X runs from 0 to width − 1 and Y from 0 to height − 1.
        /// </summary>
        private void SetAlarmLogDisplayOptionTabVisibility()
        {
            this.optionPropertiesTabPage.chkOnDelay.Visible = false;
            this.optionPropertiesTabPage.ipTimeSec.Visible = false;
            this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
            this.optionPropertiesTabPage.chkArithmeticOperation.Visible = false;
            this.optionPropertiesTabPage.textArithmeticOperation.Visible = false;

            this.optionPropertiesTabPage.grpDisplayBlockNo.Visible = true;
            this.optionPropertiesTabPage.grpReferenceScreenSetting.Visible = true;
            this.optionPropertiesTabPage.numCoordinatsY.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height - 1;
            this.optionPropertiesTabPage.numXcoordinatas.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Width - 1;
        }

        /// <summary>
        /// Attaches the option tab handlers. Every call adds another subscription, so calling it
        /// twice would run each handler twice per event.
        /// </summary>
        private void SubscribeEventOfOptionTab()
        {
            this.optionPropertiesTabPage.btnReferenceScreen.Click += new EventHandler(this.btnReferenceScreen_Click);
            this.optionPropertiesTabPage.rbAlarmLogDisplayBlockNo.CheckedChanged += new EventHandler(this.rbAlarmLogDisplayBlockNo_CheckedChanged);
            this.optionPropertiesTabPage.numCoordinatsY.ValueChanged += new EventHandler(this.numCoordinatsY_ValueChanged);
            this.optionPropertiesTabPage.numXcoordinatas.ValueChanged += new EventHandler(this.numXcoordinatas_ValueChanged);
        }

        /// <summary>
        /// Opens the alarm log settings dialog on the shared alarmlogSettingsCDC, which holds the
        /// reference screen type. The reference screen text is refreshed only when the dialog's
        /// result is not OK.
        /// </summary>
        private void btnReferenceScreen_Click(object sender, EventArgs e)
        {
            AlarmLogSettingDlgHandler alarmLogSetingDlg = new AlarmLogSettingDlgHandler(WNVManager.Default.alarmlogSettingsCDC);
            if (DialogResult.OK != alarmLogSetingDlg.AlarmLogSettingDlg.DialogResult)
            {
               this.SetRefreanceScreenName();
            }
        }

        /// <summary>
        /// Keeps AllOrBlockSetting in step with the radio buttons: 0x00 means the listed blocks
        /// only, 0x01 means all blocks. The block text box is editable only in block mode.
        /// </summary>
        private void rbAlarmLogDisplayBlockNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optionPropertiesTabPage.rbAlarmLogDisplayBlockNo.Checked)
            {
                this.alramLogDisplayCDC_LocalCopy.AllOrBlockSetting = 0x00;
                this.optionPropertiesTabPage.txtBlockNo.Enabled = true;
            }
            else
            {
                this.alramLogDisplayCDC_LocalCopy.AllOrBlockSetting = 0x01;
                this.optionPropertiesTabPage.txtBlockNo.Enabled = false;
            }
        }

        /// <remarks>
        /// private void setvisibiliyofBlockNoText() method is used to BlockNo vaelues and setthem properly
        /// </remarks>
        private void setvisibiliyofBlockNoText()
        {
            // Setting Checked here can raise rbAlarmLogDisplayBlockNo_CheckedChanged, which writes
            // back the same AllOrBlockSetting value that was read.
            if (this.alramLogDisplayCDC_LocalCopy.AllOrBlockSetting == 0x01)
            {
                this.optionPropertiesTabPage.rdAlarmLogDisplayAll.Checked = true;
                this.optionPropertiesTabPage.txtBlockNo.Enabled = false;
            }
            else
            {
                this.optionPropertiesTabPage.rbAlarmLogDisplayBlockNo.Checked = true;
                this.optionPropertiesTabPage.txtBlockNo.Enabled = true;
            }

        }
        /// <summary>
        /// private void numCoordinatsY_ValueChanged() method is used to set available Y values
        /// </summary>
        private void numCoordinatsY_ValueChanged(object sender, EventArgs e)
        {
            // Writes each change straight into the local copy, narrowed to short. This includes
            // changes made in code, not only by the user.
            alramLogDisplayCDC_LocalCopy.CoordinateY =
                (short)this.optionPropertiesTabPage.numCoordinatsY.Value;
        }
        /// <summary>
        /// private void numXcoordinatas_ValueChanged() method is used to set available X values
        /// </summary>
        private void numXcoordinatas_ValueChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.CoordinateX =
                (short)this.optionPropertiesTabPage.numXcoordinatas.Value;
        }
        /// <remarks>public void SetRefreanceScreenName() method is used to setrefereance screen name</remarks>
        public void SetRefreanceScreenName()
        {
            // Only the POPUP type enables the coordinate inputs. None and SCREEN disable them, and
            // any other enum value leaves the text and inputs as they were.
            switch (WNVManager.Default.alarmlogSettingsCDC.RefScreenType)
            {
                case eRefScreenType.None:
                    this.optionPropertiesTabPage.txtReferenceScreen.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_USE_50");
                    this.optionPropertiesTabPage.numCoordinatsY.Enabled = false;
                    this.optionPropertiesTabPage.numXcoordinatas.Enabled = false;
                    break;
                case eRefScreenType.SCREEN:
                    this.optionPropertiesTabPage.txtReferenceScreen.Text = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
                    this.optionPropertiesTabPage.numCoordinatsY.Enabled = false;
                    this.optionPropertiesTabPage.numXcoordinatas.Enabled = false;
                    break;
                case eRefScreenType.POPUP:
                    this.optionPropertiesTabPage.txtReferenceScreen.Text = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
                    this.optionPropertiesTabPage.numCoordinatsY.Enabled = true;
                    this.optionPropertiesTabPage.numXcoordinatas.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Loads the option tab. The block range text is rebuilt from the stored mask only when
        /// specific blocks are selected (AllOrBlockSetting not 0x01). Otherwise txtBlockNo keeps
        /// its current text.
        /// </summary>
        private void SetOpationTabData()
        {
            if (this.alramLogDisplayCDC_LocalCopy.AllOrBlockSetting != 0x01)
            {
                m_i64BlockSettings = this.alramLogDisplayCDC_LocalCopy.BlockSettings;
                // Turns each of the first MAX_VALID_BLOCK_NO bits of the mask into a flag, bit i
                // standing for block i + 1. Helper.FormBlockSettingString then builds the range
                // text from these flags.
                bool[] value = new bool[this.MAX_VALID_BLOCK_NO];

                for (int i = 0; i < this.MAX_VALID_BLOCK_NO; i++)
                {
                    value[i] = BitOperations.GetBitAtPosition(
                        this.m_i64BlockSettings, i);
                }
                this.blockRange = Helper.FormBlockSettingString(value);

                this.optionPropertiesTabPage.txtBlockNo.Text = this.blockRange;
            }
            SetRefreanceScreenName();
            SetStyleCmbBxSelection(this.formatPropertiesTabPage.StyleCmdEx);
            // Coordinates are shown as 0 unless the reference screen is a popup. If the
            // ValueChanged handlers are already attached, changed values here are also copied into
            // the local copy's CoordinateX and CoordinateY.
            if (WNVManager.Default.alarmlogSettingsCDC.RefScreenType != eRefScreenType.POPUP)
            {
                this.optionPropertiesTabPage.numCoordinatsY.Value = 0;
                this.optionPropertiesTabPage.numXcoordinatas.Value = 0;
            }
            else
            {
                this.optionPropertiesTabPage.numCoordinatsY.Value = this.alramLogDisplayCDC_LocalCopy.CoordinateY;
                this.optionPropertiesTabPage.numXcoordinatas.Value = this.alramLogDisplayCDC_LocalCopy.CoordinateX;
            }
            // Runs last so that the radio buttons and the enabled state of txtBlockNo match
            // AllOrBlockSetting after the other controls are filled.
            setvisibiliyofBlockNoText();
        }

        /// <summary>
        /// Checks the block range text and, as a side effect, replaces byBlockNosArray with the
        /// block numbers Helper.ValidateBlockString parses from it. SetBlockNo reads that list
        /// afterwards. A string longer than MAX_BLOCK_CHAR_LIMIT makes the result false even if the
        /// helper accepts it, and in that case no message is shown.
        /// </summary>
        private bool ValidateBlockString(string str)
        {
            bool return_value = true;

            if (str.Length > this.MAX_BLOCK_CHAR_LIMIT)
            {
                return_value = false;
            }
            byBlockNosArray = new List<int>();
            KeyValuePair<BlockErrorMessageType, Object> errorMessageInfo = new KeyValuePair<BlockErrorMessageType, Object>();
            if (!Helper.ValidateBlockString(ref byBlockNosArray, ref errorMessageInfo, str, this.MAX_VALID_BLOCK_NO, this.MIN_VALID_BLOCK_NO))
            {
                string message = String.Empty;
                // Chooses a localized message by error type. For special-character and not-found
                // errors the helper's returned value is formatted into the message.
                if (errorMessageInfo.Key == BlockErrorMessageType.SPECIAL_CHAR)
                {
                    message = string.Format(XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERRORMESSAGEFOR1TO64_ERROR_50"), errorMessageInfo.Value);
                }
                else if (errorMessageInfo.Key == BlockErrorMessageType.BLOCK_NO_NOT_FOUND)
                {
                    message = string.Format(XMLResourceManager.Default.GetMLString("WNV_SPECIALCHAR_ERRORMESSAGEFORFOUNDBLOCKNO_ERROR_50"), errorMessageInfo.Value);
                }
                else if (errorMessageInfo.Key == BlockErrorMessageType.EMPTY_STRING)
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_OPTIONSTRINGEMPTY_ERROR_50");
                }
                // Switches to the option tab and focuses the block text box before showing the
                // error, so the user lands on the field to correct.
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.optionTbItem;

                this.optionPropertiesTabPage.txtBlockNo.Focus();

                MessageBox.Show(message, XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_GENERAL_PROPERTIES_DIALOG_TITLE_50"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return_value = false;
            }
            return return_value;
        }

        /// <summary>
        /// Converts the block text into the mask on OK, but only in DRAW mode with specific blocks
        /// selected. When all blocks are selected or the mode is not DRAW, BlockSettings is left
        /// unchanged and true is returned. False is returned only when validation fails, and then
        /// the mask is not touched.
        /// </summary>
        private bool SetBlockNo()
        {
            bool return_value = true;
            if (this.alramLogDisplayCDC_LocalCopy.AllOrBlockSetting == 0x01)
            {
                //do not enter anything bcz all is sellected
            }
            else if (this.alramLogDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.DRAW)
            {
                if (!this.ValidateBlockString(this.optionPropertiesTabPage.txtBlockNo.Text))
                {
                   return_value = false;
                }
                else
                {
                    // The mask is cleared first so that blocks removed from the text are also
                    // removed from the settings.
                    this.m_i64BlockSettings = 0;
                    int i = 0;
                    int iBlockNosArrCount = this.byBlockNosArray.Count;
                    int position;

                    for (i = 0; i < iBlockNosArrCount; i++)
                    {
                        // Block numbers start at 1 and bit positions at 0, so the text "1,3" sets
                        // bits 0 and 2. Numbers that give a negative position are skipped.
                        position = this.byBlockNosArray[i] - 1;
                        if (position >= 0)
                        {
                            BitOperations.SetBitAtPosition(ref this.m_i64BlockSettings, position, true);
                        }
                    }
                    this.alramLogDisplayCDC_LocalCopy.BlockSettings = this.m_i64BlockSettings;
                }

            }
            return return_value;
        }

        #endregion // PRIVATE MEMBER FUNCTIONS

        #region OTHER_FUNCTIONS

        /// <summary>
        /// Sets the visibility of the controls, based on the shape component type
        /// </summary>
        public override void ShowHideControls()
        {
           // Uses the control layout shared by the alarm log display and the list data log
           // display.
           this.ShowHideControlForAlarmLogAndListDataLogDisplay();
        }

        /// <summary>
        /// Sets the range of the controls in the format and general tab panel, based on OIType.
        /// </summary>
        protected override void SetProperRanges()
        {
            // Takes its ranges from the selected component through the base class's
            // complex-representation range logic.
            base.SetProperRangesForComplexRepresentation(this.selectedComponent);
        }

        #endregion

        #region View Tab Functions

        /// <summary>
        /// Updates image according to off pattern selected
        /// </summary>
        public override void offPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            // Each view handler stores the new choice in the working newPartLabelCDC, not in the
            // local copy, and invalidates the preview so it repaints with that choice.
            // SetViewTabInfoOnOk later copies these values into the local copy.
            newPartLabelCDC.OffOrFlangePattern = this.viewPropertiesTabPage.offPatternPicker.SelectedPattern;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        /// <summary>
        /// Updates image according to on pattern selected.
        /// </summary>
        public override void OnPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the off pattern handler, for the on pattern.
            newPartLabelCDC.OnOrSwitchPattern = this.viewPropertiesTabPage.OnPatternPicker.SelectedPattern;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// Set off foreground color selected
        /// </summary>
        public override void foreColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Stores the off foreground colour in newPartLabelCDC and repaints the preview.
            newPartLabelCDC.OffOrFlangeForeColor = this.viewPropertiesTabPage.foreColorOff.SelectedColor;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();

        }

        /// <summary>
        /// Set off background color selected.
        /// </summary>
        public override void backColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Stores the off background colour in newPartLabelCDC and repaints the preview.
            newPartLabelCDC.OffOrFlangeBackColor = this.viewPropertiesTabPage.backColorOff.SelectedColor;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// Set on foreground color selected.
        /// </summary>
        public override void foreColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Stores the on foreground colour in newPartLabelCDC and repaints the preview.
            newPartLabelCDC.OnOrSwitchForeColor = this.viewPropertiesTabPage.foreColorOn.SelectedColor;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
        /// <summary>
        /// Set on background color selected.
        /// </summary>
        public override void backColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Stores the on background colour in newPartLabelCDC and repaints the preview.
            newPartLabelCDC.OnOrSwitchBackColor = this.viewPropertiesTabPage.backColorOn.SelectedColor;
            this.viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        /// <summary>
        /// Shows the initial view tab information.
        /// </summary>
        private void SetViewTabInfo()
        {
            this.SetVisibilityOfLineColor();
            SetCheckedStatusofCheckboxControl(this.viewPropertiesTabPage.chkLineColor, this.alramLogDisplayCDC_LocalCopy.ChkLineColor);
            this.viewPropertiesTabPage.sliderColor.SelectedColor = this.alramLogDisplayCDC_LocalCopy.LineColor;
            viewPropertiesTabPage.foreColorOff.SelectedColor = this.alramLogDisplayCDC_LocalCopy.OffOrFlangeForeColor;
            viewPropertiesTabPage.backColorOff.SelectedColor = this.alramLogDisplayCDC_LocalCopy.OffOrFlangeBackColor;
            viewPropertiesTabPage.offPatternPicker.SelectedPattern = this.alramLogDisplayCDC_LocalCopy.OffOrFlangePattern;
            viewPropertiesTabPage.foreColorOn.SelectedColor = this.alramLogDisplayCDC_LocalCopy.OnOrSwitchForeColor;
            viewPropertiesTabPage.backColorOn.SelectedColor = this.alramLogDisplayCDC_LocalCopy.OnOrSwitchBackColor;
            viewPropertiesTabPage.OnPatternPicker.SelectedPattern = this.alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern;
            viewPropertiesTabPage.plateColor.SelectedColor = this.alramLogDisplayCDC_LocalCopy.PlateColor;

            // The current part name is set from the entity type first, because GetPartCurrentName
            // is read back right away to find the representation for the OFF image ID.
            RepresentationManager.Default.SetPartCurrentName(this.newPartLabelCDC.EntityType);
            Representation representation=RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                RepresentationManager.Default.GetPartCurrentName(),
                (int)this.newPartLabelCDC.OFFImageID);
            int posX;
            int posY;
            int partWidth;
            int partheight;
            representation.GetBoundingRect(out posX, out posY, out partWidth, out partheight);

        }

        /// <summary>
        /// Set View Tab Info after Ok button click
        /// </summary>
        private void SetViewTabInfoOnOk()
        {
            this.alramLogDisplayCDC_LocalCopy.OffOrFlangeForeColor = this.newPartLabelCDC.OffOrFlangeForeColor;
            this.alramLogDisplayCDC_LocalCopy.OffOrFlangePattern = this.newPartLabelCDC.OffOrFlangePattern;
            this.alramLogDisplayCDC_LocalCopy.OffOrFlangeBackColor = this.newPartLabelCDC.OffOrFlangeBackColor;
            this.alramLogDisplayCDC_LocalCopy.OnOrSwitchPattern = this.newPartLabelCDC.OnOrSwitchPattern;
            this.alramLogDisplayCDC_LocalCopy.OnOrSwitchForeColor = this.newPartLabelCDC.OnOrSwitchForeColor;
            this.alramLogDisplayCDC_LocalCopy.OnOrSwitchBackColor = this.newPartLabelCDC.OnOrSwitchBackColor;
            this.alramLogDisplayCDC_LocalCopy.PlateColor = this.newPartLabelCDC.PlateColor;
            this.alramLogDisplayCDC_LocalCopy.LineColor = ((AlarmLogDisplayCDC)this.newPartLabelCDC).LineColor;
            this.alramLogDisplayCDC_LocalCopy.ChkLineColor = ((AlarmLogDisplayCDC)this.newPartLabelCDC).ChkLineColor;
        }

        /// <summary>
        /// When Bitmap View is selected and brose button is clicked
        /// </summary>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            // The size inputs are saved before the image update, which takes selectedComponent by
            // ref and can refresh the size fields. For an alarm log display component the saved
            // width and height are then restored, so browsing for an image does not resize the
            // part.
            int temWidth = this.viewPropertiesTabPage.ipSizeW.Value;
            int temHeight = this.viewPropertiesTabPage.ipSizeH.Value;
            this.UpdateImageForGroupComponent(sender, e, ref this.selectedComponent);
            this.ShowHideFlangeControlData();
            if (this.selectedComponent is Data.DataObjects.ShapeComponents.AlarmLogDisplayComponent)
            {
                this.viewPropertiesTabPage.ipSizeW.Value = temWidth;
                this.viewPropertiesTabPage.ipSizeH.Value = temHeight;
            }
        }

        #endregion View Tab Functions

        #region AlarmLogDisplay Format Tab Functions

        /// <summary>
        /// Add Format Tab for AlarmLog-Display.
        /// </summary>
        protected void AddFormatTabToAlarmLog(int formatTabIndex)
        {
            // Every call creates a new format page and inserts its tab at formatTabIndex, shifting
            // the tabs that follow. The panel scrolls because the page can be larger than the
            // dialog.
            this.formatPropertiesTabPage = new AlarmLogDisplayFormatTabPage();
            this.CreateTabPage(ref this.formatTbItem, ref this.formatTbCtrlPanel, this.formatPropertiesTabPage);
            this.formatTbCtrlPanel.AutoScroll = true;
            this.formatTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_FORMAT_PAGE_TITLE_50");
            this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(formatTabIndex, this.formatTbItem);
        }

        private void InitLevelList()
        {
            this.formatPropertiesTabPage.dgViewAlarmLevel.Columns["Alarm"].Tag = "TXT=WNV_ALARMLOG_LEVEL_50";
            this.formatPropertiesTabPage.dgViewAlarmLevel.Columns["Display"].Tag = "TXT=WNV_COMMON_FORMATTAB_DISPLAY_CELL_50";

            DataGridViewRow rows = new DataGridViewRow();

            // Adds eight level rows, numbered 1 to 8 in the first cell. Level i of
            // SaveLevelAndFirstAlarmData maps to row i.
            for (int i = 0; i < 8; i++)
            {
                this.formatPropertiesTabPage.dgViewAlarmLevel.Rows.Add();
                this.formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            InitColorPickerAndFlash();
        }

        /// <summary>
        /// Sets color and flash for first alarm.
        /// </summary>
        private void SetFirstAlarmData()
        {
            this.formatPropertiesTabPage.clrFirstText.SelectedColor = this.alramLogDisplayCDC_LocalCopy.FirstAlarmColor;
            // A background colour named "0" is shown by pressing the picker's None button instead
            // of assigning the colour.
            if (this.alramLogDisplayCDC_LocalCopy.FirstAlarmBgColor.Name == "0")// transparent
            {
                this.formatPropertiesTabPage.clrFirstBack.NoneBtnFunction();
            }
            else
            {
                this.formatPropertiesTabPage.clrFirstBack.SelectedColor = this.alramLogDisplayCDC_LocalCopy.FirstAlarmBgColor;
            }
            if(this.alramLogDisplayCDC_LocalCopy.FlashForFirstAlarmColor == eCheckState.E_CHECKED)
            {
                this.formatPropertiesTabPage.rbFirstFlashY.Checked = true;

            }
            else
            {
                this.formatPropertiesTabPage.rbFirstFlashN.Checked = true;
            }
        }

        /// <summary>
        /// Returns the color picker having same name as of the input.
        /// </summary>
        private CustomColorPicker GetColorPicker(string name)
        {

           // Searches only the direct children of plnAlarmLogDisplay. If no control has that name,
           // indexing the empty result throws, so every picker name built in SetSingleLevelCDC
           // must exist on the panel.
           return (CustomColorPicker)formatPropertiesTabPage.plnAlarmLogDisplay.Controls.Find(name,false)[0];

        }

        /// <summary>
        /// Sets the settings in alarmlog CDC for a level.
        /// </summary>
        private void SetSingleLevelCDC(AlarmLogDisplayLevelCDC levCDC, int level)
        {
            CustomColorPicker temColorPicker = new CustomColorPicker();

            DataGridViewRow row = this.formatPropertiesTabPage.dgViewAlarmLevel.Rows[level];

            levCDC.ShowLevel = Convert.ToBoolean(row.Cells[1].Value) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "OccTxt");
            levCDC.OccTextColor = temColorPicker.SelectedColor;
            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "OccBg");
            levCDC.OccBackGroundColor = temColorPicker.SelectedColor;
            // The comparison is by object reference. Only a cell holding the same object as FlashY
            // turns flashing on, and any other value, including null, gives OFF.
            levCDC.OccBlink = row.Cells[4].Value == (object)this.FlashY ? AlarmFlash.On : AlarmFlash.OFF;

            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "RecTxt");
            levCDC.RecTextColor = temColorPicker.SelectedColor;
            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "RecBg");
            levCDC.RecBackGroundColor = temColorPicker.SelectedColor;
            levCDC.RecBlink = row.Cells[7].Value == (object)this.FlashY ? AlarmFlash.On : AlarmFlash.OFF;

            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "ConTxt");
            levCDC.ConTextColor = temColorPicker.SelectedColor;
            temColorPicker = GetColorPicker("clrLevel" + (level + 1).ToString() + "ConBg");
            levCDC.ConBackGroundColor = temColorPicker.SelectedColor;
            levCDC.ConBlink = row.Cells[10].Value == (object)this.FlashY ? AlarmFlash.On : AlarmFlash.OFF;
        }

        /// <summary>
        /// Saves the color, flash data of 8 levels and first alarm to alarmlogdisplayCDC.
        /// </summary>
        private void SaveLevelAndFirstAlarmData()
        {
            // Saves one level per grid row, so LevelColorLst must have at least RowCount entries.
            // When the first-alarm box is unchecked, the first-alarm colours are reset to fixed
            // defaults parsed from hex ARGB strings and flashing is turned off, instead of keeping
            // the pickers' values.
            bool canDo = this.formatPropertiesTabPage.chkChangeColorOffFirstAlarm.Checked;
            CustomColorPicker temColorPicker = new CustomColorPicker();
            for (int i = 0; i < this.formatPropertiesTabPage.dgViewAlarmLevel.RowCount; i++)
            {
                SetSingleLevelCDC(this.alramLogDisplayCDC_LocalCopy.LevelColorLst[i],i);
            }
            if (canDo)
            {
                //save
                this.alramLogDisplayCDC_LocalCopy.FirstAlarmColor = this.formatPropertiesTabPage.clrFirstText.SelectedColor;
                this.alramLogDisplayCDC_LocalCopy.FirstAlarmBgColor = this.formatPropertiesTabPage.clrFirstBack.SelectedColor;
                this.alramLogDisplayCDC_LocalCopy.FlashForFirstAlarmColor =
                    this.formatPropertiesTabPage.rbFirstFlashY.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            else
            {
                this.alramLogDisplayCDC_LocalCopy.FirstAlarmColor = System.Drawing.Color.FromArgb(int.Parse(
                     "FF000000", NumberStyles.HexNumber));
                this.alramLogDisplayCDC_LocalCopy.FirstAlarmBgColor = System.Drawing.Color.FromArgb(int.Parse(
                   "ff99ccff", NumberStyles.HexNumber));
                this.alramLogDisplayCDC_LocalCopy.FlashForFirstAlarmColor = eCheckState.E_UNCHECKED;

            }
        }

        /// <summary>
        /// Item order sets the combo index: reverse first, then border. Each call appends both
        /// items again.
        /// </summary>
        private void PopulateFocusCombox()
        {
            this.alarmLogDisplaynPropertiesGeneralTabPage.cmbFocus.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_FOCUS_REVERSE_50"));
            this.alarmLogDisplaynPropertiesGeneralTabPage.cmbFocus.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_FOCUS_BORDER_50"));
        }

        /// <summary>
        /// Disable or enable TMC button.
        /// </summary>
        private void SetTextColorTMCBtn(bool isUTM)
        {
            foreach (Control control in formatPropertiesTabPage.plnAlarmLogDisplay.Controls)
            {
                if (control.GetType() == typeof(CustomColorPicker)
                    && (control.Name.Contains("OccTxt") || control.Name.Contains("RecTxt") || control.Name.Contains("ConTxt")))
                {
                    ((CustomColorPicker)control).ShowTMCBtn = isUTM;
                    if (!isUTM && ((CustomColorPicker)control).IsTMCColor())
                    {
                        ((CustomColorPicker)control).SelectedColor = this.setDefaultColor(AlarmLogDisplayColorPicker.LEVELTXT);
                    }
                }
            }
        }

        /// <summary>
        /// set the color info when color has been changed.
        /// </summary>
        private void SetLevelColorInfo(ref CustomColorPicker levelColor, bool isTMC, bool isNone, Color setColor)
        {
            levelColor.SelectedColor = setColor;
            levelColor.ShowTMCBtn = isTMC;
            levelColor.ShowNoneBtn = isNone;
            levelColor.BringToFront();
        }
        #endregion AlarmLogDisplay Format Tab Functions
    }
}
