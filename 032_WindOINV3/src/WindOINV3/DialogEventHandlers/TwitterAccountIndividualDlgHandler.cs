/*
 * Edits or adds one Twitter account entry in a caller-owned account list through a modal dialog.
 * The constructor clones the given account, builds the dialog, wires its button and text events,
 * fills in the account name and comment, and then blocks in ShowDialog until the dialog closes, so
 * ClickResult and AddedIndex are ready when construction returns. On OK, a list entry with the
 * same access token and secret is updated in place; otherwise the clone is appended with a number
 * one above the highest in the list. The comment box strips CR-LF pairs and tabs as the user
 * types.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    public class TwitterAccountIndividualDlgHandler
    {
        #region Private Member Variables

        private TwitterAccountIndividualDialog twitterAccountIndividualDialog;
        /// <summary>
        /// Working copy of the account passed in; on a new addition this object itself is appended
        /// to the list.
        /// </summary>
        private SNSAccountCDC snsAccountLocalCDC;
        /// <summary>
        /// Held by reference, not copied, so the updates and additions made on OK change the
        /// caller's list directly.
        /// </summary>
        private SNSAccountListCDC editingSnsAccountList;

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Becomes OK only when BtnOK_Click finishes; declining the duplicate prompt, a logged
        /// exception or closing the window another way leaves it Cancel.
        /// </summary>
        public DialogResult ClickResult = DialogResult.Cancel;

        /// <summary>
        /// Index of the entry updated or appended on OK; only the OK path sets it, so otherwise it
        /// keeps its default of 0.
        /// </summary>
        public int AddedIndex;

        #endregion

        #region Constructor

        public TwitterAccountIndividualDlgHandler(SNSAccountListCDC currentSnsAccountList, SNSAccountCDC snsAccountCDC)
        {
            // Cloning means the dialog works on a separate object, not the one the caller passed
            // in.
            snsAccountLocalCDC = (SNSAccountCDC)snsAccountCDC.Clone();
            editingSnsAccountList = currentSnsAccountList;
            // Init shows the dialog modally, so the constructor returns only after the user closes
            // it.
            Init();
        }

        #endregion

        #region Methods

        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TwitterAccountIndividualDialog;
            twitterAccountIndividualDialog = (TwitterAccountIndividualDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(twitterAccountIndividualDialog);

            // Handlers are attached before the text boxes are filled, so writing a stored comment
            // in SetDialogInfo already runs it through the tab and line-break filter.
            SubscribeEvents();

            SetDialogInfo();

            // Blocks until BtnOK_Click or BtnCancel_Click closes the form, or the user closes the
            // window.
            twitterAccountIndividualDialog.ShowDialog();
        }

        private void SetDialogInfo()
        {
            twitterAccountIndividualDialog.txtAccount.Text = snsAccountLocalCDC.AccountName;
            twitterAccountIndividualDialog.txtComment.Text = snsAccountLocalCDC.Comment;
        }

        private void SubscribeEvents()
        {
            twitterAccountIndividualDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            twitterAccountIndividualDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            twitterAccountIndividualDialog.txtComment.TextChanged += new EventHandler(TxtComment_TextChanged);
        }

        /// <summary>
        /// Returns one above the highest AccountNo in the list, or 1 for an empty list; for numbers
        /// 1, 3 and 4 it returns 5, so gaps are never reused.
        /// </summary>
        private ushort GetNextAccountNo()
        {
            ushort shRet = 0;

            if (editingSnsAccountList.SnsAccountCDCList.Count > 0)
            {
                shRet = (ushort)(editingSnsAccountList.SnsAccountCDCList.Max(cdc => cdc.AccountNo) + 1);
            }
            else
            {
                shRet = 1;
            }

            return shRet;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Searches the list for an entry with the identical access token and secret, updates it if
        /// found, and otherwise appends the local copy; any exception is logged and the dialog
        /// stays open.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SNSAccountCDC snsAccount;

                // Counts entries passed without a token match; it reaches the list count only when
                // the loop ends without a break, which is how the no-match case is detected below.
                // With three entries and a match at index 1, the count stops at 1.
                int nProperlySameAccount = 0;
                // Check the addition's validation
                for (int nIdx = 0; nIdx < editingSnsAccountList.SnsAccountCDCList.Count; ++nIdx)
                {
                    snsAccount = editingSnsAccountList.SnsAccountCDCList[nIdx];

                    // A match means this Twitter authorization is already listed. An AccountNo of
                    // 0 is handled as a fresh addition and asks whether to overwrite the listed
                    // entry's name and comment; any other number is an edit of that entry, where
                    // only the comment is copied.
                    if (string.Equals(snsAccount.AccessToken, snsAccountLocalCDC.AccessToken) &&
                        string.Equals(snsAccount.AccessTokenSecret, snsAccountLocalCDC.AccessTokenSecret))
                    {
                        // Add case.
                        if (snsAccountLocalCDC.AccountNo == 0)
                        {
                            // WNV_SNSACCOUNT_CONFIRM_MSG02
                            if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SNSACCOUNT_CONFIRM_MSG02"), "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                snsAccount.AccountName = snsAccountLocalCDC.AccountName;
                                snsAccount.Comment = twitterAccountIndividualDialog.txtComment.Text;
                                AddedIndex = nIdx;
                                break;
                            }
                            else
                            {
                                // Declining keeps the dialog open and the list unchanged, and
                                // ClickResult keeps its previous value.
                                return;
                            }
                        }
                        // Edit case
                        else
                        {
                            snsAccount.Comment = twitterAccountIndividualDialog.txtComment.Text;
                            AddedIndex = nIdx;
                            break;
                        }
                    }

                    // Skipped on a match because of the break above.
                    ++nProperlySameAccount;
                }

                // An empty list also lands here: zero entries and a count of zero, so the first
                // account gets number 1.
                if (editingSnsAccountList.SnsAccountCDCList.Count == nProperlySameAccount)
                {
                    snsAccount = snsAccountLocalCDC;
                    snsAccount.AccountNo = GetNextAccountNo();
                    snsAccount.Comment = twitterAccountIndividualDialog.txtComment.Text;

                    // Read before Add, so for a list of three entries the new one is reported at
                    // index 3.
                    AddedIndex = editingSnsAccountList.SnsAccountCDCList.Count;
                    editingSnsAccountList.SnsAccountCDCList.Add(snsAccount);
                }

                // Reached only if nothing above threw, so a logged failure leaves ClickResult
                // unchanged.
                ClickResult = DialogResult.OK;
                twitterAccountIndividualDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClickResult = DialogResult.Cancel;
                twitterAccountIndividualDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Removes CR-LF pairs and tabs from the comment whenever it changes, including pasted
        /// text. The handler unhooks itself first because assigning Text raises TextChanged again,
        /// and it rehooks at the end.
        /// </summary>
        private void TxtComment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                twitterAccountIndividualDialog.txtComment.TextChanged -= new EventHandler(TxtComment_TextChanged);

                int selStart = twitterAccountIndividualDialog.txtComment.SelectionStart;

                // Retrieve the text from the TextBox.
                string txtValue = twitterAccountIndividualDialog.txtComment.Text;
                // Remove the invalid characters from the text.
                txtValue = txtValue.Replace("\r\n", string.Empty).Replace("\t", string.Empty);
                // Counts all removed characters, not only those before the caret. Typing a tab at
                // position 2 of abc gives selStart 3 and one removal, which puts the caret back at
                // 2. A lone CR or LF is kept.
                int removedCount = twitterAccountIndividualDialog.txtComment.Text.Length - txtValue.Length;

                twitterAccountIndividualDialog.txtComment.Text = txtValue;

                // Reset the cursor position after the text was changed.
                twitterAccountIndividualDialog.txtComment.Select(Math.Max(0, selStart - removedCount), 0);
                // Keeps the repositioned caret in view.
                twitterAccountIndividualDialog.txtComment.ScrollToCaret();

                twitterAccountIndividualDialog.txtComment.TextChanged += new EventHandler(TxtComment_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
    }
}
