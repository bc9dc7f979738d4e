/*
 * Edits one notch of a selector switch in a modal dialog. The constructor copies the notch at the
 * given row and builds the dialog. The dialog is set up one way when the switch takes text from
 * the message browser and another way for typed text. The constructor then fills the controls,
 * wires the events and blocks in ShowDialog until the dialog closes. Control events write edits
 * into the notchStruct field. Only a validated OK stores that notch back into NotchList, either
 * replacing the row or inserting before it.
 */
using System;

using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV4.TagManager;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Windows.Forms;



namespace WindOINV3.DialogEventHandlers
{
    class NotchSettingsDlgHandler
    {
        #region Private members
        private DialogManager.NotchSettingsDialog notchSettingsDlg;
        private CDC.SelectorSwitchCDC selectorSwitchCDC;
        private CDC.SelectorSwitchCDC.NotchStruct notchStruct;
        private int selectedRowIndex;
        /// <summary>
        /// Set to false by a failed OK so the next FormClosing is cancelled.
        /// </summary>
        bool canClose;
        /// <summary>
        /// Compared with "Set" on OK: "Set" replaces the row, and any other value inserts at it.
        /// </summary>
        private string clickedButton;
        #endregion Private members

        #region Properties
        public DialogManager.NotchSettingsDialog NotchSettingsDlg
        {
            get { return notchSettingsDlg; }
            set { notchSettingsDlg = value; }
        }
        #endregion Properties

        public NotchSettingsDlgHandler(CDC.SelectorSwitchCDC selectorSwitchCDC, int selectedRowIndex, string clickedButton)
        {
            this.selectorSwitchCDC = selectorSwitchCDC;
            this.selectedRowIndex = selectedRowIndex;
            this.clickedButton = clickedButton;
            // Throws if selectedRowIndex is outside NotchList; the row must exist even when
            // inserting.
            this.notchStruct = this.selectorSwitchCDC.NotchList[this.selectedRowIndex];
            canClose = true;
            this.Init();
        }

        #region <<Initialization Functions>>

        /// <summary>
        /// Initialize
        /// </summary>
        private void Init()
        {
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.NotchSettingsDialog;
            this.notchSettingsDlg = (DialogManager.NotchSettingsDialog)Common.Factory.DialogFactory.Default.CreateDialog();
            this.notchSettingsDlg.Text = XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_TITLE_50");
            this.notchSettingsDlg.txtText.MaxByteLength = 3750u;

            if (CDC.eCheckState.E_CHECKED == this.selectorSwitchCDC.UseTextBrowser)
            {
                this.EnableDisableControls(true, XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_TEXT_ID_LABEL_50"));
                this.notchSettingsDlg.clrPkrTextColor.ShowTMCBtn = true;
            }
            else
            {
                this.EnableDisableControls(false, XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_TEXT_LABEL_50"));
                this.notchSettingsDlg.clrPkrTextColor.ShowTMCBtn = false;
            }

            // The label's tag names no text key, so this pass leaves the text chosen above.
            MultiLanguage.Default.UpdateStrings(this.notchSettingsDlg);
            // Controls are filled before events are subscribed, so loading the initial values does
            // not run the change handlers that write into notchStruct. ShowDialog comes last and
            // blocks, so the constructor returns only after the dialog has closed.
            this.SetDeviceImeModeFromAutoChangeIME();
            this.SetDialogInfo();
            this.SubscribeEvents();
            this.notchSettingsDlg.ShowDialog();
        }
        #endregion <<Initialization Functions>>

        #region <<Private Methods>>
        /// <summary>
        /// Sets the device ime mode from auto change ime.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.notchSettingsDlg.txtDestinationDevice.ImeMode = imeMode;
        }

        /// <summary>
        /// Sets the dialog info.
        /// </summary>
        private void SetDialogInfo()
        {
            // The stored address is turned into its display form here; btnOK_Click converts it
            // back.
            this.notchSettingsDlg.txtDestinationDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.notchStruct.StrDestDevice, true);

            // In browser mode the text shown is looked up from the stored ID and is not the
            // notch's own Text. The font index is then used as stored, while typed text first goes
            // through GetCorrectFontIndex.
            if (CDC.eCheckState.E_CHECKED == this.selectorSwitchCDC.UseTextBrowser)
            {
                CDC.Helper.UpdateEncoding(this.notchSettingsDlg.txtText, this.selectorSwitchCDC.FontIndex, true, null);
                this.notchSettingsDlg.ipTextID.Value = Convert.ToInt32(this.notchStruct.TextID);
                // Text IDs are one-based and the message list is zero-based, so ID 1 reads entry
                // 0.
                this.notchSettingsDlg.txtText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.notchSettingsDlg.ipTextID.Value - 1);
            }
            else
            {
                int fontIndex = CDC.Helper.GetCorrectFontIndex(this.selectorSwitchCDC.FontIndex, this.selectorSwitchCDC);
                CDC.Helper.UpdateEncoding(this.notchSettingsDlg.txtText, fontIndex, false, null);
                this.notchSettingsDlg.txtText.Text = this.notchStruct.Text;
            }

            this.notchSettingsDlg.clrPkrTextColor.SelectedColor = this.notchStruct.TextColor;
        }

