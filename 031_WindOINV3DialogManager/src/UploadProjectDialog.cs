/*
 * Builds the fixed upload-project window: five labelled text rows, a browse button beside the
 * path, four check boxes for the memory card data, and Upload and Cancel buttons. Every control
 * except the labels is public, so the code that opens the form fills and reads them directly. The
 * name and path rows stay editable, while the comment, date and type rows are read-only. No click
 * is handled here, and btnUpload gets no DialogResult, so Upload and Enter only raise its Click.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Upload of the panel's project (written from UploadProjectHandler). The handler fills the project's name, comment, date and panel
    /// type, takes the folder and name to upload to, and the memory card data to upload with it.
    /// </summary>
    public class UploadProjectDialog : Form
    {
        private IContainer components = null;
        private LabelX lblProjectName;
        private LabelX lblComment;
        private LabelX lblModifiedDate;
        private LabelX lblOIType;
        private LabelX lblPath;
        public TextBoxX txtProjectName;
        public TextBoxX txtComment;
        public TextBoxX txtModifiedDate;
        public TextBoxX txtOIType;
        public TextBoxX txtPath;
        public ButtonX btnBrowse;
        public CheckBoxX chkUploadRecipeFiles;
        public CheckBoxX chkUploadPictureFiles;
        public CheckBoxX chkUploadSoundFiles;
        public CheckBoxX chkUploadWebPageFiles;
        public ButtonX btnUpload;
        public ButtonX btnCancel;

        public UploadProjectDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows step down by 28 from 12. The path box is shrunk from 264 to 232 after its row
        /// is built, so it ends at 128+232=360 and the 28-wide browse button at 364 ends at 392.
        /// That is the right edge shared by the text boxes, the check boxes (12+380) and Cancel
        /// (312+80).
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProjectName = new LabelX();
            this.lblComment = new LabelX();
            this.lblModifiedDate = new LabelX();
            this.lblOIType = new LabelX();
            this.lblPath = new LabelX();
            this.txtProjectName = new TextBoxX();
            this.txtComment = new TextBoxX();
            this.txtModifiedDate = new TextBoxX();
            this.txtOIType = new TextBoxX();
            this.txtPath = new TextBoxX();
            this.btnBrowse = new ButtonX();
            this.chkUploadRecipeFiles = new CheckBoxX();
            this.chkUploadPictureFiles = new CheckBoxX();
            this.chkUploadSoundFiles = new CheckBoxX();
            this.chkUploadWebPageFiles = new CheckBoxX();
            this.btnUpload = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();
            // labels and the project's fields, one row each
            this.InitializeRow(this.lblProjectName, this.txtProjectName, "lblProjectName", "txtProjectName", "TXT=WNV_PROJECT_NAME_50", "Project Name:", 12, false);
            this.InitializeRow(this.lblComment, this.txtComment, "lblComment", "txtComment", "TXT=WNV_COMMENT_50", "Comment:", 40, true);
            this.InitializeRow(this.lblModifiedDate, this.txtModifiedDate, "lblModifiedDate", "txtModifiedDate", "TXT=WNV_MODIFIED_DATE_50", "Modified Date:", 68, true);
            this.InitializeRow(this.lblOIType, this.txtOIType, "lblOIType", "txtOIType", "TXT=WNV_TYPE_50", "Type:", 96, true);
            this.InitializeRow(this.lblPath, this.txtPath, "lblPath", "txtPath", "TXT=WNV_PATH_50", "Path:", 124, false);
            this.txtPath.Size = new Size(232, 22);
            // btnBrowse
            this.btnBrowse.AccessibleRole = AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new Point(364, 124);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(28, 22);
            this.btnBrowse.TabIndex = 10;
            this.btnBrowse.Text = "...";
            // the memory card data to upload
            this.InitializeCheckBox(this.chkUploadRecipeFiles, "chkUploadRecipeFiles", "TXT=WNV_UPLOAD_RECIPE_FILES_50", "Recipe files", 160);
            this.InitializeCheckBox(this.chkUploadPictureFiles, "chkUploadPictureFiles", "TXT=WNV_UPLOAD_PICTURE_FILES_50", "Picture files", 184);
            this.InitializeCheckBox(this.chkUploadSoundFiles, "chkUploadSoundFiles", "TXT=WNV_UPLOAD_SOUND_FILES_50", "Sound files", 208);
            this.InitializeCheckBox(this.chkUploadWebPageFiles, "chkUploadWebPageFiles", "TXT=WNV_UPLOAD_WEB_PAGE_FILES_50", "Web page files", 232);
            // btnUpload
            this.btnUpload.AccessibleRole = AccessibleRole.PushButton;
            this.btnUpload.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnUpload.Location = new Point(226, 268);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(80, 24);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.Tag = "TXT=WNV_UPLOAD_50";
            this.btnUpload.Text = "Upload";
            // btnCancel
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new Point(312, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            // UploadProjectDialog
            this.AcceptButton = this.btnUpload;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(404, 304);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkUploadRecipeFiles);
            this.Controls.Add(this.chkUploadPictureFiles);
            this.Controls.Add(this.chkUploadSoundFiles);
            this.Controls.Add(this.chkUploadWebPageFiles);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_UPLOAD_PROJECT_50";
            this.Text = "Upload Project";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places the label at x 12 and the box at x 128 on the same top, then adds both to the
        /// form.
        /// </summary>
        private void InitializeRow(LabelX label, TextBoxX textBox, string labelName, string textBoxName, string tag, string text, int top, bool isReadOnly)
        {
            label.Location = new Point(12, top);
            label.Name = labelName;
            label.Size = new Size(110, 22);
            label.Tag = tag;
            label.Text = text;
            textBox.Location = new Point(128, top);
            textBox.Name = textBoxName;
            textBox.ReadOnly = isReadOnly;
            textBox.Size = new Size(264, 22);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
        }

        /// <summary>
        /// Unlike InitializeRow, this does not add the box to Controls. InitializeComponent adds
        /// the four check boxes itself.
        /// </summary>
        private void InitializeCheckBox(CheckBoxX checkBox, string name, string tag, string text, int top)
        {
            checkBox.Location = new Point(12, top);
            checkBox.Name = name;
            checkBox.Size = new Size(380, 22);
            checkBox.Tag = tag;
            checkBox.Text = text;
        }
    }
}
