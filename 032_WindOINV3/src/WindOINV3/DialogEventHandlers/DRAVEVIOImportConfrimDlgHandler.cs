/*
 * Shows a modal Yes / Yes to All / No / Cancel box during a CSV import when an app ID is
 * duplicated, and records which button was pressed. The constructor stores the row and data values
 * and runs Init, which creates the box through the factory, applies language strings, attaches the
 * button handlers and sets the title and message. It then blocks in ShowDialog and disposes the
 * box once it closes. Each button handler stores its choice in the public DialogResult field
 * before closing, so callers read the answer right after construction.
 */
using System;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindOINV3.PictureManager.Handlers;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogEventHandlers
{
    public class DRAVEVIOImportConfrimDlgHandler
    {
        ConformationMessageBox dravevioImportConfirdlg;
        private string oldData;
        private string newData;
        private string oldRowNo;
        private string newRowNo;
        /// <summary>
        /// Stays None when the box is closed by any means other than the four buttons, for example
        /// the window's close button.
        /// </summary>
        public ConfirmationDialogBoxResult DialogResult;
        
        public DRAVEVIOImportConfrimDlgHandler( string oldData, string newData, string oldRowNo, string newRowNo)
        {
            this.oldData = oldData;
            this.newData = newData;
            this.oldRowNo = oldRowNo;
            this.newRowNo = newRowNo;
            Init();
        }

        private void Init()
        {
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.ConformationMessageBox;
            this.dravevioImportConfirdlg = (ConformationMessageBox)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(this.dravevioImportConfirdlg);
            DialogResult = ConfirmationDialogBoxResult.None;
            // Handlers must be attached before ShowDialog, because that call blocks until the box
            // closes.
            SubscribEnvet();
            // The same localized title goes into both Tag and Text.
            dravevioImportConfirdlg.Tag = String.Format(XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"));
            dravevioImportConfirdlg.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"));
            // The message's format placeholders are filled in order with the old row number, the
            // old data and the new data.
            dravevioImportConfirdlg.lblMessage.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_APP_ID_DUPLICATED_CSV_ERR_MSG_50"), 
                oldRowNo, oldData, newData);
            dravevioImportConfirdlg.ShowDialog();
            // Disposal runs only after ShowDialog returns, that is, after a handler or the user
            // has closed the box.
            dravevioImportConfirdlg.Dispose();
        }

        private void SubscribEnvet()
        {
            dravevioImportConfirdlg.btnYesToAll.Click += BtnYesToAll_Click;
            dravevioImportConfirdlg.btnYes.Click += BtnYes_Click;
            dravevioImportConfirdlg.btnNo.Click += BtnNo_Click;
            dravevioImportConfirdlg.btnCancel.Click += BtnCancel_Click;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is set before Close, so it is already recorded when ShowDialog
                // returns in Init.
                DialogResult = ConfirmationDialogBoxResult.Cancel;
                this.dravevioImportConfirdlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnNo_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = ConfirmationDialogBoxResult.No;
                this.dravevioImportConfirdlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = ConfirmationDialogBoxResult.Yes;
                this.dravevioImportConfirdlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnYesToAll_Click(object sender, EventArgs e)
        {
            try
            {
                // YesToAll lets the caller treat later duplicates the same way without asking
                // again; this handler only records the choice.
                DialogResult = ConfirmationDialogBoxResult.YesToAll;
                this.dravevioImportConfirdlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
