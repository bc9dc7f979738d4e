namespace WindOINV3.DialogManager
{
    partial class GOTOScreenButtonPropertiesGeneralTabPage
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GOTOScreenButtonPropertiesGeneralTabPage));
            this.actionModeCmbBx  = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.actionModeLbl  = new DevComponents.DotNetBar.LabelX();
            this.onTextBtn  = new DevComponents.DotNetBar.ButtonX();
            this.offTextBtn  = new DevComponents.DotNetBar.ButtonX();
            this.partNameTxtBx  = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl  = new DevComponents.DotNetBar.LabelX();
            this.sourceDataOrSource2GroupPanel  = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtReferenceDevice  = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUseRefDeviceX  = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUseRefDeviceY  = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUseRefDeviceCoordinateX  = new DevComponents.DotNetBar.LabelX();
            this.btnUseRefDeviceY  = new DevComponents.DotNetBar.ButtonX();
            this.lblUseRefDeviceCoordinateY  = new DevComponents.DotNetBar.LabelX();
            this.chkUseRefDeviceCoordinateXY  = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipCoordinateY  = new DevComponents.Editors.IntegerInput();
            this.lblCoordinateY  = new DevComponents.DotNetBar.LabelX();
            this.ipCoordinateX  = new DevComponents.Editors.IntegerInput();
            this.lblCoordinateX  = new DevComponents.DotNetBar.LabelX();
            this.btnReferenceDevice  = new DevComponents.DotNetBar.ButtonX();
            this.btnUseRefDeviceX  = new DevComponents.DotNetBar.ButtonX();
            this.ipScreenNoInput  = new DevComponents.Editors.IntegerInput();
            this.lblScreenNo  = new DevComponents.DotNetBar.LabelX();
            this.chkUseReferenceDevice  = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodGroupPanel  = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.viewSwitchingMethodDeviceTxtBx  = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.viewSwitchingMethodNoImageRb  = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceBtn  = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodDeviceRb  = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodButtonRb  = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEdit  = new DevComponents.DotNetBar.ButtonX();
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNoInput)).BeginInit();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // actionModeCmbBx
            // 
            this.actionModeCmbBx.DisplayMember = "Text";
            this.actionModeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModeCmbBx.DropDownHeight = 230;
            this.actionModeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModeCmbBx.FormattingEnabled = true;
            this.actionModeCmbBx.IntegralHeight = false;
            this.actionModeCmbBx.ItemHeight = 15;
            this.actionModeCmbBx.Location = new System.Drawing.Point(106, 41);
            this.actionModeCmbBx.Name = "actionModeCmbBx";
            this.actionModeCmbBx.Size = new System.Drawing.Size(218, 21);
            this.actionModeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModeCmbBx.TabIndex = 11;
            // 
            // actionModeLbl
            // 
            // 
            // 
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 42);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(92, 19);
            this.actionModeLbl.TabIndex = 10;
            this.actionModeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_LABEL_50";
            this.actionModeLbl.Text = "&Action Mode:";
            // 
            // onTextBtn
            // 
            this.onTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.onTextBtn.Location = new System.Drawing.Point(457, 9);
            this.onTextBtn.Name = "onTextBtn";
            this.onTextBtn.Size = new System.Drawing.Size(100, 24);
            this.onTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextBtn.TabIndex = 9;
            this.onTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ON_TEXT_50";
            this.onTextBtn.Text = ">> O&N Text";
            this.onTextBtn.ThemeAware = true;
            // 
            // offTextBtn
            // 
            this.offTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.offTextBtn.Location = new System.Drawing.Point(357, 9);
            this.offTextBtn.Name = "offTextBtn";
            this.offTextBtn.Size = new System.Drawing.Size(100, 24);
            this.offTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextBtn.TabIndex = 8;
            this.offTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_OFF_TEXT_50";
            this.offTextBtn.Text = ">> O&FF Text";
            this.offTextBtn.ThemeAware = true;
            // 
            // partNameTxtBx
            // 
            // 
            // 
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.EnableTextEncoding = false;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.MultilineWithoutEnter = false ;
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 7;
            this.partNameTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("partNameTxtBx.TextEncoding")));
            // 
            // partNameLbl
            // 
            // 
            // 
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(123, 19);
            this.partNameLbl.TabIndex = 6;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // sourceDataOrSource2GroupPanel
            // 
            this.sourceDataOrSource2GroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.txtReferenceDevice);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.txtUseRefDeviceX);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.txtUseRefDeviceY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lblUseRefDeviceCoordinateX);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnUseRefDeviceY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lblUseRefDeviceCoordinateY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.chkUseRefDeviceCoordinateXY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.ipCoordinateY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lblCoordinateY);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.ipCoordinateX);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lblCoordinateX);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnReferenceDevice);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.btnUseRefDeviceX);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.ipScreenNoInput);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.lblScreenNo);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.chkUseReferenceDevice);
            this.sourceDataOrSource2GroupPanel.DrawTitleBox = false;
            this.sourceDataOrSource2GroupPanel.Location = new System.Drawing.Point(8, 69);
            this.sourceDataOrSource2GroupPanel.Name = "sourceDataOrSource2GroupPanel";
            this.sourceDataOrSource2GroupPanel.Size = new System.Drawing.Size(603, 174);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.sourceDataOrSource2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.sourceDataOrSource2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.TabIndex = 13;
            this.sourceDataOrSource2GroupPanel.Tag = "TXT=WNV_GOTOSCREEN_BUTTON_PROPERTIES_GENERAL_GOTOSCREENGROUP_SETUP_50";
            this.sourceDataOrSource2GroupPanel.Text = "Goto Screen";
            // 
            // txtReferenceDevice
            // 
            // 
            // 
            // 
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Location = new System.Drawing.Point(373, 32);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 16;
            // 
            // txtUseRefDeviceX
            // 
            // 
            // 
            // 
            this.txtUseRefDeviceX.Border.Class = "TextBoxBorder";
            this.txtUseRefDeviceX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseRefDeviceX.Location = new System.Drawing.Point(373, 86);
            this.txtUseRefDeviceX.Name = "txtUseRefDeviceX";
            this.txtUseRefDeviceX.Size = new System.Drawing.Size(200, 21);
            this.txtUseRefDeviceX.TabIndex = 24;
            // 
            // txtUseRefDeviceY
            // 
            // 
            // 
            // 
            this.txtUseRefDeviceY.Border.Class = "TextBoxBorder";
            this.txtUseRefDeviceY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseRefDeviceY.Location = new System.Drawing.Point(373, 113);
            this.txtUseRefDeviceY.Name = "txtUseRefDeviceY";
            this.txtUseRefDeviceY.Size = new System.Drawing.Size(200, 21);
            this.txtUseRefDeviceY.TabIndex = 27;
            // 
            // lblUseRefDeviceCoordinateX
            // 
            // 
            // 
            // 
            this.lblUseRefDeviceCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUseRefDeviceCoordinateX.Location = new System.Drawing.Point(339, 87);
            this.lblUseRefDeviceCoordinateX.Name = "lblUseRefDeviceCoordinateX";
            this.lblUseRefDeviceCoordinateX.Size = new System.Drawing.Size(33, 19);
            this.lblUseRefDeviceCoordinateX.TabIndex = 23;
            this.lblUseRefDeviceCoordinateX.Tag = "TXT=WNV_GOTOBUTTON_PROPERTIES_X_50";
            this.lblUseRefDeviceCoordinateX.Text = "&X:";
            // 
            // btnUseRefDeviceY
            // 
            this.btnUseRefDeviceY.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUseRefDeviceY.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUseRefDeviceY.Location = new System.Drawing.Point(572, 113);
            this.btnUseRefDeviceY.Name = "btnUseRefDeviceY";
            this.btnUseRefDeviceY.Size = new System.Drawing.Size(20, 21);
            this.btnUseRefDeviceY.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUseRefDeviceY.TabIndex = 28;
            this.btnUseRefDeviceY.Text = "...";
            this.btnUseRefDeviceY.ThemeAware = true;
            // 
            // lblUseRefDeviceCoordinateY
            // 
            // 
            // 
            // 
            this.lblUseRefDeviceCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUseRefDeviceCoordinateY.Location = new System.Drawing.Point(339, 114);
            this.lblUseRefDeviceCoordinateY.Name = "lblUseRefDeviceCoordinateY";
            this.lblUseRefDeviceCoordinateY.Size = new System.Drawing.Size(31, 19);
            this.lblUseRefDeviceCoordinateY.TabIndex = 26;
            this.lblUseRefDeviceCoordinateY.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.lblUseRefDeviceCoordinateY.Text = "&Y:";
            // 
            // chkUseRefDeviceCoordinateXY
            // 
            // 
            // 
            // 
            this.chkUseRefDeviceCoordinateXY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseRefDeviceCoordinateXY.Location = new System.Drawing.Point(127, 88);
            this.chkUseRefDeviceCoordinateXY.Name = "chkUseRefDeviceCoordinateXY";
            this.chkUseRefDeviceCoordinateXY.Size = new System.Drawing.Size(207, 16);
            this.chkUseRefDeviceCoordinateXY.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseRefDeviceCoordinateXY.TabIndex = 22;
            this.chkUseRefDeviceCoordinateXY.Tag = "TXT=WNV_GOTOBUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_USE_REF_DEV_50";
            this.chkUseRefDeviceCoordinateXY.Text = "Use &Reference Device Address";
            // 
            // ipCoordinateY
            // 
            // 
            // 
            // 
            this.ipCoordinateY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCoordinateY.Location = new System.Drawing.Point(373, 59);
            this.ipCoordinateY.MinValue = 0;
            this.ipCoordinateY.Name = "ipCoordinateY";
            this.ipCoordinateY.ShowUpDown = true;
            this.ipCoordinateY.Size = new System.Drawing.Size(70, 21);
            this.ipCoordinateY.TabIndex = 21;
            this.ipCoordinateY.Value = 1;
            // 
            // lblCoordinateY
            // 
            // 
            // 
            // 
            this.lblCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY.Location = new System.Drawing.Point(339, 60);
            this.lblCoordinateY.Name = "lblCoordinateY";
            this.lblCoordinateY.Size = new System.Drawing.Size(31, 19);
            this.lblCoordinateY.TabIndex = 20;
            this.lblCoordinateY.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.lblCoordinateY.Text = "&Y:";
            // 
            // ipCoordinateX
            // 
            // 
            // 
            // 
            this.ipCoordinateX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCoordinateX.Location = new System.Drawing.Point(127, 59);
            this.ipCoordinateX.MinValue = 0;
            this.ipCoordinateX.Name = "ipCoordinateX";
            this.ipCoordinateX.ShowUpDown = true;
            this.ipCoordinateX.Size = new System.Drawing.Size(70, 21);
            this.ipCoordinateX.TabIndex = 19;
            this.ipCoordinateX.Value = 1;
            // 
            // lblCoordinateX
            // 
            // 
            // 
            // 
            this.lblCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateX.Location = new System.Drawing.Point(16, 60);
            this.lblCoordinateX.Name = "lblCoordinateX";
            this.lblCoordinateX.Size = new System.Drawing.Size(120, 19);
            this.lblCoordinateX.TabIndex = 18;
            this.lblCoordinateX.Tag = "TXT=WNV_GOTOBUTTON_PROPERTIES_COORDINATES_X_50";
            this.lblCoordinateX.Text = "Coordinates     &X:";
            // 
            // btnReferenceDevice
            // 
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReferenceDevice.Location = new System.Drawing.Point(572, 32);
            this.btnReferenceDevice.Name = "btnReferenceDevice";
            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReferenceDevice.TabIndex = 17;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // btnUseRefDeviceX
            // 
            this.btnUseRefDeviceX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUseRefDeviceX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUseRefDeviceX.Location = new System.Drawing.Point(572, 86);
            this.btnUseRefDeviceX.Name = "btnUseRefDeviceX";
            this.btnUseRefDeviceX.Size = new System.Drawing.Size(20, 21);
            this.btnUseRefDeviceX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUseRefDeviceX.TabIndex = 25;
            this.btnUseRefDeviceX.Text = "...";
            this.btnUseRefDeviceX.ThemeAware = true;
            // 
            // ipScreenNoInput
            // 
            // 
            // 
            // 
            this.ipScreenNoInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNoInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNoInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNoInput.Location = new System.Drawing.Point(127, 5);
            this.ipScreenNoInput.MinValue = 1;
            this.ipScreenNoInput.Name = "ipScreenNoInput";
            this.ipScreenNoInput.ShowUpDown = true;
            this.ipScreenNoInput.Size = new System.Drawing.Size(70, 21);
            this.ipScreenNoInput.TabIndex = 14;
            this.ipScreenNoInput.Value = 1;
            // 
            // lblScreenNo
            // 
            // 
            // 
            // 
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Location = new System.Drawing.Point(16, 6);
            this.lblScreenNo.Name = "lblScreenNo";
            this.lblScreenNo.Size = new System.Drawing.Size(91, 19);
            this.lblScreenNo.TabIndex = 13;
            this.lblScreenNo.Tag = "TXT=WNV_SAVE_SCREEN_NO_50";
            this.lblScreenNo.Text = "&Screen Number:";
            // 
            // chkUseReferenceDevice
            // 
            // 
            // 
            // 
            this.chkUseReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseReferenceDevice.Location = new System.Drawing.Point(127, 34);
            this.chkUseReferenceDevice.Name = "chkUseReferenceDevice";
            this.chkUseReferenceDevice.Size = new System.Drawing.Size(207, 16);
            this.chkUseReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseReferenceDevice.TabIndex = 15;
            this.chkUseReferenceDevice.Tag = "TXT=WNV_GOTOBUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_USE_REF_DEV_SCREEN_50";
            this.chkUseReferenceDevice.Text = "&Use Reference Device Address:";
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
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 249);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(603, 109);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 14;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_50";
            this.viewSwitchingMethodGroupPanel.Text = "View Switching Method";
            this.viewSwitchingMethodGroupPanel.Visible = false;
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            this.viewSwitchingMethodDeviceTxtBx.AcceptsReturn = true;
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(166, 28);
            this.viewSwitchingMethodDeviceTxtBx.Name = "viewSwitchingMethodDeviceTxtBx";
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.viewSwitchingMethodDeviceTxtBx.TabIndex = 32;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(16, 55);
            this.viewSwitchingMethodNoImageRb.Name = "viewSwitchingMethodNoImageRb";
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(144, 17);
            this.viewSwitchingMethodNoImageRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodNoImageRb.TabIndex = 34;
            this.viewSwitchingMethodNoImageRb.TabStop = false;
            this.viewSwitchingMethodNoImageRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_NO_IMAGE_50";
            this.viewSwitchingMethodNoImageRb.Text = "&No Image";
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.viewSwitchingMethodDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(365, 28);
            this.viewSwitchingMethodDeviceBtn.Name = "viewSwitchingMethodDeviceBtn";
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.viewSwitchingMethodDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceBtn.TabIndex = 33;
            this.viewSwitchingMethodDeviceBtn.Text = "...";
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodDeviceRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(16, 30);
            this.viewSwitchingMethodDeviceRb.Name = "viewSwitchingMethodDeviceRb";
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(144, 17);
            this.viewSwitchingMethodDeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceRb.TabIndex = 31;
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
            this.viewSwitchingMethodButtonRb.TabIndex = 30;
            this.viewSwitchingMethodButtonRb.TabStop = false;
            this.viewSwitchingMethodButtonRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_BUTTON_50";
            this.viewSwitchingMethodButtonRb.Text = "&Button";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(330, 39);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(64, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 12;
            this.btnEdit.Tag = "TXT=WNV_SECURITY_SETTINGS_EDIT_50";
            this.btnEdit.Text = "&Edit";
            this.btnEdit.ThemeAware = true;
            // 
            // GOTOScreenButtonPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.viewSwitchingMethodGroupPanel);
            this.Controls.Add(this.sourceDataOrSource2GroupPanel);
            this.Controls.Add(this.actionModeCmbBx);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.onTextBtn);
            this.Controls.Add(this.offTextBtn);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "GOTOScreenButtonPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(629, 390);
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNoInput)).EndInit();
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.Controls.ComboBoxEx actionModeCmbBx;
        public DevComponents.DotNetBar.LabelX actionModeLbl;
        public DevComponents.DotNetBar.ButtonX onTextBtn;
        public DevComponents.DotNetBar.ButtonX offTextBtn;
        public DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel sourceDataOrSource2GroupPanel;
        public DevComponents.DotNetBar.Controls.TextBoxX txtReferenceDevice;
        public DevComponents.DotNetBar.ButtonX btnReferenceDevice;
        public DevComponents.DotNetBar.ButtonX btnUseRefDeviceX;
        public DevComponents.DotNetBar.Controls.TextBoxX txtUseRefDeviceX;
        public DevComponents.Editors.IntegerInput ipScreenNoInput;
        public DevComponents.DotNetBar.LabelX lblScreenNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseReferenceDevice;
        public DevComponents.DotNetBar.Controls.GroupPanel viewSwitchingMethodGroupPanel;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodNoImageRb;
        public DevComponents.DotNetBar.ButtonX viewSwitchingMethodDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX viewSwitchingMethodDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodDeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodButtonRb;
        public DevComponents.DotNetBar.ButtonX btnUseRefDeviceY;
        public DevComponents.DotNetBar.Controls.TextBoxX txtUseRefDeviceY;
        public DevComponents.DotNetBar.LabelX lblUseRefDeviceCoordinateY;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseRefDeviceCoordinateXY;
        public DevComponents.Editors.IntegerInput ipCoordinateY;
        public DevComponents.DotNetBar.LabelX lblCoordinateY;
        public DevComponents.Editors.IntegerInput ipCoordinateX;
        public DevComponents.DotNetBar.LabelX lblUseRefDeviceCoordinateX;
        public DevComponents.DotNetBar.LabelX lblCoordinateX;
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
        public DevComponents.DotNetBar.ButtonX btnEdit;
    }
}
