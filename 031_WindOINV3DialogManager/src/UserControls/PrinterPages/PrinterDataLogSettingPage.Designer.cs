namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;

    /// <content>
    /// A partial class for Designer.
    /// </content>
    public partial class PrinterDataLogSettingPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gets or sets rdoBasic.
        /// </summary>
        public CheckBoxX rdoBasic;

        /// <summary>
        /// Gets or sets rdoAdvanced.
        /// </summary>
        public CheckBoxX rdoAdvanced;

        /// <summary>
        /// Gets or sets lblPrintItems.
        /// </summary>
        public LabelX lblPrintItems;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.rdoBasic = new CheckBoxX();
            this.rdoAdvanced = new CheckBoxX();
            this.lblPrintItems = new LabelX();
            this.SuspendLayout();
            //
            // rdoBasic
            //
            this.rdoBasic.AutoSize = true;
            this.rdoBasic.BackgroundStyle.CornerType = eCornerType.Square;
            this.rdoBasic.CheckBoxStyle = eCheckBoxStyle.RadioButton;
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
            this.rdoAdvanced.BackgroundStyle.CornerType = eCornerType.Square;
            this.rdoAdvanced.CheckBoxStyle = eCheckBoxStyle.RadioButton;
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
            this.lblPrintItems.BackColor = SystemColors.ControlLight;
            this.lblPrintItems.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblPrintItems.Location = new System.Drawing.Point(0, 0);
            this.lblPrintItems.Name = "lblPrintItems";
            this.lblPrintItems.Size = new System.Drawing.Size(498, 19);
            this.lblPrintItems.TabIndex = 0;
            this.lblPrintItems.Tag = "TXT=WNV_PRINT_SCREEN_CONTENT_50";
            this.lblPrintItems.Text = "Print Content";
            //
            // PrinterDataLogSettingPage
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrintItems);
            this.Controls.Add(this.rdoAdvanced);
            this.Controls.Add(this.rdoBasic);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrinterDataLogSettingPage";
            this.Size = new Size(498, 458);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
