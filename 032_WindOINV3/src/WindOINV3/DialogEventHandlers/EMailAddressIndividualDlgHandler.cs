/*
 * Runs a modal editor for one e-mail address entry and, on OK, writes the result back into the
 * EMailAddressCDC object passed in. The constructor creates the dialog, wires its events, fills it
 * from that object and then shows it, so construction does not return until the dialog has closed.
 * Each entry is either a typed address or a reference device address, switched by
 * chkUseReferenceDevice. OK runs ValidattionOnOK and saves only when every check passes. The
 * caller reads the public DialogResult field afterwards to learn which button ended the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Short-lived handler: one instance per dialog showing, driven entirely from its constructor.
    /// </summary>
    public class EMailAddressIndividualDlgHandler
    {
        #region Private Fields
        private EMailAddressIndividualDialog emailAddressIndividualDlg = null;
        /// <summary>
        /// Replaced by the constructor argument; SaveDialogInformation writes into that
        /// caller-owned object, so changes are visible to the caller.
        /// </summary>
        private EMailAddressCDC eMailAddressCDC = new EMailAddressCDC();
        /// <summary>
        /// Number given to the entry on save only when its EmailAddressNo is still 0, i.e. for a
        /// newly created entry.
        /// </summary>
        private int newEmailAddressNo = 0;
        /// <summary>
        /// Entries the edited address must not duplicate; matched by address and EmailType in
        /// ValidattionOnOK.
        /// </summary>
        private List<EMailAddressCDC> existCheckList = new List<EMailAddressCDC>();

        /// <summary>
        /// Starts as Cancel so that closing the dialog any way other than a successful OK,
        /// including the window close box, reports Cancel.
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;

        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMessage1 = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALID_DEVICE_ERROR_50");
        private string errorMessage2 = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTY_DEVICE_ERROR_50");
        private string errorMessage12 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG12_50");
        private string errorMessage17 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG17_50");
        private string errorMessage22 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
        private string errorMessage23 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG23_50");
        /// <summary>
        /// Text that RefreshRangeLabel's output contains when the address range is out of bounds;
        /// ValidattionOnOK searches lblRange for it.
        /// </summary>
        private string outofRange = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_OUT_OF_RANGE_50");
        #endregion

        #region Constructors

        /// <summary>
        /// newAddressNo defaults to 0, in which case an entry whose EmailAddressNo is 0 keeps 0
        /// after saving.
        /// </summary>
        public EMailAddressIndividualDlgHandler(EMailAddressCDC objCDC, List<EMailAddressCDC> checkList, int newAddressNo = 0)
        {
            try
            {
                this.eMailAddressCDC = objCDC;
                this.newEmailAddressNo = newAddressNo;
                this.existCheckList = checkList;
                this.Init();
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the dialog is only logged, so the caller
                // then sees DialogResult as Cancel unless OK had already been set.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// The order matters: events are subscribed before SetDialogInformation, so filling the
        /// controls already runs the TextChanged and CheckedChanged handlers. ShowDialog is last
        /// and blocks until Close is called by a button handler or the user.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.EMailAddressIndividualDialog;
            this.emailAddressIndividualDlg = DialogFactory.Default.CreateDialog() as EMailAddressIndividualDialog;
            MultiLanguage.Default.UpdateStrings(this.emailAddressIndividualDlg);
            this.SubscribeEvents();
            this.SetDialogInformation();
            this.emailAddressIndividualDlg.ShowDialog();
        }

        /// <summary>
        /// In reference device mode the stored EmailAddress is not shown, because
        /// SaveDialogInformation stores the device address there too; only the top device field is
        /// filled.
        /// </summary>
        private void SetDialogInformation()
        {
            this.emailAddressIndividualDlg.txtEmailAddress.Text = this.eMailAddressCDC.UseReferenceDevice ? string.Empty : this.eMailAddressCDC.EmailAddress;
            this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked = this.eMailAddressCDC.UseReferenceDevice;
            this.emailAddressIndividualDlg.txtTopDeviceAddress.Text = this.eMailAddressCDC.UseReferenceDevice ?
            NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.eMailAddressCDC.TopDeviceAddress, true) : string.Empty;
            // Called explicitly because setting the top device text fires TextChanged only when
            // the text actually changes, e.g. not when it stays empty.
            this.RefreshRangeLabel();
            this.emailAddressIndividualDlg.txtComment.Text = this.eMailAddressCDC.EmailAddressComment;
        }

        private void SubscribeEvents()
        {
            this.emailAddressIndividualDlg.btnOK.Click += new EventHandler(this.BtnOK_Click);
            this.emailAddressIndividualDlg.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.emailAddressIndividualDlg.chkUseReferenceDevice.CheckedChanged += new EventHandler(this.ChkUseReferenceDevice_CheckedChanged);
            this.emailAddressIndividualDlg.btnTopDeviceAddress.Click += new EventHandler(this.BtnTopDeviceAddress_Click);
            this.emailAddressIndividualDlg.txtTopDeviceAddress.TextChanged += new EventHandler(this.TxtTopDeviceAddress_TextChanged);
            this.emailAddressIndividualDlg.txtEmailAddress.TextChanged += new EventHandler(this.TxtEmaiAddress_TextChanged);
            this.emailAddressIndividualDlg.txtComment.TextChanged += new EventHandler(this.TxtComment_TextChanged);
        }

        /// <summary>
        /// Strips CR/LF pairs and tabs so the comment stays one line. The handler detaches itself
        /// first because assigning Text would fire TextChanged again and recurse. Example: pasting
        /// "x\r\ny" at the end of "ab" gives "abx\r\ny" (length 6, caret 6); the cleaned "abxy" has
        /// length 4, delta 2, so the caret is put at 4.
        /// </summary>
        private void TxtComment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                emailAddressIndividualDlg.txtComment.TextChanged -= TxtComment_TextChanged;
                int selectedStart = emailAddressIndividualDlg.txtComment.SelectionStart;
                string newText = emailAddressIndividualDlg.txtComment.Text;
                newText = newText.Replace("\r\n", string.Empty).Replace("\t", string.Empty);
                int deltaLanght = emailAddressIndividualDlg.txtComment.Text.Length - newText.Length;
                emailAddressIndividualDlg.txtComment.Text = newText;
                // Clamped at 0 so removing more characters than precede the caret cannot give a
                // negative selection start.
                emailAddressIndividualDlg.txtComment.Select(Math.Max(0, selectedStart - deltaLanght), 0);
                emailAddressIndividualDlg.txtComment.ScrollToCaret();
                emailAddressIndividualDlg.txtComment.TextChanged += TxtComment_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same detach, rewrite and caret-shift pattern as the comment box, but the cleaning is
        /// done by RegulateTextForEmail, and the caret moves left by however many characters that
        /// call removes.
        /// </summary>
        private void TxtEmaiAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                emailAddressIndividualDlg.txtEmailAddress.TextChanged -= TxtEmaiAddress_TextChanged;
                int selectedStart = this.emailAddressIndividualDlg.txtEmailAddress.SelectionStart;
                string newText = this.emailAddressIndividualDlg.txtEmailAddress.Text;
                newText = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.RegulateTextForEmail(newText);
                int deltaLength = emailAddressIndividualDlg.txtEmailAddress.Text.Length - newText.Length;
                this.emailAddressIndividualDlg.txtEmailAddress.Text = newText;
                emailAddressIndividualDlg.txtEmailAddress.Select(Math.Max(0, selectedStart- deltaLength), 0);
                emailAddressIndividualDlg.txtEmailAddress.ScrollToCaret();
                emailAddressIndividualDlg.txtEmailAddress.TextChanged += TxtEmaiAddress_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keeps lblRange in step with every edit of the top device address, which ValidattionOnOK
        /// relies on for its out-of-range check.
        /// </summary>
        private void TxtTopDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
               this.RefreshRangeLabel();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnTopDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                string originaltext = this.emailAddressIndividualDlg.txtTopDeviceAddress.Text;
                // An empty or null result leaves the text box untouched, so backing out of the
                // picker keeps the previous address.
                string address = NV3HelperFunctions.ShowTCEDialogForAll(originaltext, "WORD_R_RW", false, false);
                if (!string.IsNullOrEmpty(address))
                {
                    this.emailAddressIndividualDlg.txtTopDeviceAddress.Text = address;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void RefreshRangeLabel()
        {
            string rangeMsgString = string.Empty;
            // The range text comes from the main form's RefreshRangeLabel using the typed address,
            // the same type string used elsewhere in this class, and the fixed value 29; the
            // result replaces lblRange's text even when empty.
            WNVManager.Default.mainForm.RefreshRangeLabel(
                this.emailAddressIndividualDlg.txtTopDeviceAddress.Text,
                "WORD_R_RW",
                29,
                out rangeMsgString);
            this.emailAddressIndividualDlg.lblRange.Text = rangeMsgString;
        }

        /// <summary>
        /// Makes the two modes mutually exclusive in the UI: the typed address box is enabled only
        /// when unchecked, the device address controls and range label only when checked.
        /// </summary>
        private void ChkUseReferenceDevice_CheckedChanged(object sender, EventArgs e)
        {
            this.emailAddressIndividualDlg.lblRange.Visible = this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked;
            this.emailAddressIndividualDlg.txtEmailAddress.Enabled = !this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked;
            this.emailAddressIndividualDlg.txtTopDeviceAddress.Enabled = this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked;
            this.emailAddressIndividualDlg.btnTopDeviceAddress.Enabled = this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked;
            this.emailAddressIndividualDlg.lblTopDevice.Enabled = this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.emailAddressIndividualDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The entry is saved and the dialog closed only when validation passes; otherwise the
        /// dialog stays open with focus on the offending field.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidattionOnOK())
                {
                    this.SaveDialogInformation();
                    this.DialogResult = DialogResult.OK;
                    this.emailAddressIndividualDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop reporting after the first failure, so at most one
        /// message box is shown per OK press. Typed address mode: non-empty, then a format check
        /// only when the option IsEnableEmailAddressValidation is on. Both modes: a duplicate
        /// check. Reference device mode: device address non-empty and valid, then not out of range.
        /// </summary>
        private bool ValidattionOnOK()
        {
            bool noError = true;
            if (!this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked)
            {
                if (string.IsNullOrEmpty(this.emailAddressIndividualDlg.txtEmailAddress.Text))
                {
                    noError = false;
                    MessageBox.Show(this.errorMessage23, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.emailAddressIndividualDlg.txtEmailAddress.Focus();
                }
                if (noError &&
                    WindOINV4OptionsCDC.Instance.IsEnableEmailAddressValidation &&
                    !WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.IsValidEmailString(this.emailAddressIndividualDlg.txtEmailAddress.Text))
                {
                    noError = false;
                    MessageBox.Show(this.errorMessage12, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.emailAddressIndividualDlg.txtEmailAddress.Focus();
                }
            }
            if (noError)
            {
                // Because && binds tighter than ||, this reads as (typed mode and a DIRECT_INPUT
                // entry with the same text) or (reference mode and a REFERENCE_DEVICE entry with
                // the same converted device address); a typed address never collides with a device
                // entry.
                if (!this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked &&
                    this.existCheckList.Any(address => { return address.EmailAddress == this.emailAddressIndividualDlg.txtEmailAddress.Text && address.EmailType == EmailType.DIRECT_INPUT; }) ||
                    this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked &&
                    this.existCheckList.Any(address => { return address.TopDeviceAddress == NV3HelperFunctions.GetDeviceAddressForCDCValues(this.emailAddressIndividualDlg.txtTopDeviceAddress.Text, null) && address.EmailType == EmailType.REFERENCE_DEVICE; }))
                {
                    noError = false;
                    MessageBox.Show(this.errorMessage17, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked)
                    {
                        this.emailAddressIndividualDlg.txtTopDeviceAddress.Focus();
                    }
                    else
                    {
                        this.emailAddressIndividualDlg.txtEmailAddress.Focus();
                    }
                }
            }
            // The device checks are skipped in typed address mode, so a stale or invalid top
            // device text then never blocks OK.
            if (this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked)
            {
                if (noError)
                {
                    // Empty input gets its own message (errorMessage2) rather than the invalid
                    // device message (errorMessage1).
                    if (!string.IsNullOrEmpty(this.emailAddressIndividualDlg.txtTopDeviceAddress.Text))
                    {
                        string resultStr;
                        if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(this.emailAddressIndividualDlg.txtTopDeviceAddress.Text, "WORD_R_RW", out resultStr, false, false))
                        {
                            noError = false;
                            MessageBox.Show(this.errorMessage1, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.emailAddressIndividualDlg.txtTopDeviceAddress.Focus();
                        }
                    }
                    else
                    {
                        noError = false;
                        MessageBox.Show(this.errorMessage2, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.emailAddressIndividualDlg.txtTopDeviceAddress.Focus();
                    }
                }
                // Relies on lblRange holding the text produced by RefreshRangeLabel; the check is
                // a substring search for the out-of-range message.
                if (noError &&
                this.emailAddressIndividualDlg.lblRange.Text.Contains(this.outofRange))
                {
                    noError = false;
                    MessageBox.Show(this.errorMessage22, this.messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.emailAddressIndividualDlg.txtTopDeviceAddress.Focus();
                }
            }
            return noError;
        }

        /// <summary>
        /// Only called after ValidattionOnOK succeeds, so the input read here has passed the checks
        /// for the active mode.
        /// </summary>
        private void SaveDialogInformation()
        {
            if (this.emailAddressIndividualDlg.chkUseReferenceDevice.Checked)
            {
                this.eMailAddressCDC.TopDeviceAddress = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(this.emailAddressIndividualDlg.txtTopDeviceAddress.Text, "WORD_R_RW", false, false);
                // In reference device mode EmailAddress holds the same converted device address as
                // TopDeviceAddress, which is why SetDialogInformation shows an empty address box
                // for such entries.
                this.eMailAddressCDC.EmailAddress = this.eMailAddressCDC.TopDeviceAddress;
                this.eMailAddressCDC.UseReferenceDevice = true;
                this.eMailAddressCDC.EmailType = EmailType.REFERENCE_DEVICE;
            }
            else
            {
                // Cleared so a typed entry carries no leftover device address from an earlier
                // reference device setting.
                this.eMailAddressCDC.TopDeviceAddress = string.Empty;
                this.eMailAddressCDC.EmailAddress = this.emailAddressIndividualDlg.txtEmailAddress.Text;
                this.eMailAddressCDC.UseReferenceDevice = false;
                this.eMailAddressCDC.EmailType = EmailType.DIRECT_INPUT;
            }
            this.eMailAddressCDC.EmailAddressComment = this.emailAddressIndividualDlg.txtComment.Text;
            // Existing entries keep their number; only an entry still numbered 0 takes
            // newEmailAddressNo.
            if (this.eMailAddressCDC.EmailAddressNo == 0)
            {
                this.eMailAddressCDC.EmailAddressNo = this.newEmailAddressNo;
            }
        }
        #endregion
    }
}
