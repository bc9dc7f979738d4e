/*
 * Edits one row of a multi-state lamp's state table in a modal dialog, working on a clone of the
 * lamp. This class writes to the caller's lamp object only in the OK path. The constructor picks
 * the row from the clone, builds the dialog, wires the handlers, fills the controls from the row,
 * sets which controls are active, and then blocks in ShowDialog. Change handlers write into the
 * row and, for colors, pattern and a personal image, into the clone, so the preview repaints from
 * it. OK stores the row back into the original, by replacing or inserting it, and refreshes the
 * original's OFF display fields. Closing restores the shared representation from the original.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;

    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Enums;
    
    using WindOINV3.Common.Factory;
    using WindOINV3.DialogManager;
    using WindOINV3.CDC;
    using WindOINV3.RepManager;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager.RepresentationClasses;
    using WindOINV3.PictureManager;
    using WindOINV3.Global;
    using WindOINV3.GlobalLibrary.WNVGlobalHelper;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    

    internal class StateSettingsDlgHandler
    {
        #region Private Data...
        /// <summary>
        /// Row being edited, taken from the clone's StateDataArray at selectedRow. Handlers update
        /// it, and btnOK_Click stores it into the original's array.
        /// </summary>
        private WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct;
        /// <summary>
        /// Clone of the caller's lamp. The preview is drawn from it, and its OFF image, colors and
        /// pattern are copied to the original on OK.
        /// </summary>
        private MultiStateLampCDC multiStateLampCDCCopy;
        /// <summary>
        /// The caller's lamp. It is written only in btnOK_Click and SetCDCForDrawing, and read by
        /// UpdatePicImage to restore the preview state on close.
        /// </summary>
        private MultiStateLampCDC multiStateLampCDCOriginal;
        /// <summary>
        /// Public so callers can read the dialog, for example its DialogResult, after the
        /// constructor returns. The dialog is shown modally inside the constructor.
        /// </summary>
        public WindOINV3.DialogManager.StateSettingsDialog stateSettingsDialog;
        /// <summary>
        /// Compared case-sensitively against "SET" (replace the row) and "Insert" (insert at the
        /// row) in btnOK_Click. Any other value leaves the original's array untouched.
        /// </summary>
        private string clickedButton;
        /// <summary>
        /// Index into StateDataArray. It is used both to read the row and to write it back. Row 0
        /// also disables the flash option.
        /// </summary>
        private int selectedRow;
        #endregion

        /// <summary>
        /// The constructor does not return until the dialog closes, because Init ends with
        /// ShowDialog. selectedRow must be a valid index into the clone's StateDataArray.
        /// </summary>
        public StateSettingsDlgHandler(MultiStateLampCDC multiStateLampCDC, int selectedRow, string clickedButton)
        {
            this.selectedRow = selectedRow;
            this.multiStateLampCDCOriginal = multiStateLampCDC;
            // All edits go to this clone, so Cancel needs no undo for the lamp object itself.
            this.multiStateLampCDCCopy = (MultiStateLampCDC)multiStateLampCDC.Clone();
            this.stateDataStruct = multiStateLampCDCCopy.StateDataArray[this.selectedRow];
            this.clickedButton = clickedButton;
            this.Init();
        }

        private void Init()
        {
            // The factory builds whatever dialog type was set last, so the type must be set right
            // before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.StateSettingsDialog;
            this.stateSettingsDialog = (StateSettingsDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(this.stateSettingsDialog);
            // Limits the text to 3750 bytes. btnChange_Click may later recompute this limit with
            // LimitTextBoxMaxByteLength after the encoding changes.
            this.stateSettingsDialog.txtText.MaxByteLength = 3750u;
            
            // Text IDs start at 1. SetTextByTextID subtracts 1 to form the message index, so
            // MinValue is also the fallback when the field is emptied.
            this.stateSettingsDialog.ipTextID.MinValue = 1;
            this.stateSettingsDialog.ipTextID.MaxValue = 32000;
            this.stateSettingsDialog.ipSpaceBetweenLines.MinValue = 0;
            this.stateSettingsDialog.ipSpaceBetweenLines.MaxValue = 100;
            this.stateSettingsDialog.ipCharacterPitch.MinValue = 0;
            this.stateSettingsDialog.ipCharacterPitch.MaxValue = 100;
            // set this to fixed the issues that it will occupy one new window row in the task bar when show.
            this.stateSettingsDialog.ShowInTaskbar = false;
            // Handlers are attached before PopulateData. Any change events the controls raise
            // while being filled therefore reach handlers that write the same values back into the
            // row and the clone.
            SubscribeEvents();
            PopulateData();
            EnableDisableControls();
            // Blocks here until OK, Cancel or the window close ends the dialog.
            this.stateSettingsDialog.ShowDialog();
        }

        private void PopulateData()
        {
            // Only library images are loaded into the picture box's Image. Personal and bitmap
            // images are painted by PicBoxImage_Paint instead.
            if (multiStateLampCDCCopy.ImageType == eImageType.LIBRARY)
            {
                this.SetOnPicture(stateDataStruct.ImageID);
            }

            this.stateSettingsDialog.clrPckrForegroundColor.SelectedColor = stateDataStruct.FgColor;
            this.stateSettingsDialog.clrPckrBackgroundColor.SelectedColor = stateDataStruct.BgColor;
            this.stateSettingsDialog.ppkPattern.SelectedPattern = stateDataStruct.Pattern;
            this.stateSettingsDialog.clrPckrTextColor.SelectedColor = stateDataStruct.TextColor;

            if (true == stateDataStruct.IsBlink)
            {
                this.stateSettingsDialog.chkFlash.Checked = true;
            }
            else
            {
                this.stateSettingsDialog.chkFlash.Checked = false;
            }

            this.SetLabelsInWindowsFontGroupbox();

            // The row stores spacing and pitch as unsigned values, while the inputs take int.
            // These two are read back only in btnOK_Click; no change handler copies them.
            this.stateSettingsDialog.ipSpaceBetweenLines.Value = Convert.ToInt32(this.stateDataStruct.SpaceBetweenLines);
            this.stateSettingsDialog.ipCharacterPitch.Value = Convert.ToInt32(this.stateDataStruct.CharacterPitch);

            // In text-browser mode the text comes from the message table by ID and uses the raw
            // FontIndex. Otherwise it is the row's own string, with the index corrected by
            // GetCorrectFontIndex.
            if (multiStateLampCDCCopy.UseTextBrowser == eCheckState.E_CHECKED)
            {
                Helper.UpdateEncoding(stateSettingsDialog.txtText, multiStateLampCDCCopy.FontIndex, true, null);
                this.stateSettingsDialog.ipTextID.Value = Convert.ToInt32(this.stateDataStruct.TextID);
                // Fills txtText from the message table. If setting the text raises TextChanged,
                // txtTextID_TextChanged also overwrites the row's TextString with that message.
                this.SetTextByTextID();

                this.stateSettingsDialog.clrPckrTextColor.ShowTMCBtn = true;

            }
            else
            {
                int fontIndex = Helper.GetCorrectFontIndex(multiStateLampCDCCopy.FontIndex, multiStateLampCDCCopy);
                Helper.UpdateEncoding(stateSettingsDialog.txtText, fontIndex, false, null);
                this.stateSettingsDialog.txtText.Text = stateDataStruct.TextString;
                this.stateSettingsDialog.clrPckrTextColor.ShowTMCBtn = false;
            }

            // Forces PicBoxImage_Paint to run so personal or bitmap images appear on first show.
            this.stateSettingsDialog.picBoxImage.Invalidate();
        }
        
        /// <summary>
        /// Each label is a localized caption followed by the row's raw value, for example the font
        /// label caption plus the face name. btnChange_Click calls this again after a new font is
        /// picked.
        /// </summary>
        private void SetLabelsInWindowsFontGroupbox()
        {
            this.stateSettingsDialog.lblFont.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_FONT_LABEL_50");
            this.stateSettingsDialog.lblFont.Text += this.stateDataStruct.FontName;
            this.stateSettingsDialog.lblCharacterSet.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_CHARACTER_SET_50");
            this.stateSettingsDialog.lblCharacterSet.Text += this.stateDataStruct.CharSet;
            this.stateSettingsDialog.lblStyle.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_STYLE_50");
            this.stateSettingsDialog.lblStyle.Text += this.stateDataStruct.FontStyle;
            this.stateSettingsDialog.lblSize.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_SIZE_50");
            this.stateSettingsDialog.lblSize.Text += this.stateDataStruct.FontSize.ToString();
        }
        
        /// <summary>
        /// Control states depend only on the clone's UseTextBrowser, ImageType and IsWindowsFont
        /// and on selectedRow. None of these change while the dialog is open, so this runs once.
        /// </summary>
        private void EnableDisableControls()
        {
            if (multiStateLampCDCCopy.UseTextBrowser == eCheckState.E_CHECKED)
            {
                this.stateSettingsDialog.lblText.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_TEXT_ID_50");
                this.stateSettingsDialog.ipTextID.Visible = true;
                this.stateSettingsDialog.btnTextID.Visible = true;
                this.stateSettingsDialog.txtText.Enabled = false;
            }
            else
            {
                this.stateSettingsDialog.lblText.Text = XMLResourceManager.Default.GetMLString("WNV_STATE_SETTINGS_TEXT_50");
                this.stateSettingsDialog.ipTextID.Visible = false;
                this.stateSettingsDialog.btnTextID.Visible = false;
                this.stateSettingsDialog.txtText.Enabled = true;
            }

            // A library image supplies the look itself, so foreground, background and pattern
            // cannot be edited.
            if (multiStateLampCDCCopy.ImageType == eImageType.LIBRARY)
            {
                this.stateSettingsDialog.lblForegroundColor.Enabled = false;
                this.stateSettingsDialog.clrPckrForegroundColor.Enabled = false;
                this.stateSettingsDialog.lblBackgroundColor.Enabled = false;
                this.stateSettingsDialog.clrPckrBackgroundColor.Enabled = false;
                this.stateSettingsDialog.lblPattern.Enabled = false;
                this.stateSettingsDialog.ppkPattern.Enabled = false;
            }
            else
            {
                this.stateSettingsDialog.lblForegroundColor.Enabled = true;
                this.stateSettingsDialog.clrPckrForegroundColor.Enabled = true;
                this.stateSettingsDialog.lblBackgroundColor.Enabled = true;
                this.stateSettingsDialog.clrPckrBackgroundColor.Enabled = true;
                this.stateSettingsDialog.lblPattern.Enabled = true;
                this.stateSettingsDialog.ppkPattern.Enabled = true;
            }

            // Flashing cannot be switched for the first row. Its checkbox still shows the stored
            // value and is still saved on OK.
            if (this.selectedRow == 0)
            {
                this.stateSettingsDialog.chkFlash.Enabled = false;
            }
            else
            {
                this.stateSettingsDialog.chkFlash.Enabled = true;
            }

            // The Windows font group is usable only when the lamp uses a Windows font and typed
            // text. With text-browser IDs, the group stays disabled even for a Windows font.
            if (multiStateLampCDCCopy.IsWindowsFont && multiStateLampCDCCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.stateSettingsDialog.grpPanelWindowsFont.Enabled = true;
                this.stateSettingsDialog.lblFont.Enabled = true;
                this.stateSettingsDialog.lblCharacterSet.Enabled = true;
                this.stateSettingsDialog.lblStyle.Enabled = true;
                this.stateSettingsDialog.lblSize.Enabled = true;
                this.stateSettingsDialog.lblSpaceBetweenLines.Enabled = true;
                this.stateSettingsDialog.ipSpaceBetweenLines.Enabled = true;
                this.stateSettingsDialog.lblCharacterPitch.Enabled = true;
                this.stateSettingsDialog.ipCharacterPitch.Enabled = true;
                this.stateSettingsDialog.btnChange.Enabled = true;
            }
            else
            {
                this.stateSettingsDialog.grpPanelWindowsFont.Enabled = false;
                this.stateSettingsDialog.lblFont.Enabled = false;
                this.stateSettingsDialog.lblCharacterSet.Enabled = false;
                this.stateSettingsDialog.lblStyle.Enabled = false;
                this.stateSettingsDialog.lblSize.Enabled = false;
                this.stateSettingsDialog.lblSpaceBetweenLines.Enabled = false;
                this.stateSettingsDialog.ipSpaceBetweenLines.Enabled = false;
                this.stateSettingsDialog.lblCharacterPitch.Enabled = false;
                this.stateSettingsDialog.ipCharacterPitch.Enabled = false;
                this.stateSettingsDialog.btnChange.Enabled = false;
            }
        }

        /// <summary>
        /// The Leave handlers refill empty inputs so btnOK_Click never converts an empty field. The
        /// color and pattern handlers keep the preview in step with the pickers.
        /// </summary>
        private void SubscribeEvents()
        {
            this.stateSettingsDialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormClosing);
            this.stateSettingsDialog.btnBrowse.Click += new System.EventHandler(btnBrowse_Click);
            this.stateSettingsDialog.picBoxImage.Paint += new PaintEventHandler(PicBoxImage_Paint);
            this.stateSettingsDialog.ipTextID.ValueChanged += new System.EventHandler(ipTextID_ValueChanged);
            this.stateSettingsDialog.btnTextID.Click += new System.EventHandler(btnTextID_Click);
            this.stateSettingsDialog.txtText.TextChanged += new System.EventHandler(txtTextID_TextChanged);
            this.stateSettingsDialog.btnChange.Click += new System.EventHandler(btnChange_Click);
            this.stateSettingsDialog.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.stateSettingsDialog.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            this.stateSettingsDialog.ipSpaceBetweenLines.Leave += new System.EventHandler(ipSpaceBetweenLines_Leave);
            this.stateSettingsDialog.ipCharacterPitch.Leave += new System.EventHandler(ipCharacterPitch_Leave);

            this.stateSettingsDialog.clrPckrForegroundColor.SelectedColorChanged += new EventHandler(clrPckrForegroundColor_SelectedColorChanged);
            this.stateSettingsDialog.clrPckrBackgroundColor.SelectedColorChanged += new EventHandler(clrPckrBackgroundColor_SelectedColorChanged);
            this.stateSettingsDialog.ppkPattern.SelectedPatternChanged += new EventHandler(ppkPattern_SelectedPatternChanged);
            this.stateSettingsDialog.clrPckrTextColor.SelectedColorChanged += new EventHandler(clrPckrTextColor_SelectedColorChanged);
        }

        /// <summary>
        /// Library images come from the picture manager. Personal images come from the view
        /// browser. Other image types only trigger a repaint.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (multiStateLampCDCCopy.ImageType == eImageType.LIBRARY)
            {
                // Opens the picture manager with the current image preselected. The ID and name
                // change only when the user confirms with OK.
                if (DialogResult.OK == PictureManager.Default.InvokePictureManagerDlg(true, false, this.stateDataStruct.ImageID))
                {
                    this.stateDataStruct.ImageID = PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                    this.stateDataStruct.ImageName = PictureManager.Default.PictureBrowserCDC.SelectedPictureName;
                    this.SetOnPicture(this.stateDataStruct.ImageID);
                }
            }
            else if (multiStateLampCDCCopy.ImageType == eImageType.Personal)
            {
                // The view browser works on a temporary CDC built from the clone, so cancelling it
                // leaves the row and the clone unchanged.
                ViewBrowserCDC viewBrowserCDCTemp = new ViewBrowserCDC(this.multiStateLampCDCCopy);
                RepresentationManager.Default.UpdatePartImageNameInCDC(viewBrowserCDCTemp, eModel.BASE_MODEL);
                // Result is read right after construction, so the browser has finished by the time
                // the next statement runs.
                ViewBrowserDlgHandler viewBrowserDlgHandler = new ViewBrowserDlgHandler(viewBrowserCDCTemp, "", eModel.NV3_MODEL);

                // After user selected a new representation from View Browser, only update when this image is different from current one.
                if (viewBrowserDlgHandler.Result == DialogResult.OK &&
                    this.stateDataStruct.ImageID != viewBrowserCDCTemp.OFFImageID)
                {
                    this.stateDataStruct.ImageID = viewBrowserCDCTemp.OFFImageID;
                    this.stateDataStruct.ImageName = viewBrowserCDCTemp.SelectedRepresentationName;
                    // The clone's OFF image is updated too, because the preview is drawn from the
                    // clone and OK copies this ID to the original.
                    this.multiStateLampCDCCopy.OFFImageID = viewBrowserCDCTemp.OFFImageID;
                    // Update the rendering information for Common View Property Page Rendering
                    RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(this.multiStateLampCDCCopy, eModel.BASE_MODEL);
                }
            }

            this.stateSettingsDialog.picBoxImage.Invalidate();
        }

        /// <summary>
        /// Sets the image according to the image ID input
        /// </summary>
        /// <param name="pictureID"></param>
        private void SetOnPicture(UInt16 pictureID)
        {
            // The old bitmap is disposed only after the picture box holds the new one (or null),
            // so the box never shows a disposed image.
            Image previousImage = this.stateSettingsDialog.picBoxImage.Image;
            if (PictureManager.Default.TryGetPicture(pictureID, out PictureCDC pictureCDC))
            {
                // Loaded at 100 by 100 for the preview. If the picture is marked transparent, the
                // configured transparent color is cleared from it.
                Bitmap bitmap = Helper.GetBitmap(pictureCDC.PictureFilePath, 100, 100);
                if (pictureCDC.IsTransparentColor)
                {
                    bitmap.MakeTransparent(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                }
                this.stateSettingsDialog.picBoxImage.Image = bitmap;
            }
            else
            {
                // An unknown ID clears the preview instead of keeping the previous picture.
                this.stateSettingsDialog.picBoxImage.Image = null;
            }
            previousImage?.Dispose();
        }

        private void PicBoxImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Library images are already in picBoxImage.Image. Only personal and bitmap types
                // are drawn here, from the clone, onto the box's Graphics.
                if (multiStateLampCDCCopy.ImageType == eImageType.Personal ||
                    eImageType.Bitmap == multiStateLampCDCCopy.ImageType)
                {
                    RACCDC rACCDCOri = new RACCDC();
                    // SetRenderingAttributes returns the previous attributes, which the next call
                    // but one puts back. This keeps the drawing settings of other views unchanged.
                    RACCDC rACCDCBackup = RepresentationManager.Default.SetRenderingAttributes(rACCDCOri);
                    RepresentationManager.Default.DrawRepresentationForCommonViewPropertyPage(this.multiStateLampCDCCopy, e.Graphics);
                    RepresentationManager.Default.SetRenderingAttributes(rACCDCBackup);
                }
            }
            catch (Exception ex)
            {
                // Paint errors are logged and swallowed so a bad representation does not stop the
                // dialog.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        
        /// <summary>
        /// An emptied field is reset to MinValue (1) before the lookup, so the ID used is never
        /// taken from blank input.
        /// </summary>
        private void ipTextID_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.stateSettingsDialog.ipTextID.Text))
            {
                this.stateSettingsDialog.ipTextID.Value = this.stateSettingsDialog.ipTextID.MinValue;
            }

            this.SetTextByTextID();
        }

        /// <summary>
        /// Stores the ID in the row and shows its message. For example, ID 5 in display group g is
        /// looked up under key (g, 4). An unknown key shows empty text.
        /// </summary>
        private void SetTextByTextID()
        {
            MessageBrowserCDC messageBrowserCDC = WNVManager.Default.MessageBrowserCDC;
            int textID = this.stateSettingsDialog.ipTextID.Value;
            stateDataStruct.TextID = Convert.ToUInt64(textID);
            Tuple<int, int> key = Tuple.Create(messageBrowserCDC.DisplayTextGroupIndex, textID - 1);
            if (messageBrowserCDC.MessageRefDic.ContainsKey(key))
            {
                // Windows line breaks are shown as the two characters backslash and n. Because
                // txtText is disabled in this mode, the user cannot edit that form.
                this.stateSettingsDialog.txtText.Text = messageBrowserCDC.MessageRefDic[key].Message.Replace("\r\n", @"\n");
            }
            else
            {
                this.stateSettingsDialog.txtText.Text = string.Empty;
            }
        }

        /// <summary>
        /// The browser opens at the current ID. On OK, the ID chosen in the shared
        /// MessageBrowserCDC replaces it and the text is refreshed.
        /// </summary>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            TextBrowserDialogHandler textBrowserDialogHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, this.stateSettingsDialog.ipTextID.Value);

            if (DialogResult.OK == textBrowserDialogHandler.TextManagerDlg.DialogResult)
            {
                this.stateSettingsDialog.ipTextID.Value = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                this.SetTextByTextID();
            }
        }

        /// <summary>
        /// Every text change, including those made by SetTextByTextID, goes straight into the row's
        /// TextString.
        /// </summary>
        private void txtTextID_TextChanged(object sender, EventArgs e)
        {
            this.stateDataStruct.TextString = this.stateSettingsDialog.txtText.Text;
        }
        
        private void btnChange_Click(object sender, EventArgs e)
        {
            // If this is the second time that user select a font from the font dialog, the system should limit Windows Font from the selection list, so the original Windows Font which user had selected should be loaded for font dialog.
            LOGFONT originalWindowsFont = Helper.GetCurrentSelectedFontSettings(this.stateDataStruct.FontData);
            
            // The font dialog edits originalWindowsFont in place. The row changes only when the
            // dialog reports a selection.
            if (Helper.ShowFontDialog(ref originalWindowsFont))
            {
                this.stateDataStruct.FontData = originalWindowsFont;
                this.stateDataStruct.FontName = originalWindowsFont.lfFaceName;
                // The stored size is derived from the LOGFONT height, not taken from the dialog
                // directly.
                this.stateDataStruct.FontSize = WNVHelperFunction.GetWindowsLogFontSizeByHeight(originalWindowsFont.lfHeight);
                this.stateDataStruct.FontStyle = Helper.GetFontStyleName(originalWindowsFont);
                // CharSet goes through string, then charset value, then string again. The stored
                // name is therefore the one produced from the parsed value, not necessarily the
                // first string.
                this.stateDataStruct.CharSet = Helper.GetCharactersetString((int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)originalWindowsFont.lfCharSet)));
                // CodePage holds the LOGFONT character set number, narrowed to short.
                this.stateDataStruct.CodePage = (short)(originalWindowsFont.lfCharSet);
                this.SetLabelsInWindowsFontGroupbox();
                int fontIndex = Helper.GetCorrectFontIndex(multiStateLampCDCCopy.FontIndex, multiStateLampCDCCopy);
                // After the charset changes, the text box encoding is rebuilt with it and the byte
                // limit is reapplied. Existing text is then checked against the new encoding,
                // using the lamp dialog's title for any message.
                Helper.UpdateEncoding(stateSettingsDialog.txtText, fontIndex, false, this.stateDataStruct.CharSet);
                Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { this.stateSettingsDialog.txtText },
                    XMLResourceManager.Default.GetMLString("WNV_MULTI_STATE_LAMP_PROPERTIES_DIALOG_TITLE_50"));
            }
        }

        /// <summary>
        /// Flash, spacing and pitch are read here because no handler tracks them. The OFF image,
        /// colors and pattern edited in the clone are then copied to the original before the row is
        /// stored.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.stateDataStruct.IsBlink = this.stateSettingsDialog.chkFlash.Checked;
            this.stateDataStruct.SpaceBetweenLines = Convert.ToUInt32(this.stateSettingsDialog.ipSpaceBetweenLines.Value);
            this.stateDataStruct.CharacterPitch = Convert.ToUInt32(this.stateSettingsDialog.ipCharacterPitch.Value);

            this.multiStateLampCDCOriginal.OFFImageID = this.multiStateLampCDCCopy.OFFImageID;
            this.multiStateLampCDCOriginal.OffOrFlangeForeColor = this.multiStateLampCDCCopy.OffOrFlangeForeColor;
            this.multiStateLampCDCOriginal.OffOrFlangeBackColor = this.multiStateLampCDCCopy.OffOrFlangeBackColor;
            this.multiStateLampCDCOriginal.OffOrFlangePattern = this.multiStateLampCDCCopy.OffOrFlangePattern;

            if ("SET".Equals(clickedButton))
            {
                this.multiStateLampCDCOriginal.StateDataArray[this.selectedRow] = this.stateDataStruct;
            }
            else if ("Insert".Equals(clickedButton))
            {
                // Insert places the row before the current occupant of selectedRow, so later rows
                // shift up by one index.
                this.multiStateLampCDCOriginal.StateDataArray.Insert(this.selectedRow, this.stateDataStruct);
            }

            // Runs after the row is stored, so the row chosen for the OFF display can be the new
            // one.
            SetCDCForDrawing();

            this.stateSettingsDialog.DialogResult = DialogResult.OK;
            // Close raises FormClosing, which resets the shared representation from the original.
            // That now holds the OFF image copied above.
            this.stateSettingsDialog.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The shared representation may have been set from the clone by btnBrowse_Click, so it
            // is rebuilt from the original. Close then does the same again through FormClosing.
            this.UpdatePicImage(this.multiStateLampCDCOriginal);
            this.stateSettingsDialog.DialogResult = DialogResult.Cancel;
            this.stateSettingsDialog.Close();
        }

        /// <summary>
        /// Covers closing by the window's close box, which bypasses both button handlers.
        /// </summary>
        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            this.UpdatePicImage(this.multiStateLampCDCOriginal);
        }
        
        /// <summary>
        /// Only personal images use the shared RepresentationManager state. An OFF image ID of 0
        /// clears it instead of setting up a representation.
        /// </summary>
        private void UpdatePicImage(MultiStateLampCDC multiStateLampCDC)
        {
            if (multiStateLampCDC.ImageType == eImageType.Personal)
            {
                if (multiStateLampCDC.OFFImageID != 0)
                {
                    RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(multiStateLampCDC, eModel.BASE_MODEL);
                }
                else
                {
                    RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage = null;
                }

                this.stateSettingsDialog.picBoxImage.Invalidate();
            }
        }

        /// <summary>
        /// An emptied field becomes MinValue (0), so btnOK_Click's conversion always gets a number.
        /// </summary>
        private void ipSpaceBetweenLines_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.stateSettingsDialog.ipSpaceBetweenLines.Text))
            {
                this.stateSettingsDialog.ipSpaceBetweenLines.Value = this.stateSettingsDialog.ipSpaceBetweenLines.MinValue;
            }
        }

        private void ipCharacterPitch_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.stateSettingsDialog.ipCharacterPitch.Text))
            {
                this.stateSettingsDialog.ipCharacterPitch.Value = this.stateSettingsDialog.ipCharacterPitch.MinValue;
            }
        }

        /// <summary>
        /// The color goes both into the row and into the clone's OFF colors, which the preview
        /// draws from. The background and pattern handlers below follow the same pattern.
        /// </summary>
        private void clrPckrForegroundColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.stateDataStruct.FgColor = this.stateSettingsDialog.clrPckrForegroundColor.SelectedColor;
            this.multiStateLampCDCCopy.OffOrFlangeForeColor = this.stateSettingsDialog.clrPckrForegroundColor.SelectedColor;
            this.stateSettingsDialog.picBoxImage.Invalidate();
        }

        private void clrPckrBackgroundColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.stateDataStruct.BgColor = this.stateSettingsDialog.clrPckrBackgroundColor.SelectedColor;
            this.multiStateLampCDCCopy.OffOrFlangeBackColor = this.stateSettingsDialog.clrPckrBackgroundColor.SelectedColor;
            this.stateSettingsDialog.picBoxImage.Invalidate();
        }

        private void ppkPattern_SelectedPatternChanged(object sender, EventArgs e)
        {
            this.stateDataStruct.Pattern = this.stateSettingsDialog.ppkPattern.SelectedPattern;
            this.multiStateLampCDCCopy.OffOrFlangePattern = this.stateSettingsDialog.ppkPattern.SelectedPattern;
            this.stateSettingsDialog.picBoxImage.Invalidate();
        }

        /// <summary>
        /// Text color is stored only in the row. The preview does not use it, so no repaint is
        /// needed.
        /// </summary>
        private void clrPckrTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.stateDataStruct.TextColor = this.stateSettingsDialog.clrPckrTextColor.SelectedColor;
        }

        /// <summary>
        /// Set the selected CDC for drawing and data bind.
        /// </summary>
        private void SetCDCForDrawing()
        {
            // Get which row is now selected on the screen
            int CurrentSelectedRow = System.Convert.ToInt16(WNVScreenEntityManager.Default.MainForm.NVRibbonScreens.TextBoxStateNumber.Text);
            // If the last line is selected, the system should always select the last line.
            if (multiStateLampCDCOriginal.StateDataArray.Count < (CurrentSelectedRow + 2))
            {
                // The target index is min(shown number + 1, Count - 1). With Count 4, "1" gives
                // row 2, and "2" or "3" both give row 3.
                CurrentSelectedRow = multiStateLampCDCOriginal.StateDataArray.Count - 1;
            }
            else
            {
                CurrentSelectedRow++;
            }
            // This row, not necessarily the one just edited, supplies the OFF label or text ID,
            // the Windows font and the label color.
            MultiStateLampCDC.STATEDATA_STRUCT OverWritedMultiStateLampCDC = multiStateLampCDCOriginal.StateDataArray[CurrentSelectedRow];
            // Overwrite the Label/TextID
            if (multiStateLampCDCOriginal.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                multiStateLampCDCOriginal.OFFLabel = OverWritedMultiStateLampCDC.TextString;
            }
            else
            {
                int ctxtid = Convert.ToInt32(OverWritedMultiStateLampCDC.TextID);
                multiStateLampCDCOriginal.OFFTextID = (ulong)ctxtid;
                // The message index is the text ID minus 1, matching the key used in
                // SetTextByTextID.
                multiStateLampCDCOriginal.OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, ctxtid - 1);
            }
            // Overwrite the Windows font if it is used.
            if (multiStateLampCDCOriginal.IsWindowsFont)
            {
                // The row's font settings are written into WinFontOFFCDC through this local, only
                // when the lamp uses a Windows font.
                WindowsFontCDC tempWindowFont = multiStateLampCDCOriginal.WinFontOFFCDC;
                tempWindowFont.FaceName = OverWritedMultiStateLampCDC.FontName;
                tempWindowFont.Size = OverWritedMultiStateLampCDC.FontSize.ToString();
                tempWindowFont.StyleName = OverWritedMultiStateLampCDC.FontStyle;
                tempWindowFont.CodePage = OverWritedMultiStateLampCDC.CodePage;
                tempWindowFont.CharacterPitch = OverWritedMultiStateLampCDC.CharacterPitch;
                tempWindowFont.SpaceBetweenLines = OverWritedMultiStateLampCDC.SpaceBetweenLines;
                tempWindowFont.WinLogFont = OverWritedMultiStateLampCDC.FontData;
            }
            // Overwrite the String Color
            multiStateLampCDCOriginal.OFFLabelColor = OverWritedMultiStateLampCDC.TextColor;
        }
    }
}
