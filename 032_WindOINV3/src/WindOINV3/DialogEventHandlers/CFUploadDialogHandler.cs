/*
 * Runs the modal dialog that chooses which data groups to upload from the operator interface's
 * external memory card and the local folder to save them in. The constructor builds the dialog
 * through the shared DialogFactory, wires the handlers and disables boxes the current operator
 * interface type does not support. It also pre-fills the path from the default file location
 * option, then blocks in ShowDialog. Browse fills the path from a folder picker. OK checks that
 * the folder exists, stores it with a trailing backslash in m_sProjectPath, and copies each box's
 * state into m_CFUploadData, forcing disabled boxes to false.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    class CFUploadDialogHandler
    {
        public CFUploadDialog CFUploadDlg;
        /// <summary>
        /// The default instance is replaced by the constructor argument, so the path and flags
        /// reach the caller's object.
        /// </summary>
        private CommunicationCDC CommCDC = new CommunicationCDC();
        public CFUploadDialogHandler(CommunicationCDC commCDC)
        {
            CommCDC = commCDC;
            // Init ends in ShowDialog, so construction blocks until the user closes the dialog.
            Init();
        }

        /// <summary>
        /// This method initializes CF Upload dialog
        /// </summary>
        private void Init()
        {
            // DialogType on the shared factory must be set right before CreateDialog; the cast
            // assumes a CFUploadDialog comes back.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.CFUploadDialog;
            CFUploadDlg = (CFUploadDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(CFUploadDlg);
            SubscribeEvents();
            LoadDialogInformation();
            CFUploadDlg.ShowDialog();                  
        }

        /// <summary>
        /// This method Load dialog information
        /// </summary>
        public void LoadDialogInformation()
        {
            DeviceCommunicationManager.Default.parentWindow = WNVScreenEntityManager.Default.MainForm;
           // Unlike the initialize handler, the type is not cached in a field; only the Enabled
           // state of the boxes carries it into btnOk_Click.
           CommCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
            // On TOP_F10 and TOP_F20, the alarm log, data log, recipe, screen hard copy and
            // operation log boxes are disabled.
            if ((CommCDC.m_eOIType == eOIType.TOP_F10) ||
                (CommCDC.m_eOIType == eOIType.TOP_F20))
            {
                CFUploadDlg.cbAlarmLog.Enabled = false;
                CFUploadDlg.cbDataLog.Enabled = false;
                CFUploadDlg.cbRecipeFiles.Enabled = false;
                CFUploadDlg.cbScreenHardCopyData.Enabled = false;
                CFUploadDlg.cbOperationLogData.Enabled = false;
            }
            // Pre-filled so that OK can succeed without browsing, provided this folder exists.
            CFUploadDlg.txtPath.Text = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
            // Picture, sound and PLC program boxes are disabled on TOP_F10, TOP_F20 and NT20S.
            if ((CommCDC.m_eOIType == eOIType.TOP_F10)   ||
                (CommCDC.m_eOIType == eOIType.TOP_F20)   ||
                (CommCDC.m_eOIType == eOIType.NT20S)   )
            {
                CFUploadDlg.cbPictureFiles.Enabled = false;
                CFUploadDlg.cbSoundData.Enabled = false;
                CFUploadDlg.cbPLCProgramData.Enabled = false;
            }
        }

        public void SubscribeEvents()
       {
            CFUploadDlg.btnBrowse.Click += new System.EventHandler(btnBrowse_Click);
            CFUploadDlg.btnOk.Click += new System.EventHandler(btnOk_Click);
            CFUploadDlg.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            CFUploadDlg.cbAlarmLog.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbDataLog.CheckedChanged += cbCommon_CheckedChanged;
            // The media file list and movie file list boxes are never disabled here, so they
            // remain selectable for every type.
            CFUploadDlg.cbMediaFileList.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbMovieFileList.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbOperationLogData.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbPictureFiles.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbPLCProgramData.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbRecipeFiles.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbScreenHardCopyData.CheckedChanged += cbCommon_CheckedChanged;
            CFUploadDlg.cbSoundData.CheckedChanged += cbCommon_CheckedChanged;
        }

        /// <summary>
        /// This method is to calss while clicking cancel button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">argument</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CFUploadDlg.Close();
        }

        private void cbCommon_CheckedChanged(object sender, EventArgs e)
        {
            // OK is enabled while any of the ten boxes is ticked, and disabled once all are
            // cleared.
            if (CFUploadDlg.cbAlarmLog.Checked
              || CFUploadDlg.cbDataLog.Checked
              || CFUploadDlg.cbMediaFileList.Checked
              || CFUploadDlg.cbMovieFileList.Checked
              || CFUploadDlg.cbOperationLogData.Checked
              || CFUploadDlg.cbPictureFiles.Checked
              || CFUploadDlg.cbPLCProgramData.Checked
              || CFUploadDlg.cbRecipeFiles.Checked
              || CFUploadDlg.cbScreenHardCopyData.Checked
              || CFUploadDlg.cbSoundData.Checked)
            {
                CFUploadDlg.btnOk.Enabled = true;
            }
            else
            {
              CFUploadDlg.btnOk.Enabled = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
            }
        }

        /// <summary>
        /// This method is to call while clicking ok button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">argument</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty path or a folder that does not exist shows an error, returns focus to the
            // path box and keeps the dialog open without writing anything to CommCDC.
            if (string.IsNullOrEmpty(CFUploadDlg.txtPath.Text) ||
                 !System.IO.Directory.Exists(CFUploadDlg.txtPath.Text))
            {
              MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SET_THE_DESTINATION_PATH_FOR_UPLOADING_50"), XMLResourceManager.Default.GetMLString("WNV_UPLOAD_DATA_FROM_EXTERNAL_MEMORY_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                CFUploadDlg.txtPath.Focus();
                return;
            }
            // Normalizes the path to end in a backslash. For example, C:\Data becomes C:\Data\,
            // while C:\Data\ (the form Browse produces) is kept as is.
            CommCDC.m_sProjectPath = (CFUploadDlg.txtPath.Text.EndsWith("\\")) ?
                     CFUploadDlg.txtPath.Text : (CFUploadDlg.txtPath.Text + "\\");
            // Each flag is true only if its box is both enabled and ticked. This keeps groups the
            // type cannot supply out of the request even if a disabled box stays checked.
            CommCDC.m_CFUploadData.m_bAlarmLogData = (CFUploadDlg.cbAlarmLog.Enabled) ?  CFUploadDlg.cbAlarmLog.Checked : false;
            CommCDC.m_CFUploadData.m_bLoggingData = (CFUploadDlg.cbDataLog.Enabled) ? CFUploadDlg.cbDataLog.Checked : false;
            CommCDC.m_CFUploadData.m_bRecipeData = (CFUploadDlg.cbRecipeFiles.Enabled) ? CFUploadDlg.cbRecipeFiles.Checked : false;
            CommCDC.m_CFUploadData.m_bScreenHardCopyData = (CFUploadDlg.cbScreenHardCopyData.Enabled) ? CFUploadDlg.cbScreenHardCopyData.Checked : false;
            CommCDC.m_CFUploadData.m_bOperationData = (CFUploadDlg.cbOperationLogData.Enabled) ? CFUploadDlg.cbOperationLogData.Checked : false;
            CommCDC.m_CFUploadData.m_bPictureData = (CFUploadDlg.cbPictureFiles.Enabled) ? CFUploadDlg.cbPictureFiles.Checked : false;
            CommCDC.m_CFUploadData.m_bPLCLadderData = (CFUploadDlg.cbPLCProgramData.Enabled) ? CFUploadDlg.cbPLCProgramData.Checked : false;
            CommCDC.m_CFUploadData.m_bSoundData = (CFUploadDlg.cbSoundData.Enabled) ? CFUploadDlg.cbSoundData.Checked : false;
            // The media file list box feeds m_bMovieList, and the movie file list box feeds
            // m_bMovieFilesData.
            CommCDC.m_CFUploadData.m_bMovieList = (CFUploadDlg.cbMediaFileList.Enabled) ? CFUploadDlg.cbMediaFileList.Checked : false;
            CommCDC.m_CFUploadData.m_bMovieFilesData = (CFUploadDlg.cbMovieFileList.Enabled) ? CFUploadDlg.cbMovieFileList.Checked : false;
            // DialogResult OK is the caller's signal that the path and flags are ready to use.
            CFUploadDlg.DialogResult = DialogResult.OK;
            CFUploadDlg.Close();
        }

       /// <summary>
       /// This method is to call while browsing for a folder
       /// </summary>
       /// <param name="sender">object</param>
       /// <param name="e">arguments</param>
      private void btnBrowse_Click(object sender, EventArgs e)
      {
        // The using block disposes the folder picker once a choice is made or cancelled;
        // cancelling leaves the existing path text unchanged.
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
          // A trailing backslash is appended here, so the normalization in btnOk_Click leaves a
          // browsed path unchanged.
          CFUploadDlg.txtPath.Text = folderBrowserDialog.SelectedPath + "\\";
        }
        }
      }
    }
}
