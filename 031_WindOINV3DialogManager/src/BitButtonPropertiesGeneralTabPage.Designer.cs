namespace WindOINV3.DialogManager
{
    partial class BitButtonPropertiesGeneralTabPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3.DialogManager.BitButtonPropertiesGeneralTabPage));
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.actionModeLbl = new DevComponents.DotNetBar.LabelX();
            this.destinationDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.writeLbl = new DevComponents.DotNetBar.LabelX();
            this.offTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.actionModeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.destinationDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.destinationDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.writeIntegerInput = new DevComponents.Editors.IntegerInput();
            this.SourceDataGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sourceDataDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataTransferIntegerInput = new DevComponents.Editors.IntegerInput();
            this.sourceDataDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.sourceDataTransferLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.viewSwitchingMethodGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.viewSwitchingMethodDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.viewSwitchingMethodDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodNoImageRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodButtonRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.writeIntegerInput)).BeginInit();
            this.SourceDataGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataTransferIntegerInput)).BeginInit();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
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
            this.partNameLbl.Size = new System.Drawing.Size(94, 19);
            this.partNameLbl.TabIndex = 1;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // partNameTxtBx
            // 
            // 
            // 
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 2;
            // 
            // actionModeLbl
            // 
            this.actionModeLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 39);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(94, 19);
            this.actionModeLbl.TabIndex = 5;
            this.actionModeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_LABEL_50";
            this.actionModeLbl.Text = "&Action Mode:";
            // 
            // destinationDeviceLbl
            // 
            this.destinationDeviceLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.destinationDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceLbl.Location = new System.Drawing.Point(8, 66);
            this.destinationDeviceLbl.Name = "destinationDeviceLbl";
            this.destinationDeviceLbl.Size = new System.Drawing.Size(148, 19);
            this.destinationDeviceLbl.TabIndex = 7;
            this.destinationDeviceLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_LABEL_50";
            this.destinationDeviceLbl.Text = "&Destination Device Address:";
            // 
            // writeLbl
            // 
            this.writeLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.writeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.writeLbl.Location = new System.Drawing.Point(8, 93);
            this.writeLbl.Name = "writeLbl";
            this.writeLbl.Size = new System.Drawing.Size(123, 19);
            this.writeLbl.TabIndex = 10;
            this.writeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_WRITE_LABEL_50";
            this.writeLbl.Text = "&Write:";
            // 
            // offTextBtn
            // 
            this.offTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.offTextBtn.Location = new System.Drawing.Point(357, 9);
            this.offTextBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.offTextBtn.Name = "offTextBtn";
            this.offTextBtn.Size = new System.Drawing.Size(100, 24);
            this.offTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextBtn.TabIndex = 3;
            this.offTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_OFF_TEXT_50";
            this.offTextBtn.Text = ">> O&FF Text";
            this.offTextBtn.ThemeAware = true;
            // 
            // onTextBtn
            // 
            this.onTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.onTextBtn.Location = new System.Drawing.Point(457, 9);
            this.onTextBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.onTextBtn.Name = "onTextBtn";
            this.onTextBtn.Size = new System.Drawing.Size(100, 24);
            this.onTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextBtn.TabIndex = 4;
            this.onTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ON_TEXT_50";
            this.onTextBtn.Text = ">> O&N Text";
            this.onTextBtn.ThemeAware = true;
            // 
            // actionModeCmbBx
            // 
            this.actionModeCmbBx.DisplayMember = "Text";
            this.actionModeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModeCmbBx.FormattingEnabled = true;
            this.actionModeCmbBx.ItemHeight = 15;
            this.actionModeCmbBx.Location = new System.Drawing.Point(176, 38);
            this.actionModeCmbBx.Name = "actionModeCmbBx";
            this.actionModeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.actionModeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModeCmbBx.TabIndex = 6;
            // 
            // destinationDeviceTxtBx
            // 
            // 
            // 
            // 
            this.destinationDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceTxtBx.Location = new System.Drawing.Point(176, 65);
            this.destinationDeviceTxtBx.Name = "destinationDeviceTxtBx";
            this.destinationDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.destinationDeviceTxtBx.TabIndex = 8;
            // 
            // destinationDeviceBtn
            // 
            this.destinationDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.destinationDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.destinationDeviceBtn.Location = new System.Drawing.Point(375, 65);
            this.destinationDeviceBtn.Name = "destinationDeviceBtn";
            this.destinationDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.destinationDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.destinationDeviceBtn.TabIndex = 9;
            this.destinationDeviceBtn.Text = "...";
            this.destinationDeviceBtn.ThemeAware = true;
            // 
            // writeIntegerInput
            // 
            this.writeIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.writeIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.writeIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.writeIntegerInput.Location = new System.Drawing.Point(176, 92);
            this.writeIntegerInput.MaxValue = 64;
            this.writeIntegerInput.MinValue = 1;
            this.writeIntegerInput.Name = "writeIntegerInput";
            this.writeIntegerInput.ShowUpDown = true;
            this.writeIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.writeIntegerInput.TabIndex = 11;
            this.writeIntegerInput.Value = 1;
            // 
            // SourceDataGroupPanel
            // 
            this.SourceDataGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceTxtBx);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataTransferIntegerInput);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceBtn);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataTransferLbl);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceLbl);
            this.SourceDataGroupPanel.DrawTitleBox = false;
            this.SourceDataGroupPanel.Location = new System.Drawing.Point(8, 119);
            this.SourceDataGroupPanel.Name = "SourceDataGroupPanel";
            this.SourceDataGroupPanel.Size = new System.Drawing.Size(397, 91);
            // 
            // 
            // 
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
            this.SourceDataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionText;
            this.SourceDataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.SourceDataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.SourceDataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SourceDataGroupPanel.TabIndex = 12;
            this.SourceDataGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_SOURCE_DATA_50";
            this.SourceDataGroupPanel.Text = "Source Data";
            // 
            // sourceDataDeviceTxtBx
            // 
            // 
            // 
            // 
            this.sourceDataDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataDeviceTxtBx.AcceptsTab = true;
            this.sourceDataDeviceTxtBx.Location = new System.Drawing.Point(166, 5);
            this.sourceDataDeviceTxtBx.Name = "sourceDataDeviceTxtBx";
            this.sourceDataDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.sourceDataDeviceTxtBx.TabIndex = 1;
            // 
            // sourceDataTransferIntegerInput
            // 
            this.sourceDataTransferIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sourceDataTransferIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.sourceDataTransferIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sourceDataTransferIntegerInput.Location = new System.Drawing.Point(166, 32);
            this.sourceDataTransferIntegerInput.MaxValue = 64;
            this.sourceDataTransferIntegerInput.MinValue = 1;
            this.sourceDataTransferIntegerInput.Name = "sourceDataTransferIntegerInput";
            this.sourceDataTransferIntegerInput.ShowUpDown = true;
            this.sourceDataTransferIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.sourceDataTransferIntegerInput.TabIndex = 5;
            this.sourceDataTransferIntegerInput.Value = 1;
            // 
            // sourceDataDeviceBtn
            // 
            this.sourceDataDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.sourceDataDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.sourceDataDeviceBtn.Location = new System.Drawing.Point(365, 5);
            this.sourceDataDeviceBtn.Name = "sourceDataDeviceBtn";
            this.sourceDataDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.sourceDataDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataDeviceBtn.TabIndex = 3;
            this.sourceDataDeviceBtn.Text = "...";
            this.sourceDataDeviceBtn.ThemeAware = true;
            // 
            // sourceDataTransferLbl
            // 
            // 
            // 
            // 
            this.sourceDataTransferLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataTransferLbl.Location = new System.Drawing.Point(16, 34);
            this.sourceDataTransferLbl.Name = "sourceDataTransferLbl";
            this.sourceDataTransferLbl.Size = new System.Drawing.Size(75, 19);
            this.sourceDataTransferLbl.TabIndex = 4;
            this.sourceDataTransferLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_TRANSFER_LABEL_50";
            this.sourceDataTransferLbl.Text = "&Transfer:";
            // 
            // sourceDataDeviceLbl
            // 
            // 
            // 
            // 
            this.sourceDataDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataDeviceLbl.Location = new System.Drawing.Point(16, 6);
            this.sourceDataDeviceLbl.Name = "sourceDataDeviceLbl";
            this.sourceDataDeviceLbl.Size = new System.Drawing.Size(211, 19);
            this.sourceDataDeviceLbl.TabIndex = 0;
            this.sourceDataDeviceLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_DEVICE_LABLE_50";
            this.sourceDataDeviceLbl.Text = "D&evice Address:";
            // 
            // viewSwitchingMethodGroupPanel
            // 
            this.viewSwitchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceTxtBx);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceBtn);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodNoImageRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodButtonRb);
            this.viewSwitchingMethodGroupPanel.DrawTitleBox = false;
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 216);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(397, 108);
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeftWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderRightWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderTopWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.CornerDiameter = 4;
            this.viewSwitchingMethodGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.viewSwitchingMethodGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionText;
            this.viewSwitchingMethodGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 13;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_50";
            this.viewSwitchingMethodGroupPanel.Text = "View Switching Method";
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(166, 29);
            this.viewSwitchingMethodDeviceTxtBx.Name = "viewSwitchingMethodDeviceTxtBx";
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.viewSwitchingMethodDeviceTxtBx.TabIndex = 2;
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.viewSwitchingMethodDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(365, 29);
            this.viewSwitchingMethodDeviceBtn.Name = "viewSwitchingMethodDeviceBtn";
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.viewSwitchingMethodDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceBtn.TabIndex = 3;
            this.viewSwitchingMethodDeviceBtn.Text = "...";
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(16, 56);
            this.viewSwitchingMethodNoImageRb.Name = "viewSwitchingMethodNoImageRb";
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(144, 17);
            this.viewSwitchingMethodNoImageRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodNoImageRb.TabIndex = 4;
            this.viewSwitchingMethodNoImageRb.TabStop = false;
            this.viewSwitchingMethodNoImageRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_NO_IMAGE_50";
            this.viewSwitchingMethodNoImageRb.Text = "&No Image";
            // 
            // viewSwitchingMethodDeviceRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(16, 31);
            this.viewSwitchingMethodDeviceRb.Name = "viewSwitchingMethodDeviceRb";
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(144, 17);
            this.viewSwitchingMethodDeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceRb.TabIndex = 1;
            this.viewSwitchingMethodDeviceRb.TabStop = false;
            this.viewSwitchingMethodDeviceRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_DEVICE_50";
            this.viewSwitchingMethodDeviceRb.Text = "De&vice Address";
            // 
            // viewSwitchingMethodButtonRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodButtonRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodButtonRb.Location = new System.Drawing.Point(16, 6);
            this.viewSwitchingMethodButtonRb.Name = "viewSwitchingMethodButtonRb";
            this.viewSwitchingMethodButtonRb.Size = new System.Drawing.Size(144, 17);
            this.viewSwitchingMethodButtonRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodButtonRb.TabIndex = 0;
            this.viewSwitchingMethodButtonRb.TabStop = false;
            this.viewSwitchingMethodButtonRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_BUTTON_50";
            this.viewSwitchingMethodButtonRb.Text = "&Button";
            // 
            // BitButtonPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.destinationDeviceTxtBx);
            this.Controls.Add(this.viewSwitchingMethodGroupPanel);
            this.Controls.Add(this.SourceDataGroupPanel);
            this.Controls.Add(this.writeIntegerInput);
            this.Controls.Add(this.destinationDeviceBtn);
            this.Controls.Add(this.actionModeCmbBx);
            this.Controls.Add(this.onTextBtn);
            this.Controls.Add(this.offTextBtn);
            this.Controls.Add(this.writeLbl);
            this.Controls.Add(this.destinationDeviceLbl);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BitButtonPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(566, 387);
            ((System.ComponentModel.ISupportInitialize)(this.writeIntegerInput)).EndInit();
            this.SourceDataGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataTransferIntegerInput)).EndInit();
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX partNameLbl;
        private DevComponents.DotNetBar.LabelX destinationDeviceLbl;
        private DevComponents.DotNetBar.LabelX sourceDataDeviceLbl;
        private DevComponents.DotNetBar.LabelX sourceDataTransferLbl;
        public DevComponents.DotNetBar.ButtonX offTextBtn;
        public DevComponents.DotNetBar.ButtonX onTextBtn;
        public DevComponents.DotNetBar.Controls.ComboBoxEx actionModeCmbBx;
        public DevComponents.DotNetBar.Controls.TextBoxX destinationDeviceTxtBx;
        public DevComponents.DotNetBar.ButtonX destinationDeviceBtn;
        public DevComponents.Editors.IntegerInput writeIntegerInput;
        public DevComponents.DotNetBar.ButtonX sourceDataDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX sourceDataDeviceTxtBx;
        public DevComponents.Editors.IntegerInput sourceDataTransferIntegerInput;
        public DevComponents.DotNetBar.ButtonX viewSwitchingMethodDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX viewSwitchingMethodDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodNoImageRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodDeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodButtonRb;
        public DevComponents.DotNetBar.Controls.GroupPanel viewSwitchingMethodGroupPanel;
        private DevComponents.DotNetBar.LabelX actionModeLbl;
        public DevComponents.DotNetBar.LabelX writeLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel SourceDataGroupPanel;
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;

    }
}
