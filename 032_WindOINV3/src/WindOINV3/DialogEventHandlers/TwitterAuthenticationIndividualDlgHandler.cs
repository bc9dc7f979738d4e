/*
 * Runs Twitter's PIN-based OAuth sign-in through CoreTweet in a modal dialog and turns the result
 * into a new account record. The Login button starts an authorization session with the out-of-band
 * callback and opens its authorize page in the default browser. The user types the PIN shown
 * there, which the box limits to digits, and OK exchanges the session and PIN for access tokens.
 * The session field carries that state from Login to OK. The constructor blocks until the dialog
 * closes, and AddedSNSAccountCDC then holds the new record, or null if it was cancelled or never
 * completed.
 */
using CoreTweet;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    public class TwitterAuthenticationIndividualDlgHandler
    {
        #region Private Member Variables

        private TwitterAuthenticationIndividualDialog twitterAuthenticationIndividualDialog;

        /// <summary>
        /// ck and cs are passed as the consumer key pair to every OAuth.Authorize call in this
        /// class.
        /// </summary>
        private const string ck = "YOUR_CONSUMER_KEY";
        private const string cs = "YOUR_CONSUMER_SECRET";
        /// <summary>
        /// Created by Login, or by OK if it is still null; GetTokens needs the same session whose
        /// authorize page produced the PIN.
        /// </summary>
        private OAuth.OAuthSession session;
        /// <summary>
        /// Request timeout for CheckWebsite, in milliseconds.
        /// </summary>
        private const int WebTimeout = 5000;

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Null until OK succeeds; Cancel sets it to null.
        /// </summary>
        public SNSAccountCDC AddedSNSAccountCDC;

        #endregion

        #region Constructor

        public TwitterAuthenticationIndividualDlgHandler()
        {
            // Init shows the dialog modally, so construction ends only when the dialog closes.
            Init();
        }

        #endregion

        #region Methods

        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TwitterAuthenticationIndividualDialog;
            twitterAuthenticationIndividualDialog = (TwitterAuthenticationIndividualDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(twitterAuthenticationIndividualDialog);

            SetLocalInfo();
            SubscribeEvents();

            // Blocks until a successful OK, Cancel or the window's own close ends the dialog.
            twitterAuthenticationIndividualDialog.ShowDialog();
        }

        private void SetLocalInfo()
        {
            twitterAuthenticationIndividualDialog.txtPINCode.WatermarkText = XMLResourceManager.Default.GetMLString("WNV_TWITTER_PINCODE_WATERMARK");
        }

        private void SubscribeEvents()
        {
            twitterAuthenticationIndividualDialog.btnLogin.Click += new EventHandler(BtnLogin_Click);
            twitterAuthenticationIndividualDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            twitterAuthenticationIndividualDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            twitterAuthenticationIndividualDialog.txtPINCode.TextChanged += new EventHandler(TxtPINCode_TextChanged);
        }

        /// <summary>
        /// Sends a HEAD request to twitter.com with a five-second timeout and throws WebException
        /// unless the status is 200 OK; HttpWebRequest.GetResponse itself also throws for error
        /// statuses and timeouts.
        /// </summary>
        private void CheckWebsite()
        {
            HttpWebRequest httpWReq = WebRequest.Create("https://twitter.com") as HttpWebRequest;
            httpWReq.Timeout = WebTimeout;
            httpWReq.Method = "HEAD";
            HttpWebResponse httpWRes = httpWReq.GetResponse() as HttpWebResponse;
            if (httpWRes.StatusCode != HttpStatusCode.OK)
            {
                throw new WebException();
            }
            httpWRes.Close();
        }

        #endregion

        #region Event Handlers

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // oob selects the out-of-band flow, where Twitter shows a PIN instead of
                // redirecting to a callback URL. Pressing Login again replaces the session, so
                // only a PIN from the newest authorize page matches it.
                session = CoreTweet.OAuth.Authorize(ck, cs, "oob");
                // Opens the authorize URL through the shell, which shows it in the default
                // browser.
                Process.Start(session.AuthorizeUri.ToString());
            }
            catch (Exception ex)
            {
                // Failures, such as having no network, are both shown and logged, and the dialog
                // stays open for another try.
                MessageBox.Show(ex.Message, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {

            try
            {
                if (session == null)
                {
                    session = CoreTweet.OAuth.Authorize(ck, cs, "oob");
                }

                // Exchanges the session's request token and the typed PIN for access tokens; a
                // wrong or stale PIN throws, which shows the error and keeps the dialog open.
                var tokens = CoreTweet.OAuth.GetTokens(session, twitterAuthenticationIndividualDialog.txtPINCode.Text);
                // Created only after GetTokens returns, so a failed exchange leaves the field as
                // it was.
                AddedSNSAccountCDC = new SNSAccountCDC();
                AddedSNSAccountCDC.AccessToken = tokens.AccessToken;
                AddedSNSAccountCDC.AccessTokenSecret = tokens.AccessTokenSecret;
                // The screen name from the token response becomes the shown account name.
                AddedSNSAccountCDC.AccountName = tokens.ScreenName;
                AddedSNSAccountCDC.SNSType = 1; // TWITTER SNSID = 1   

                twitterAuthenticationIndividualDialog.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes a cancelled dialog report no account.
                AddedSNSAccountCDC = null;
                twitterAuthenticationIndividualDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keeps only the ASCII digits 0-9 in the PIN box and enables OK only while the box is
        /// non-empty. It unhooks itself before assigning Text, which would otherwise re-enter this
        /// handler, and rehooks afterwards.
        /// </summary>
        private void TxtPINCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                twitterAuthenticationIndividualDialog.txtPINCode.TextChanged -= new EventHandler(TxtPINCode_TextChanged);

                int selStart = twitterAuthenticationIndividualDialog.txtPINCode.SelectionStart;

                // Retrieve the text from the TextBox.
                string txtValue = twitterAuthenticationIndividualDialog.txtPINCode.Text;
                // Each character is tested alone against this pattern; for 12a4 the result is 124,
                // with one character removed.
                Regex regex = new Regex("[0-9]");
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < txtValue.Length; ++i)
                {
                    if (regex.IsMatch(txtValue[i].ToString()))
                    {
                        sb.Append(txtValue[i]);
                    }
                }
                txtValue = sb.ToString();
                // Remove the invalid characters from the text.
                int removedCount = twitterAuthenticationIndividualDialog.txtPINCode.Text.Length - txtValue.Length;

                twitterAuthenticationIndividualDialog.txtPINCode.Text = txtValue;

                // Reset the cursor position after the text was changed.
                twitterAuthenticationIndividualDialog.txtPINCode.Select(selStart - removedCount, 0);
                twitterAuthenticationIndividualDialog.txtPINCode.ScrollToCaret();

                twitterAuthenticationIndividualDialog.txtPINCode.TextChanged += new EventHandler(TxtPINCode_TextChanged);

                // Checked after filtering, so a box that held only letters leaves OK disabled.
                if (string.IsNullOrEmpty(twitterAuthenticationIndividualDialog.txtPINCode.Text))
                {
                    twitterAuthenticationIndividualDialog.btnOK.Enabled = false;
                }
                else
                {
                    twitterAuthenticationIndividualDialog.btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
    }
}
