namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    partial class PrinterScriptManagerPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.
        /// </param>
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
            this.rdoBasic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoAdvanced = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPrintItems = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // rdoBasic
            // 
            this.rdoBasic.AutoSize = true;
            // 
            // 
            // 
            this.rdoBasic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoBasic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoBasic.Location = new System.Drawing.Point(16, 25);
            this.rdoBasic.Name = "rdoBasic";
            this.rdoBasic.Size = new System.Drawing.Size(52, 17);
            this.rdoBasic.TabIndex = 1;
            this.rdoBasic.Tag = "TXT=WNV_PRINT_SCREEN_BASIC_50";
            this.rdoBasic.Text = "&Basic";
            // 
            // rdoAdvanced
            // 
            this.rdoAdvanced.AutoSize = true;
            // 
            // 
            // 
            this.rdoAdvanced.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoAdvanced.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoAdvanced.Location = new System.Drawing.Point(90, 25);
            this.rdoAdvanced.Name = "rdoAdvanced";
            this.rdoAdvanced.Size = new System.Drawing.Size(75, 17);
            this.rdoAdvanced.TabIndex = 2;
            this.rdoAdvanced.TabStop = false;
            this.rdoAdvanced.Tag = "TXT=WNV_PRINT_SCREEN_ADVANCED_50";
            this.rdoAdvanced.Text = "&Advanced";
            // 
            // lblPrintItems
            // 
            this.lblPrintItems.BackColor = System.Drawing.SystemColors.ControlLight;
            // 
            // 
            // 
            this.lblPrintItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrintItems.Location = new System.Drawing.Point(0, 0);
            this.lblPrintItems.Name = "lblPrintItems";
            this.lblPrintItems.Size = new System.Drawing.Size(498, 19);
            this.lblPrintItems.TabIndex = 0;
            this.lblPrintItems.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            this.lblPrintItems.Text = "Print Content";
            // 
            // PrinterAlarmLogSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrintItems);
            this.Controls.Add(this.rdoAdvanced);
            this.Controls.Add(this.rdoBasic);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrinterAlarmLogSettingPage";
            this.Size = new System.Drawing.Size(498, 458);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevComponents.DotNetBar.Controls.CheckBoxX rdoBasic;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoAdvanced;
        public DevComponents.DotNetBar.LabelX lblPrintItems;
    }
}
