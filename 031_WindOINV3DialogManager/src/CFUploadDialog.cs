/*
 * A modal dialog that asks which kinds of data to upload from external memory and to which path.
 * The caller reads the public check boxes, the path box and the buttons. Nothing here enables OK,
 * which starts disabled, or handles Browse, so that wiring is left to whoever holds these public
 * controls. Both the title-bar help button and F1 go to Helper.HelpBtnClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using WindOINV3.CDC;
namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for CFUploadDialog.
	/// </summary>
	public class CFUploadDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private LabelX lblMessage;
		private LabelX lblPath;
		/// <summary>
		/// Public so the code that shows the dialog can enable OK and attach handlers.
		/// </summary>
		public ButtonX btnOk;
		public ButtonX btnCancel;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbAlarmLog;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbDataLog;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbRecipeFiles;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbScreenHardCopyData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbOperationLogData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbPictureFiles;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbSoundData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbPLCProgramData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbMediaFileList;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbMovieFileList;
		public DevComponents.DotNetBar.Controls.TextBoxX txtPath;
		public DevComponents.DotNetBar.ButtonX btnBrowse;

		public CFUploadDialog()
		{
		    //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		    // The title-bar help button appears because HelpButton is set in InitializeComponent.
		    this.HelpButtonClicked += new CancelEventHandler(Helper.HelpBtnClicked);
		}

		/// 
		/// Process all help key related messages
		/// 
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
		    // Starts true, so F1 is reported as handled and never reaches the base handler.
		    bool blnBaseResult = true;

		    //Check if "F1" key is pressed
		    if (keyData == System.Windows.Forms.Keys.F1)
		    {
		        // Passes null event args, unlike the HelpButtonClicked route, which supplies real
		        // args.
		        Helper.HelpBtnClicked(this, null);
		    }
		    else
		    {
		        // All other keys keep the Form's normal command-key handling.
		        blnBaseResult = base.ProcessCmdKey(ref msg, keyData);
		    }

		    return blnBaseResult;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class runs whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.cbAlarmLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDataLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRecipeFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbScreenHardCopyData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbOperationLogData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPictureFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSoundData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPLCProgramData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMediaFileList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMovieFileList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.lblPath = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(278, 218);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.btnOk.TabIndex = 0;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // cbAlarmLog
            // 
            this.cbAlarmLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAlarmLog.Location = new System.Drawing.Point(28, 59);
            this.cbAlarmLog.Name = "cbAlarmLog";
            this.cbAlarmLog.Size = new System.Drawing.Size(213, 16);
            this.cbAlarmLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbAlarmLog.TabIndex = 3;
            this.cbAlarmLog.Tag = "TXT=WNV_ALARM_LOG_50";
            this.cbAlarmLog.Text = "&Alarm Log";
            // 
            // cbDataLog
            // 
            this.cbDataLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDataLog.Location = new System.Drawing.Point(28, 81);
            this.cbDataLog.Name = "cbDataLog";
            this.cbDataLog.Size = new System.Drawing.Size(213, 16);
            this.cbDataLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbDataLog.TabIndex = 4;
            this.cbDataLog.Tag = "TXT=WNV_DATA_LOG_DATA_1_50";
            this.cbDataLog.Text = "&Data Log Data";
            // 
            // cbRecipeFiles
            // 
            this.cbRecipeFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRecipeFiles.Location = new System.Drawing.Point(28, 125);
            this.cbRecipeFiles.Name = "cbRecipeFiles";
            this.cbRecipeFiles.Size = new System.Drawing.Size(213, 16);
            this.cbRecipeFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbRecipeFiles.TabIndex = 6;
            this.cbRecipeFiles.Tag = "TXT=WNV_RECIPE_FILES_50";
            this.cbRecipeFiles.Text = "&Recipe Files";
            // 
            // cbScreenHardCopyData
            // 
            this.cbScreenHardCopyData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbScreenHardCopyData.Location = new System.Drawing.Point(28, 37);
            this.cbScreenHardCopyData.Name = "cbScreenHardCopyData";
            this.cbScreenHardCopyData.Size = new System.Drawing.Size(213, 16);
            this.cbScreenHardCopyData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbScreenHardCopyData.TabIndex = 2;
            this.cbScreenHardCopyData.Tag = "TXT=WNV_SCREEN_HARDCOPY_DATA_50";
            this.cbScreenHardCopyData.Text = "&Screen Hardcopy Data";
            // 
            // cbOperationLogData
            // 
            this.cbOperationLogData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbOperationLogData.Location = new System.Drawing.Point(28, 103);
            this.cbOperationLogData.Name = "cbOperationLogData";
            this.cbOperationLogData.Size = new System.Drawing.Size(213, 16);
            this.cbOperationLogData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbOperationLogData.TabIndex = 5;
            this.cbOperationLogData.Tag = "TXT=WNV_OPERATION_LOG_DATA_50";
            this.cbOperationLogData.Text = "&Operation Log Data";
            // 
            // cbPictureFiles
            // 
            this.cbPictureFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPictureFiles.Location = new System.Drawing.Point(28, 147);
            this.cbPictureFiles.Name = "cbPictureFiles";
            this.cbPictureFiles.Size = new System.Drawing.Size(213, 16);
            this.cbPictureFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbPictureFiles.TabIndex = 7;
            this.cbPictureFiles.Tag = "TXT=WNV_PICTURE_FILES_1_50";
            this.cbPictureFiles.Text = "Pic&ture Files";
            // 
            // cbSoundData
            // 
            this.cbSoundData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSoundData.Location = new System.Drawing.Point(28, 169);
            this.cbSoundData.Name = "cbSoundData";
            this.cbSoundData.Size = new System.Drawing.Size(197, 16);
            this.cbSoundData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbSoundData.TabIndex = 8;
            this.cbSoundData.Tag = "TXT=WNV_SOUND_DATA_50";
            this.cbSoundData.Text = "&Sound Files";
            // 
            // cbPLCProgramData
            // 
            this.cbPLCProgramData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPLCProgramData.Location = new System.Drawing.Point(28, 169);
            this.cbPLCProgramData.Name = "cbPLCProgramData";
            this.cbPLCProgramData.Size = new System.Drawing.Size(213, 16);
            this.cbPLCProgramData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbPLCProgramData.TabIndex = 9;
            this.cbPLCProgramData.Tag = "TXT=WNV_PLC_PROGRAM_DATA_50";
            this.cbPLCProgramData.Text = "P&LC Program Data";
            this.cbPLCProgramData.Visible = false;
            // 
            // cbMediaFileList
            // 
            this.cbMediaFileList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMediaFileList.Location = new System.Drawing.Point(247, 37);
            this.cbMediaFileList.Name = "cbMediaFileList";
            this.cbMediaFileList.Size = new System.Drawing.Size(197, 16);
            this.cbMediaFileList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbMediaFileList.TabIndex = 9;
            this.cbMediaFileList.Tag = "TXT=WNV_MEDIA_FILE_LIST_50";
            this.cbMediaFileList.Text = "&Movie File List";
            // 
            // cbMovieFileList
            // 
            this.cbMovieFileList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMovieFileList.Location = new System.Drawing.Point(247, 59);
            this.cbMovieFileList.Name = "cbMovieFileList";
            this.cbMovieFileList.Size = new System.Drawing.Size(197, 16);
            this.cbMovieFileList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.cbMovieFileList.TabIndex = 10;
            this.cbMovieFileList.Tag = "TXT=WNV_MOVIE_DATA_50";
            this.cbMovieFileList.Text = "Mo&vie Files";
            // 
            // lblMessage
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(439, 19);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Tag = "TXT=WNV_UPLOAD_THE_FOLLOWING_DATA_FROM_EXTERNAL_MEMORY_50";
            this.lblMessage.Text = "Upload the following data from External Memory of running project";
            // 
            // lblPath
            // 
            this.lblPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPath.Location = new System.Drawing.Point(12, 192);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(53, 19);
            this.lblPath.TabIndex = 13;
            this.lblPath.Tag = "TXT=WNV_PATH_1_50";
            this.lblPath.Text = "&Path:";
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath.Location = new System.Drawing.Point(71, 191);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(354, 21);
            this.txtPath.TabIndex = 14;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(424, 191);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(20, 21);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
            this.btnBrowse.TabIndex = 15;
            this.btnBrowse.Text = "...";
            this.btnBrowse.ThemeAware = true;
            // 
            // CFUploadDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(456, 254);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cbMovieFileList);
            this.Controls.Add(this.cbMediaFileList);
            this.Controls.Add(this.cbSoundData);
            this.Controls.Add(this.cbPictureFiles);
            this.Controls.Add(this.cbOperationLogData);
            this.Controls.Add(this.cbRecipeFiles);
            this.Controls.Add(this.cbDataLog);
            this.Controls.Add(this.cbAlarmLog);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbScreenHardCopyData);
            this.Controls.Add(this.cbPLCProgramData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFUploadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_UPLOAD_DATA_FROM_EXTERNAL_MEMORY_50";
            this.Text = "Upload Data from External Memory Device";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
