namespace WindOINV3.DialogManager
{
    partial class KeyBrowser_PasswordInput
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
            this.btn327 = new DevComponents.DotNetBar.ButtonX();
            this.btn328 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btn327
            // 
            this.btn327.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn327.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn327.Location = new System.Drawing.Point(17, 16);
            this.btn327.Name = "btn327";
            this.btn327.Size = new System.Drawing.Size(88, 29);
            this.btn327.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn327.TabIndex = 0;
            this.btn327.Tag = "TXT=WNV_KB_Fcs_Up";
            this.btn327.Text = "WNV_KB_Fcs_Up";
            this.btn327.ThemeAware = true;
            // 
            // btn328
            // 
            this.btn328.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn328.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn328.Location = new System.Drawing.Point(116, 16);
            this.btn328.Name = "btn328";
            this.btn328.Size = new System.Drawing.Size(88, 29);
            this.btn328.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn328.TabIndex = 1;
            this.btn328.Tag = "TXT=WNV_KB_Fcs_Down";
            this.btn328.Text = "WNV_KB_Fcs_Down";
            this.btn328.ThemeAware = true;
            // 
            // KeyBrowser_PasswordInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn328);
            this.Controls.Add(this.btn327);
            this.Name = "KeyBrowser_PasswordInput";
            this.Size = new System.Drawing.Size(218, 63);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX btn327;
        public DevComponents.DotNetBar.ButtonX btn328;
    }
}
