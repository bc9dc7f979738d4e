/*
 * Runs the NV3-specific steps of a project version-up and shows each step's outcome in the
 * progress dialog. InitVersionUpForNV0300OnlyForOpenNV3Project loads project names and the old
 * temporary folder into the shared serialization manager and reads the OI type.
 * ConverterFilesForNV0300OnlyForOpenNV3Project then builds a fresh working folder, converts the
 * data files in a fixed sequence and copies the results back. Each step's result goes through
 * UpdateProgressList into a dictionary of statuses and then onto the list view and progress bar.
 * The UI methods re-run themselves on the dialog's thread through Invoke when called from another
 * thread.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using WindOINV4.VersionUpBase.Core;
    using WindOINV4.SerializationNV3Ver578.Core;
    using WindOINV3.ProjectDB;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Enums;
    using WindLDR.Serialization;
    internal partial class VersionUpProcessDialogHandlers
    {
        #region DataMembers
        /// <summary>
        /// The delegate to set the progress bar.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <param name="status">The status.</param>
        private delegate void SetProgressBar(string process, string status);

        /// <summary>
        /// the delegate to set the control state.
        /// </summary>
        private delegate void SetControlState();

        /// <summary>
        /// The delegate  to close the dialog.
        /// </summary>
        private delegate void CloseDialog();

        /// <summary>
        /// The delegate to close TCE.
        /// </summary>
        private delegate void CloseTCE();

        /// <summary>
        /// The delegate to oepn a messgeb box.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        private delegate void OpenMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        #endregion

        #region  NV0300 specific methods
        /// <summary>
        /// For opening NV3 project.
        /// </summary> 
        private void InitVersionUpForNV0300OnlyForOpenNV3Project()
        {
            string projName = WNVManager.Default.VersionUpProjectName;
            // TemporaryFolderPath is pointed at the old project folder here, but the converter
            // method replaces it with a new working folder; OldProjectTemporaryPath keeps the old
            // folder and later serves as the copy-back destination.
            SerializationManagerNV3ToNV4Specified.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            SerializationManagerNV3ToNV4Specified.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            SerializationManagerNV3ToNV4Specified.Default.ReadProjectOITypeFromT2F(projName);

            // The installation type is copied into the project settings object so later steps read
            // the value from the configuration database.
            WNVManager.Default.projectSettingCDC.InstallationType = ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// For opening NV3 project.
        /// </summary> 
        private void ConverterFilesForNV0300OnlyForOpenNV3Project()
        {
            string projName = WNVManager.Default.VersionUpProjectName;
            // The working folder is named "WNV4~" plus an 18-digit timestamp down to
            // ten-thousandths of a second, so repeated runs get distinct folders; CreateDirectory
            // returns the created directory, whose full path is kept.
            SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            // Only the timestamped parent exists at this point; the "WNV3" subfolder appended here
            // is created by the check below.
            SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath = SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // WNVManager gets the same working path so that the user data size calculation below
            // measures this folder.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath;

            if (!Directory.Exists(SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath);
            }

            string status = string.Empty;

            // Each step's boolean result becomes the completed or failed text, and a failure does
            // not stop later steps from running.
            status = SerializationManagerNV3ToNV4Specified.Default.CommunicationInterfaceDataVersionUp(projName) ? versionUpCompleted : versionUpFailed;
            // Tag file separation runs between the communication step and its progress row, and
            // its own outcome is not reported.
            SerializationManagerNV3ToNV4Specified.Default.SeparateTagFileForNV3ControlDevice(projName);
            UpdateProgressList(p2fFileName, status);
            status = SerializationManagerNV3ToNV4Specified.Default.ScriptDataFileVersionUp(projName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(s2fFileName, status);
            ConvertScreenFiles(oldProjectTemporaryFolderPath);
            status = SerializationManagerNV3ToNV4Specified.Default.BlockTransferSettingFileVersionUp(projName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(e2fFileName, status);
            status = SerializationManagerNV3ToNV4Specified.Default.LogSettingFileVersionUp(projName) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(l2fFileName, status);

            // totalCalc starts at zero and is passed in as the running total for the size
            // calculation.
            uint totalCalc=0;

            // The unchanged files are copied before the size calculation, so the measurement runs
            // with them already in the working folder.
            SerializationManagerNV3ToNV4Specified.Default.CopyNoChangeDataFiles(projName);

            //User Data File
            totalCalc = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, totalCalc);

            // The project setting step receives the measured user data size, so it must come after
            // the calculation.
            status = SerializationManagerNV3ToNV4Specified.Default.ProjectSettingFileVersionUp(projName, totalCalc) ? versionUpCompleted : versionUpFailed;
            UpdateProgressList(t2fFileName, status);
            // Copying back comes last so that every converted file in the working folder is
            // included.
            CopyAndDestroyChangedFiles(SerializationManagerNV3ToNV4Specified.Default.TemporaryFolderPath, SerializationManagerNV3ToNV4Specified.Default.OldProjectTemporaryPath);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates the progress list.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <param name="status">The status.</param>
        private void UpdateProgressList(string process, string status)
        {
            // One status is kept per process name; a repeated name overwrites its status instead
            // of making Add throw on a duplicate key.
            if (this.currentProcessList.ContainsKey(process))
            {
                this.currentProcessList[process] = status;
            }
            else
            {
                this.currentProcessList.Add(process, status);
            }

            UpdateProgress(process, status);
        }

        /// <summary>
        /// Updates the progress list.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <param name="status">The status.</param>
        /// <param name="nextProcess">The next process.</param>
        private void UpdateProgressList(string process, string status, string nextProcess)
        {
            // The next process is added with an empty status, which adds or updates its row
            // without advancing the progress bar.
            UpdateProgressList(process, status);
            UpdateProgressList(nextProcess, string.Empty);
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <param name="status">The status.</param>
        private void UpdateProgress(string process, string status)
        {
            // When called off the UI thread, the method passes itself to Invoke and waits for it
            // to run on the dialog's thread; if the dialog is already disposed, the update is
            // dropped.
            if (this.versionUpProcessDialog.versionUpProgressBar.InvokeRequired == true)
            {
                if (this.versionUpProcessDialog.IsDisposed == false)
                {
                    SetProgressBar d = new SetProgressBar(this.UpdateProgress);
                    this.versionUpProcessDialog.Invoke(d, new object[] { process, status });
                }
            }
            else
            {
                bool create = false;
                ListViewItem lvi;

                // The search runs from the last row backward, so the most recently added row with
                // a matching name is updated; rows with fewer than two sub-items are skipped.
                for (int i = this.versionUpProcessDialog.versionUpProcessListView.Items.Count - 1; i >= 0; i--)
                {
                    lvi = this.versionUpProcessDialog.versionUpProcessListView.Items[i];

                    if (string.Equals(process, lvi.Text) && lvi.SubItems.Count > 1)
                    {
                        lvi.SubItems[1].Text = status;
                        create = true;
                        break;
                    }
                }

                // If no row matched, a new row is appended and scrolled into view.
                if (!create)
                {
                    lvi = new ListViewItem(process);
                    lvi.SubItems.Add(status);
                    this.versionUpProcessDialog.versionUpProcessListView.Items.Add(lvi);
                    lvi.EnsureVisible();
                }

                // Only a non-empty status steps the bar by one. The percentage uses integer
                // division, for example value 3 of maximum 8 gives 300 / 8 = 37, shown as "37%".
                if (status != string.Empty)
                {
                    versionUpProcessDialog.versionUpProgressBar.Value = versionUpProcessDialog.versionUpProgressBar.Value + 1;
                    versionUpProcessDialog.versionUpProgressBar.Text = (versionUpProcessDialog.versionUpProgressBar.Value * 100 / versionUpProcessDialog.versionUpProgressBar.Maximum).ToString() + "%";
                }
                // Refresh repaints the list right away, even while the rest of the conversion is
                // still running.
                versionUpProcessDialog.versionUpProcessListView.Refresh();
                versionUpProcessDialog.versionUpProcessListView.Invalidate();
            }
        }


        /// <summary>
        /// Enables the disable controls.
        /// </summary>
        private void EnableDisableControls()
        {
            // The same Invoke pattern applies: off the UI thread, the call is re-run on the
            // dialog's thread unless the dialog is disposed.
            if (this.versionUpProcessDialog.InvokeRequired == true)
            {
                if (this.versionUpProcessDialog.IsDisposed == false)
                {
                    SetControlState d = new SetControlState(this.EnableDisableControls);
                    this.versionUpProcessDialog.Invoke(d);
                }
            }
            else
            {
                // After success, the Close button is hidden when converting an old NV3 project,
                // and relabeled otherwise.
                if (this.versionUpResult)
                {
                    if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                    {
                        this.versionUpProcessDialog.btnClose.Visible = false;
                    }
                    else
                    {
                        this.versionUpProcessDialog.btnClose.Text = this.versionUpClose;
                    }
                }

                // The button is enabled whatever the result, so after a failure the user can still
                // dismiss the dialog.
                this.versionUpProcessDialog.btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// Autoes the close dialog.
        /// </summary>
        private void AutoCloseDialog()
        {
            // The dialog closes on its own only when the version-up succeeded; after a failure it
            // stays open for the user.
            if (this.versionUpProcessDialog.InvokeRequired == true)
            {
                if (this.versionUpProcessDialog.IsDisposed == false)
                {
                    CloseDialog d = new CloseDialog(this.AutoCloseDialog);
                    this.versionUpProcessDialog.Invoke(d);
                }
            }
            else if (this.versionUpResult)
            {
                this.versionUpProcessDialog.Close();
            }
        }

        /// <summary>
        /// Popups the message box on UI thread.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        public void PopupMessageBoxOnUIThread(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Unlike the other UI methods, this one does not check IsDisposed. Any exception from
            // Invoke or MessageBox.Show is logged and not rethrown.
            try
            {
                // Invoke blocks the calling thread until the user dismisses the message box.
                if (this.versionUpProcessDialog.InvokeRequired == true)
                {
                    OpenMessageBox d = new OpenMessageBox(this.PopupMessageBoxOnUIThread);
                    this.versionUpProcessDialog.Invoke(d, new object[] { text, caption, buttons, icon });
                }
                else
                {
                    MessageBox.Show(text,caption,buttons, icon);
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion
    }
}
