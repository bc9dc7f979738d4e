namespace WindOINV3.DialogManager
{
    partial class MultiButtonPropertiesGeneralTabPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiButtonPropertiesGeneralTabPage));
            this.onTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.offTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.actionModeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.actionModeLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataOrSource2GroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUP = new DevComponents.DotNetBar.ButtonX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.lstCommand = new WindOINV3.Controls.ExtendedListView(true);
            this.cmbCommandType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodButtonRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.viewSwitchingMethodDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodNoImageRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // onTextBtn
            // 
            this.onTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.onTextBtn.Location = new System.Drawing.Point(457, 9);
            this.onTextBtn.Name = "onTextBtn";
            this.onTextBtn.Size = new System.Drawing.Size(100, 24);
            this.onTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextBtn.TabIndex = 4;
            this.onTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ON_TEXT_50";
            this.onTextBtn.Text = ">> O&N Text";
            this.onTextBtn.ThemeAware = true;
            // 
            // offTextBtn
            // 
            this.offTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.offTextBtn.Location = new System.Drawing.Point(357, 9);
            this.offTextBtn.Name = "offTextBtn";
            this.offTextBtn.Size = new System.Drawing.Size(100, 24);
            this.offTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextBtn.TabIndex = 2;
            this.offTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_OFF_TEXT_50";
            this.offTextBtn.Text = ">> O&FF Text";
            this.offTextBtn.ThemeAware = true;
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 1;
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(110, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // actionModeCmbBx
            // 
            this.actionModeCmbBx.DisplayMember = "Text";
            this.actionModeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModeCmbBx.FormattingEnabled = true;
            this.actionModeCmbBx.ItemHeight = 15;
            this.actionModeCmbBx.Location = new System.Drawing.Point(106, 38);
            this.actionModeCmbBx.Name = "actionModeCmbBx";
            this.actionModeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.actionModeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModeCmbBx.TabIndex = 6;
            // 
            // actionModeLbl
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 39);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(93, 19);
            this.actionModeLbl.TabIndex = 5;
            this.actionModeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_LABEL_50";
            this.actionModeLbl.Text = "&Action Mode:";
            // 
            // sourceDataOrSource2GroupPanel
            // 
            this.sourceDataOrSource2GroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnDown);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnUP);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnCopy);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnDelete);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnEdit);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lstCommand);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.cmbCommandType);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.labelX2);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.labelX1);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnAdd);
            this.sourceDataOrSource2GroupPanel.DrawTitleBox = false;
            this.sourceDataOrSource2GroupPanel.Location = new System.Drawing.Point(8, 65);
            this.sourceDataOrSource2GroupPanel.Name = "sourceDataOrSource2GroupPanel";
            this.sourceDataOrSource2GroupPanel.Size = new System.Drawing.Size(598, 239);
            this.sourceDataOrSource2GroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColorGradientAngle = 90;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottomWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.sourceDataOrSource2GroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderLeftWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderRightWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderTopWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.CornerDiameter = 4;
            this.sourceDataOrSource2GroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.sourceDataOrSource2GroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.sourceDataOrSource2GroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.sourceDataOrSource2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.TabIndex = 7;
            this.sourceDataOrSource2GroupPanel.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_DIALOG_MULTIFUNCGRP_50";
            this.sourceDataOrSource2GroupPanel.Text = "Multi-Functions";
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Location = new System.Drawing.Point(373, 175);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 24);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDown.TabIndex = 17;
            this.btnDown.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_DIALOG_DOWN_50";
            this.btnDown.Text = "Do&wn";
            this.btnDown.ThemeAware = true;
            // 
            // btnUP
            // 
            this.btnUP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUP.Location = new System.Drawing.Point(373, 145);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(80, 24);
            this.btnUP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUP.TabIndex = 16;
            this.btnUP.Tag = "TXT=WNV_UP_50";
            this.btnUP.Text = "&Up";
            this.btnUP.ThemeAware = true;
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopy.Location = new System.Drawing.Point(373, 115);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 24);
            this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopy.TabIndex = 15;
            this.btnCopy.Tag = "TXT=WNV_USERCOMM_COPY_50";
            this.btnCopy.Text = "Cop&y";
            this.btnCopy.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(373, 85);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Tag = "TXT=WNV_USERCOMM_DELETE_50";
            this.btnDelete.Text = "De&lete";
            this.btnDelete.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(373, 55);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Tag = "TXT=WNV_EDIT_50";
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.ThemeAware = true;
            // 
            // lstCommand
            // 
            this.lstCommand.Border.Class = "ListViewBorder";
            this.lstCommand.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstCommand.FullRowSelect = true;
            this.lstCommand.GridLines = true;
            this.lstCommand.Location = new System.Drawing.Point(16, 28);
            this.lstCommand.MultiSelect = false;
            this.lstCommand.Name = "lstCommand";
            this.lstCommand.Size = new System.Drawing.Size(351, 171);
            this.lstCommand.TabIndex = 9;
            this.lstCommand.UseCompatibleStateImageBehavior = false;
            this.lstCommand.View = System.Windows.Forms.View.Details;
            // 
            // cmbCommandType
            // 
            this.cmbCommandType.DisplayMember = "Text";
            this.cmbCommandType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandType.FormattingEnabled = true;
            this.cmbCommandType.ItemHeight = 15;
            this.cmbCommandType.Location = new System.Drawing.Point(373, 28);
            this.cmbCommandType.Name = "cmbCommandType";
            this.cmbCommandType.Size = new System.Drawing.Size(120, 21);
            this.cmbCommandType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbCommandType.TabIndex = 11;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(373, 6);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(130, 19);
            this.labelX2.TabIndex = 10;
            this.labelX2.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_DIALOG_COMMANDTYPE_50";
            this.labelX2.Text = "Co&mmand Type:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(16, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(155, 19);
            this.labelX1.TabIndex = 8;
            this.labelX1.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_DIALOG_FUNCTIONLST_50";
            this.labelX1.Text = "Fun&ction List:";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(495, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_DIALOG_ADD_50";
            this.btnAdd.Text = "A&dd...";
            this.btnAdd.ThemeAware = true;
            // 
            // viewSwitchingMethodButtonRb
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodButtonRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodButtonRb.Location = new System.Drawing.Point(16, 6);
            this.viewSwitchingMethodButtonRb.Name = "viewSwitchingMethodButtonRb";
            this.viewSwitchingMethodButtonRb.Size = new System.Drawing.Size(115, 17);
            this.viewSwitchingMethodButtonRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodButtonRb.TabIndex = 19;
            this.viewSwitchingMethodButtonRb.TabStop = false;
            this.viewSwitchingMethodButtonRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_BUTTON_50";
            this.viewSwitchingMethodButtonRb.Text = "&Button";
            // 
            // viewSwitchingMethodDeviceRb
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(16, 29);
            this.viewSwitchingMethodDeviceRb.Name = "viewSwitchingMethodDeviceRb";
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(115, 17);
            this.viewSwitchingMethodDeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceRb.TabIndex = 20;
            this.viewSwitchingMethodDeviceRb.TabStop = false;
            this.viewSwitchingMethodDeviceRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_DEVICE_50";
            this.viewSwitchingMethodDeviceRb.Text = "De&vice Address";
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            this.viewSwitchingMethodDeviceTxtBx.AcceptsReturn = true;
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(156, 27);
            this.viewSwitchingMethodDeviceTxtBx.Name = "viewSwitchingMethodDeviceTxtBx";
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.viewSwitchingMethodDeviceTxtBx.TabIndex = 21;
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.viewSwitchingMethodDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(355, 27);
            this.viewSwitchingMethodDeviceBtn.Name = "viewSwitchingMethodDeviceBtn";
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.viewSwitchingMethodDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceBtn.TabIndex = 22;
            this.viewSwitchingMethodDeviceBtn.Text = "...";
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(16, 52);
            this.viewSwitchingMethodNoImageRb.Name = "viewSwitchingMethodNoImageRb";
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(125, 17);
            this.viewSwitchingMethodNoImageRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodNoImageRb.TabIndex = 23;
            this.viewSwitchingMethodNoImageRb.TabStop = false;
            this.viewSwitchingMethodNoImageRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_NO_IMAGE_50";
            this.viewSwitchingMethodNoImageRb.Text = "&No Image";
            // 
            // viewSwitchingMethodGroupPanel
            // 
            this.viewSwitchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceTxtBx);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodNoImageRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceBtn);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodButtonRb);
            this.viewSwitchingMethodGroupPanel.DrawTitleBox = false;
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 310);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(598, 100);
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeftWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderRightWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderTopWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.CornerDiameter = 4;
            this.viewSwitchingMethodGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.viewSwitchingMethodGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewSwitchingMethodGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 18;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_50";
            this.viewSwitchingMethodGroupPanel.Text = "View Switching Method";
            // 
            // MultiButtonPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.actionModeCmbBx);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.viewSwitchingMethodGroupPanel);
            this.Controls.Add(this.onTextBtn);
            this.Controls.Add(this.offTextBtn);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Controls.Add(this.sourceDataOrSource2GroupPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MultiButtonPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(610, 419);
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX onTextBtn;
        public DevComponents.DotNetBar.ButtonX offTextBtn;
        public DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx actionModeCmbBx;
        public DevComponents.DotNetBar.LabelX actionModeLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel sourceDataOrSource2GroupPanel;
        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbCommandType;
        public Controls.ExtendedListView lstCommand;
        public DevComponents.DotNetBar.ButtonX btnUP;
        public DevComponents.DotNetBar.ButtonX btnCopy;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodButtonRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodDeviceRb;
        public DevComponents.DotNetBar.Controls.TextBoxX viewSwitchingMethodDeviceTxtBx;
        public DevComponents.DotNetBar.ButtonX viewSwitchingMethodDeviceBtn;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodNoImageRb;
        public DevComponents.DotNetBar.Controls.GroupPanel viewSwitchingMethodGroupPanel;
        public Global.WNVTextBoxControl partNameTxtBx;
    }
}