        /// <summary>
        /// Enables/disables the controls.
        /// </summary>
        /// <param name="isUseTextBrowserChecked">if set to <c>true</c> [is use text browser checked].</param>
        /// <param name="textIDLabel">The text ID label.</param>
        private void EnableDisableControls(bool isUseTextBrowserChecked, string textIDLabel)
        {
            this.notchSettingsDlg.lblTextID.Text = textIDLabel;
            this.notchSettingsDlg.ipTextID.Visible = isUseTextBrowserChecked;
            this.notchSettingsDlg.btnTextID.Visible = isUseTextBrowserChecked;
            this.notchSettingsDlg.txtText.Enabled = !isUseTextBrowserChecked;
        }
        #endregion <<Private Methods>

        #region <<Event handlers>>
        /// <summary>
        /// Subscribes events.
        /// </summary>
        private void SubscribeEvents()
        {
            this.notchSettingsDlg.btnDestinationDevice.Click += new EventHandler(this.btnDestinationDevice_Click);
            this.notchSettingsDlg.ipTextID.ValueChanged += new EventHandler(this.ipTextID_ValueChanged);
            this.notchSettingsDlg.btnTextID.Click += new EventHandler(this.btnTextID_Click);
            this.notchSettingsDlg.txtText.TextChanged += new EventHandler(this.txtText_TextChanged);
            this.notchSettingsDlg.clrPkrTextColor.SelectedColorChanged += new EventHandler(this.clrPkrTextColor_SelectedColorChanged);
            this.notchSettingsDlg.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.notchSettingsDlg.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.notchSettingsDlg.FormClosing += new FormClosingEventHandler(notchSettingsDlg_FormClosing);
        }

        void btnDestinationDevice_Click(object sender, EventArgs e)
        {
            // Errors from the device picker are logged rather than thrown, so the dialog stays
            // open.
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.notchSettingsDlg.txtDestinationDevice, "BIT_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void ipTextID_ValueChanged(object sender, EventArgs e)
        {
            // An emptied input is reset to MinValue so the ID stored below and the lookup index
            // stay valid.
            if (string.IsNullOrEmpty(this.notchSettingsDlg.ipTextID.Text))
            {
                this.notchSettingsDlg.ipTextID.Value = this.notchSettingsDlg.ipTextID.MinValue;
            }

            this.notchStruct.TextID = (ulong)this.notchSettingsDlg.ipTextID.Value;
            this.notchSettingsDlg.txtText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.notchSettingsDlg.ipTextID.Value - 1);
        }

        void btnTextID_Click(object sender, EventArgs e)
        {
            DialogEventHandlers.TextBrowserDialogHandler tmcDlgHnd = new DialogEventHandlers.TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, this.notchSettingsDlg.ipTextID.Value);
            // The result is read right after the browser handler is constructed.
            if (DialogResult.OK == tmcDlgHnd.TextManagerDlg.DialogResult)
            {
                int selectedTextID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                this.notchStruct.TextID = Convert.ToUInt64(selectedTextID);
                this.notchSettingsDlg.ipTextID.Value = selectedTextID;
                this.notchSettingsDlg.txtText.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.notchSettingsDlg.ipTextID.Value - 1);
            }
        }

        void txtText_TextChanged(object sender, EventArgs e)
        {
            // This also runs when the browser fills the box from an ID, so notchStruct.Text then
            // holds the browser string.
            this.notchStruct.Text = this.notchSettingsDlg.txtText.Text;
        }

        void clrPkrTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.notchStruct.TextColor = this.notchSettingsDlg.clrPkrTextColor.SelectedColor;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            if (this.ValidateData())
            {
                // The address is converted back to its stored form only after validation passes.
                this.notchStruct.StrDestDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.notchSettingsDlg.txtDestinationDevice.Text, null);

                if ("Set".Equals(this.clickedButton))
                {
                    this.selectorSwitchCDC.NotchList[this.selectedRowIndex] = this.notchStruct;
                }
                else
                {
                    // Inserting and then dropping the last entry keeps the list length fixed. For
                    // example [A,B,C] with row 1 becomes [A,N,B,C] and then [A,N,B], so the former
                    // last notch is discarded.
                    this.selectorSwitchCDC.NotchList.Insert(this.selectedRowIndex, this.notchStruct);
                    this.selectorSwitchCDC.NotchList.RemoveAt(this.selectorSwitchCDC.NotchList.Count - 1);
                }

                this.notchSettingsDlg.Close();
            }
            else
            {
                this.canClose = false;
            }
        }

        void notchSettingsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag goes back to true after each check, so only the one close right after a
            // failed OK is blocked; Cancel or the next attempt can close the dialog.
            e.Cancel = !this.canClose;
            this.canClose = true;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.notchSettingsDlg.Close();
        }
        #endregion <<Event handlers>>

        #region <<Validate Function>>
        /// <summary>
        /// Validates the data.
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {               
            string strCaption = XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_ERR_MSG_TITLE_50");
            string strEmptyText =XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_ERR_MSG_EMPTY_50");
            string strInvalidText = XMLResourceManager.Default.GetMLString("WNV_NOTCH_SETTINGS_ERR_MSG_INVALID_50");
            return NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(this.notchSettingsDlg.txtDestinationDevice, "BIT_RW", strEmptyText,
                strInvalidText, strCaption, false);
        }
        #endregion <<Validate Function>>
    }
}
