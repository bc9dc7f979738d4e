#pragma warning disable 1591

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// ABMicro800SelectControllerDialog Class
    /// </summary>
    public class ABMicro800SelectControllerDialog : System.Windows.Forms.Form
    {
        #region Designer generated code
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.LabelX lblController;
        public DevComponents.DotNetBar.LabelX lblPluginModules;
        public DevComponents.DotNetBar.LabelX lblExpansionModules;
        public DevComponents.DotNetBar.Controls.ComboTree cmbController;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPluginModules1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPluginModules2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPluginModules3;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPluginModules4;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPluginModules5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules3;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules4;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules6;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules7;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpansionModules8;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public ABMicro800SelectControllerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// sets focus to default and cancel buttons
        /// </summary>
        /// <param name="msg">message</param>
        /// <param name="keyData">key data</param>
        /// <returns>preprocess state</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // return
            if(keyData == System.Windows.Forms.Keys.Return)
                this.btnOK.Focus();
            // escape
            else if(keyData == System.Windows.Forms.Keys.Escape)
                this.btnCancel.Focus();

            return base.ProcessCmdKey(ref msg, keyData);
        }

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditDataSettings));
            this.lblController = new DevComponents.DotNetBar.LabelX();
            this.lblPluginModules = new DevComponents.DotNetBar.LabelX();
            this.lblExpansionModules = new DevComponents.DotNetBar.LabelX();
            this.cmbController = new DevComponents.DotNetBar.Controls.ComboTree();
            this.cmbPluginModules1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPluginModules2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPluginModules3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPluginModules4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPluginModules5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbExpansionModules8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblController
            // 
            // 
            // 
            // 
            this.lblController.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblController.Location = new System.Drawing.Point(12, 12);
            this.lblController.Name = "lblController";
            this.lblController.Size = new System.Drawing.Size(190, 21);
            this.lblController.TabIndex = 1;
            this.lblController.Tag = "TXT=WNV_CONTROLLER_50";
            this.lblController.Text = "Controller :";
            // 
            // lblPluginModules
            // 
            // 
            // 
            // 
            this.lblPluginModules.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPluginModules.Location = new System.Drawing.Point(12, 66);
            this.lblPluginModules.Name = "lblPluginModules";
            this.lblPluginModules.Size = new System.Drawing.Size(190, 21);
            this.lblPluginModules.TabIndex = 1;
            this.lblPluginModules.Tag = "TXT=WNV_PLUGIN_MODULES_50";
            this.lblPluginModules.Text = "Plug-in Modules :";
            this.lblPluginModules.Visible = false;
            // 
            // lblExpansionModules
            // 
            // 
            // 
            // 
            this.lblExpansionModules.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExpansionModules.Location = new System.Drawing.Point(12, 228);
            this.lblExpansionModules.Name = "lblExpansionModules";
            this.lblExpansionModules.Size = new System.Drawing.Size(190, 21);
            this.lblExpansionModules.TabIndex = 1;
            this.lblExpansionModules.Tag = "TXT=WNV_EXPANSION_MODULES_50";
            this.lblExpansionModules.Text = "Expansion Modules :";
            this.lblExpansionModules.Visible = false;
            // 
            // cmbController
            // 
            this.cmbController.BackgroundStyle.Class = "TextBoxBorder";
            this.cmbController.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cmbController.ButtonDropDown.Visible = true;
            this.cmbController.DropDownHeight = 156;
            this.cmbController.FormattingEnabled = true;
            this.cmbController.Location = new System.Drawing.Point(12, 39);
            this.cmbController.Name = "cmbController";
            this.cmbController.Size = new System.Drawing.Size(200, 21);
            this.cmbController.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbController.TabIndex = 32;
            // 
            // cmbPluginModules1
            // 
            this.cmbPluginModules1.DisplayMember = "DisplayText";
            this.cmbPluginModules1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPluginModules1.DropDownHeight = 156;
            this.cmbPluginModules1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginModules1.FormattingEnabled = true;
            this.cmbPluginModules1.IntegralHeight = false;
            this.cmbPluginModules1.ItemHeight = 15;
            this.cmbPluginModules1.Location = new System.Drawing.Point(12, 93);
            this.cmbPluginModules1.Name = "cmbPluginModules1";
            this.cmbPluginModules1.Size = new System.Drawing.Size(200, 21);
            this.cmbPluginModules1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbPluginModules1.TabIndex = 32;
            this.cmbPluginModules1.Visible = false;
            // 
            // cmbPluginModules2
            // 
            this.cmbPluginModules2.DisplayMember = "DisplayText";
            this.cmbPluginModules2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPluginModules2.DropDownHeight = 156;
            this.cmbPluginModules2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginModules2.FormattingEnabled = true;
            this.cmbPluginModules2.IntegralHeight = false;
            this.cmbPluginModules2.ItemHeight = 15;
            this.cmbPluginModules2.Location = new System.Drawing.Point(12, 120);
            this.cmbPluginModules2.Name = "cmbPluginModules2";
            this.cmbPluginModules2.Size = new System.Drawing.Size(200, 21);
            this.cmbPluginModules2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbPluginModules2.TabIndex = 32;
            this.cmbPluginModules2.Visible = false;
            // 
            // cmbPluginModules3
            // 
            this.cmbPluginModules3.DisplayMember = "DisplayText";
            this.cmbPluginModules3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPluginModules3.DropDownHeight = 156;
            this.cmbPluginModules3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginModules3.FormattingEnabled = true;
            this.cmbPluginModules3.IntegralHeight = false;
            this.cmbPluginModules3.ItemHeight = 15;
            this.cmbPluginModules3.Location = new System.Drawing.Point(12, 147);
            this.cmbPluginModules3.Name = "cmbPluginModules3";
            this.cmbPluginModules3.Size = new System.Drawing.Size(200, 21);
            this.cmbPluginModules3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbPluginModules3.TabIndex = 32;
            this.cmbPluginModules3.Visible = false;
            // 
            // cmbPluginModules4
            // 
            this.cmbPluginModules4.DisplayMember = "DisplayText";
            this.cmbPluginModules4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPluginModules4.DropDownHeight = 156;
            this.cmbPluginModules4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginModules4.FormattingEnabled = true;
            this.cmbPluginModules4.IntegralHeight = false;
            this.cmbPluginModules4.ItemHeight = 15;
            this.cmbPluginModules4.Location = new System.Drawing.Point(12, 174);
            this.cmbPluginModules4.Name = "cmbPluginModules4";
            this.cmbPluginModules4.Size = new System.Drawing.Size(200, 21);
            this.cmbPluginModules4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbPluginModules4.TabIndex = 32;
            this.cmbPluginModules4.Visible = false;
            // 
            // cmbPluginModules5
            // 
            this.cmbPluginModules5.DisplayMember = "DisplayText";
            this.cmbPluginModules5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPluginModules5.DropDownHeight = 156;
            this.cmbPluginModules5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginModules5.FormattingEnabled = true;
            this.cmbPluginModules5.IntegralHeight = false;
            this.cmbPluginModules5.ItemHeight = 15;
            this.cmbPluginModules5.Location = new System.Drawing.Point(12, 201);
            this.cmbPluginModules5.Name = "cmbPluginModules5";
            this.cmbPluginModules5.Size = new System.Drawing.Size(200, 21);
            this.cmbPluginModules5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbPluginModules5.TabIndex = 32;
            this.cmbPluginModules5.Visible = false;
            // 
            // cmbExpansionModules1
            // 
            this.cmbExpansionModules1.DisplayMember = "DisplayText";
            this.cmbExpansionModules1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules1.DropDownHeight = 156;
            this.cmbExpansionModules1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules1.FormattingEnabled = true;
            this.cmbExpansionModules1.IntegralHeight = false;
            this.cmbExpansionModules1.ItemHeight = 15;
            this.cmbExpansionModules1.Location = new System.Drawing.Point(12, 255);
            this.cmbExpansionModules1.Name = "cmbExpansionModules1";
            this.cmbExpansionModules1.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules1.TabIndex = 32;
            this.cmbExpansionModules1.Visible = false;
            // 
            // cmbExpansionModules2
            // 
            this.cmbExpansionModules2.DisplayMember = "DisplayText";
            this.cmbExpansionModules2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules2.DropDownHeight = 156;
            this.cmbExpansionModules2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules2.FormattingEnabled = true;
            this.cmbExpansionModules2.IntegralHeight = false;
            this.cmbExpansionModules2.ItemHeight = 15;
            this.cmbExpansionModules2.Location = new System.Drawing.Point(12, 282);
            this.cmbExpansionModules2.Name = "cmbExpansionModules2";
            this.cmbExpansionModules2.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules2.TabIndex = 32;
            this.cmbExpansionModules2.Visible = false;
            // 
            // cmbExpansionModules3
            // 
            this.cmbExpansionModules3.DisplayMember = "DisplayText";
            this.cmbExpansionModules3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules3.DropDownHeight = 156;
            this.cmbExpansionModules3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules3.FormattingEnabled = true;
            this.cmbExpansionModules3.IntegralHeight = false;
            this.cmbExpansionModules3.ItemHeight = 15;
            this.cmbExpansionModules3.Location = new System.Drawing.Point(12, 309);
            this.cmbExpansionModules3.Name = "cmbExpansionModules3";
            this.cmbExpansionModules3.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules3.TabIndex = 32;
            this.cmbExpansionModules3.Visible = false;
            // 
            // cmbExpansionModules4
            // 
            this.cmbExpansionModules4.DisplayMember = "DisplayText";
            this.cmbExpansionModules4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules4.DropDownHeight = 156;
            this.cmbExpansionModules4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules4.FormattingEnabled = true;
            this.cmbExpansionModules4.IntegralHeight = false;
            this.cmbExpansionModules4.ItemHeight = 15;
            this.cmbExpansionModules4.Location = new System.Drawing.Point(12, 336);
            this.cmbExpansionModules4.Name = "cmbExpansionModules4";
            this.cmbExpansionModules4.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules4.TabIndex = 32;
            this.cmbExpansionModules4.Visible = false;
            // 
            // cmbExpansionModules5
            // 
            this.cmbExpansionModules5.DisplayMember = "DisplayText";
            this.cmbExpansionModules5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules5.DropDownHeight = 156;
            this.cmbExpansionModules5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules5.FormattingEnabled = true;
            this.cmbExpansionModules5.IntegralHeight = false;
            this.cmbExpansionModules5.ItemHeight = 15;
            this.cmbExpansionModules5.Location = new System.Drawing.Point(12, 363);
            this.cmbExpansionModules5.Name = "cmbExpansionModules5";
            this.cmbExpansionModules5.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules5.TabIndex = 32;
            this.cmbExpansionModules5.Visible = false;
            // 
            // cmbExpansionModules6
            // 
            this.cmbExpansionModules6.DisplayMember = "DisplayText";
            this.cmbExpansionModules6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules6.DropDownHeight = 156;
            this.cmbExpansionModules6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules6.FormattingEnabled = true;
            this.cmbExpansionModules6.IntegralHeight = false;
            this.cmbExpansionModules6.ItemHeight = 15;
            this.cmbExpansionModules6.Location = new System.Drawing.Point(12, 390);
            this.cmbExpansionModules6.Name = "cmbExpansionModules6";
            this.cmbExpansionModules6.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules6.TabIndex = 32;
            this.cmbExpansionModules6.Visible = false;
            // 
            // cmbExpansionModules7
            // 
            this.cmbExpansionModules7.DisplayMember = "DisplayText";
            this.cmbExpansionModules7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules7.DropDownHeight = 156;
            this.cmbExpansionModules7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules7.FormattingEnabled = true;
            this.cmbExpansionModules7.IntegralHeight = false;
            this.cmbExpansionModules7.ItemHeight = 15;
            this.cmbExpansionModules7.Location = new System.Drawing.Point(12, 417);
            this.cmbExpansionModules7.Name = "cmbExpansionModules7";
            this.cmbExpansionModules7.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules7.TabIndex = 32;
            this.cmbExpansionModules7.Visible = false;
            // 
            // cmbExpansionModules8
            // 
            this.cmbExpansionModules8.DisplayMember = "DisplayText";
            this.cmbExpansionModules8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExpansionModules8.DropDownHeight = 156;
            this.cmbExpansionModules8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpansionModules8.FormattingEnabled = true;
            this.cmbExpansionModules8.IntegralHeight = false;
            this.cmbExpansionModules8.ItemHeight = 15;
            this.cmbExpansionModules8.Location = new System.Drawing.Point(12, 444);
            this.cmbExpansionModules8.Name = "cmbExpansionModules8";
            this.cmbExpansionModules8.Size = new System.Drawing.Size(200, 21);
            this.cmbExpansionModules8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbExpansionModules8.TabIndex = 32;
            this.cmbExpansionModules8.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(97, 471);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 23;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(183, 471);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // ABMicro800SelectControllerDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(275, 507);
            this.Controls.Add(this.lblController);
            this.Controls.Add(this.cmbController);
            this.Controls.Add(this.lblPluginModules);
            this.Controls.Add(this.cmbPluginModules1);
            this.Controls.Add(this.cmbPluginModules2);
            this.Controls.Add(this.cmbPluginModules3);
            this.Controls.Add(this.cmbPluginModules4);
            this.Controls.Add(this.cmbPluginModules5);
            this.Controls.Add(this.lblExpansionModules);
            this.Controls.Add(this.cmbExpansionModules1);
            this.Controls.Add(this.cmbExpansionModules2);
            this.Controls.Add(this.cmbExpansionModules3);
            this.Controls.Add(this.cmbExpansionModules4);
            this.Controls.Add(this.cmbExpansionModules5);
            this.Controls.Add(this.cmbExpansionModules6);
            this.Controls.Add(this.cmbExpansionModules7);
            this.Controls.Add(this.cmbExpansionModules8);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ABMicro800SelectControllerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_SELECT_CONTROLLER_AND_TAG_FILES_50";
            this.Text = "Micro800 Controller Settings and Tag Files";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
#pragma warning restore 1591
