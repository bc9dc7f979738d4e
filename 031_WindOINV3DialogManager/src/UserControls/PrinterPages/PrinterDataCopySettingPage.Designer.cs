namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public class PrinterDataCopySettingPage : System.Windows.Forms.UserControl
    {
        public PrinterDataCopySettingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        ///  設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        ///  修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            rdoBasic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            rdoAdvanced = new DevComponents.DotNetBar.Controls.CheckBoxX();
            lblPrintItems = new DevComponents.DotNetBar.LabelX();
            SuspendLayout();
            // 
            // rdoBasic
            // 
            rdoBasic.AutoSize = true;
            rdoBasic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            rdoBasic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdoBasic.Location = new System.Drawing.Point(16, 25);
            rdoBasic.Name = "rdoBasic";
            rdoBasic.Size = new System.Drawing.Size(52, 17);
            rdoBasic.TabIndex = 1;
            rdoBasic.Tag = "TXT=WNV_PRINT_SCREEN_BASIC_50";
            rdoBasic.Text = "&Basic";
            // 
            // rdoAdvanced
            // 
            rdoAdvanced.AutoSize = true;
            rdoAdvanced.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            rdoAdvanced.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdoAdvanced.Location = new System.Drawing.Point(90, 25);
            rdoAdvanced.Name = "rdoAdvanced";
            rdoAdvanced.Size = new System.Drawing.Size(75, 17);
            rdoAdvanced.TabIndex = 2;
            rdoAdvanced.TabStop = false;
            rdoAdvanced.Tag = "TXT=WNV_PRINT_SCREEN_ADVANCED_50";
            rdoAdvanced.Text = "&Advanced";
            // 
            // lblPrintItems
            // 
            lblPrintItems.BackColor = System.Drawing.SystemColors.ControlLight;
            lblPrintItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPrintItems.Location = new System.Drawing.Point(0, 0);
            lblPrintItems.Name = "lblPrintItems";
            lblPrintItems.Size = new System.Drawing.Size(498, 19);
            lblPrintItems.TabIndex = 0;
            lblPrintItems.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            lblPrintItems.Text = "Print Content";
            // 
            // PrinterDataCopySettingPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblPrintItems);
            Controls.Add(rdoAdvanced);
            Controls.Add(rdoBasic);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            Name = "PrinterDataCopySettingPage";
            Size = new System.Drawing.Size(498, 458);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoBasic;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoAdvanced;
        public DevComponents.DotNetBar.LabelX lblPrintItems;
    }
}
