namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPAddObject:System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbObjType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.nudObjID = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.nudObjID)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_1;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(152, 73);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 27);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "TXT=OK_1;";
            this.btnOk.Text = "&OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(14, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(120, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=BACNET_OBJECT_TYPE_0;";
            this.labelX1.Text = "Object type:";
            // 
            // cmbObjType
            // 
            this.cmbObjType.DisplayMember = "Text";
            this.cmbObjType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbObjType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObjType.FormattingEnabled = true;
            this.cmbObjType.ItemHeight = 13;
            this.cmbObjType.Location = new System.Drawing.Point(151, 12);
            this.cmbObjType.Name = "cmbObjType";
            this.cmbObjType.Size = new System.Drawing.Size(153, 19);
            this.cmbObjType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbObjType.TabIndex = 1;
            this.cmbObjType.SelectedIndexChanged += new System.EventHandler(this.cmbObjType_SelectedIndexChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(14, 37);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 19);
            this.labelX2.TabIndex = 2;
            this.labelX2.Tag = "TXT=BACNET_INSTANCE_NUMBER_0;";
            this.labelX2.Text = "Instance Number:";
            // 
            // nudObjID
            // 
            // 
            // 
            // 
            this.nudObjID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudObjID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudObjID.Location = new System.Drawing.Point(151, 37);            
            this.nudObjID.MaxValue = 4194302;
            this.nudObjID.MinValue = 0;
            this.nudObjID.Name = "nudObjID";
            this.nudObjID.ShowUpDown = true;            
            this.nudObjID.Size = new System.Drawing.Size(80, 19);
            this.nudObjID.TabIndex = 3;
            this.nudObjID.ValueChanged += new System.EventHandler(this.nudObjID_ValueChanged);
            this.nudObjID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudObjID_KeyDown);
            this.nudObjID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudObjID_KeyPress);
            this.nudObjID.Leave += new System.EventHandler(this.nudObjID_Leave);
            // 
            // BACnetIPAddObject
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(383, 112);
            this.Controls.Add(this.nudObjID);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmbObjType);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BACnetIPAddObject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=BACNET_NEW_OBJECT_SETTINGS_TITLE_0;";
            this.Text = "BACnetIPAddObject";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BACnetIPAddObject_HelpButtonClicked);
            this.Load += new System.EventHandler(this.BACnetIPAddObject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudObjID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbObjType;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.Editors.IntegerInput nudObjID;
    }
}
