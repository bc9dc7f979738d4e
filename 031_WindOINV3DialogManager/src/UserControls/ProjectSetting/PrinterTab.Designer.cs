using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    partial class PrinterTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblForm;
        public ComboBoxEx cmbFormCombo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkReverse;
        # region Construction and Finalization

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        # endregion


        # region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblForm = new DevComponents.DotNetBar.LabelX();
            this.cmbFormCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkReverse = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // lblForm
            // 
            this.lblForm.BackColor = System.Drawing.SystemColors.Control;
            this.lblForm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblForm.Location = new System.Drawing.Point(8, 12);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(85, 19);
            this.lblForm.TabIndex = 0;
            this.lblForm.Tag = "TXT=WNV_PRINTER_FORM_50";
            this.lblForm.Text = "&Form:";
            // 
            // cmbFormCombo
            // 
            this.cmbFormCombo.DisplayMember = "Text";
            this.cmbFormCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFormCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormCombo.FormattingEnabled = true;
            this.cmbFormCombo.ItemHeight = 15;
            this.cmbFormCombo.Location = new System.Drawing.Point(93, 12);
            this.cmbFormCombo.Name = "cmbFormCombo";
            this.cmbFormCombo.Size = new System.Drawing.Size(172, 21);
            this.cmbFormCombo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFormCombo.TabIndex = 1;
            // 
            // chkReverse
            // 
            this.chkReverse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReverse.Location = new System.Drawing.Point(3, 39);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(160, 16);
            this.chkReverse.TabIndex = 2;
            this.chkReverse.Tag = "TXT=WNV_PRINTER_REVERSE_50";
            this.chkReverse.Text = "&Reverse Mode";
            // 
            // PrinterTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbFormCombo);
            this.Controls.Add(this.lblForm);
            this.Controls.Add(this.chkReverse);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrinterTab";
            this.Size = new System.Drawing.Size(282, 120);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
