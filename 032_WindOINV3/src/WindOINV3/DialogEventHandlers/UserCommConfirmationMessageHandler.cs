/*
 * Shows a modal notice that a protocol file name already exists. The constructor stores the given
 * path and immediately builds the dialog. It fills the label from three localized strings, puts
 * the file's base name between the first two and a line break before the third, and blocks in
 * ShowDialog until the dialog closes. The dialog stays reachable through the public property, so
 * the caller can inspect it after the constructor returns.
 */
using System;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using System.IO;

namespace WindOINV3.DialogEventHandlers
{
    public class UserCommConfirmationMessageHandler
    {
        #region Private Member Variables

        private UserCommConfirmationMessageDialog mUserCommConfirmationMessageDialog;

        public UserCommConfirmationMessageDialog UserCommConfirmationMessageDialog
        {
            get { return mUserCommConfirmationMessageDialog; }
            set { mUserCommConfirmationMessageDialog = value; }
        }

        private string strProtocolName = string.Empty;
        #endregion

        #region Constructor
        public UserCommConfirmationMessageHandler(string a_ProtocolName)
        {
            strProtocolName = a_ProtocolName;
            OnInitDialog();
        }
        #endregion

        #region Methods
        private void OnInitDialog()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.UserCommConfirmationMessageDialog;
            UserCommConfirmationMessageDialog = (UserCommConfirmationMessageDialog)DialogFactory.Default.CreateDialog();

            // GetFileName drops the folders and element 0 keeps the text before the first dot, so
            // C:\p\a.b.txt yields a. Split always returns at least one element, so a name without
            // a dot is used whole.
            var strFileName = Path.GetFileName(strProtocolName).Split('.');

            string messageText = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST1_50") +
                                strFileName[0] +
                                XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST2_50") +
                                Environment.NewLine +
                                XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST3_50");

            UserCommConfirmationMessageDialog.lblMessage.Text = messageText;
            MultiLanguage.Default.UpdateStrings(UserCommConfirmationMessageDialog);
            UserCommConfirmationMessageDialog.ShowDialog();
        }

        #endregion

    }
}
