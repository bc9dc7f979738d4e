/*
 * Wires up and handles the events of the registration text tab of the part properties dialog,
 * copying each control change into newPartLabelCDC, the label data being edited.
 * SubscribeEventsRegistrationTextTab has to run before any handler can fire, and several handlers
 * are shared by an OFF and an ON control, telling them apart by control Name. The OFF and ON sides
 * are linked: while SetByState is unchecked or dimmed-checked, OFF edits are copied into the ON
 * controls with the ON handler detached during the copy. The font selection decides which control
 * groups are enabled or visible, and it refreshes the text encoding, the byte-length limits and
 * the shared font information.
 */
namespace WindOINV3.DialogEventHandlers
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DialogEventHandlers;
    using WindOINV3.DialogManager;
    using WindOINV3.Global;
    using WindOINV3.ProjectDB;

    /// <summary>
    /// This class manages all the events and all the
    /// components at the Part Object properties dialog handling.
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler
    {
        #region - Protected/Private Methods -

        /// <summary>
        /// Subscribe the Registration Text Properties Tab events
        /// </summary>
        protected virtual void SubscribeEventsRegistrationTextTab()
        {
            registrationTextPropertiesTabPage.fontCmbBx.SelectedIndexChanged += fontCmbBx_SelectedIndexChanged;
            registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndexChanged += alignTextHorizontalCmbBx_SelectedIndexChanged;
            registrationTextPropertiesTabPage.styleCmbBx.SelectedIndexChanged += styleCmbBx_SelectedIndexChanged;
            registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndexChanged += alignTextVerticalCmbBx_SelectedIndexChanged;
            // Both magnification combos share one handler, which compares the sender's Name with
            // the width and height combos to decide which magnification to store.
            registrationTextPropertiesTabPage.magnificationWCmbBx.SelectedIndexChanged += magnificationCmbBx_SelectedIndexChanged;
            registrationTextPropertiesTabPage.magnificationHCmbBx.SelectedIndexChanged += magnificationCmbBx_SelectedIndexChanged;
            registrationTextPropertiesTabPage.setByStateChkBx.CheckedChanged += setByStateChkBx_CheckedChanged;
            registrationTextPropertiesTabPage.useTextManagerChkBx.CheckedChanged += useTextManagerChkBx_CheckedChanged;
            // The OFF and ON text boxes get separate handlers; offTextTextIDTxtBx_TextChanged
            // later removes and re-adds the ON one, which works because removing a new delegate
            // for the same method and target removes the matching subscription.
            registrationTextPropertiesTabPage.offTextTextIDTxtBx.TextChanged += new System.EventHandler(offTextTextIDTxtBx_TextChanged);
            registrationTextPropertiesTabPage.onTextTextIDTxtBx.TextChanged += new System.EventHandler(onTextTextIDTxtBx_TextChanged);
            // Both text ID inputs share TextIdIntInput_ValueChanged, which decides by the sender's
            // Name whether the OFF or the ON side is updated.
            registrationTextPropertiesTabPage.offTextIdIntInput.ValueChanged += new EventHandler(TextIdIntInput_ValueChanged);
            registrationTextPropertiesTabPage.onTextIdIntInput.ValueChanged += new EventHandler(TextIdIntInput_ValueChanged);
            // Both text ID buttons share btnTextID_Click, which also tells the OFF and ON buttons
            // apart by Name.
            registrationTextPropertiesTabPage.offTextTextIdBtn.Click += new EventHandler(btnTextID_Click);
            registrationTextPropertiesTabPage.onTextTextIdBtn.Click += new EventHandler(btnTextID_Click);
            registrationTextPropertiesTabPage.offTextClrPckr.SelectedColorChanged += offTextClrPckr_SelectedColorChanged;
            registrationTextPropertiesTabPage.onTextClrPckr.SelectedColorChanged += onTextClrPckr_SelectedColorChanged;
            // The line spacing, character pitch and font change controls of the OFF and ON Windows
            // font groups are each wired in pairs to a single shared handler.
            registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.ValueChanged += new EventHandler(this.windowsFontSpaceBetweenLinesIntInput_ValueChanged);
            registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.ValueChanged += new EventHandler(this.windowsFontSpaceBetweenLinesIntInput_ValueChanged);
            registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.ValueChanged += new EventHandler(this.windowsFontCharacterPitchIntInput_ValueChanged);
            registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.ValueChanged += new EventHandler(this.windowsFontCharacterPitchIntInput_ValueChanged);
            registrationTextPropertiesTabPage.offTextWindowsFontChangeBtn.Click += new EventHandler(this.windowsFontChangeBtn_Click);
            registrationTextPropertiesTabPage.onTextWindowsFontChangeBtn.Click += new EventHandler(this.windowsFontChangeBtn_Click);
            registrationTextPropertiesTabPage.SizeIntegerInput.ValueChanged += new EventHandler(SizeIntegerInput_ValueChanged);
        }

        /// <summary>
        /// Executed when the size value is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void SizeIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            // The body runs inside try so that an exception is logged instead of leaving the value
            // changed event.
            try
            {
                var selectedIndex = registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex;
            }
            catch (System.Exception ex)
            {
                // A caught exception is recorded in the error log singleton with its message and
                // stack trace, and the dialog keeps running.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                        new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Executed when the selected font is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        protected virtual void fontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region save font type and index
            // When the entity type is WindowsFont, the stored FontIndex and FontType stay as they
            // are, so the switch below works on the stored index and not on the combo selection.
            if (newPartLabelCDC.EntityType != eEntityType.WindowsFont)
            {
                newPartLabelCDC.FontIndex = registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex;
                // FontType is looked up in the configuration database from the index just stored.
                newPartLabelCDC.FontType = ConfigurationDataBase.Default.GetFontType(newPartLabelCDC.FontIndex);
            }
            #endregion

            // Index 8 is the only case that sets IsWindowsFont to true. Index 9 and every other
            // index clear it, and each case sets which control groups can be used.
            switch (newPartLabelCDC.FontIndex)
            {
                case 8:
                    newPartLabelCDC.IsWindowsFont = true;
                    // For index 8 the general font controls are disabled, the OFF Windows font
                    // group is enabled, and both the OFF and the ON Windows font displays are
                    // refreshed.
                    EnableDisableControlsOnFontChange(false);
                    EnableDisableWindowsFontOFFGroup(true);
                    UpdateOFFWindowsFontInformation();
                    UpdateONWindowsFontInformation();
                    // When the current OI type has outline fonts enabled, the size and line
                    // spacing controls stay in place but are disabled. Otherwise
                    // ShowHideSizeControl(false) hides the size controls and shows the
                    // magnification combos.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        registrationTextPropertiesTabPage.labelSizeForNumUpDown.Enabled = false;
                        registrationTextPropertiesTabPage.SizeIntegerInput.Enabled = false;
                        registrationTextPropertiesTabPage.lblLineSpacing.Enabled = false;
                        registrationTextPropertiesTabPage.integerLineSpacing.Enabled = false;
                    }
                    else
                    {
                        this.ShowHideSizeControl(false);
                    }
                    // The ON Windows font group is enabled only when SetByState is checked,
                    // because only then is the ON state edited on its own.
                    if (newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
                    {
                        EnableDisableWindowsFontONGroup(true);
                    }

                    // In the unchecked and dimmed-checked states the ON LOGFONT is replaced by one
                    // constructed from the OFF LOGFONT, so that both states use the same Windows
                    // font.
                    if (newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
                    {
                        newPartLabelCDC.WinFontONCDC.WinLogFont = new LOGFONT(newPartLabelCDC.WinFontOFFCDC.WinLogFont);
                    }

                    break;

                case 9:
                    // Index 9 disables both the general font controls and the OFF Windows font
                    // group, yet still refreshes both Windows font displays.
                    newPartLabelCDC.IsWindowsFont = false;
                    EnableDisableControlsOnFontChange(false);
                    EnableDisableWindowsFontOFFGroup(false);
                    UpdateOFFWindowsFontInformation();
                    UpdateONWindowsFontInformation();
                    // Index 9 is the only branch that shows the size controls in place of the
                    // magnification combos, whatever the OI type.
                    ShowHideSizeControl(true);
                    // The size label takes the place of the width magnification label. The size
                    // input takes the place of the width combo shifted 85 pixels to the left with
                    // the same Y, so a combo at (200, 40) puts the input at (115, 40).
                    registrationTextPropertiesTabPage.labelSizeForNumUpDown.Location = registrationTextPropertiesTabPage.magnificationWLbl.Location;
                    registrationTextPropertiesTabPage.SizeIntegerInput.Location = registrationTextPropertiesTabPage.magnificationWCmbBx.Location;
                    registrationTextPropertiesTabPage.SizeIntegerInput.Location = new Point(
                    registrationTextPropertiesTabPage.SizeIntegerInput.Location.X - 85, registrationTextPropertiesTabPage.SizeIntegerInput.Location.Y);
                    // With SetByState checked the ON Windows font group is disabled. In the other
                    // states it is left as it is, and the OFF LOGFONT is copied into the ON one
                    // below.
                    if (newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
                    {
                        EnableDisableWindowsFontONGroup(false);
                    }

                    if (newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
                    {
                        newPartLabelCDC.WinFontONCDC.WinLogFont = new LOGFONT(newPartLabelCDC.WinFontOFFCDC.WinLogFont);
                    }

                    break;

                // Any other index enables the general font controls and disables both Windows font
                // groups.
                default:
                    newPartLabelCDC.IsWindowsFont = false;
                    EnableDisableControlsOnFontChange(true);
                    EnableDisableWindowsFontOFFGroup(false);
                    EnableDisableWindowsFontONGroup(false);
                    // With outline fonts enabled, this branch enables again the size and line
                    // spacing controls that index 8 disabled. Otherwise the size controls are
                    // hidden.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        registrationTextPropertiesTabPage.labelSizeForNumUpDown.Enabled = true;
                        registrationTextPropertiesTabPage.SizeIntegerInput.Enabled = true;
                        registrationTextPropertiesTabPage.lblLineSpacing.Enabled = true;
                        registrationTextPropertiesTabPage.integerLineSpacing.Enabled = true;
                    }
                    else
                    {
                        this.ShowHideSizeControl(false);
                    }

                    break;
            }

            // After the switch both text boxes are checked again with GetEncoding, using the
            // combo's current selection and the text manager flag. Note that this uses the combo
            // index even when the stored FontIndex was kept.
            GetEncoding(registrationTextPropertiesTabPage.offTextTextIDTxtBx,
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked);

            GetEncoding(registrationTextPropertiesTabPage.onTextTextIDTxtBx,
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked);
            // SetFontInfo maps the selected item's text to a font name and then always refreshes
            // the shared font information.
            SetFontInfo(registrationTextPropertiesTabPage.fontCmbBx.SelectedItem);

            // Only typed text, when the text manager is off, has its maximum byte length limited
            // in both text boxes; dialogTitleString is passed along to the helper.
            if (!registrationTextPropertiesTabPage.useTextManagerChkBx.Checked)
            {
                Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { registrationTextPropertiesTabPage.offTextTextIDTxtBx, registrationTextPropertiesTabPage.onTextTextIDTxtBx }, dialogTitleString);
            }
        }

        /// <summary>
        /// Sets the font name of the part from the selected font item
        /// </summary>
        /// <param name="FontName">The selected font item</param>
        public void SetFontInfo(object FontName)
        {
            // The item text is compared with the dialog's font name members in order, and the
            // first match wins. EUROPEAN and Standard both give "Western". With no match, FontName
            // is left unchanged, and a null item throws when ToString is called.
            if (FontName.ToString() == this.EUROPEAN || FontName.ToString() == this.Standard)
            {
                newPartLabelCDC.FontName = "Western";
            }
            else if (FontName.ToString() == this.JAPANESE)
            {
                newPartLabelCDC.FontName = "Japanese";
            }
            else if (FontName.ToString() == this.CHINESE)
            {
                newPartLabelCDC.FontName = "Simplified Chinese";
            }
            else if (FontName.ToString() == this.TAIWANESE)
            {
                newPartLabelCDC.FontName = "Traditional Chinese";
            }
            else if (FontName.ToString() == this.KOREAN)
            {
                newPartLabelCDC.FontName = "Hangul";
            }
            else if (FontName.ToString() == this.CENTRAL_EUROPEAN)
            {
                newPartLabelCDC.FontName = "Central European";
            }
            else if (FontName.ToString() == this.BALTIC)
            {
                newPartLabelCDC.FontName = "Baltic";
            }
            else if (FontName.ToString() == this.CYRILLIC)
            {
                newPartLabelCDC.FontName = "Cyrillic";
            }
            else if (FontName.ToString() == this.STROKE)
            {
                newPartLabelCDC.FontName = "Stroke";
            }
            else if (FontName.ToString() == this.WINDOWS)
            {
                newPartLabelCDC.FontName = "Windows";
            }
            else if (FontName.ToString() == this.SevenSegment)
            {
                newPartLabelCDC.FontName = "7-Segment";
            }

            // This runs whether or not any name matched.
            UpdateFontInformation();
        }

        /// <summary>
        /// Updates the shared font information
        /// </summary>
        protected void UpdateFontInformation()
        {
            // With large font checked in the project settings, the FontSettingInfo bits are ORed
            // into the communication font information and written back, so bits gather and are
            // never cleared here. For example, 0x01 | 0x04 stores 0x05 in both places.
            if (WNVManager.Default.projectSettingCDC.UseLargeFont == eCheckState.E_CHECKED)
            {
                PartDataCDC.FontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation | WNVManager.Default.CommunicationCDC.FontSettingInfo;
                WNVManager.Default.CommunicationCDC.m_dwFontInformation = PartDataCDC.FontInfo;
            }
            else
            {
                // Without large font, the part's FontInfo only takes the current communication
                // value, which is left unchanged.
                PartDataCDC.FontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation;
            }
        }

        /// <summary>
        /// Shows the size controls and hides the magnification controls, or the other way round
        /// </summary>
        /// <param name="Status">True to show the size controls</param>
        private void ShowHideSizeControl(bool Status)
        {
            // True shows and enables the size label and input and hides all four magnification
            // controls. False reverses the visibility and also disables the size controls, while
            // the Enabled state of the magnification controls is never changed.
            registrationTextPropertiesTabPage.labelSizeForNumUpDown.Visible = Status;
            registrationTextPropertiesTabPage.SizeIntegerInput.Visible = Status;
            registrationTextPropertiesTabPage.labelSizeForNumUpDown.Enabled = Status;
            registrationTextPropertiesTabPage.SizeIntegerInput.Enabled = Status;
            registrationTextPropertiesTabPage.magnificationWLbl.Visible = !Status;
            registrationTextPropertiesTabPage.magnificationHLbl.Visible = !Status;
            registrationTextPropertiesTabPage.magnificationWCmbBx.Visible = !Status;
            registrationTextPropertiesTabPage.magnificationHCmbBx.Visible = !Status;
        }

        /// <summary>
        /// Executed when horizontal align text is changed
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">Arguments</param>
        protected void alignTextHorizontalCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives left, 2 gives right and 3 gives C_Right. Index 1, -1 and any other
            // value fall to the default, which is center.
            switch (registrationTextPropertiesTabPage.alignTextHorizontalCmbBx.SelectedIndex)
            {
                case 0:
                    newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
                    // The vertical combo's items are reloaded only when it holds fewer than three
                    // items, so a full list is not rebuilt on every change.
                    if (registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx();
                    }

                    break;

                case 2:
                    newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                    if (registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx();
                    }

                    break;

                case 3:
                    // Index 3 is the only case that also forces the vertical alignment, to
                    // C_Bottom, and then updates the vertical combo's selection to match it,
                    // instead of reloading its items.
                    newPartLabelCDC.TextAlignHorizontal = eTextAlign.C_Right;

                    newPartLabelCDC.TextAlignVertical = eTextAlign.C_Bottom;
                    SetAlignTextVerticalCmbBxSelection();
                    break;

                default:
                    newPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
                    if (registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Count < 3)
                    {
                        LoadAlignTextVerticalCmbBx();
                    }

                    break;
            }
        }

        /// <summary>
        /// Executed when style text is changed
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">Arguments</param>
        protected void styleCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 gives bold. Any other index, including -1 for no selection, gives
            // Normal. The direct cast throws if the sender is not a ComboBoxEx.
            if (((ComboBoxEx)sender).SelectedIndex == 1)
            {
                newPartLabelCDC.TextStyle = eTextStyle.E_TS_BOLD;
            }
            else
            {
                newPartLabelCDC.TextStyle = eTextStyle.Normal;
            }
        }

        /// <summary>
        /// Executed when vertical align text is changed
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">Arguments</param>
        protected void alignTextVerticalCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mapping is done in SetAlignTextVerticalCmbBx, which is protected so that it can
            // be applied without an event.
            int currentSelection = registrationTextPropertiesTabPage.alignTextVerticalCmbBx.SelectedIndex;
            SetAlignTextVerticalCmbBx(currentSelection);
        }

        /// <summary>
        /// Executed when the selected index is changed
        /// </summary>
        /// <param name="currentSelection">the current index in combox box</param>
        protected void SetAlignTextVerticalCmbBx(int currentSelection)
        {
            switch (currentSelection)
            {
                // Index 0 means top only when the combo holds more than one item. With a single
                // item, its only entry maps to C_Bottom, the value used with horizontal C_Right.
                case 0:
                    if (registrationTextPropertiesTabPage.alignTextVerticalCmbBx.Items.Count > 1)
                    {
                        newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
                    }
                    else
                    {
                        newPartLabelCDC.TextAlignVertical = eTextAlign.C_Bottom;
                    }

                    break;

                // Index 2 gives bottom. Index 1, -1 and any other value give center.
                case 2:
                    newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
                    break;

                default:
                    newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
                    break;
            }
        }

        /// <summary>
        /// Executed when the magnification control is changed
        /// </summary>
        /// <param name="sender">Object which fires the event</param>
        /// <param name="e">Arguments</param>
        protected virtual void magnificationCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is matched by its lowercase Name with the width and height combos. A
            // sender that matches neither changes nothing.
            if (registrationTextPropertiesTabPage != null)
            {
                ComboBoxEx magnification = sender as ComboBoxEx;
                if (string.Equals(magnification.Name.ToLowerInvariant(), registrationTextPropertiesTabPage.magnificationWCmbBx.Name.ToLowerInvariant()))
                {
                    // The width and height magnifications are stored independently, each from
                    // GetMagnification applied to the combo that changed.
                    newPartLabelCDC.WidthMagnification = GetMagnification(magnification);
                }
                else if (string.Equals(magnification.Name.ToLowerInvariant(), registrationTextPropertiesTabPage.magnificationHCmbBx.Name.ToLowerInvariant()))
                {
                    newPartLabelCDC.HeightMagnification = GetMagnification(magnification);
                }
            }
        }

        /// <summary>
        /// Executed when the set by state check box is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void setByStateChkBx_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking stores E_CHECKED. Unchecking stores E_UNCHECKED, and this checkbox
                // never stores E_DIMMED_CHECKED.
                if (registrationTextPropertiesTabPage.setByStateChkBx.Checked)
                {
                    newPartLabelCDC.SetByState = eCheckState.E_CHECKED;
                }
                else
                {
                    newPartLabelCDC.SetByState = eCheckState.E_UNCHECKED;
                    // On unchecking, the ON side is made equal to the OFF side: the text ID when
                    // the text browser is in use, otherwise the label text.
                    if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        newPartLabelCDC.ONTextID = newPartLabelCDC.OFFTextID;
                    }
                    else
                    {
                        newPartLabelCDC.ONLabel = newPartLabelCDC.OFFLabel;
                    }
                }

                // The refresh runs in both cases, after the new state is stored, so it sees the
                // updated SetByState.
                this.OnRegtextUseTextbrowserOnSetByState();
            }
            catch (System.Exception ex)
            {
                // Exceptions from either branch or from the refresh are logged and not rethrown.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                        new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Executed when the use text manager check box is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        protected void useTextManagerChkBx_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the text manager on stores E_CHECKED and shows the text manager color button
            // in both color pickers, while the existing OFF text ID is kept.
            if (registrationTextPropertiesTabPage.useTextManagerChkBx.Checked)
            {
                // // no need to reset off text id as it will hold same textid
                newPartLabelCDC.UseTextBrowser = eCheckState.E_CHECKED;
                registrationTextPropertiesTabPage.offTextClrPckr.ShowTMCBtn = true;
                registrationTextPropertiesTabPage.onTextClrPckr.ShowTMCBtn = true;
            }
            else
            {
                // Turning it off resets both text IDs to 0 and hides the text manager color
                // buttons.
                newPartLabelCDC.UseTextBrowser = eCheckState.E_UNCHECKED;
                newPartLabelCDC.OFFTextID = 0;
                newPartLabelCDC.ONTextID = 0;
                registrationTextPropertiesTabPage.offTextClrPckr.ShowTMCBtn = false;
                registrationTextPropertiesTabPage.onTextClrPckr.ShowTMCBtn = false;
                // A text manager color left in a picker is replaced, with Black for OFF and White
                // for ON. Its color handler is then called directly with a dummy sender so the new
                // color reaches the label data.
                if (registrationTextPropertiesTabPage.offTextClrPckr.IsTMCColor())
                {
                    registrationTextPropertiesTabPage.offTextClrPckr.SelectedColor = Color.Black;
                    this.offTextClrPckr_SelectedColorChanged(new object(), new EventArgs());
                }

                if (registrationTextPropertiesTabPage.onTextClrPckr.IsTMCColor())
                {
                    registrationTextPropertiesTabPage.onTextClrPckr.SelectedColor = Color.White;
                    this.onTextClrPckr_SelectedColorChanged(new object(), new EventArgs());
                }
            }

            // The horizontal alignment combo is reloaded after the flag changes, and then the
            // set-by-state refresh runs with the new UseTextBrowser value.
            LoadAlignTextHorizontalCmbBx();

            this.OnRegtextUseTextbrowserOnSetByState();

            // With the text manager off, the font combo is set to index 8. If that changes the
            // index, SelectedIndexChanged runs fontCmbBx_SelectedIndexChanged again.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex = 8;
            }
        }

        /// <summary>
        /// Executed when the OFF text is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void offTextTextIDTxtBx_TextChanged(object sender, EventArgs e)
        {
            // The OFF text is checked for the current font encoding before it is stored as
            // OFFLabel.
            GetEncoding(registrationTextPropertiesTabPage.offTextTextIDTxtBx,
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked);

            newPartLabelCDC.OFFLabel = registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text;

            // When the ON state is not set on its own, the OFF text is copied into the ON box with
            // the ON handler detached, so the copy does not run onTextTextIDTxtBx_TextChanged.
            if (newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
            {
                registrationTextPropertiesTabPage.onTextTextIDTxtBx.TextChanged -= new System.EventHandler(onTextTextIDTxtBx_TextChanged);

                registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = newPartLabelCDC.OFFLabel;

                // The ON box is checked by GetEncoding as well, and ONLabel is read back from the
                // box after that call.
                GetEncoding(registrationTextPropertiesTabPage.onTextTextIDTxtBx,
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked);
                newPartLabelCDC.ONLabel = registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text;

                // Attaching the handler again must match the removal above, or later ON edits
                // would no longer reach ONLabel.
                registrationTextPropertiesTabPage.onTextTextIDTxtBx.TextChanged += new System.EventHandler(onTextTextIDTxtBx_TextChanged);
            }

            // Focus goes back to the OFF box and the caret is scrolled into view after the ON box
            // was written.
            registrationTextPropertiesTabPage.offTextTextIDTxtBx.Focus();
            registrationTextPropertiesTabPage.offTextTextIDTxtBx.ScrollToCaret();
        }

        /// <summary>
        /// Executed when the ON text is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void onTextTextIDTxtBx_TextChanged(object sender, EventArgs e)
        {
            // ON text is checked and stored only when SetByState is checked. In the other states
            // ONLabel is driven by the copy from the OFF side.
            if (newPartLabelCDC.SetByState == eCheckState.E_CHECKED)
            {
                GetEncoding(registrationTextPropertiesTabPage.onTextTextIDTxtBx,
                registrationTextPropertiesTabPage.fontCmbBx.SelectedIndex,
                registrationTextPropertiesTabPage.useTextManagerChkBx.Checked);
                newPartLabelCDC.ONLabel = registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text;
            }

            registrationTextPropertiesTabPage.onTextTextIDTxtBx.Focus();
            registrationTextPropertiesTabPage.onTextTextIDTxtBx.ScrollToCaret();
        }

        /// <summary>
        /// Executed when an OFF or ON text ID is changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void TextIdIntInput_ValueChanged(object sender, EventArgs e)
        {
            // The sender is matched by Name with the OFF or ON input, and a sender that matches
            // neither changes nothing.
            IntegerInput textID = sender as IntegerInput;
            if (string.Equals(textID.Name, registrationTextPropertiesTabPage.offTextIdIntInput.Name))
            {
                // Empty text or "0" clears the text box and sets the ID to 0. Otherwise the ID is
                // one-based, so ID 5 reads message index 4 of the display text group, and the ID
                // is stored as UInt64.
                if (!string.IsNullOrEmpty(textID.Text) && textID.Text != "0")
                {
                    int textIndex = textID.Value;

                    registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textIndex - 1);
                    newPartLabelCDC.OFFTextID = Convert.ToUInt64(registrationTextPropertiesTabPage.offTextIdIntInput.Value);
                }
                else
                {
                    registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                    newPartLabelCDC.OFFTextID = 0;
                }

                // When the ON state is not set on its own, the OFF ID, text and stored ID are
                // copied to the ON side with the ON input's handler detached, so setting its Value
                // does not enter this method again.
                if (newPartLabelCDC.SetByState == eCheckState.E_UNCHECKED || newPartLabelCDC.SetByState == eCheckState.E_DIMMED_CHECKED)
                {
                    registrationTextPropertiesTabPage.onTextIdIntInput.ValueChanged -= new System.EventHandler(TextIdIntInput_ValueChanged);
                    registrationTextPropertiesTabPage.onTextIdIntInput.Value = registrationTextPropertiesTabPage.offTextIdIntInput.Value;
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text;
                    newPartLabelCDC.ONTextID = newPartLabelCDC.OFFTextID;
                    registrationTextPropertiesTabPage.onTextIdIntInput.ValueChanged += new System.EventHandler(TextIdIntInput_ValueChanged);
                }

                // OFFLabel is set after both branches, so it holds either the looked-up message or
                // an empty string.
                newPartLabelCDC.OFFLabel = registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text;
            }
            else if (string.Equals(textID.Name, registrationTextPropertiesTabPage.onTextIdIntInput.Name))
            {
                // The ON side follows the same rules as the OFF side, but it never copies anything
                // back to the OFF side.
                if (!string.IsNullOrEmpty(textID.Text) && !string.Equals(textID.Text, "0"))
                {
                    int textIndex = textID.Value;
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textIndex - 1);
                    newPartLabelCDC.ONTextID = Convert.ToUInt64(registrationTextPropertiesTabPage.onTextIdIntInput.Value);
                }
                else
                {
                    registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                    newPartLabelCDC.ONTextID = 0;
                }

                newPartLabelCDC.ONLabel = registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text;
            }
        }

        /// <summary>
        /// Opens the text browser to choose an OFF or ON text ID
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            try
            {
                ButtonX btnTextDlg = sender as ButtonX;
                // The starting value of 1 is always replaced by the value of the matching input.
                // That ID is passed to the text browser handler together with the shared message
                // browser data.
                int textId = 1;
                if (string.Equals(btnTextDlg.Name, registrationTextPropertiesTabPage.offTextTextIdBtn.Name))
                {
                    textId = Convert.ToInt32(registrationTextPropertiesTabPage.offTextIdIntInput.Value);
                }
                else
                {
                    textId = Convert.ToInt32(registrationTextPropertiesTabPage.onTextIdIntInput.Value);
                }

                TextBrowserDialogHandler textForm = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, textId);

                // Only an OK result applies a selection. The chosen ID is read from the shared
                // MessageBrowserCDC, not from the dialog.
                if (textForm.TextManagerDlg.DialogResult == DialogResult.OK)
                {
                    int selectedTextId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;

                    if (string.Equals(btnTextDlg.Name, registrationTextPropertiesTabPage.offTextTextIdBtn.Name))
                    {
                        // After the chosen input's value is set, both inputs' handlers are called
                        // directly, the chosen side first, so the text boxes and stored IDs are
                        // refreshed even when the value did not change. The null EventArgs is
                        // never read by the handler.
                        registrationTextPropertiesTabPage.offTextIdIntInput.Value = selectedTextId;
                        this.TextIdIntInput_ValueChanged(registrationTextPropertiesTabPage.offTextIdIntInput, null);
                        this.TextIdIntInput_ValueChanged(registrationTextPropertiesTabPage.onTextIdIntInput, null);
                    }
                    else if (string.Equals(btnTextDlg.Name, registrationTextPropertiesTabPage.onTextTextIdBtn.Name))
                    {
                        registrationTextPropertiesTabPage.onTextIdIntInput.Value = selectedTextId;
                        this.TextIdIntInput_ValueChanged(registrationTextPropertiesTabPage.onTextIdIntInput, null);
                        this.TextIdIntInput_ValueChanged(registrationTextPropertiesTabPage.offTextIdIntInput, null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while opening the browser or applying its result is logged, and the
                // dialog stays open.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                        new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        #endregion
    }
}
