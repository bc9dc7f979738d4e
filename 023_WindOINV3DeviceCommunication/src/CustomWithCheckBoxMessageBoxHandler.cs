/*
 * Constructing the handler builds a CustomWithCheckBoxMessageBox, localizes it, wires its Yes and
 * No buttons, sets a localized title and shows it modally. The answer is left in the public
 * MessageBox field's DialogResult once the constructor returns.
 */
using System;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.Common.CDC;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.DeviceCommunication
{
    class CustomWithCheckBoxMessageBoxHandler
    {
        public CustomWithCheckBoxMessageBox MessageBox; 

       public CustomWithCheckBoxMessageBoxHandler()
        { 
            MessageBox = new CustomWithCheckBoxMessageBox();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(MessageBox);
            SubscribeEvents(); 
            MessageBox.Text = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"); 
            // ShowDialog is called without an owner and returns only after a button or the window
            // closes the form.
            MessageBox.ShowDialog();
        }
       
        private void SubscribeEvents()
        {
            MessageBox.btnYes.Click += btnYes_Click;
            MessageBox.btnNo.Click += btnNo_Click;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the caller sees Yes or No rather than the
            // result of a plain close.
            MessageBox.DialogResult = DialogResult.Yes;
            MessageBox.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            MessageBox.DialogResult = DialogResult.No;
            MessageBox.Close();
        }
    }
}
