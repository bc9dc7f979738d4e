namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public class AlarmListDisplayPropertiesListTabPage : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.Editors.IntegerInput numNOofBlocksOld;
        public DevComponents.Editors.IntegerInput numStartTextId;
        public DevComponents.DotNetBar.ButtonX btnStartTextId;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoSerial;
        public DevComponents.DotNetBar.ButtonX btnInsert;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.Controls.CheckBoxX rboRandom;
        public System.Windows.Forms.DataGridView dgvBlockSetting;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.Editors.IntegerInput numNOofBlocks;

        /// <summary> 
        /// Create an instance of "AlarmListDisplayPropertiesListTabPage" 
        /// </summary>
        public AlarmListDisplayPropertiesListTabPage()
        {
            InitializeComponent();
        }

        private void AlarmListDisplayPropertiesListTabPage_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.numNOofBlocksOld = new DevComponents.Editors.IntegerInput();
            this.numStartTextId = new DevComponents.Editors.IntegerInput();
            this.btnStartTextId = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.rdoSerial = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dgvBlockSetting = new System.Windows.Forms.DataGridView();
            this.btnInsert = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.rboRandom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.numNOofBlocks = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.numNOofBlocksOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTextId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlockSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNOofBlocks)).BeginInit();
            this.SuspendLayout();
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(100, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_ALRAMLIST_DISPLAY_PROPERTIES_LIST_NOOFBLOCK_LABEL_50";
            this.partNameLbl.Text = "&Number of Blocks";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(115, 19);
            this.labelX1.TabIndex = 2;
            this.labelX1.Tag = "TXT=WNV_ALRAMLIST_DISPLAY_PROPERTIES_LIST_STARTTEXTID_LABEL_50";
            this.labelX1.Text = "Start &Text ID";
            // 
            // numNOofBlocksOld
            // 
            // 
            // 
            // 
            this.numNOofBlocksOld.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numNOofBlocksOld.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numNOofBlocksOld.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numNOofBlocksOld.Location = new System.Drawing.Point(150, 11);
            this.numNOofBlocksOld.MaxValue = 64;
            this.numNOofBlocksOld.MinValue = 1;
            this.numNOofBlocksOld.Name = "numNOofBlocksOld";
            this.numNOofBlocksOld.ShowUpDown = true;
            this.numNOofBlocksOld.Size = new System.Drawing.Size(70, 21);
            this.numNOofBlocksOld.TabIndex = 1;
            this.numNOofBlocksOld.Value = 1;
            this.numNOofBlocksOld.Visible = false;
            // 
            // numStartTextId
            // 
            // 
            // 
            // 
            this.numStartTextId.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numStartTextId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numStartTextId.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numStartTextId.Location = new System.Drawing.Point(150, 38);
            this.numStartTextId.MaxValue = 32000;
            this.numStartTextId.MinValue = 1;
            this.numStartTextId.Name = "numStartTextId";
            this.numStartTextId.ShowUpDown = true;
            this.numStartTextId.Size = new System.Drawing.Size(70, 21);
            this.numStartTextId.TabIndex = 3;
            this.numStartTextId.Value = 1;
            // 
            // btnStartTextId
            // 
            this.btnStartTextId.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartTextId.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStartTextId.Location = new System.Drawing.Point(219, 38);
            this.btnStartTextId.Name = "btnStartTextId";
            this.btnStartTextId.Size = new System.Drawing.Size(20, 21);
            this.btnStartTextId.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnStartTextId.TabIndex = 4;
            this.btnStartTextId.Text = "...";
            this.btnStartTextId.ThemeAware = true;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(8, 64);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(175, 19);
            this.labelX2.TabIndex = 5;
            this.labelX2.Tag = "TXT=WNV_ALRAMLIST_DISPLAY_PROPERTIES_LIST_DEVICESETTINGMETHOD_LABEL_50";
            this.labelX2.Text = "Device Address Setting Method";
            // 
            // rdoSerial
            // 
            // 
            // 
            // 
            this.rdoSerial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoSerial.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoSerial.Location = new System.Drawing.Point(189, 65);
            this.rdoSerial.Name = "rdoSerial";
            this.rdoSerial.Size = new System.Drawing.Size(89, 17);
            this.rdoSerial.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.rdoSerial.TabIndex = 6;
            this.rdoSerial.TabStop = false;
            this.rdoSerial.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_LIST_SERIAL_RADIO_50";
            this.rdoSerial.Text = "&Serial";
            // 
            // dgvBlockSetting
            // 
            this.dgvBlockSetting.AllowUserToAddRows = false;
            this.dgvBlockSetting.AllowUserToDeleteRows = false;
            this.dgvBlockSetting.AllowUserToResizeColumns = false;
            this.dgvBlockSetting.AllowUserToResizeRows = false;
            this.dgvBlockSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBlockSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBlockSetting.Location = new System.Drawing.Point(8, 88);
            this.dgvBlockSetting.Name = "dgvBlockSetting";
            this.dgvBlockSetting.Size = new System.Drawing.Size(443, 270);
            this.dgvBlockSetting.TabIndex = 8;
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInsert.Location = new System.Drawing.Point(464, 118);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(100, 24);
            this.btnInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnInsert.TabIndex = 10;
            this.btnInsert.Tag = "TXT=WNV_USERCOMM_INSERT_50";
            this.btnInsert.Text = "&Insert...";
            this.btnInsert.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(464, 148);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Tag = "TXT=WNV_USERCOMM_DELETE1_50";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.ThemeAware = true;
            // 
            // rboRandom
            // 
            // 
            // 
            // 
            this.rboRandom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rboRandom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rboRandom.Location = new System.Drawing.Point(293, 65);
            this.rboRandom.Name = "rboRandom";
            this.rboRandom.Size = new System.Drawing.Size(89, 17);
            this.rboRandom.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.rboRandom.TabIndex = 7;
            this.rboRandom.TabStop = false;
            this.rboRandom.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_LIST_RANDOM_RADIO_50";
            this.rboRandom.Text = "&Random";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(464, 88);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Tag = "TXT=WNV_EDIT_USER_50";
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.ThemeAware = true;
            // 
            // numNOofBlocks
            // 
            // 
            // 
            // 
            this.numNOofBlocks.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numNOofBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numNOofBlocks.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numNOofBlocks.Location = new System.Drawing.Point(150, 11);
            this.numNOofBlocks.MaxValue = 64;
            this.numNOofBlocks.MinValue = 1;
            this.numNOofBlocks.Name = "numNOofBlocks";
            this.numNOofBlocks.ShowUpDown = true;
            this.numNOofBlocks.Size = new System.Drawing.Size(70, 21);
            this.numNOofBlocks.TabIndex = 1;
            this.numNOofBlocks.Value = 1;
            // 
            // AlarmListDisplayPropertiesListTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numStartTextId);
            this.Controls.Add(this.numNOofBlocks);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.rboRandom);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.dgvBlockSetting);
            this.Controls.Add(this.rdoSerial);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnStartTextId);
            this.Controls.Add(this.numNOofBlocksOld);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "AlarmListDisplayPropertiesListTabPage";
            this.Size = new System.Drawing.Size(578, 369);
            this.Load += new System.EventHandler(this.AlarmListDisplayPropertiesListTabPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numNOofBlocksOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTextId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlockSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNOofBlocks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
