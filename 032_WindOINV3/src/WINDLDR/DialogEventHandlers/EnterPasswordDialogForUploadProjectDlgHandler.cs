/*
 * Shows a modal password prompt before a project upload and checks the typed password against the
 * one held in the given UserPasswordCDC. The constructor builds the dialog through the shared
 * DialogFactory, fills its user-name box with the single stored name, wires the OK and Cancel
 * buttons, and blocks in ShowDialog. It returns only after the user enters a matching password or
 * cancels, and the outcome is left in enterPasswordDialog.DialogResult.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WINDLDR.DialogEventHandlers
{
    public class EnterPasswordDialogForUploadProjectDlgHandler
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public EnterPasswordDialogForUploadProjectDlgHandler(UserPasswordCDC objUserPasswordCDC)
        {
            this.userPasswordCDC = objUserPasswordCDC;
            // Init shows the dialog modally, so the constructor does not return until the dialog
            // is closed; userPasswordCDC must be set first, and a null argument makes Init throw
            // when it reads UserName.
            this.Init();
        }
        #endregion

        #region Fields
        public EnterPasswordDialogForUploadProject enterPasswordDialog;
        /// <summary>
        /// The initializer runs before the constructor body, so this instance is always replaced by
        /// the constructor argument.
        /// </summary>
        private UserPasswordCDC userPasswordCDC = new UserPasswordCDC();
        #endregion
        #region Private Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            ((DialogFactory)DialogFactory.Default).DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.EnterPasswordDialogForUploadProject;
            // CreateDialog takes no argument, so the DialogType set just above on the shared
            // factory is what selects this dialog kind.
            enterPasswordDialog = DialogFactory.Default.CreateDialog() as EnterPasswordDialogForUploadProject;

            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(enterPasswordDialog);

            enterPasswordDialog.cmbUserName.Items.Add(userPasswordCDC.UserName);
            // The box holds exactly one entry, so index 0 selects the stored user name.
            enterPasswordDialog.cmbUserName.SelectedIndex = 0;
            // Handlers are attached before ShowDialog because ShowDialog blocks until the form
            // closes.
            this.SubscribeEvents();
            enterPasswordDialog.ShowDialog();
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        public void SubscribeEvents()
        {
            enterPasswordDialog.btnOK.Click += new EventHandler(this.btnOK_Click);
            enterPasswordDialog.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no explicit Close is needed here.
            enterPasswordDialog.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Btns the OK_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // string.Equals does an ordinal, case-sensitive comparison; on a mismatch only a
            // message is shown and the dialog stays open so the user can try again.
            if (!enterPasswordDialog.txtPassword.Text.Equals(userPasswordCDC.UserPassword))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ERROR_INCORRECT_USER_NAME_OR_PASSWORD_50"),
                    enterPasswordDialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                enterPasswordDialog.DialogResult = DialogResult.OK;
                enterPasswordDialog.Close();
            }
        }
        #endregion
    }
}
