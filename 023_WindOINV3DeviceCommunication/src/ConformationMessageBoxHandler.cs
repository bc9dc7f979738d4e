/*
 * Building a handler shows a modal confirmation dialog at once. Init creates the dialog through
 * DialogFactory, localizes it, sets the title, wires the buttons, loads the message and button
 * states from the ConfirmationCDC, and shows it over the parent window. Each button writes its own
 * code into that CDC's m_MessageResult and closes the dialog. Because the show blocks until the
 * dialog closes, the caller reads the answer from the same CDC object it passed in once the
 * constructor returns.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.Common.Enums;
using WindOINV3.DialogManager;
using WindOINV3.Common.CDC;

namespace WindOINV3.DeviceCommunication
{
    class ConformationMessageBoxHandler
    {
        private ConformationMessageBox ConfirmationMessageBox;
        /// <summary>
        /// The instance created here is replaced by the constructor's argument, so results go to
        /// the caller's object.
        /// </summary>
        ConfirmationCDC ConfirmationCDC = new ConfirmationCDC();

        public ConformationMessageBoxHandler(ConfirmationCDC ConfirmCDC)
        {
            ConfirmationCDC = ConfirmCDC;
            Init();
        }
        private void Init()
        { 
            // DialogType on the shared factory is set right before CreateDialog, since the factory
            // builds the kind of dialog last set.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ConformationMessageBox;
            object diaObject = DialogFactory.Default.CreateDialog();
            ConfirmationMessageBox = (ConformationMessageBox)diaObject;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ConfirmationMessageBox);
            ConfirmationMessageBox.Text = ConfirmationCDC.m_strTitle;
            SubscribeEvents();
            LoadDialogInformation();
            // Showing comes last, so handlers and content are in place before the modal loop
            // starts.
            ShowConformationDialog(DeviceCommunicationManager.Default.parentWindow);   
        }

        public void LoadDialogInformation()
        {
            // Yes and No are always enabled; only Yes to All and Cancel can be disabled through
            // the CDC flags.
            ConfirmationMessageBox.btnYes.Enabled = true;
            ConfirmationMessageBox.btnYesToAll.Enabled = !ConfirmationCDC.m_bDisableYesAllButton;
            ConfirmationMessageBox.btnCancel.Enabled = !ConfirmationCDC.m_bDisableCancelButton;
            ConfirmationMessageBox.btnNo.Enabled = true;
            ConfirmationMessageBox.lblMessage.Text = ConfirmationCDC.m_strMessage;
        }
        public void SubscribeEvents()
        {
            ConfirmationMessageBox.btnYes.Click += btnYes_Click;
            ConfirmationMessageBox.btnYesToAll.Click += btnYesToAll_Click;
            ConfirmationMessageBox.btnNo.Click += btnNo_Click;
            ConfirmationMessageBox.btnCancel.Click += btnCancel_Click;
        }        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Each button stores a distinct code (2, 7, 8, 6) that the caller uses to tell the
            // choices apart.
            ConfirmationCDC.m_MessageResult = 2;
            ConfirmationMessageBox.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            ConfirmationCDC.m_MessageResult = 7;
            ConfirmationMessageBox.Close();
        }

        private void btnYesToAll_Click(object sender, EventArgs e)
        {
            ConfirmationCDC.m_MessageResult = 8;
            ConfirmationMessageBox.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            ConfirmationCDC.m_MessageResult = 6;
            ConfirmationMessageBox.Close();
        }   
        private delegate void ShowDialog(Form dialog);

        /// <summary>
        /// When called off the parent window's thread, the method re-invokes itself on that thread
        /// with Invoke, which blocks until it finishes. The dialog is disposed after it closes, so
        /// a handler shows it only once.
        /// </summary>
        private void ShowConformationDialog(Form dialog)
        {
            if (dialog.InvokeRequired)
            {
                ShowDialog eh = new ShowDialog(ShowConformationDialog);
                dialog.Invoke(eh,
                    new object[] { dialog });
            }
            else
            {
                ConfirmationMessageBox.ShowDialog(dialog); 
                ConfirmationMessageBox.Dispose();
            }
        }
    }
}
