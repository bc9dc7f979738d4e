namespace WindOINV3.DialogManager
{
    public partial class PrintSettingsDialogProgressDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.ProgressBarX printingProgressBar;
        public DevComponents.DotNetBar.LabelX lblComment;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            printingProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            lblComment = new DevComponents.DotNetBar.LabelX();
            SuspendLayout();
            // 
            // printingProgressBar
            // 
            printingProgressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            printingProgressBar.Location = new System.Drawing.Point(16, 33);
            printingProgressBar.Name = "printingProgressBar";
            printingProgressBar.Size = new System.Drawing.Size(389, 25);
            printingProgressBar.TabIndex = 0;
            printingProgressBar.TextVisible = true;
            // 
            // lblComment
            // 
            lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblComment.Location = new System.Drawing.Point(16, 8);
            lblComment.Name = "lblComment";
            lblComment.Size = new System.Drawing.Size(229, 19);
            lblComment.TabIndex = 1;
            lblComment.Tag = "";
            lblComment.Text = "The data is in printing…";
            // 
            // PrintSettingsDialogProgressDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(417, 73);
            Controls.Add(lblComment);
            Controls.Add(printingProgressBar);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintSettingsDialogProgressDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Tag = "TXT=WNV_PRINT_PROGRESS_TITLE_50";
            Text = "Print";
            ResumeLayout(false);
        }

        #endregion
    }
}
