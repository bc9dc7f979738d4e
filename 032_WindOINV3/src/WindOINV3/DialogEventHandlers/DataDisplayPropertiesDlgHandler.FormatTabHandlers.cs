/*
 * Keeps the format tab of the data display properties dialog in step with the part being edited,
 * which is held in newPartLabelCDC. The alignment helpers fill the vertical alignment list and map
 * the model's alignment values to list indexes, and SetAlignTextCmbBX writes a horizontal choice
 * back to the model. FormatTabpageSubscribeEvents wires the tab's controls to the handlers. The
 * (object, EventArgs) handlers below each log any exception through ErrorLogHandler instead of
 * rethrowing it. The colour-change, specify-colour, by-device and blink methods call one another,
 * so one click re-derives which device fields and colour buttons are enabled, and the
 * colour-change and specify-colour paths end by rerunning the blink logic.
 */
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Linq;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV4.TagManager;
using System.Windows.Forms;
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// DataDisplay Part's Properties Dialog Controller class
    /// </summary>
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler 
    {
        #region Protected methods.
        /// <summary>
        /// Used to Load the Vertical combo bx for aligning the text
        /// </summary>
        protected void LoadAligntextVerticalCbmBx(ref ComboBoxEx alignTextVerticalCmbBX)
        {
            // Clearing first lets the method run again without duplicating entries. The order of
            // the Add calls fixes the indexes that SetAlignTextVerticalCmbBXSelection relies on: 0
            // top, 1 center, 2 bottom and 3 center-top.
            alignTextVerticalCmbBX.Items.Clear();
            string strItem = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_TOP_50");
            alignTextVerticalCmbBX.Items.Add(strItem);

            // The center entry, taken from the ..._HORI_CENTER_50 key, must stay second so it
            // lands at index 1.
            strItem = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50");
            alignTextVerticalCmbBX.Items.Add(strItem);

            strItem = string.Empty;
            strItem = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_BOTTOM_50");
            alignTextVerticalCmbBX.Items.Add(strItem);
            strItem = string.Empty;

            // The fourth item is added for a MessageDataDisplay without the text browser, or for a
            // message switching display without the text browser whose switching method is not
            // Slide. For example, a switching display set to Slide gets only three items. The cast
            // to MessageSwitchingDisplayCDC is evaluated only after the entity-type test, because
            // && short-circuits.
            if ((((PartDataCDC)newPartLabelCDC).UseTextBrowser == eCheckState.E_UNCHECKED && newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay) ||
                    (newPartLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY && ((PartDataCDC)newPartLabelCDC).UseTextBrowser == eCheckState.E_UNCHECKED && 
                    ((WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC)(object)this.newPartLabelCDC).SwitchingMethod != eSwitchingMethod.Slide))

            {
                strItem = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_VERTICAL_CENTER_TOP_50");
                alignTextVerticalCmbBX.Items.Add(strItem);
                
            }
            

        }

        /// <summary>
        /// Used to Set the combo bx selection for Align Text Vertical
        /// </summary>
        protected void SetAlignTextVerticalCmbBXSelection(ref ComboBoxEx alignTextVerticalCmbBX)
        {
            // This only enables the list when vertical writing is unchecked and never disables it,
            // so any disabled state set elsewhere stays in place when vertical writing is on.
            if (((PartDataCDC)newPartLabelCDC).VerticalWriting == eCheckState.E_UNCHECKED)
            {
                alignTextVerticalCmbBX.Enabled = true;
            }

            // Case order in a C# switch does not matter, so center and any value not listed both
            // select index 1. Index 3 exists only if LoadAligntextVerticalCbmBx added the
            // center-top item, so its condition must have held for this part.
            switch (((PartDataCDC)newPartLabelCDC).TextAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    alignTextVerticalCmbBX.SelectedIndex = 0;
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                default:
                    alignTextVerticalCmbBX.SelectedIndex = 1;
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    alignTextVerticalCmbBX.SelectedIndex = 2;
                    break;
                case eTextAlign.E_ALIGN_CENTER_TOP:
                    alignTextVerticalCmbBX.SelectedIndex = 3;
                    break;
                // SelectedIndex -1 leaves the list with no selection for a DoNotCare value.
                case eTextAlign.DoNotCare:
                    alignTextVerticalCmbBX.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Set the Combo bx Alin Text Horizontal selection
        /// </summary>
        protected void SetAlignTextHorizontalCmbBXSelection(ref ComboBoxEx alignTextHorizontalCmbBX)
        {

            // LEFT and TOP both select index 0, and RIGHT and RightTop both select index 2, so
            // top-based values land on the left and right entries. Center and any other value not
            // listed select index 1, and DoNotCare clears the selection.
            switch (((PartDataCDC)newPartLabelCDC).TextAlignHorizontal)
            {
                case eTextAlign.DoNotCare:
                    alignTextHorizontalCmbBX.SelectedIndex = -1;
                    break;
                case eTextAlign.E_ALIGN_LEFT:
                case eTextAlign.E_ALIGN_TOP:
                    alignTextHorizontalCmbBX.SelectedIndex = 0;
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                default:
                    alignTextHorizontalCmbBX.SelectedIndex = 1;
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                case eTextAlign.RightTop:
                    alignTextHorizontalCmbBX.SelectedIndex = 2;
                    break;
            }
           
                
        }
        #endregion
        #region Action Events Handlers
        /// <summary>
        /// This must run once per dialog, because each call adds another delegate to every event
        /// and would make each handler run once more per event. Both magnification combos share one
        /// handler. chkChangeColor and chkMessageDisplayChangeColor also share one, which is why
        /// OnChangeColorCheckedChanged chooses the checkbox to read by entity type.
        /// </summary>
        public virtual void FormatTabpageSubscribeEvents() 
        {
            this.formatPropertiesTabPage.chkScroll.CheckedChanged += new EventHandler(OnScroll_CheckedChanged);
            this.formatPropertiesTabPage.chkVerticalWriting.CheckedChanged += new EventHandler(OnVerticalWriting_CheckedChanged);
            this.formatPropertiesTabPage.FontCmbBx.SelectedIndexChanged += new EventHandler(FontCmbBxSelectedIndexChanged);
            this.formatPropertiesTabPage.StyleCmdEx.SelectedIndexChanged += new EventHandler(styleCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.magnificationWcmbBx.SelectedIndexChanged += new EventHandler(magnificationCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.magnificationHcmbBx.SelectedIndexChanged += new EventHandler(magnificationCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.AlignTextVerticalCmbX.SelectedIndexChanged += new EventHandler(AlignTextVerticalCmbBXSelectedIndexChanged);
            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.SelectedIndexChanged += new EventHandler(AlignTextHorizontalCmbBXSelectedIndexChanged);
            this.formatPropertiesTabPage.chkChangeFontWith.CheckedChanged += new EventHandler(chkChangeFontWith_CheckedChanged);
            this.formatPropertiesTabPage.chkReverse.CheckedChanged += new EventHandler(chkReverse_CheckedChanged);
            this.formatPropertiesTabPage.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
            this.formatPropertiesTabPage.cmbAlignText.SelectedIndexChanged += new EventHandler(AlignTextCmbBXSelectedIndexChanged);
            this.formatPropertiesTabPage.chkWithUnit.CheckedChanged += new EventHandler(chkWithUnit_CheckedChanged);
            this.formatPropertiesTabPage.btnTextID.Click += new EventHandler(btnTextID_Click);
            this.formatPropertiesTabPage.TextIdIntegerInput.ValueChanged += new EventHandler(TextIdIntegerInput_ValueChanged);
            this.formatPropertiesTabPage.chkChangeColor.CheckedChanged += new EventHandler(chkChangeColor_CheckedChanged);
            this.formatPropertiesTabPage.chkBlink.CheckedChanged += new EventHandler(chkBlink_CheckedChanged);
            this.formatPropertiesTabPage.radSpecifyColor.CheckedChanged += new EventHandler(radSpecifyColor_CheckedChanged);
            this.formatPropertiesTabPage.radSpecifyColorByDevice.CheckedChanged += new EventHandler(radSpecifyColorByDevice_CheckedChanged);
            this.formatPropertiesTabPage.btnDevice1.Click += new EventHandler(btnDevice1_Click);
            this.formatPropertiesTabPage.btnDevice2.Click += new EventHandler(btnDevice2_Click);
            this.formatPropertiesTabPage.btnDevice3.Click += new EventHandler(btnDevice3_Click);
            this.formatPropertiesTabPage.chkMessageDisplayChangeColor.CheckedChanged += new EventHandler(chkChangeColor_CheckedChanged);
            formatPropertiesTabPage.textWindowsFontChangeBtn.Click += new EventHandler(windowsFontChangeBtn_Click);

        }
        /// <summary>
        /// Device 3 is the blink device: it is enabled with blink and cleared when blink is
        /// unchecked. The picker opens on txtdevice3 with BIT_R_RW, and any exception is logged
        /// instead of shown.
        /// </summary>
        private void btnDevice3_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.formatPropertiesTabPage.txtdevice3, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        /// <summary>
        /// Device 2 is the colour-by-device field. Unlike devices 1 and 3, it passes WORD_R_RW.
        /// </summary>
        private void btnDevice2_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.formatPropertiesTabPage.txtdevice2, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        /// <summary>
        /// Device 1 is the colour-change device used when the specify-colour option is chosen.
        /// </summary>
        private void btnDevice1_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.formatPropertiesTabPage.txtDevice1, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void radSpecifyColorByDevice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnSpecifyColorByDeviceCheckedChanged();
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        /// <summary>
        /// Check-changed event is used when the specify color by device check box is true or false.
        /// </summary>
        private void OnSpecifyColorByDeviceCheckedChanged()
        {
            try
            {
                // Passing the by-device state enables the device 2 group and disables device 1,
                // text colour 2 and plate colour 1 when by-device is chosen.
                // EnableDisableChangeColorControls also calls this method directly to reapply the
                // radio choice.
                EnableDisableColorByDeviceControls(formatPropertiesTabPage.radSpecifyColorByDevice.Checked);

                //// If textbox is unchecked clear the device setting
                if (!formatPropertiesTabPage.radSpecifyColorByDevice.Checked)
                {
                    this.formatPropertiesTabPage.txtdevice2.Text = string.Empty;
                }
                else
                {
                    // When colour comes from device 2, the blink text colour 3 and plate colour 2
                    // are switched off whatever the blink checkbox says. OnBlinkCheckedChanged
                    // applies a similar rule at its end when message-display colour change is on.
                    formatPropertiesTabPage.lblTextColor3.Enabled = false;
                    formatPropertiesTabPage.btnTextColor3.Enabled = false;
                    formatPropertiesTabPage.lblPlateColor2.Enabled = false;
                    formatPropertiesTabPage.btnPlateColor2.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void radSpecifyColor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OnSpecifyColorCheckedChanged();
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void OnSpecifyColorCheckedChanged()
        {
            // The value is negated, so choosing specify colour disables the device 2 group and
            // enables device 1 and its colour buttons, the mirror of the by-device path.
            EnableDisableColorByDeviceControls(!formatPropertiesTabPage.radSpecifyColor.Checked);

            //// If textbox is unchecked clear the device setting
            if (!formatPropertiesTabPage.radSpecifyColor.Checked)
            {
                this.formatPropertiesTabPage.txtDevice1.Text = string.Empty;
            }

            // Rerunning the blink logic restores text colour 3 and plate colour 2 from the blink
            // checkbox, since the by-device path may have disabled them.
            OnBlinkCheckedChanged();

        }
        /// <summary>
        /// When isEnable is true (colour by device), device 2 is turned on and device 1 and text
        /// colour 2 are turned off. The PartImageCDC cast requires newPartLabelCDC to be of that
        /// type; otherwise it throws InvalidCastException, which reaches the calling event
        /// handler's catch.
        /// </summary>
        private void EnableDisableColorByDeviceControls(bool isEnable)
        {
            this.formatPropertiesTabPage.lblDevice2.Enabled = isEnable;
            this.formatPropertiesTabPage.txtdevice2.Enabled = isEnable;
            this.formatPropertiesTabPage.btnDevice2.Enabled = isEnable;

            this.formatPropertiesTabPage.lblDevice1.Enabled = !isEnable;
            this.formatPropertiesTabPage.btnDevice1.Enabled = !isEnable;
            this.formatPropertiesTabPage.txtDevice1.Enabled = !isEnable;

            this.formatPropertiesTabPage.lblTextColor2.Enabled = !isEnable;
            this.formatPropertiesTabPage.btnTextColor2.Enabled = !isEnable;
            // Plate colour 1 can only be enabled for TextImage parts. For example, a part with any
            // other ImageType keeps both plate colour 1 controls disabled whether isEnable is true
            // or false.
            this.formatPropertiesTabPage.lblPlateColor1.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? !isEnable : false;
            this.formatPropertiesTabPage.btnPlateColor1.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? !isEnable : false;
        }
        private void chkBlink_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OnBlinkCheckedChanged();
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void OnBlinkCheckedChanged()
        {
            // The Checked property drives the device 3 and colour controls. The scroll checkbox is
            // then handled per CheckState: Unchecked and Checked can change its value, while
            // Indeterminate only disables it.
            EnableDisableBlinkControls(formatPropertiesTabPage.chkBlink.Checked);

            if (formatPropertiesTabPage.chkBlink.CheckState == CheckState.Unchecked)
            {
                // Clearing device 3 when blink is off leaves no blink device stored. The scroll
                // adjustments below apply only to message data and message switching displays.
                this.formatPropertiesTabPage.txtdevice3.Text = string.Empty;

                if ((newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay) || (newPartLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY))

                {
                    
                    // Scroll depends on the view tab: enabled for Standard, disabled and unchecked
                    // for Picture or None, and disabled with its check kept when none of those
                    // three radios is checked.
                    if (this.viewPropertiesTabPage.rdoStandard.Checked)
                    {
                        this.formatPropertiesTabPage.chkScroll.Enabled = true;
                    }
                    else if (this.viewPropertiesTabPage.rdoPicture.Checked || this.viewPropertiesTabPage.rdoNone.Checked)
                    {
                        this.formatPropertiesTabPage.chkScroll.Enabled = false;
                        this.formatPropertiesTabPage.chkScroll.Checked = false;
                    }
                    else
                    {
                        this.formatPropertiesTabPage.chkScroll.Enabled = false;
                    }
                }
            }

            //Disable the Scroll control
            else if (formatPropertiesTabPage.chkBlink.CheckState == CheckState.Checked)
            {
                // For message displays, blink and scroll exclude each other, so turning blink on
                // disables and unchecks scroll.
                if ((newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay) || (newPartLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY))
                {
                    this.formatPropertiesTabPage.chkScroll.Enabled = false;
                    this.formatPropertiesTabPage.chkScroll.Checked = false;
                }
            }
            else if (formatPropertiesTabPage.chkBlink.CheckState == CheckState.Indeterminate)
            {
                // Indeterminate disables scroll but leaves its Checked value as it was.
                if ((newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay) || (newPartLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY))
                {
                    this.formatPropertiesTabPage.chkScroll.Enabled = false;
                }
            }

            // This runs after EnableDisableBlinkControls so it overrides it. With colour by device
            // and message-display colour change both on, text colour 3 and plate colour 2 stay
            // disabled even while blink is checked.
            if (this.formatPropertiesTabPage.radSpecifyColorByDevice.Checked && this.formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked)
            {
                this.formatPropertiesTabPage.lblTextColor3.Enabled = false;
                this.formatPropertiesTabPage.btnTextColor3.Enabled = false;
                this.formatPropertiesTabPage.lblPlateColor2.Enabled = false;
                this.formatPropertiesTabPage.btnPlateColor2.Enabled = false;
            }
        }
        /// <summary>
        /// The device 3 group and text colour 3 follow isEnable. Plate colour 2, like plate colour
        /// 1, can be enabled only for TextImage parts.
        /// </summary>
        private void EnableDisableBlinkControls(bool isEnable)
        {
            this.formatPropertiesTabPage.lblDevice3.Enabled = isEnable;
            this.formatPropertiesTabPage.txtdevice3.Enabled = isEnable;
            this.formatPropertiesTabPage.btnDevice3.Enabled = isEnable;
            this.formatPropertiesTabPage.lblTextColor3.Enabled = isEnable;
            this.formatPropertiesTabPage.btnTextColor3.Enabled = isEnable;
            this.formatPropertiesTabPage.lblPlateColor2.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? isEnable : false;
            this.formatPropertiesTabPage.btnPlateColor2.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? isEnable : false;
        }
        private void chkChangeColor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OnChangeColorCheckedChanged();
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void OnChangeColorCheckedChanged()
        {
            // MessageDataDisplay parts read chkMessageDisplayChangeColor and all other entity
            // types read chkChangeColor. Both checkboxes are wired to the same handler, so the
            // entity type decides which one counts.
            if (newPartLabelCDC.EntityType != eEntityType.MessageDataDisplay)
            {
                EnableDisableChangeColorControls(formatPropertiesTabPage.chkChangeColor.Checked);
            }
            else
            {
                EnableDisableChangeColorControls(formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked);
            }

            // Turning colour change off clears both colour devices 1 and 2, choosing the checkbox
            // by entity type in the same way as above.
            if ((newPartLabelCDC.EntityType != eEntityType.MessageDataDisplay && !formatPropertiesTabPage.chkChangeColor.Checked) ||
                (newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay && !formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked))
            {
                this.formatPropertiesTabPage.txtDevice1.Text = string.Empty;
                this.formatPropertiesTabPage.txtdevice2.Text = string.Empty;
            }

            // The blink pass runs last, so its states for text colour 3, plate colour 2 and scroll
            // win over anything set by EnableDisableChangeColorControls.
            OnBlinkCheckedChanged();
        }
        /// <summary>
        /// This switches the whole colour-change group at once, including both device groups and
        /// both source radio buttons.
        /// </summary>
        private void EnableDisableChangeColorControls(bool isEnable)
        {
            this.formatPropertiesTabPage.lblDevice1.Enabled = isEnable;
            this.formatPropertiesTabPage.btnDevice1.Enabled = isEnable;
            this.formatPropertiesTabPage.txtDevice1.Enabled = isEnable;

            this.formatPropertiesTabPage.lblTextColor2.Enabled = isEnable;
            this.formatPropertiesTabPage.btnTextColor2.Enabled = isEnable;
            this.formatPropertiesTabPage.lblPlateColor1.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? isEnable : false;
            this.formatPropertiesTabPage.btnPlateColor1.Enabled = ((PartImageCDC)newPartLabelCDC).ImageType == eImageType.TextImage ? isEnable : false;

            this.formatPropertiesTabPage.radSpecifyColor.Enabled = isEnable;
            this.formatPropertiesTabPage.radSpecifyColorByDevice.Enabled = isEnable;

            this.formatPropertiesTabPage.lblDevice2.Enabled = isEnable;
            this.formatPropertiesTabPage.txtdevice2.Enabled = isEnable;
            this.formatPropertiesTabPage.btnDevice2.Enabled = isEnable;
            // For a message data display with colour change on, the two radio paths then narrow
            // the group to the chosen source: device 1 for specify colour, device 2 for by device.
            // For other entity types, both device groups stay as isEnable set them. The by-device
            // call runs second, so its states stand for the controls it touches.
            if (newPartLabelCDC.EntityType == eEntityType.MessageDataDisplay && formatPropertiesTabPage.chkMessageDisplayChangeColor.Checked)
            {
                this.OnSpecifyColorCheckedChanged();
                this.OnSpecifyColorByDeviceCheckedChanged();
            }
        }
        private void TextIdIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text or "0" means no text ID, so the message text box is cleared; any
                // other value is looked up.
                if (!string.IsNullOrEmpty(this.formatPropertiesTabPage.TextIdIntegerInput.Text) && this.formatPropertiesTabPage.TextIdIntegerInput.Text != "0")
                {
                    this.DisplayMessageNumberAndText(formatPropertiesTabPage.TextIdIntegerInput.Value);
                }
                else
                {
                    this.formatPropertiesTabPage.txtText.Text = string.Empty;
                }

            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void DisplayMessageNumberAndText(int intTextID)
        {
            this.formatPropertiesTabPage.txtText.Text = string.Empty;

            // Text IDs are 1-based, while GetMessageString takes a 0-based index. For example, ID
            // 5 reads entry 4 of the group in MessageBrowserCDC.DisplayTextGroupIndex.
            this.formatPropertiesTabPage.txtText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, intTextID - 1);
        }
        /// <summary>
        /// Event is fired when use clicks the text id button.
        /// </summary>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog handler is given the shared MessageBrowserCDC and the current ID. Its
                // TextManagerDlg.DialogResult then decides whether to apply. The chosen ID and
                // group are read back from MessageBrowserCDC, not from the handler.
                TextBrowserDialogHandler dlgHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, this.formatPropertiesTabPage.TextIdIntegerInput.Value);

                if (DialogResult.OK == dlgHandler.TextManagerDlg.DialogResult)
                {
                    PopulateTextIDDetails(
                        WNVManager.Default.MessageBrowserCDC.SelectedTextID,
                        WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
                }
            }
            catch (Exception exc)
            {
                ErrorLog objLog = new ErrorLog(exc.Message,exc.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }

        /// <summary>
        /// Used to display the selected message number and message text from the text browser
        /// </summary>
        /// <param name="intTextID">the Text ID selected </param>
        /// <param name="intGroupID">The group id</param>
        private void PopulateTextIDDetails(int intTextID, int intGroupID)
        {
            // ID 0 leaves the inputs unchanged. Any other ID except 32001 is written to the input
            // and its text is looked up with the 1-based to 0-based shift; for example, ID 12
            // reads index 11 of group intGroupID.
            switch (intTextID)
            {
                case 0:
                    break;
                case 32001: // -- No Character Message --
                    // Setting Text to null, rather than Value, blanks the input, and txtText is
                    // not touched on this path.
                    this.formatPropertiesTabPage.TextIdIntegerInput.Text = null;
                    break;
                default:
                    this.formatPropertiesTabPage.TextIdIntegerInput.Value = intTextID;
                    this.formatPropertiesTabPage.txtText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(intGroupID, (intTextID - 1));

                    break;
            }
        }

        /// <summary>
        /// Applicable for Time Data Display, Data Display, and Message Data Display, this event is used to enable/disable with unit group of controls.
        /// When chkWithUnit is checked, it enables with unit group of target controls otherwise disable that controls.
        /// </summary>
        private void chkWithUnit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Checked and Unchecked write WithUnit to the model. Indeterminate disables
                // the text ID group but leaves the model's WithUnit unchanged.
                if (formatPropertiesTabPage.chkWithUnit.CheckState == CheckState.Checked)
                {
                    ((PartDataCDC)this.newPartLabelCDC).WithUnit = eCheckState.E_CHECKED;
                    EnableDisableWithUnitGroupControls(true);
                }
                else if (formatPropertiesTabPage.chkWithUnit.CheckState == CheckState.Unchecked)
                {
                    ((PartDataCDC)this.newPartLabelCDC).WithUnit = eCheckState.E_UNCHECKED;
                    EnableDisableWithUnitGroupControls(false);
                }
                else if (formatPropertiesTabPage.chkWithUnit.CheckState == CheckState.Indeterminate)
                {
                    EnableDisableWithUnitGroupControls(false);
                }

            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }

        /// <summary>
        /// Enable/Disable with unit group of controls.
        /// </summary>
        /// <param name="isEnabled">Bool value which is decide either disable/enable with unit group of controls </param>
        public void EnableDisableWithUnitGroupControls(bool isEnabled)
        {
            // Switches the text ID input, its browse button, the text box and their labels
            // together. The method is public, so code outside these handlers can use it to sync
            // the group.
            formatPropertiesTabPage.TextIdIntegerInput.Enabled = isEnabled;
            formatPropertiesTabPage.btnTextID.Enabled = isEnabled;
            formatPropertiesTabPage.txtText.Enabled = isEnabled;
            formatPropertiesTabPage.lblTextID.Enabled = isEnabled;
            formatPropertiesTabPage.lblText.Enabled = isEnabled;
        }

       
        /// <summary>
        /// Event fired when the Align Text combo box selection changes
        /// </summary>
        private void AlignTextCmbBXSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetAlignTextCmbBX(formatPropertiesTabPage.cmbAlignText.SelectedIndex);
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        /// <summary>
        /// To Set the combo bx for align text
        /// </summary>
        /// <param name="currentSelection">current selection</param>
        protected void SetAlignTextCmbBX(int currentSelection)
        {
            // The combo is always enabled here. Indexes 0, 1 and 2 write LEFT, CENTER and RIGHT to
            // TextAlignHorizontal; any other index, such as -1 with nothing selected, leaves the
            // model unchanged.
            formatPropertiesTabPage.cmbAlignText.Enabled = true;
            switch (currentSelection)
            {
                case 0:
                    ((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
                    break;
                case 1:
                    ((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
                    break;
                case 2:
                    ((PartDataCDC)this.newPartLabelCDC).TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                    break;

            }
        }
        /// <summary>
        /// Trigger device button click event
        /// </summary>
        private void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The trigger device picker passes WORD_R_RW, like device 2. Its button is enabled
                // only while chkChangeFontWith is Checked.
                NV3HelperFunctions.ShowTCEDialogForAll(formatPropertiesTabPage.txtTriggerDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }

        private void chkReverse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // For a single part, the entry-mode colour picker is usable only while reverse is
                // unchecked. When group properties are being edited, the picker's enabled state is
                // left unchanged.
                if (!((PartDataCDC)this.newPartLabelCDC).IsGroupObjectProperty)
                {
                    formatPropertiesTabPage.clrPcrEntryMode.Enabled = !formatPropertiesTabPage.chkReverse.Checked;
                }
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        private void chkChangeFontWith_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OnCheckChangeFontWithCheckedChanged();
            }
            catch (Exception ex)
            {
                ErrorLog objLog = new ErrorLog(ex.Message,ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(objLog,null);
            }
        }
        protected void OnCheckChangeFontWithCheckedChanged()
        {
            // Checked moves the choice to the trigger device controls: the font and size controls
            // are disabled and the trigger device label, text and button are enabled.
            if (formatPropertiesTabPage.chkChangeFontWith.CheckState == CheckState.Checked)
            {
                this.formatPropertiesTabPage.lblSize.Enabled            = false;
                this.formatPropertiesTabPage.SizeCmbEx.Enabled          = false;
                this.formatPropertiesTabPage.lblTriggerDevice.Enabled   = true;
                this.formatPropertiesTabPage.txtTriggerDevice.Enabled   = true;
                this.formatPropertiesTabPage.btnTriggerDevice.Enabled   = true;
                this.formatPropertiesTabPage.lblFont.Enabled            = false;
                this.formatPropertiesTabPage.FontCmbBx.Enabled          = false;
            }
            else if (formatPropertiesTabPage.chkChangeFontWith.CheckState == CheckState.Unchecked)
            {
                this.formatPropertiesTabPage.lblSize.Enabled = true;
                this.formatPropertiesTabPage.lblFont.Enabled = true;
                this.formatPropertiesTabPage.FontCmbBx.Enabled = true;

                // The size combo is enabled only when font index 1 is selected; for example, index
                // 0 disables it. When group properties are being edited, the size label is
                // disabled as well.
                if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == 1)
                {
                    this.formatPropertiesTabPage.SizeCmbEx.Enabled = true;
                }
                else
                {
                    this.formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                    if (((PartDataCDC)this.newPartLabelCDC).IsGroupObjectProperty)
                    {
                        this.formatPropertiesTabPage.lblSize.Enabled = false;
                    }
                }
                this.formatPropertiesTabPage.lblTriggerDevice.Enabled = false;
                this.formatPropertiesTabPage.txtTriggerDevice.Enabled = false;
                // Unchecking also clears the trigger device text, so no device stays stored while
                // its controls are disabled.
                this.formatPropertiesTabPage.txtTriggerDevice.Text = string.Empty;
                this.formatPropertiesTabPage.btnTriggerDevice.Enabled = false;
    
            }
            else if (formatPropertiesTabPage.chkChangeFontWith.CheckState == CheckState.Indeterminate)
            {
                // Indeterminate disables the font and trigger controls but leaves the size label
                // and combo as they were.
                this.formatPropertiesTabPage.lblFont.Enabled = false;
                this.formatPropertiesTabPage.FontCmbBx.Enabled = false;
                this.formatPropertiesTabPage.lblTriggerDevice.Enabled = false;
                this.formatPropertiesTabPage.txtTriggerDevice.Enabled = false;
                this.formatPropertiesTabPage.btnTriggerDevice.Enabled = false;
            }
        }
        #endregion

    }
}
