namespace WINDLDR
{
    partial class ExpansionModuleEditorPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.pictureModuleImage = new System.Windows.Forms.PictureBox();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureModuleImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureModuleImage
            // 
            this.pictureModuleImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureModuleImage.Location = new System.Drawing.Point(15, 53);
            this.pictureModuleImage.Name = "pictureModuleImage";
            this.pictureModuleImage.Size = new System.Drawing.Size(100, 54);
            this.pictureModuleImage.TabIndex = 1;
            this.pictureModuleImage.TabStop = false;
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.AutoSize = true;
            this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopy.Location = new System.Drawing.Point(466, 15);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(106, 23);
            this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Tag = "TXT=COPY_TO_CLIPBOAD_0";
            this.btnCopy.Text = "Copy to clipboard";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // ExpansionModuleEditorPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.pictureModuleImage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ExpansionModuleEditorPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=PREVIEW_MODULE_CONFIGURATION_1;";
            this.Text = "Module Connection Preview";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExpansionModuleEditorPreview_FormClosed);
            this.Load += new System.EventHandler(this.ExpansionModuleEditorPreview_Load);
            this.Shown += new System.EventHandler(this.ExpansionModuleEditorPreview_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureModuleImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureModuleImage;
        private DevComponents.DotNetBar.ButtonX btnCopy;
    }
}
