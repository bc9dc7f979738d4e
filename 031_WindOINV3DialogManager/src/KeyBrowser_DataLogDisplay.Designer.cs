namespace WindOINV3.DialogManager
{
    partial class KeyBrowser_DataLogDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.ButtonX btn318;
        public DevComponents.DotNetBar.ButtonX btn319;
        public DevComponents.DotNetBar.ButtonX btn320;
        public DevComponents.DotNetBar.ButtonX btn321;
        public DevComponents.DotNetBar.ButtonX btn324;
        public DevComponents.DotNetBar.ButtonX btn325;
        public DevComponents.DotNetBar.ButtonX btn323;
        public DevComponents.DotNetBar.ButtonX btn322;
        public DevComponents.DotNetBar.ButtonX btn326;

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
            this.btn318 = new DevComponents.DotNetBar.ButtonX();
            this.btn319 = new DevComponents.DotNetBar.ButtonX();
            this.btn320 = new DevComponents.DotNetBar.ButtonX();
            this.btn321 = new DevComponents.DotNetBar.ButtonX();
            this.btn324 = new DevComponents.DotNetBar.ButtonX();
            this.btn325 = new DevComponents.DotNetBar.ButtonX();
            this.btn323 = new DevComponents.DotNetBar.ButtonX();
            this.btn322 = new DevComponents.DotNetBar.ButtonX();
            this.btn326 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btn318
            // 
            this.btn318.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn318.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn318.Location = new System.Drawing.Point(17, 51);
            this.btn318.Name = "btn318";
            this.btn318.Size = new System.Drawing.Size(88, 29);
            this.btn318.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn318.TabIndex = 2;
            this.btn318.Tag = "TXT=WNV_KB_DATA_LOGDIS_UP";
            this.btn318.Text = "WNV_KB_DATA_LOGDIS_UP";
            this.btn318.ThemeAware = true;
            // 
            // btn319
            // 
            this.btn319.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn319.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn319.Location = new System.Drawing.Point(116, 51);
            this.btn319.Name = "btn319";
            this.btn319.Size = new System.Drawing.Size(88, 29);
            this.btn319.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn319.TabIndex = 3;
            this.btn319.Tag = "TXT=WNV_KB_DATA_LOGDIS_DOWN";
            this.btn319.Text = "WNV_KB_DATA_LOGDIS_DOWN";
            this.btn319.ThemeAware = true;
            // 
            // btn320
            // 
            this.btn320.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn320.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn320.Location = new System.Drawing.Point(215, 51);
            this.btn320.Name = "btn320";
            this.btn320.Size = new System.Drawing.Size(88, 29);
            this.btn320.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn320.TabIndex = 4;
            this.btn320.Tag = "TXT=WNV_KB_DATA_LOGDIS_LEFT";
            this.btn320.Text = "WNV_KB_DATA_LOGDIS_LEFT";
            this.btn320.ThemeAware = true;
            // 
            // btn321
            // 
            this.btn321.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn321.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn321.Location = new System.Drawing.Point(314, 51);
            this.btn321.Name = "btn321";
            this.btn321.Size = new System.Drawing.Size(88, 29);
            this.btn321.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn321.TabIndex = 5;
            this.btn321.Tag = "TXT=WNV_KB_DATA_LOGDIS_RIGHT";
            this.btn321.Text = "WNV_KB_DATA_LOGDIS_RIGHT";
            this.btn321.ThemeAware = true;
            // 
            // btn324
            // 
            this.btn324.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn324.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn324.Location = new System.Drawing.Point(17, 86);
            this.btn324.Name = "btn324";
            this.btn324.Size = new System.Drawing.Size(88, 29);
            this.btn324.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn324.TabIndex = 6;
            this.btn324.Tag = "TXT=WNV_KB_DATA_PAGE_UP";
            this.btn324.Text = "WNV_KB_DATA_PAGE_UP";
            this.btn324.ThemeAware = true;
            // 
            // btn325
            // 
            this.btn325.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn325.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn325.Location = new System.Drawing.Point(116, 86);
            this.btn325.Name = "btn325";
            this.btn325.Size = new System.Drawing.Size(88, 29);
            this.btn325.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn325.TabIndex = 7;
            this.btn325.Tag = "TXT=WNV_KB_DATA_PAGE_DOWN";
            this.btn325.Text = "WNV_KB_DATA_PAGE_DOWN";
            this.btn325.ThemeAware = true;
            // 
            // btn323
            // 
            this.btn323.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn323.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn323.Location = new System.Drawing.Point(314, 86);
            this.btn323.Name = "btn323";
            this.btn323.Size = new System.Drawing.Size(88, 29);
            this.btn323.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn323.TabIndex = 9;
            this.btn323.Tag = "TXT=WNV_KB_DATA_PAGE_RIGHT";
            this.btn323.Text = "WNV_KB_DATA_PAGE_RIGHT";
            this.btn323.ThemeAware = true;
            // 
            // btn322
            // 
            this.btn322.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn322.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn322.Location = new System.Drawing.Point(215, 86);
            this.btn322.Name = "btn322";
            this.btn322.Size = new System.Drawing.Size(88, 29);
            this.btn322.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn322.TabIndex = 8;
            this.btn322.Tag = "TXT=WNV_KB_DATA_PAGE_LEFT";
            this.btn322.Text = "WNV_KB_DATA_PAGE_LEFT";
            this.btn322.ThemeAware = true;
            // 
            // btn326
            // 
            this.btn326.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn326.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn326.Location = new System.Drawing.Point(17, 16);
            this.btn326.Name = "btn326";
            this.btn326.Size = new System.Drawing.Size(88, 29);
            this.btn326.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn326.TabIndex = 1;
            this.btn326.Tag = "TXT=WNV_KB_DATA_OPERATE";
            this.btn326.Text = "WNV_KB_DATA_OPERATE";
            this.btn326.ThemeAware = true;
            // 
            // KeyBrowser_DataLogDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn326);
            this.Controls.Add(this.btn324);
            this.Controls.Add(this.btn325);
            this.Controls.Add(this.btn323);
            this.Controls.Add(this.btn322);
            this.Controls.Add(this.btn320);
            this.Controls.Add(this.btn321);
            this.Controls.Add(this.btn319);
            this.Controls.Add(this.btn318);
            this.Name = "KeyBrowser_DataLogDisplay";
            this.Size = new System.Drawing.Size(449, 360);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
