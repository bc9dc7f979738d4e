/*
 * Builds a fixed dialog of check boxes that calling code reads through public fields to choose
 * which kinds of data to clear. The five boxes in the left column are visible, while the five in
 * the right column start hidden. The title-bar help button and a bare F1 both invoke
 * CDC.Helper.HelpBtnClicked, and Escape closes the dialog through the Cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for CFInitializeDialog.
	/// </summary>
	public class CFInitializeDialog : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The first box uses a cd prefix while the rest use cb, so callers must refer to the names
        /// exactly as written.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX cdScreenShotData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbAlarmLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDataLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbOperationLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbRecipeFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbProject;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPLCProgram;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbMovieFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPictureFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSoundFiles;
        public DevComponents.DotNetBar.LabelX lblStatusMessage;
        /// <summary>
        /// OK starts with Enabled false, and as AcceptButton it ignores Enter until it is enabled.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// CFInitializeDialog Class Constructor.
        /// 
        /// </summary>
        public CFInitializeDialog() //TXT=WNV_CLEAR_DATA_IN_EXTERNAL_MEMORY_50
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processed = true;

            if (keyData == Keys.F1)
            {
                // Passes null in place of CancelEventArgs, unlike the title-bar click, which
                // supplies real event args.
                CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                processed = base.ProcessCmdKey(ref msg, keyData);
            }

            return processed;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it remains null and only
            // base.Dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            cdScreenShotData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbAlarmLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbDataLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbOperationLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbRecipeFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbProject = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbPLCProgram = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbMovieFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbPictureFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbSoundFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            lblStatusMessage = new DevComponents.DotNetBar.LabelX();
            btnOk = new DevComponents.DotNetBar.ButtonX();
            btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // cdScreenShotData
            // 
            cdScreenShotData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cdScreenShotData.Location = new System.Drawing.Point(28, 50);
            cdScreenShotData.Name = "cdScreenShotData";
            cdScreenShotData.Size = new System.Drawing.Size(153, 16);
            cdScreenShotData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cdScreenShotData.TabIndex = 0;
            cdScreenShotData.Tag = "TXT=WNV_SCREENSHOT_DATA_50";
            cdScreenShotData.Text = "&Screenshot Data";
            // 
            // cbAlarmLogData
            // 
            cbAlarmLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbAlarmLogData.Location = new System.Drawing.Point(28, 72);
            cbAlarmLogData.Name = "cbAlarmLogData";
            cbAlarmLogData.Size = new System.Drawing.Size(165, 16);
            cbAlarmLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbAlarmLogData.TabIndex = 1;
            cbAlarmLogData.Tag = "TXT=WNV_ALARM_LOG_50";
            cbAlarmLogData.Text = "&Alarm Log";
            // 
            // cbDataLogData
            // 
            cbDataLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbDataLogData.Location = new System.Drawing.Point(28, 94);
            cbDataLogData.Name = "cbDataLogData";
            cbDataLogData.Size = new System.Drawing.Size(153, 16);
            cbDataLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbDataLogData.TabIndex = 2;
            cbDataLogData.Tag = "TXT=WNV_DATA_LOG_DATA_50";
            cbDataLogData.Text = "Data &Log Data";
            // 
            // cbOperationLogData
            // 
            cbOperationLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbOperationLogData.Location = new System.Drawing.Point(28, 116);
            cbOperationLogData.Name = "cbOperationLogData";
            cbOperationLogData.Size = new System.Drawing.Size(143, 16);
            cbOperationLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbOperationLogData.TabIndex = 3;
            cbOperationLogData.Tag = "TXT=WNV_OPERATION_LOG_DATA_50";
            cbOperationLogData.Text = "&Operation Log Data";
            // 
            // cbRecipeFiles
            // 
            cbRecipeFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbRecipeFiles.Location = new System.Drawing.Point(28, 138);
            cbRecipeFiles.Name = "cbRecipeFiles";
            cbRecipeFiles.Size = new System.Drawing.Size(118, 16);
            cbRecipeFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbRecipeFiles.TabIndex = 4;
            cbRecipeFiles.Tag = "TXT=WNV_RECIPE_FILES_50";
            cbRecipeFiles.Text = "&Recipe Files";
            // 
            // cbProject
            // 
            cbProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbProject.Location = new System.Drawing.Point(315, 50);
            cbProject.Name = "cbProject";
            cbProject.Size = new System.Drawing.Size(170, 16);
            cbProject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbProject.TabIndex = 5;
            cbProject.Tag = "TXT=WNV_PROJECT_50";
            cbProject.Text = "&Project";
            cbProject.Visible = false;
            // 
            // cbPLCProgram
            // 
            cbPLCProgram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbPLCProgram.Location = new System.Drawing.Point(315, 72);
            cbPLCProgram.Name = "cbPLCProgram";
            cbPLCProgram.Size = new System.Drawing.Size(170, 16);
            cbPLCProgram.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbPLCProgram.TabIndex = 6;
            cbPLCProgram.Tag = "TXT=WNV_PLC_PROGRAM_50";
            cbPLCProgram.Text = "PLC Pro&gram";
            cbPLCProgram.Visible = false;
            // 
            // cbMovieFiles
            // 
            cbMovieFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbMovieFiles.Location = new System.Drawing.Point(315, 138);
            cbMovieFiles.Name = "cbMovieFiles";
            cbMovieFiles.Size = new System.Drawing.Size(170, 16);
            cbMovieFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbMovieFiles.TabIndex = 7;
            cbMovieFiles.Tag = "TXT=WNV_MOVIE_FILES_50";
            cbMovieFiles.Text = "&Movie Files";
            cbMovieFiles.Visible = false;
            // 
            // cbPictureFiles
            // 
            cbPictureFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbPictureFiles.Location = new System.Drawing.Point(315, 94);
            cbPictureFiles.Name = "cbPictureFiles";
            cbPictureFiles.Size = new System.Drawing.Size(170, 16);
            cbPictureFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbPictureFiles.TabIndex = 8;
            cbPictureFiles.Tag = "TXT=WNV_PICTURE_FILES_50";
            cbPictureFiles.Text = "Pi&cture Files";
            cbPictureFiles.Visible = false;
            // 
            // cbSoundFiles
            // 
            cbSoundFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cbSoundFiles.Location = new System.Drawing.Point(315, 116);
            cbSoundFiles.Name = "cbSoundFiles";
            cbSoundFiles.Size = new System.Drawing.Size(170, 16);
            cbSoundFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cbSoundFiles.TabIndex = 9;
            cbSoundFiles.Tag = "TXT=WNV_SOUND_FILES_50";
            cbSoundFiles.Text = "Sou&nd Files";
            cbSoundFiles.Visible = false;
            // 
            // lblStatusMessage
            // 
            lblStatusMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblStatusMessage.Location = new System.Drawing.Point(12, 12);
            lblStatusMessage.Name = "lblStatusMessage";
            lblStatusMessage.Size = new System.Drawing.Size(473, 19);
            lblStatusMessage.TabIndex = 10;
            lblStatusMessage.Tag = "TXT=WNV_SELECT_THE_DATA_THAT_YOU_WANT_TO_CLEAR_50";
            lblStatusMessage.Text = "Select the data that you want to clear from External Memory Folder of the running " +
    "project";
            // 
            // btnOk
            // 
            btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnOk.Enabled = false;
            btnOk.Location = new System.Drawing.Point(319, 176);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 24);
            btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnOk.TabIndex = 11;
            btnOk.Tag = "TXT=WNV_OK_50";
            btnOk.Text = "OK";
            btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(405, 176);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 24);
            btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnCancel.TabIndex = 12;
            btnCancel.Tag = "TXT=WNV_CANCEL_50";
            btnCancel.Text = "Cancel";
            btnCancel.ThemeAware = true;
            // 
            // CFInitializeDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(497, 212);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.cbSoundFiles);
            this.Controls.Add(this.cbPictureFiles);
            this.Controls.Add(this.cbMovieFiles);
            this.Controls.Add(this.cbPLCProgram);
            this.Controls.Add(this.cbProject);
            this.Controls.Add(this.cbRecipeFiles);
            this.Controls.Add(this.cbOperationLogData);
            this.Controls.Add(this.cbDataLogData);
            this.Controls.Add(this.cbAlarmLogData);
            this.Controls.Add(this.cdScreenShotData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFInitializeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_CLEAR_DATA_IN_EXTERNAL_MEMORY_50";
            this.Text = "Clear Data in External Memory";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
