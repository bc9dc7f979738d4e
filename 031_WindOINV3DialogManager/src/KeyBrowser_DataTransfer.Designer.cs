namespace WindOINV3.DialogManager
{
    partial class KeyBrowser_DataTransfer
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn14 = new DevComponents.DotNetBar.ButtonX();
            this.btn15 = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyFiles = new DevComponents.DotNetBar.ButtonX();
            this.btn16 = new DevComponents.DotNetBar.ButtonX();
            this.btn17 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btn14
            // 
            this.btn14.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn14.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn14.Location = new System.Drawing.Point(17, 17);
            this.btn14.Name = "btn14";
            this.btn14.Size = new System.Drawing.Size(169, 32);
            this.btn14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn14.TabIndex = 0;
            this.btn14.Tag = "TXT=WNV_KEY_BROWSER_DATA_TRANSFER_DWNLD_PROJECT";
            this.btn14.Text = "WNV_KEY_BROWSER_DATA_TRANSFER_DWNLD_PROJECT";
            this.btn14.ThemeAware = true;
            // 
            // btn15
            // 
            this.btn15.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn15.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn15.Location = new System.Drawing.Point(17, 65);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(169, 32);
            this.btn15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn15.TabIndex = 1;
            this.btn15.Tag = "TXT=WNV_KEY_BROWSER_DATA_TRANSFER_UPLD_PROJECT";
            this.btn15.Text = "WNV_KEY_BROWSER_DATA_TRANSFER_UPLD_PROJECT";
            this.btn15.ThemeAware = true;
            // 
            // btnCopyFiles
            // 
            this.btnCopyFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyFiles.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCopyFiles.Location = new System.Drawing.Point(17, 112);
            this.btnCopyFiles.Name = "btn18";
            this.btnCopyFiles.Size = new System.Drawing.Size(169, 32);
            this.btnCopyFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopyFiles.TabIndex = 2;
            this.btnCopyFiles.Tag = "TXT=WNV_KEY_BROWSER_DATA_TRANSFER_COPY_FILES";
            this.btnCopyFiles.Text = "WNV_KEY_BROWSER_DATA_TRANSFER_COPY_FILES";
            this.btnCopyFiles.ThemeAware = true;
            // 
            // btn16
            // 
            this.btn16.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn16.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn16.Location = new System.Drawing.Point(17, 159);
            this.btn16.Name = "btn16";
            this.btn16.Size = new System.Drawing.Size(169, 32);
            this.btn16.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn16.TabIndex = 3;
            this.btn16.Tag = "TXT=WNV_KEY_BROWSER_DATA_TRANSFER_DWNLD_PLC_PRGM";
            this.btn16.Text = "WNV_KEY_BROWSER_DATA_TRANSFER_DWNLD_PLC_PRGM";
            this.btn16.ThemeAware = true;
            // 
            // btn17
            // 
            this.btn17.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn17.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn17.Location = new System.Drawing.Point(17, 206);
            this.btn17.Name = "btn17";
            this.btn17.Size = new System.Drawing.Size(169, 32);
            this.btn17.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn17.TabIndex = 4;
            this.btn17.Tag = "TXT=WNV_KEY_BROWSER_DATA_TRANSFER_UPLD_PLC_PRGM";
            this.btn17.Text = "WNV_KEY_BROWSER_DATA_TRANSFER_UPLD_PLC_PRGM";
            this.btn17.ThemeAware = true;
            // 
            // KeyBrowser_DataTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn17);
            this.Controls.Add(this.btn16);
            this.Controls.Add(this.btnCopyFiles);
            this.Controls.Add(this.btn15);
            this.Controls.Add(this.btn14);
            this.Name = "KeyBrowser_DataTransfer";
            this.Size = new System.Drawing.Size(222, 307);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX btn14;
        public DevComponents.DotNetBar.ButtonX btn15;
        public DevComponents.DotNetBar.ButtonX btnCopyFiles;
        public DevComponents.DotNetBar.ButtonX btn16;
        public DevComponents.DotNetBar.ButtonX btn17;
    }
}
