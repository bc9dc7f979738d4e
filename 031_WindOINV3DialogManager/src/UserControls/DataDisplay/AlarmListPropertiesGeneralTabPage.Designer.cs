namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public class AlarmListPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public AlarmListPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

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
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.SourceDataGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnLogSetting = new DevComponents.DotNetBar.ButtonX();
            this.rdoNewMessageList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoUseAlarmLogSetting = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.sortCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdoOneLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkregisterOccurrdNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtRegisterOccurrdNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnRegisterOccurrdNo = new DevComponents.DotNetBar.ButtonX();
            this.SourceDataGroupPanel.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 3;
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(92, 19);
            this.partNameLbl.TabIndex = 2;
            this.partNameLbl.Tag = "TXT=WNV_ALRAM_DISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // SourceDataGroupPanel
            // 
            this.SourceDataGroupPanel.AutoSize = true;
            this.SourceDataGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.SourceDataGroupPanel.Controls.Add(this.btnLogSetting);
            this.SourceDataGroupPanel.Controls.Add(this.rdoNewMessageList);
            this.SourceDataGroupPanel.Controls.Add(this.rdoUseAlarmLogSetting);
            this.SourceDataGroupPanel.DrawTitleBox = false;
            this.SourceDataGroupPanel.Location = new System.Drawing.Point(8, 38);
            this.SourceDataGroupPanel.Name = "SourceDataGroupPanel";
            this.SourceDataGroupPanel.Size = new System.Drawing.Size(413, 80);
            this.SourceDataGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.Style.BackColorGradientAngle = 90;
            this.SourceDataGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderBottomWidth = 1;
            this.SourceDataGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.SourceDataGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderLeftWidth = 1;
            this.SourceDataGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderRightWidth = 1;
            this.SourceDataGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderTopWidth = 1;
            this.SourceDataGroupPanel.Style.CornerDiameter = 4;
            this.SourceDataGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.SourceDataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.SourceDataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.SourceDataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SourceDataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SourceDataGroupPanel.TabIndex = 4;
            this.SourceDataGroupPanel.Tag = "TXT=WNV_ALRAMLIST_MESSAGESETTING_PROPERTIES_GENERALTAB_50";
            this.SourceDataGroupPanel.Text = "Message Settings";
            // 
            // btnLogSetting
            // 
            this.btnLogSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLogSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLogSetting.Location = new System.Drawing.Point(221, 2);
            this.btnLogSetting.Name = "btnLogSetting";
            this.btnLogSetting.Size = new System.Drawing.Size(159, 24);
            this.btnLogSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLogSetting.TabIndex = 6;
            this.btnLogSetting.Tag = "TXT=WNV_ALRAM_LOGDISPLAY_PROPERTIES_GENERAL_LOGSETTING_50";
            this.btnLogSetting.Text = "Alar&m Log Settings…";
            this.btnLogSetting.ThemeAware = true;
            // 
            // rdoNewMessageList
            // 
            this.rdoNewMessageList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoNewMessageList.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoNewMessageList.Location = new System.Drawing.Point(16, 32);
            this.rdoNewMessageList.Name = "rdoNewMessageList";
            this.rdoNewMessageList.Size = new System.Drawing.Size(190, 17);
            this.rdoNewMessageList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoNewMessageList.TabIndex = 5;
            this.rdoNewMessageList.TabStop = false;
            this.rdoNewMessageList.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_GENERAL_NEWMESSAGELIST_RADIO_50";
            this.rdoNewMessageList.Text = "&New Message List";
            // 
            // rdoUseAlarmLogSetting
            // 
            this.rdoUseAlarmLogSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoUseAlarmLogSetting.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoUseAlarmLogSetting.Location = new System.Drawing.Point(16, 6);
            this.rdoUseAlarmLogSetting.Name = "rdoUseAlarmLogSetting";
            this.rdoUseAlarmLogSetting.Size = new System.Drawing.Size(190, 17);
            this.rdoUseAlarmLogSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoUseAlarmLogSetting.TabIndex = 4;
            this.rdoUseAlarmLogSetting.TabStop = false;
            this.rdoUseAlarmLogSetting.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_GENERAL_USEALARMLOGSETTING_RADIO_50";
            this.rdoUseAlarmLogSetting.Text = "&Use Alarm Log Settings";
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.sortCmbBx);
            this.groupPanel1.Controls.Add(this.rdoOneLine);
            this.groupPanel1.Controls.Add(this.rdoList);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 124);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(413, 78);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 5;
            this.groupPanel1.Tag = "TXT=WNV_ALRAMLIST_DISPLAYTYPE_PROPERTIES_GENERALTAB_50";
            this.groupPanel1.Text = "Display Type";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(163, 5);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(66, 19);
            this.labelX1.TabIndex = 5;
            this.labelX1.Tag = "TXT=WNV_ALRAMLIST_DISPLAY_PROPERTIES_GENERAL_SORT_LABEL_50";
            this.labelX1.Text = "&Sort:";
            // 
            // sortCmbBx
            // 
            this.sortCmbBx.DisplayMember = "Text";
            this.sortCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sortCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortCmbBx.FormattingEnabled = true;
            this.sortCmbBx.ItemHeight = 15;
            this.sortCmbBx.Location = new System.Drawing.Point(242, 4);
            this.sortCmbBx.Name = "sortCmbBx";
            this.sortCmbBx.Size = new System.Drawing.Size(119, 21);
            this.sortCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sortCmbBx.TabIndex = 6;
            // 
            // rdoOneLine
            // 
            this.rdoOneLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoOneLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoOneLine.Location = new System.Drawing.Point(16, 31);
            this.rdoOneLine.Name = "rdoOneLine";
            this.rdoOneLine.Size = new System.Drawing.Size(107, 17);
            this.rdoOneLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoOneLine.TabIndex = 7;
            this.rdoOneLine.TabStop = false;
            this.rdoOneLine.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_GENERAL_ONELINE_RADIO_50";
            this.rdoOneLine.Text = "O&ne Line";
            // 
            // rdoList
            // 
            this.rdoList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoList.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoList.Location = new System.Drawing.Point(16, 6);
            this.rdoList.Name = "rdoList";
            this.rdoList.Size = new System.Drawing.Size(107, 17);
            this.rdoList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoList.TabIndex = 4;
            this.rdoList.TabStop = false;
            this.rdoList.Tag = "TXT=WNV_ALARMLIST_PROPERTIES_GENERAL_LIST_RADIO_50";
            this.rdoList.Text = "&List";
            // 
            // chkregisterOccurrdNo
            // 
            this.chkregisterOccurrdNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkregisterOccurrdNo.Location = new System.Drawing.Point(8, 209);
            this.chkregisterOccurrdNo.Name = "chkregisterOccurrdNo";
            this.chkregisterOccurrdNo.Size = new System.Drawing.Size(246, 19);
            this.chkregisterOccurrdNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkregisterOccurrdNo.TabIndex = 6;
            this.chkregisterOccurrdNo.Tag = "TXT=WNV_ALRAMLIST_GENERALTAB_REGISTEROCCURRDNO_50";
            this.chkregisterOccurrdNo.Text = "Monito&r Number of Displayed messages ";
            // 
            // txtRegisterOccurrdNo
            // 
            this.txtRegisterOccurrdNo.Border.Class = "TextBoxBorder";
            this.txtRegisterOccurrdNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRegisterOccurrdNo.Location = new System.Drawing.Point(262, 208);
            this.txtRegisterOccurrdNo.Name = "txtRegisterOccurrdNo";
            this.txtRegisterOccurrdNo.Size = new System.Drawing.Size(200, 21);
            this.txtRegisterOccurrdNo.TabIndex = 7;
            // 
            // btnRegisterOccurrdNo
            // 
            this.btnRegisterOccurrdNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRegisterOccurrdNo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRegisterOccurrdNo.Location = new System.Drawing.Point(461, 208);
            this.btnRegisterOccurrdNo.Name = "btnRegisterOccurrdNo";
            this.btnRegisterOccurrdNo.Size = new System.Drawing.Size(20, 21);
            this.btnRegisterOccurrdNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRegisterOccurrdNo.TabIndex = 8;
            this.btnRegisterOccurrdNo.Text = "...";
            this.btnRegisterOccurrdNo.ThemeAware = true;
            // 
            // AlarmListPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRegisterOccurrdNo);
            this.Controls.Add(this.SourceDataGroupPanel);
            this.Controls.Add(this.btnRegisterOccurrdNo);
            this.Controls.Add(this.chkregisterOccurrdNo);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "AlarmListPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(586, 400);
            this.SourceDataGroupPanel.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
        private DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel SourceDataGroupPanel;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoNewMessageList;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoUseAlarmLogSetting;
        public DevComponents.DotNetBar.ButtonX btnLogSetting;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoOneLine;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoList;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkregisterOccurrdNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtRegisterOccurrdNo;
        public DevComponents.DotNetBar.ButtonX btnRegisterOccurrdNo;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx sortCmbBx;
    }
}
