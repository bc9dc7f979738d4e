/*
 * A designer-built WinForms panel for a project's details. It shows value labels for folder size,
 * download size, location and the created, modified and accessed times. It also has editable boxes
 * for project name, user and comment, and a language drop-down. Every child control is a public
 * field, so the owning dialog fills the value labels and reads the inputs directly.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.DialogManager;
using WindOINV3.Global;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    /// <summary>
    /// Summary description for ProjectDetailsTabPage.
    /// </summary>
    public class ProjectDetailsTabPage : System.Windows.Forms.UserControl
    {
    	#region Constructor
        /// <summary>
        /// InitializeComponent must run before any public field is touched, since every field is
        /// null until then.
        /// </summary>
        public ProjectDetailsTabPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Member Variable
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LabelX lblProjectName;
        /// <summary>
        /// Input caps come from MaxByteLength: 50 for the project name, 40 for user and comment.
        /// </summary>
        public WNVTextBoxControl txtProjectName;
        public LabelX lblFolderSize;
        public LabelX lblFolderSizeValue;
        public LabelX lbDownloadSize;
        public LabelX lblDownloadSizeValue;
        public LabelX lblLocation;
        public LabelX lblLocationValue;
        public LabelX lblCreatedValue;
        public LabelX lblModifiedValue;
        public LabelX lblAccessed;
        public LabelX lblAccessedValue;
        public WNVTextBoxControl txtComment;
        public LabelX lblComment;
        public LabelX lblLanguage;
        public LabelX lblCreated;
        public LabelX lblModified;
        public WNVTextBoxControl txtUserName;
        public LabelX lblUser;
        /// <summary>
        /// DropDownList style allows picking only existing items, and none are added here, so the
        /// caller must populate it.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbLanguage;

    	#endregion       

	#region Component Designer generated code

       /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null; the child controls
            // are disposed by base.Dispose through the Controls collection.
            if (disposing) 
            {
            	if(components != null)
            	{
                	components.Dispose();
            	}
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProjectName = new DevComponents.DotNetBar.LabelX();
            this.txtProjectName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblFolderSize = new DevComponents.DotNetBar.LabelX();
            this.lblFolderSizeValue = new DevComponents.DotNetBar.LabelX();
            this.lbDownloadSize = new DevComponents.DotNetBar.LabelX();
            this.lblDownloadSizeValue = new DevComponents.DotNetBar.LabelX();
            this.lblLocation = new DevComponents.DotNetBar.LabelX();
            this.lblLocationValue = new DevComponents.DotNetBar.LabelX();
            this.lblCreated = new DevComponents.DotNetBar.LabelX();
            this.lblCreatedValue = new DevComponents.DotNetBar.LabelX();
            this.lblModified = new DevComponents.DotNetBar.LabelX();
            this.lblModifiedValue = new DevComponents.DotNetBar.LabelX();
            this.lblAccessed = new DevComponents.DotNetBar.LabelX();
            this.lblAccessedValue = new DevComponents.DotNetBar.LabelX();
            this.txtUserName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblUser = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new WindOINV3.Global.WNVTextBoxControl();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.lblLanguage = new DevComponents.DotNetBar.LabelX();
            this.cbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // lblProjectName
            // 
            this.lblProjectName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProjectName.Location = new System.Drawing.Point(8, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(99, 19);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Tag = "TXT=WNV_PROJECT_DETAILS_PROJECT_NAME_50";
            this.lblProjectName.Text = "&Project Name:";
            // 
            // txtProjectName
            // 
            // 
            // 
            // 
            this.txtProjectName.Border.Class = "TextBoxBorder";
            this.txtProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectName.ForeColor = System.Drawing.Color.Black;
            this.txtProjectName.Location = new System.Drawing.Point(180, 12);
            this.txtProjectName.MaxByteLength = 50;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(369, 21);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.BackColor = System.Drawing.Color.White;
            // 
            // lblFolderSize
            // 
            this.lblFolderSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFolderSize.Location = new System.Drawing.Point(8, 39);
            this.lblFolderSize.Name = "lblFolderSize";
            this.lblFolderSize.Size = new System.Drawing.Size(152, 19);
            this.lblFolderSize.TabIndex = 2;
            this.lblFolderSize.Tag = "TXT=WNV_PROJECT_DETAILS_FOLDER_SIZE_50";
            this.lblFolderSize.Text = "Project Folder Size:";
            // 
            // lblFolderSizeValue
            // 
            this.lblFolderSizeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFolderSizeValue.Location = new System.Drawing.Point(180, 39);
            this.lblFolderSizeValue.Name = "lblFolderSizeValue";
            this.lblFolderSizeValue.Size = new System.Drawing.Size(369, 19);
            this.lblFolderSizeValue.TabIndex = 3;
            this.lblFolderSizeValue.Tag = "";
            // 
            // lbDownloadSize
            // 
            this.lbDownloadSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDownloadSize.Location = new System.Drawing.Point(8, 64);
            this.lbDownloadSize.Name = "lbDownloadSize";
            this.lbDownloadSize.Size = new System.Drawing.Size(140, 19);
            this.lbDownloadSize.TabIndex = 4;
            this.lbDownloadSize.Tag = "TXT=WNV_PROJECT_DETAILS_DOWNLOAD_SIZE_50";
            this.lbDownloadSize.Text = "Download Data Size:";
            // 
            // lblDownloadSizeValue
            // 
            this.lblDownloadSizeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadSizeValue.Location = new System.Drawing.Point(180, 64);
            this.lblDownloadSizeValue.Name = "lblDownloadSizeValue";
            this.lblDownloadSizeValue.Size = new System.Drawing.Size(247, 38);
            this.lblDownloadSizeValue.TabIndex = 5;
            this.lblDownloadSizeValue.Tag = "";
            this.lblDownloadSizeValue.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblDownloadSizeValue.WordWrap = true;
            // 
            // lblLocation
            // 
            this.lblLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLocation.Location = new System.Drawing.Point(8, 98);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(99, 19);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Tag = "TXT=WNV_PROJECT_DETAILS_LOCATION_50";
            this.lblLocation.Text = "Location:";
            this.lblLocation.WordWrap = true;
            // 
            // lblLocationValue
            // 
            this.lblLocationValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLocationValue.Location = new System.Drawing.Point(180, 98);
            this.lblLocationValue.Name = "lblLocationValue";
            this.lblLocationValue.Size = new System.Drawing.Size(369, 19);
            this.lblLocationValue.TabIndex = 7;
            this.lblLocationValue.Tag = "";
            this.lblLocationValue.WordWrap = true;
            // 
            // lblCreated
            // 
            this.lblCreated.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreated.Location = new System.Drawing.Point(8, 123);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(99, 19);
            this.lblCreated.TabIndex = 8;
            this.lblCreated.Tag = "TXT=WNV_PROJECT_DETAILS_CREATED_50";
            this.lblCreated.Text = "Created:";
            this.lblCreated.WordWrap = true;
            // 
            // lblCreatedValue
            // 
            this.lblCreatedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreatedValue.Location = new System.Drawing.Point(180, 123);
            this.lblCreatedValue.Name = "lblCreatedValue";
            this.lblCreatedValue.Size = new System.Drawing.Size(369, 19);
            this.lblCreatedValue.TabIndex = 9;
            this.lblCreatedValue.Tag = "";
            this.lblCreatedValue.WordWrap = true;
            // 
            // lblModified
            // 
            this.lblModified.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModified.Location = new System.Drawing.Point(8, 148);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(99, 19);
            this.lblModified.TabIndex = 10;
            this.lblModified.Tag = "TXT=WNV_PROJECT_DETAILS_MODIFIED_50";
            this.lblModified.Text = "Modified:";
            this.lblModified.WordWrap = true;
            // 
            // lblModifiedValue
            // 
            this.lblModifiedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModifiedValue.Location = new System.Drawing.Point(180, 148);
            this.lblModifiedValue.Name = "lblModifiedValue";
            this.lblModifiedValue.Size = new System.Drawing.Size(369, 19);
            this.lblModifiedValue.TabIndex = 11;
            this.lblModifiedValue.Tag = "";
            this.lblModifiedValue.WordWrap = true;
            // 
            // lblAccessed
            // 
            this.lblAccessed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccessed.Location = new System.Drawing.Point(8, 173);
            this.lblAccessed.Name = "lblAccessed";
            this.lblAccessed.Size = new System.Drawing.Size(99, 19);
            this.lblAccessed.TabIndex = 12;
            this.lblAccessed.Tag = "TXT=WNV_PROJECT_DETAILS_ACCESSED_50";
            this.lblAccessed.Text = "Accessed:";
            this.lblAccessed.WordWrap = true;
            // 
            // lblAccessedValue
            // 
            this.lblAccessedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccessedValue.Location = new System.Drawing.Point(180, 173);
            this.lblAccessedValue.Name = "lblAccessedValue";
            this.lblAccessedValue.Size = new System.Drawing.Size(369, 19);
            this.lblAccessedValue.TabIndex = 13;
            this.lblAccessedValue.Tag = "";
            this.lblAccessedValue.WordWrap = true;
            // 
            // txtUserName
            // 
            // 
            // 
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserName.ForeColor = System.Drawing.Color.Black;
            this.txtUserName.Location = new System.Drawing.Point(180, 198);
            this.txtUserName.MaxByteLength = 40;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(369, 21);
            this.txtUserName.TabIndex = 15;
            this.txtUserName.BackColor = System.Drawing.Color.White;
            // 
            // lblUser
            // 
            this.lblUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUser.Location = new System.Drawing.Point(8, 199);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(99, 19);
            this.lblUser.TabIndex = 14;
            this.lblUser.Tag = "TXT=WNV_PROJECT_DETAILS_USER_NAME_50";
            this.lblUser.Text = "&User:";
            // 
            // txtComment
            // 
            // 
            // 
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.ForeColor = System.Drawing.Color.Black;
            this.txtComment.Location = new System.Drawing.Point(180, 225);
            this.txtComment.MaxByteLength = 40;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(369, 21);
            this.txtComment.TabIndex = 17;
            this.txtComment.BackColor = System.Drawing.Color.White;
            // 
            // lblComment
            // 
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(8, 226);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(105, 19);
            this.lblComment.TabIndex = 16;
            this.lblComment.Tag = "TXT=WNV_PROJECT_DETAILS_COMMENT_50";
            this.lblComment.Text = "&Comment:";
            // 
            // lblLanguage
            // 
            this.lblLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLanguage.Location = new System.Drawing.Point(8, 253);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(99, 19);
            this.lblLanguage.TabIndex = 18;
            this.lblLanguage.Tag = "TXT=WNV_PROJECT_DETAILS_LANGUAGE_50";
            this.lblLanguage.Text = "&Language:";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DisplayMember = "Text";
            this.cbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.ItemHeight = 15;
            this.cbLanguage.Location = new System.Drawing.Point(180, 252);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(121, 21);
            this.cbLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cbLanguage.TabIndex = 21;
            // 
            // ProjectDetailsTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFolderSizeValue);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblAccessedValue);
            this.Controls.Add(this.lblAccessed);
            this.Controls.Add(this.lblModifiedValue);
            this.Controls.Add(this.lblModified);
            this.Controls.Add(this.lblCreatedValue);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.lblLocationValue);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblDownloadSizeValue);
            this.Controls.Add(this.lbDownloadSize);
            this.Controls.Add(this.lblFolderSize);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.lblProjectName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ProjectDetailsTabPage";
            this.Size = new System.Drawing.Size(560, 321);
            this.Tag = "WNV_PROJECT_DETAILS_TAB_50";
            this.ResumeLayout(false);

        }
        #endregion  

	#endregion
    }
}
