/*
 * Opens the upload password dialog through its handler and answers it from a timer, as a user
 * typing the matching password would.
 */
using System.Windows.Forms;
using WINDLDR.DialogEventHandlers;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class UploadPasswordDialogTests
    {
        [Fact]
        public void UploadPasswordDialog_OpenedByItsHandler_ClosesWithOkForTheUsersPassword()
        {
            // The asserts read a result right after the handler is built, so the dialog must be
            // shown modally inside its constructor; this timer, ticking on the same message loop,
            // types the password and clicks OK, stopping itself at the first visible dialog so it
            // acts once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as EnterPasswordDialogForUploadProject;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.txtPassword.Text = "pw";
                        dialog.btnOK.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            var handler = new EnterPasswordDialogForUploadProjectDlgHandler(new UserPasswordCDC { UserName = "Op", UserPassword = "pw" });

            Assert.Equal(DialogResult.OK, handler.enterPasswordDialog.DialogResult);
            // The user name from the password record is the combo box's selection.
            Assert.Equal("Op", handler.enterPasswordDialog.cmbUserName.SelectedItem);
        }
    }
}
