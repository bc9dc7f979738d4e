/*
 * Shows a modal exclamation box with the given title and localized strings. The constructor
 * returns only after the box closes. The box's DialogResult then reports the check box state: OK
 * when it was checked and No when it was not.
 */
using WindOINV3.Common.Factory;
using System;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogManager;
using WindOINV4.CommonDialog;

namespace WindOINV3.DialogEventHandlers
{
    internal class ExclamationMessageBoxHandler
    {
        public ExclamationMessageBox ExclamationMessageBox;
        public ExclamationMessageBoxHandler(string title)
        {
            ExclamationMessageBox = new ExclamationMessageBox();
            ExclamationMessageBox.Text = title;

            MultiLanguage.Default.UpdateStrings(ExclamationMessageBox);

            SubscribeEvents();
            ExclamationMessageBox.ShowDialog();
        }

        private void SubscribeEvents()
        {
            ExclamationMessageBox.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A checked box maps to OK and an unchecked box to No, so callers read the check box
            // state from DialogResult.
            ExclamationMessageBox.DialogResult = ExclamationMessageBox.chkShowAgain.Checked ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.No;
            ExclamationMessageBox.Close();
        }
    }
}
