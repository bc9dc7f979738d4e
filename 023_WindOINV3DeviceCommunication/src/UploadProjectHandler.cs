/*
 * Shows a modal dialog for uploading a project and writes the user's choices into a shared
 * CommunicationCDC. The constructor stores the CDC and opens the dialog at once, so it returns
 * only after the dialog closes. InitDialog builds the dialog, wires its events, fills it from the
 * CDC and the options, and then sets the control states. Pressing Upload runs Validation, which
 * checks the folder, asks before overwriting an existing .pn4 file, and checks the name. Only when
 * all checks pass are the path, name and checkbox choices copied back to the CDC, and the dialog
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Common.MultiOIType;
using DevComponents.DotNetBar.Controls;


namespace WindOINV3.DeviceCommunication
{
    public class UploadProjectHandler
    {
        #region Members
        /// <summary>
        /// The initializer's instance is replaced in the constructor by the caller's CDC, and
        /// btnUpload_Click writes its results into that same object, so the caller reads them after
        /// construction.
        /// </summary>
        private CommunicationCDC CommunicationCDC = new CommunicationCDC();
        public UploadProjectDialog UploadProjectDialog;
        /// <summary>
        /// These messages are loaded once per handler and used as format strings, with the trimmed
        /// path or project name as the argument.
        /// </summary>
        private string uploadInvalidPathErrMsg = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_INVALID_PATH_ERROR_50");
        private string uploadExistingProjectPathErrMsg = XMLResourceManager.Default.GetMLString("WNV_UPLOAD_EXISTING_PROJECT_PATH_ERROR_50");
        private string uploadInvalidProjectNameErrMsg = XMLResourceManager.Default.GetMLString("WNV_INVALIDFILE_50");
        private string onlineMessageTitle = XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE");
        /// <summary>
        /// A character class of \ / : , ; * ? " &lt; &gt; |. One or more of these characters
        /// anywhere makes a project name invalid.
        /// </summary>
        private const string PROJECT_NAME_REGEX = @"[\\/:,;*?""<>|]+";

        /// <summary>
        /// When true, the dialog has no owner window, and all four extra-file checkboxes are forced
        /// checked and disabled.
        /// </summary>
        private bool isCFUpload;
        #endregion

        #region Constructor
        public UploadProjectHandler(CommunicationCDC CommCDC, bool isCFUpload = false)
        {
            this.isCFUpload = isCFUpload;
            this.CommunicationCDC = CommCDC;
            // The parent window serves both as the dialog owner and as the target for the
            // UI-thread check.
            ShowUploadDialog(DeviceCommunicationManager.Default.parentWindow);
        }
        #endregion

        #region Initializations

        /// <summary>
        /// The order matters: the dialog must exist before events are wired, and txtPath and
        /// txtProjectName must be filled before EnableDisableControls reads them to decide whether
        /// Upload is enabled.
        /// </summary>
        private void InitDialog()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.UploadProjectDialog;
            this.UploadProjectDialog = DialogFactory.Default.CreateDialog() as UploadProjectDialog;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(UploadProjectDialog);
            SubscribeEvents();
            LoadDialogInformation();
            EnableDisableControls();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Load information in the dialog
        /// </summary>
        public void LoadDialogInformation()
        {
            UploadProjectDialog.txtComment.Text = CommunicationCDC.m_sProjectComment;
            UploadProjectDialog.txtModifiedDate.Text = CommunicationCDC.m_sTimeStamp;
            // The default path comes from the options, not the CDC; the project name below does
            // come from the CDC.
            UploadProjectDialog.txtPath.Text = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
            UploadProjectDialog.txtProjectName.Text = CommunicationCDC.m_sProjectName;
            // In this mode the OI type text comes from the switch below. Each of the four listed
            // IDs maps to its display text, and any other ID leaves the box empty.
            if (GlobalFunctions.IsUploadFromFT1ATouch)
            {
                string oiTypeName = string.Empty;

                switch (CommunicationCDC.m_unOITypeID)
                {
                    case 0x32:
                        oiTypeName = "FT1A-C12RA-*";
                        break;
                    case 0x30:
                        oiTypeName = "FT1A-M12RA-*";
                        break;
                    case 0x72:
                        oiTypeName = "FT1A-C14KA-*/-C14SA-*";
                        break;
                    case 0x70:
                        oiTypeName = "FT1A-M14KA-*/-M14SA-*";
                        break;
                }
                UploadProjectDialog.txtOIType.Text = oiTypeName;
            }
            else
            {
                // Otherwise the text is looked up in the configuration database by the OI type
                // enum, taken as an int, and the type ID.
                UploadProjectDialog.txtOIType.Text = ConfigurationDataBase.Default.OItypeData.QueryOIType((int)CommunicationCDC.m_eOIType, CommunicationCDC.m_unOITypeID);
            }
            // Visibility depends only on the current OI type. Enabled and checked states are set
            // separately in EnableDisableControls.
            UploadProjectDialog.chkUploadSoundFiles.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable();
        }

        /// <summary>
        /// There are three outcomes. For a CF upload, the four checkboxes are disabled and checked.
        /// With no CF acknowledgement, or with Status 2 or 3, they are disabled and unchecked.
        /// Otherwise they are enabled and restored from the ini file.
        /// </summary>
        public void EnableDisableControls()
        {
            // isCFUpload is tested first, so a CF upload takes this branch even when the card is
            // acknowledged.
            if (isCFUpload || !CommunicationCDC.m_TargetCFInfoCDC.AckCFCard ||
                 CommunicationCDC.m_TargetCFInfoCDC.Status == 2 || CommunicationCDC.m_TargetCFInfoCDC.Status == 3)
            {
                UploadProjectDialog.chkUploadRecipeFiles.Enabled = false;
                UploadProjectDialog.chkUploadPictureFiles.Enabled = false;
                UploadProjectDialog.chkUploadSoundFiles.Enabled = false;
                UploadProjectDialog.chkUploadWebPageFiles.Enabled = false;

                if (isCFUpload)
                {
                    UploadProjectDialog.chkUploadRecipeFiles.Checked = true;
                    UploadProjectDialog.chkUploadPictureFiles.Checked = true;
                    UploadProjectDialog.chkUploadSoundFiles.Checked = true;
                    UploadProjectDialog.chkUploadWebPageFiles.Checked = true;
                }
                else
                {
                    UploadProjectDialog.chkUploadRecipeFiles.Checked = false;
                    UploadProjectDialog.chkUploadPictureFiles.Checked = false;
                    UploadProjectDialog.chkUploadSoundFiles.Checked = false;
                    UploadProjectDialog.chkUploadWebPageFiles.Checked = false;
                }
            }
            else
            {
                UploadProjectDialog.chkUploadRecipeFiles.Enabled = true;
                UploadProjectDialog.chkUploadPictureFiles.Enabled = true;
                UploadProjectDialog.chkUploadSoundFiles.Enabled = true;
                UploadProjectDialog.chkUploadWebPageFiles.Enabled = true;

                // Each checkbox is restored from its own key in the COMMUNICATIONSETTINGS section
                // of NV4PREFERENCES.INI. btnUpload_Click writes the same keys, so saved choices
                // reappear next time.
                SetCheckBox(UploadProjectDialog.chkUploadRecipeFiles, "UploadReceipeDataToCF");
                SetCheckBox(UploadProjectDialog.chkUploadPictureFiles, "UploadPictureDataToCF");
                SetCheckBox(UploadProjectDialog.chkUploadSoundFiles, "UploadSoundDataToCF");
                SetCheckBox(UploadProjectDialog.chkUploadWebPageFiles, "UPLOAD_WEB_PAGE_DATA_TO_EXMEMORY");
            }

            // Applies the same rule as the two TextChanged handlers to the initial values.
            // Whitespace-only text still enables Upload here and is rejected later by Validation,
            // which trims.
            if (string.IsNullOrEmpty(UploadProjectDialog.txtPath.Text) || string.IsNullOrEmpty(UploadProjectDialog.txtProjectName.Text))
            {
                UploadProjectDialog.btnUpload.Enabled = false;
            }
            else
            {
                UploadProjectDialog.btnUpload.Enabled = true;
            }  
        }

        /// <summary>
        /// With no multidrop and CF Status 2 or 3, the box is unchecked whatever the ini says.
        /// Otherwise the ini value decides, as below.
        /// </summary>
        private void SetCheckBox(CheckBoxX checkBox, string key)
        {
            string value = ConfigurationDataBase.Default.GetValueFromIni("COMMUNICATIONSETTINGS", key, "NV4PREFERENCES.INI");
            if (CommunicationCDC.m_eMultiDrop == e_MultiDrop.eNoMultiDrop)
            {
                if (CommunicationCDC.m_TargetCFInfoCDC.Status == 2 || CommunicationCDC.m_TargetCFInfoCDC.Status == 3)
                {
                    checkBox.Checked = false;
                    return;
                }
            }

            // A missing or blank value gives checked, and exactly "0" gives unchecked. Anything
            // else, for example "1" or " 0 " with spaces, gives checked.
            if (value == null || value.Trim() == string.Empty)
            {
                checkBox.Checked = true;
            }
            else if ("0".Equals(value))
            {
                checkBox.Checked = false;
            }
            else
            {
                checkBox.Checked = true;
            }
        }

        /// <summary>
        /// Subscribe all events in the dialog
        /// </summary>
        public void SubscribeEvents()
        {
            this.UploadProjectDialog.btnBrowse.Click += new EventHandler(btnBrowse_Click);
            this.UploadProjectDialog.btnUpload.Click += new EventHandler(btnUpload_Click);
            this.UploadProjectDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.UploadProjectDialog.txtProjectName.TextChanged += new EventHandler(txtProjectName_TextChanged);
            this.UploadProjectDialog.txtPath.TextChanged += new EventHandler(txtPath_TextChanged);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. Each failure shows its own
        /// message and moves focus to the offending box. The exception is a refused overwrite,
        /// which needs no message because the user just answered the prompt.
        /// </summary>
        private bool Validation()
        {
            bool bIsValid = true;

            string projectPath = UploadProjectDialog.txtPath.Text.Trim();

            // Directory.Exists returns false for an empty string too, so a blank path fails here.
            if (!Directory.Exists(projectPath))
            {
                bIsValid = false;
                MessageBox.Show(string.Format(uploadInvalidPathErrMsg, projectPath), onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UploadProjectDialog.txtPath.Focus();
            }
            else if (!IsProjectFileOverwriteable())
            {
                // The user chose not to overwrite, so the upload is abandoned without another
                // message.
                bIsValid = false;
            }
            else if (!IsValidProjectName())
            {
                bIsValid = false;
                MessageBox.Show(string.Format(uploadInvalidProjectNameErrMsg, UploadProjectDialog.txtProjectName.Text.Trim()), onlineMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UploadProjectDialog.txtProjectName.Focus();
            }

            return bIsValid;
        }

        /// <summary>
        /// Builds folder + separator + trimmed name + ".pn4"; for example, C:\Projects and Line1
        /// give C:\Projects\Line1.pn4. It returns true when no such file exists or the user answers
        /// Yes. This runs before the name check, so the file test can see a name that
        /// IsValidProjectName would reject.
        /// </summary>
        private bool IsProjectFileOverwriteable()
        {
            bool canOverwrite = true;
            string projectPath = UploadProjectDialog.txtPath.Text.Trim();
            string fileName = UploadProjectDialog.txtProjectName.Text.Trim() + ".pn4";
            char fileSeparator = Path.DirectorySeparatorChar;

            if (File.Exists(string.Concat(projectPath, fileSeparator, fileName)))
            {
                string uploadExistingProjectPathErr = string.Format(uploadExistingProjectPathErrMsg, UploadProjectDialog.txtProjectName.Text.Trim());

                if (DialogResult.No == MessageBox.Show(uploadExistingProjectPathErr, onlineMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    canOverwrite = false;
                }
            }

            return canOverwrite;
        }
        /// <summary>
        /// A name is rejected if it is empty after trimming or contains any listed character.
        /// Otherwise its byte count from Helper.GetByteCount must be at most 50, so a 51-byte name
        /// fails.
        /// </summary>
        private bool IsValidProjectName()
        {
            string projectName = UploadProjectDialog.txtProjectName.Text.Trim();
            Regex invalidStringRegex = new Regex(PROJECT_NAME_REGEX, RegexOptions.CultureInvariant);
            if (projectName.Length == 0 || invalidStringRegex.IsMatch(projectName))
            {
                return false;
            }
            int projectNameSize = Helper.GetByteCount(projectName, null);
            return projectNameSize <= 50;

        }
        #endregion

        #region Delegates

        /// <summary>
        /// Lets ShowUploadDialog pass itself to Control.Invoke so it can run again on the owner's
        /// UI thread.
        /// </summary>
        private delegate void ShowDialog(Form dialog);

        /// <summary>
        /// For a CF upload, the dialog is built and shown modally on the calling thread with no
        /// owner and no exception handling. Otherwise, a call from another thread is marshalled to
        /// the owner's thread, where the re-entered call takes the else branch. Exceptions on this
        /// path are logged and not rethrown, so the constructor returns with the CDC unchanged.
        /// </summary>
        private void ShowUploadDialog(Form dialog)
        {
            if(isCFUpload)
            {
                InitDialog();
                this.UploadProjectDialog.ShowDialog();
            }
            else
            {
                try
                {
                    if (dialog.InvokeRequired)
                    {
                        ShowDialog sh = new ShowDialog(ShowUploadDialog);
                        // Invoke is synchronous, so this thread waits until the re-entered call
                        // returns, which is after the modal dialog closes.
                        dialog.Invoke(sh, new object[] { dialog });
                    }
                    else
                    {
                        InitDialog();
                        this.UploadProjectDialog.ShowDialog(dialog);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Closes without touching the CDC or setting DialogResult to OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.UploadProjectDialog.Close();
        }

        /// <summary>
        /// Both path fields get the same trimmed folder. Each checkbox is mapped to E_CHECKED or
        /// E_UNCHECKED, and m_byOption is set to 5 before the dialog closes.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (Validation())
            {
                this.CommunicationCDC.m_sOriginalProjectPath = UploadProjectDialog.txtPath.Text.Trim();
                this.CommunicationCDC.m_sProjectPath = UploadProjectDialog.txtPath.Text.Trim();
                this.CommunicationCDC.m_sProjectName = UploadProjectDialog.txtProjectName.Text.Trim();
                this.CommunicationCDC.UploadCFPictureData = UploadProjectDialog.chkUploadPictureFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                this.CommunicationCDC.UploadCFRecipeData = UploadProjectDialog.chkUploadRecipeFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                this.CommunicationCDC.UploadCFSoundData = UploadProjectDialog.chkUploadSoundFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                this.CommunicationCDC.UploadWebPageDataFromExternalMemory = UploadProjectDialog.chkUploadWebPageFiles.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                this.CommunicationCDC.m_byOption = 5;
                // The recipe checkbox is enabled only in EnableDisableControls' else branch, where
                // all four are enabled together. So the choices are saved to the ini file only
                // when the user could actually set them, and the forced values of the other cases
                // never replace stored preferences.
                if (UploadProjectDialog.chkUploadRecipeFiles.Enabled)
                {
                    Dictionary<string, string> valueChanged = new Dictionary<string, string>();
                    valueChanged.Add("UploadReceipeDataToCF", UploadProjectDialog.chkUploadRecipeFiles.Checked ? "1" : "0");
                    valueChanged.Add("UploadPictureDataToCF", UploadProjectDialog.chkUploadPictureFiles.Checked ? "1" : "0");
                    valueChanged.Add("UploadSoundDataToCF", UploadProjectDialog.chkUploadSoundFiles.Checked ? "1" : "0");
                    valueChanged.Add("UPLOAD_WEB_PAGE_DATA_TO_EXMEMORY", UploadProjectDialog.chkUploadWebPageFiles.Checked ? "1" : "0");
                    ConfigurationDataBase.Default.SetUploadInfo(valueChanged);
                }

                // Marks the dialog as accepted, which Cancel never does.
                UploadProjectDialog.DialogResult = DialogResult.OK;
                UploadProjectDialog.Close();
            }
        }

        /// <summary>
        /// A chosen folder replaces the path text, which raises txtPath_TextChanged and
        /// re-evaluates Upload. Cancelling the browser leaves the path as it was.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    UploadProjectDialog.txtPath.Text = folder.SelectedPath;                
                }
            }
        }

        /// <summary>
        /// Upload stays enabled only while both boxes are non-empty. Whitespace counts as non-empty
        /// here and is caught later by Validation.
        /// </summary>
        void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(UploadProjectDialog.txtProjectName.Text) || string.IsNullOrEmpty(UploadProjectDialog.txtPath.Text))
            {
                UploadProjectDialog.btnUpload.Enabled = false;
            }
            else
            {
                UploadProjectDialog.btnUpload.Enabled = true;
            }
        }

        /// <summary>
        /// The same rule is repeated for the path box, since editing either box can change the
        /// outcome.
        /// </summary>
        void txtPath_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(UploadProjectDialog.txtProjectName.Text) || string.IsNullOrEmpty(UploadProjectDialog.txtPath.Text))
            {
                UploadProjectDialog.btnUpload.Enabled = false;
            }
            else
            {
                UploadProjectDialog.btnUpload.Enabled = true;
            }
        } 
        #endregion

    }
}
