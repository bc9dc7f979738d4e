using System; 
using System.Collections; 
using System.Windows.Forms; 
using System.IO;
using System.Threading;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Built and shown modally by the constructor; the caller reads FileForRecovery only after the
    /// constructor returns.
    /// </summary>
    class ProjectRecoveryDialogHandler
    {
        // *********************************
        //  Fields - dialog references
        // *********************************
        public ProjectRecoveryDialog projectRecoveryDialog;

        // *********************************
        //  Fields - general
        // *********************************
        private ArrayList projectList = new ArrayList();
        private string fileForRecovery = string.Empty;

        // *********************************
        //  Constructor
        // *********************************
        public ProjectRecoveryDialogHandler(ArrayList projectList, WINDLDR.MainForm mainForm)
        {
            this.projectList = projectList;
            Init(mainForm);
        }

        /// <summary>
        /// Initialize new dialog instance, set the correct dialog information,
        /// handle the dialog events, and load file list into dialog.
        /// </summary>
        private void Init(WINDLDR.MainForm mainForm)
        {
            // The factory's DialogType must be set before CreateDialog, since the factory creates
            // whichever type was last set.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ProjectRecoveryDialog;
            this.projectRecoveryDialog = (ProjectRecoveryDialog)DialogFactory.Default.CreateDialog();

            // Set handlers for dialog events
            SetDialogInformation();
            // Handlers are attached before the grid is filled and the dialog shown, so no click
            // can be missed.
            HandleEvents();

            FillGridWithFileList();
            ControlButtons();    // Handles button control

            mainForm.Activate();
            // Waits in half-second steps until the splash thread ends, so the modal dialog is not
            // shown while the splash is still running.
            do
            {
                Thread.Sleep(500);
            }
            while (WindLDR.UserControls.SplashNV4.instanceCaller.IsAlive);

            // Blocks until the dialog closes; FileForRecovery stays empty unless Recover was
            // clicked.
            this.projectRecoveryDialog.ShowDialog(mainForm);
        }

        /// <summary>
        /// Updates Dialog Information: Caption, label texts, and tooltip text
        /// </summary>
        private void SetDialogInformation()
        {
            MultiLanguage.Default.UpdateStrings(this.projectRecoveryDialog);
        }

        /// <summary>
        /// Event handling for the various buttons within the dialog
        /// </summary>
        private void HandleEvents()
        {
            // Button event handlers 
            this.projectRecoveryDialog.btnDeleteAll.Click += new EventHandler(ClickDeleteAll);
            this.projectRecoveryDialog.btnDelete.Click += new EventHandler(ClickDelete);
            this.projectRecoveryDialog.btnRecover.Click += new EventHandler(ClickRecover);

            // The Help event handler
            this.projectRecoveryDialog.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ClickHelpButton);

            //KeyEvent handler
            this.projectRecoveryDialog.KeyDown += new KeyEventHandler(this.PressKeyF1);

        }

        /// <summary>
        /// Inserts list of files for recovery into the recovery dialog grid
        /// </summary>
        private void FillGridWithFileList()
        {
            // Format string built from system settings so the time column matches the user's
            // locale.
            string dateControl = GlobalFunctions.GetSystemDateFormat() + " " +
                GlobalFunctions.SetSystemTimeFormat();
            for (int count = 0; count < this.projectList.Count; count++)
            {
                FileInfo fileInfo = new FileInfo(projectList[count].ToString());
                string fileName = string.Empty;
                try
                {
                    // Strips the suffix from the first "~" and keeps the extension, e.g.
                    // "Line1~3.tmp" shows as "Line1.tmp".
                    fileName = fileInfo.Name.Substring(0, fileInfo.Name.IndexOf("~")) + fileInfo.Extension;
                }
                catch
                {
                    // IndexOf returns -1 when there is no "~", Substring then throws, and the full
                    // name is shown.
                    fileName = fileInfo.Name;
                }

                // Add into the gridview control on dialog
                this.projectRecoveryDialog.dgRecovery.Rows.Add(
                    new object[]
                        {
                            fileName, 
                            fileInfo.LastWriteTime.ToString(dateControl),
                            projectList[count].ToString()
                        }
                );
            }
        }

        /// <summary>
        /// This method enables or disabled the buttons on the recovery dialog
        /// </summary>
        private void ControlButtons()
        {
            // Row 0 is selected so Delete and Recover act on a row as soon as the dialog opens.
            if (this.projectRecoveryDialog.dgRecovery.Rows.Count > 0)
            {
                this.projectRecoveryDialog.dgRecovery.Rows[0].Selected = true;
                this.projectRecoveryDialog.btnRecover.Enabled = true;
                this.projectRecoveryDialog.btnDeleteAll.Enabled = true;
                this.projectRecoveryDialog.btnDelete.Enabled = true;
                this.projectRecoveryDialog.btnRecover.Focus();
            }
            else
            {
                // With an empty grid all actions are disabled so CurrentRow is never read while it
                // is null.
                this.projectRecoveryDialog.btnRecover.Enabled = false;
                this.projectRecoveryDialog.btnDeleteAll.Enabled = false;
                this.projectRecoveryDialog.btnDelete.Enabled = false;
                this.projectRecoveryDialog.btnClose.Focus();
            }
        }

        // *********************************
        //  Event handlers
        // *********************************

        /// <summary>
        /// Event handler for help button.
        /// </summary>
        private void ClickHelpButton(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Event handler for F1 key pressed
        /// </summary>
        private void PressKeyF1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }
        /// <summary>
        /// Displays the appropriate help
        /// </summary>
        private void ShowHelp()
        {
            GlobalFunctions.ShowHelp(this.projectRecoveryDialog, HelpFileType.WindLDR, 847);
        }

        /// <summary>
        /// Event handler for Delete button
        /// </summary>
        private void ClickDelete(object sender, EventArgs e)
        {
            
            // The third column holds the full path, the first only a display name.
            string fileToDelete = this.projectRecoveryDialog.dgRecovery.CurrentRow.Cells[2].Value.ToString();
            try
            {
                // File.Delete does nothing for a missing file; other failures such as access
                // denied are caught below.
                File.Delete(fileToDelete);
            }
            catch (DirectoryNotFoundException)
            {
                Console.WriteLine("Directory not found.");
            }
            catch (IOException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The row is removed even if the directory was missing, so the list no longer offers
            // it.
            this.projectRecoveryDialog.dgRecovery.Rows.Remove
                (this.projectRecoveryDialog.dgRecovery.CurrentRow);
            // Refreshes button states, which disables them once the last row is gone.
            ControlButtons();
        }

        /// <summary>
        /// Event handler for Delete All button
        /// </summary>
        private void ClickDeleteAll(object sender, EventArgs e)
        {
            // The count is taken once; rows are only cleared after the loop, so indexes stay
            // valid.
            int count = this.projectRecoveryDialog.dgRecovery.RowCount;
            for (int rowIndex = 0; rowIndex < count; rowIndex++)
            {
                string fileToDelete = this.projectRecoveryDialog.dgRecovery.Rows[rowIndex].Cells[2].Value.ToString();
                try
                {
                    File.Delete(fileToDelete);
                }
                catch (DirectoryNotFoundException)
                {
                    Console.WriteLine("Directory not found.");
                }
                catch (IOException ex)
                {
                    Console.WriteLine(ex.Message);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            this.projectRecoveryDialog.dgRecovery.Rows.Clear();
            ControlButtons();
        }

        /// <summary>
        /// Event handler for Recover button
        /// </summary>
        private void ClickRecover(object sender, EventArgs e)
        {
            // The selected path is stored before closing so the caller can read it after
            // ShowDialog returns.
            FileForRecovery = 
                this.projectRecoveryDialog.dgRecovery.CurrentRow.Cells[2].Value.ToString();
            this.projectRecoveryDialog.Close();
        }

        // *********************************
        //  Properties
        // *********************************

        public string FileForRecovery
        {
            get { return this.fileForRecovery; }
            set { this.fileForRecovery = value; }
        }


    }
}
