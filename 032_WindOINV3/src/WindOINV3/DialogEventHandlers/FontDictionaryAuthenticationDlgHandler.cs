/*
 * Shows a modal dialog that asks for a numeric license code for the font dictionary and records
 * whether it was accepted. The constructor builds the dialog through the shared dialog factory,
 * localizes it, wires the button and text events and then blocks in ShowDialog. The text box
 * strips every non-digit as the user types and enables OK only when digits remain. OK compares the
 * text with a fixed code and, on a match, writes that code to the public preferences INI file and
 * closes with CheckResult set to OK; otherwise it shows an error and keeps the dialog open.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public class FontDictionaryAuthenticationDlgHandler
    {
        private const string TALVINIA_HOME_PAGE = @"https://license-portal.example/plugin-registration/";
        private FontDictionaryAuthenicationDialog fontDictionaryAuthenticationDialog;
        /// <summary>
        /// Stays Cancel unless OK accepts the code, so the Cancel button and closing the window
        /// both report Cancel.
        /// </summary>
        public DialogResult CheckResult = System.Windows.Forms.DialogResult.Cancel;
        /// <summary>
        /// The constructor returns only after the modal dialog closes, so callers read CheckResult
        /// right after construction.
        /// </summary>
        public FontDictionaryAuthenticationDlgHandler()
        {
            this.Init();
        }

        private void Init()
        {
            // CreateDialog takes no argument, so the type is set on the shared factory first; the
            // cast expects that dialog type back.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.FontDictionaryAuthenicationDialog;
            this.fontDictionaryAuthenticationDialog = (FontDictionaryAuthenicationDialog)DialogFactory.Default.CreateDialog();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.fontDictionaryAuthenticationDialog);
            this.SetLocalInfo();
            this.SubscribeEvents();
            // Runs last so localized text and all handlers are in place before the modal loop
            // starts.
            this.fontDictionaryAuthenticationDialog.ShowDialog();
        }

        private void SetLocalInfo()
        {
            this.fontDictionaryAuthenticationDialog.txtLicense.WatermarkText = XMLResourceManager.Default.GetMLString("WNV_FONT_DICTONARY_ACCOUNT_TEXT");
        }

        private void SubscribeEvents()
        {
            this.fontDictionaryAuthenticationDialog.btnWebSite.Click += new System.EventHandler(this.BtnWebSite_Click);
            this.fontDictionaryAuthenticationDialog.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.fontDictionaryAuthenticationDialog.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.fontDictionaryAuthenticationDialog.txtLicense.TextChanged += new System.EventHandler(this.TxtLicense_TextChanged);
        }
        /// <summary>
        /// Compares with one fixed digit string; case-insensitivity has no effect because the text
        /// box only ever holds digits, and null or empty input gives false.
        /// </summary>
        private bool isVaidLicense(string license)
        {
            bool isVaid = false;
            if (string.Equals(license, "5521", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                isVaid = true;
            }
            return isVaid;
        }

        private void BtnWebSite_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the registration page with the system's default handler for the address;
                // failures are only logged.
                Process.Start(TALVINIA_HOME_PAGE);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Shows the error box when the text is not the expected code.
                if(this.isVaidLicense(this.fontDictionaryAuthenticationDialog.txtLicense.Text)== true)
                {
                    // save profile
                    ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES_PUBLIC.INI", "FONT", "AuthenticationOfKanjiDictionary", "5521");
                    // Comes after the value is set for the same file name, so the saved profile
                    // includes the new entry.
                    ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES_PUBLIC.INI");
                    this.CheckResult = DialogResult.OK;
                    // CheckResult is set before Close so it is already OK when ShowDialog returns
                    // in Init.
                    this.fontDictionaryAuthenticationDialog.Close();
                }
                else
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FONT_DICTONARY_LICENSE_ERROR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus and select-all let the user type a new code straight over the rejected
                    // one.
                    this.fontDictionaryAuthenticationDialog.txtLicense.Focus();
                    this.fontDictionaryAuthenticationDialog.txtLicense.SelectAll();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.fontDictionaryAuthenticationDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtLicense_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Unsubscribe event to avoid infinite loop.
                this.fontDictionaryAuthenticationDialog.txtLicense.TextChanged -= new System.EventHandler(this.TxtLicense_TextChanged);

                // Worked example: text "12a3" with the caret at 3 keeps "123", one character is
                // removed, so the caret moves to 3 - 1 = 2.
                int indexBefore = this.fontDictionaryAuthenticationDialog.txtLicense.SelectionStart;//Save start position of Selection
                string comment = this.fontDictionaryAuthenticationDialog.txtLicense.Text;
                Regex regex = new Regex("[0-9]");
                System.Text.StringBuilder newComment = new System.Text.StringBuilder();

                //Allow Number Character
                for (int i = 0; i < comment.Length; i++)
                {
                    // Tests one character at a time; anything outside 0-9, such as letters, spaces
                    // or punctuation, is dropped.
                    if (regex.IsMatch(comment[i].ToString()))
                    {
                        newComment.Append(comment[i]);
                    }
                }

                comment = newComment.ToString(); // Final string value

                int deltaSupplier;
                // Counts removed characters, used to pull the caret back by that many places.
                deltaSupplier = this.fontDictionaryAuthenticationDialog.txtLicense.Text.Length - comment.Length; // Total invalid character be deleted

                // Setting Text here would raise TextChanged again, which is why the handler was
                // detached above and is reattached only afterwards.
                this.fontDictionaryAuthenticationDialog.txtLicense.Text = comment; // fill valid value
                this.fontDictionaryAuthenticationDialog.txtLicense.Select(indexBefore - deltaSupplier, 0); // Reset Start Position of Selection.

                this.fontDictionaryAuthenticationDialog.txtLicense.ScrollToCaret(); // Move the surface to current postion.

                // Subscribe again event after do the text change.
                this.fontDictionaryAuthenticationDialog.txtLicense.TextChanged += new System.EventHandler(this.TxtLicense_TextChanged);

                // OK stays disabled while the box is empty, so an empty entry can never be
                // submitted.
                this.fontDictionaryAuthenticationDialog.btnOK.Enabled = !string.IsNullOrEmpty(this.fontDictionaryAuthenticationDialog.txtLicense.Text);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
