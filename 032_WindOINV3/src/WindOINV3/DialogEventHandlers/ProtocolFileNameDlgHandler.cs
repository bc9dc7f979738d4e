/*
 * Shows a modal dialog for naming a protocol file, pre-filled with the protocol object's current
 * name, and writes the chosen name and path back to that object when OK is clicked. The OK handler
 * rejects empty names and names with forbidden characters, then builds a path in the parent folder
 * of the user directory (or of the current protocol file path) using the configured extension. If
 * that file already exists, a confirmation dialog decides the outcome. The constructor does all of
 * this itself and returns only after the dialog closes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;


namespace WindOINV3.DialogEventHandlers
{
    public class ProtocolFileNameDlgHandler
    {
        /// <summary>
        /// Source of the initial name and target of the OK results; it stays null when the
        /// constructor is given null, and then no dialog is shown.
        /// </summary>
        private ProtocolCDC mpProtocolCDC = null;
        #region "Properties"

        private ProtocolFileNameDialog mProtocolFileNameDialog = null;
        public ProtocolFileNameDialog ProtocolFileNameDialog
        {
            get
            { return mProtocolFileNameDialog; }
            set
            { mProtocolFileNameDialog = value; }
        }

        #endregion

        public ProtocolFileNameDlgHandler(ProtocolCDC objProtocolCDC)
        {
            if (objProtocolCDC != null)
            {
                this.mpProtocolCDC = objProtocolCDC;
                // Blocks until the dialog is closed, because OnInitDialog ends with ShowDialog.
                OnInitDialog();               
            }
        }
        /// <summary>
        /// Initializes the protocol file name dialog.
        /// </summary>
        private void OnInitDialog()
        {
            // The factory's dialog type is set before CreateDialog is called, and the result is
            // cast to ProtocolFileNameDialog.
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.ProtocolFileNameDialog;
            ProtocolFileNameDialog = (ProtocolFileNameDialog)Common.Factory.DialogFactory.Default.CreateDialog();
              ProtocolFileNameDialog.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_SETTING_50");

            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ProtocolFileNameDialog);

            // The OK handler must be attached before ShowDialog, since ShowDialog does not return
            // until the dialog closes.
            SubscribeEvents();
            this.ProtocolFileNameDialog.txtProtocolFileName.Text = this.mpProtocolCDC.ProtocolName;
            ProtocolFileNameDialog.ShowDialog();
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProtocolFileNameDialog.btnOk.Click += new EventHandler(btnOk_Click);
        }

         
        private void btnOk_Click(object sender, EventArgs e)
        {
            string userDir, userDirName = string.Empty,userDirPath = string.Empty;

            // The user directory name is used when set; otherwise the current protocol file path
            // below takes its place.
            userDirName = WNVManager.Default.ProtocolManager.USRDirName;

            if (string.IsNullOrEmpty(this.ProtocolFileNameDialog.txtProtocolFileName.Text))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_NAME_EMPTY_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ProtocolFileNameDialog.txtProtocolFileName.Focus();
                return;
            }

            // Rejects a name containing any of / , * ; ? : \ " < > | so that it can be used as a
            // file name.
            if (Regex.IsMatch(this.ProtocolFileNameDialog.txtProtocolFileName.Text, "[/,*;?:\\\\\"<>|]+"))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_INVALID_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ProtocolFileNameDialog.txtProtocolFileName.Focus();
                return;
            }

            // With no existing protocol file path, nothing is written back and the dialog simply
            // closes.
            if (!String.IsNullOrEmpty(this.mpProtocolCDC.ProtocolFilePath))
            {
                if (string.IsNullOrEmpty(userDirName))
                {
                    userDirName = this.mpProtocolCDC.ProtocolFilePath;
                }
                // Only the parent folder is kept: for a user directory C:\A\USR and the name P,
                // the target becomes C:\A\P plus the extension.
                DirectoryInfo dir = new DirectoryInfo(userDirName);
                userDirPath = dir.Parent.FullName;
                if (!System.IO.Directory.Exists(userDirPath))
                {
                    System.IO.Directory.CreateDirectory(userDirPath);
                }
              string fileExtension=  ConfigurationDataBase.Default.ProjectData.QueryUserProtocolDataFileExtn();
                // With no configured extension, the name and path stay unchanged, but the dialog
                // still closes.
                if (!String.IsNullOrEmpty(fileExtension))
                {
                    userDir = dir.Parent.FullName + Path.DirectorySeparatorChar + ProtocolFileNameDialog.txtProtocolFileName.Text + "." + fileExtension;
                    if (!System.IO.File.Exists(userDir))
                    {
                       
                            this.mpProtocolCDC.ProtocolFilePath = userDir;
                            this.mpProtocolCDC.ProtocolName = ProtocolFileNameDialog.txtProtocolFileName.Text;
                    }
                    else
                    {
                        // The result of the confirmation dialog is read straight after this
                        // handler is created.
                        UserCommConfirmationMessageHandler objUserCommConfirmationMessageHandler = new UserCommConfirmationMessageHandler(userDir);
                        if (objUserCommConfirmationMessageHandler.UserCommConfirmationMessageDialog.DialogResult == DialogResult.Yes)
                        {
                            this.mpProtocolCDC.ProtocolFilePath = userDir;
                             this.mpProtocolCDC.ProtocolName = ProtocolFileNameDialog.txtProtocolFileName.Text;
                        }
                        else if (objUserCommConfirmationMessageHandler.UserCommConfirmationMessageDialog.DialogResult == DialogResult.No)
                        {
                            // On No, the typed name is kept but the path is not. Both dialogs are
                            // hidden, Status is reset, and a new handler reopens the naming dialog
                            // on the same object. That call blocks until the user finishes there.
                            this.mpProtocolCDC.ProtocolName = ProtocolFileNameDialog.txtProtocolFileName.Text;
                            ProtocolFileNameDialog.Hide();
                            objUserCommConfirmationMessageHandler.UserCommConfirmationMessageDialog.Hide();
                            ProtocolCDC _CDC = this.mpProtocolCDC;
                            _CDC.Status = 0UL;
                            new ProtocolFileNameDlgHandler(_CDC);
                            this.ProtocolFileNameDialog.txtProtocolFileName.Focus();
                        }
                        else if (objUserCommConfirmationMessageHandler.UserCommConfirmationMessageDialog.DialogResult == DialogResult.Cancel)
                        {
                            // On Cancel, only Status is reset to zero, and the name and path stay
                            // as they were.
                            ProtocolCDC _CDC = this.mpProtocolCDC;
                            _CDC.Status = 0UL;
                        }
                    }                   
                }
            }
            // Reached on every path that does not return early, including after a nested handler
            // from the No branch has finished.
            this.ProtocolFileNameDialog.Close();
            this.ProtocolFileNameDialog.DialogResult = DialogResult.OK;
        }
    }
}
