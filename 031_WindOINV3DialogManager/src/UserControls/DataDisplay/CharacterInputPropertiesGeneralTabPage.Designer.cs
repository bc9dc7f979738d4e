namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
	public class CharacterInputPropertiesGeneralTabPage : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CharacterInputPropertiesGeneralTabPage()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を
		/// 指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterInputPropertiesGeneralTabPage));
            this.lblPartName = new DevComponents.DotNetBar.LabelX();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.grpBoxKeypad = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblType = new DevComponents.DotNetBar.LabelX();
            this.intipScreenNo = new DevComponents.Editors.IntegerInput();
            this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
            this.intipCoordinatesY = new DevComponents.Editors.IntegerInput();
            this.lblCoordinatesY = new DevComponents.DotNetBar.LabelX();
            this.intipCoordinatesX = new DevComponents.Editors.IntegerInput();
            this.lblCoordinatesX = new DevComponents.DotNetBar.LabelX();
            this.grpDataFormat = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.intipInputDigits = new DevComponents.Editors.IntegerInput();
            this.lblInputDigits = new DevComponents.DotNetBar.LabelX();
            this.intipDisplayDigits = new DevComponents.Editors.IntegerInput();
            this.lblDisplayDigits = new DevComponents.DotNetBar.LabelX();
            this.grpInputMethod = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtReferenceDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkUseReferenceDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnReferenceDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnDestinationDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblDestinationDevice = new DevComponents.DotNetBar.LabelX();
            this.chkWriteNullAfterString = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbMethodOfCharacterInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMethodOfCharacterInput = new DevComponents.DotNetBar.LabelX();
            this.chkAlwaysEntryMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFocusMovedByENT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUpdateDisplayByENT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAdjustLocAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBoxKeypad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intipScreenNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipCoordinatesY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipCoordinatesX)).BeginInit();
            this.grpDataFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intipInputDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipDisplayDigits)).BeginInit();
            this.grpInputMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPartName
            // 
            // 
            // 
            // 
            this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPartName.Location = new System.Drawing.Point(8, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(75, 19);
            this.lblPartName.TabIndex = 0;
            this.lblPartName.Tag = "TXT=WNV_CHAR_INPUT_PART_NAME_50";
            this.lblPartName.Text = "&Part Name:";
            // 
            // txtPartName
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.EnableTextEncoding = false;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.MultilineWithoutEnter = false;
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 1;
            this.txtPartName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtPartName.TextEncoding")));
            // 
            // grpBoxKeypad
            // 
            this.grpBoxKeypad.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBoxKeypad.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBoxKeypad.Controls.Add(this.cmbType);
            this.grpBoxKeypad.Controls.Add(this.lblType);
            this.grpBoxKeypad.Controls.Add(this.intipScreenNo);
            this.grpBoxKeypad.Controls.Add(this.lblScreenNo);
            this.grpBoxKeypad.Controls.Add(this.chkAdjustLocAuto);
            this.grpBoxKeypad.Controls.Add(this.intipCoordinatesY);
            this.grpBoxKeypad.Controls.Add(this.lblCoordinatesY);
            this.grpBoxKeypad.Controls.Add(this.intipCoordinatesX);
            this.grpBoxKeypad.Controls.Add(this.lblCoordinatesX);
            this.grpBoxKeypad.DrawTitleBox = false;
            this.grpBoxKeypad.Location = new System.Drawing.Point(8, 64);
            this.grpBoxKeypad.Name = "grpBoxKeypad";
            this.grpBoxKeypad.Size = new System.Drawing.Size(599, 135);
            // 
            // 
            // 
            this.grpBoxKeypad.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxKeypad.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBoxKeypad.Style.BackColorGradientAngle = 90;
            this.grpBoxKeypad.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxKeypad.Style.BorderBottomWidth = 1;
            this.grpBoxKeypad.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BorderShadow;
            this.grpBoxKeypad.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxKeypad.Style.BorderLeftWidth = 1;
            this.grpBoxKeypad.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxKeypad.Style.BorderRightWidth = 1;
            this.grpBoxKeypad.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxKeypad.Style.BorderTopWidth = 1;
            this.grpBoxKeypad.Style.CornerDiameter = 4;
            this.grpBoxKeypad.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBoxKeypad.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpBoxKeypad.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpBoxKeypad.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpBoxKeypad.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBoxKeypad.TabIndex = 4;
            this.grpBoxKeypad.Tag = "TXT=WNV_CHAR_INPUT_KEPAD_50";
            this.grpBoxKeypad.Text = "Keypad";
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "Text";
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.ItemHeight = 15;
            this.cmbType.Location = new System.Drawing.Point(131, 5);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(189, 21);
            this.cmbType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbType.TabIndex = 2;
            // 
            // lblType
            // 
            // 
            // 
            // 
            this.lblType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblType.Location = new System.Drawing.Point(16, 6);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(105, 19);
            this.lblType.TabIndex = 1;
            this.lblType.Tag = "TXT=WNV_CHAR_INPUT_TYPE_50";
            this.lblType.Text = "Typ&e:";
            // 
            // intipScreenNo
            // 
            // 
            // 
            // 
            this.intipScreenNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipScreenNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipScreenNo.Location = new System.Drawing.Point(131, 32);
            this.intipScreenNo.Name = "intipScreenNo";
            this.intipScreenNo.ShowUpDown = true;
            this.intipScreenNo.Size = new System.Drawing.Size(80, 21);
            this.intipScreenNo.TabIndex = 4;
            // 
            // lblScreenNo
            // 
            // 
            // 
            // 
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Location = new System.Drawing.Point(16, 33);
            this.lblScreenNo.Name = "lblScreenNo";
            this.lblScreenNo.Size = new System.Drawing.Size(105, 19);
            this.lblScreenNo.TabIndex = 3;
            this.lblScreenNo.Tag = "TXT=WNV_CHAR_INPUT_SCREEN_NO_50";
            this.lblScreenNo.Text = "Screen &Number:";
            // 
            // intipCoordinatesY
            // 
            // 
            // 
            // 
            this.intipCoordinatesY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipCoordinatesY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipCoordinatesY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipCoordinatesY.Location = new System.Drawing.Point(283, 80);
            this.intipCoordinatesY.MinValue = 0;
            this.intipCoordinatesY.Name = "intipCoordinatesY";
            this.intipCoordinatesY.ShowUpDown = true;
            this.intipCoordinatesY.Size = new System.Drawing.Size(70, 21);
            this.intipCoordinatesY.TabIndex = 9;
            // 
            // lblCoordinatesY
            // 
            // 
            // 
            // 
            this.lblCoordinatesY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinatesY.Location = new System.Drawing.Point(239, 81);
            this.lblCoordinatesY.Name = "lblCoordinatesY";
            this.lblCoordinatesY.Size = new System.Drawing.Size(36, 19);
            this.lblCoordinatesY.TabIndex = 8;
            this.lblCoordinatesY.Tag = "TXT=WNV_CHAR_INPUT_COORDINATES_Y_50";
            this.lblCoordinatesY.Text = "&Y:";
            // 
            // intipCoordinatesX
            // 
            // 
            // 
            // 
            this.intipCoordinatesX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipCoordinatesX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipCoordinatesX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipCoordinatesX.Location = new System.Drawing.Point(131, 80);
            this.intipCoordinatesX.MinValue = 0;
            this.intipCoordinatesX.Name = "intipCoordinatesX";
            this.intipCoordinatesX.ShowUpDown = true;
            this.intipCoordinatesX.Size = new System.Drawing.Size(70, 21);
            this.intipCoordinatesX.TabIndex = 7;
            // 
            // lblCoordinatesX
            // 
            // 
            // 
            // 
            this.lblCoordinatesX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinatesX.Location = new System.Drawing.Point(16, 81);
            this.lblCoordinatesX.Name = "lblCoordinatesX";
            this.lblCoordinatesX.Size = new System.Drawing.Size(105, 19);
            this.lblCoordinatesX.TabIndex = 6;
            this.lblCoordinatesX.Tag = "TXT=WNV_CHAR_INPUT_COORDINATES_X_50";
            this.lblCoordinatesX.Text = "Coordinates    &X:";
            // 
            // grpDataFormat
            // 
            this.grpDataFormat.AutoSize = true;
            this.grpDataFormat.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDataFormat.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDataFormat.Controls.Add(this.intipInputDigits);
            this.grpDataFormat.Controls.Add(this.lblInputDigits);
            this.grpDataFormat.Controls.Add(this.intipDisplayDigits);
            this.grpDataFormat.Controls.Add(this.lblDisplayDigits);
            this.grpDataFormat.DrawTitleBox = false;
            this.grpDataFormat.Location = new System.Drawing.Point(8, 205);
            this.grpDataFormat.Name = "grpDataFormat";
            this.grpDataFormat.Size = new System.Drawing.Size(599, 87);
            // 
            // 
            // 
            this.grpDataFormat.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDataFormat.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDataFormat.Style.BackColorGradientAngle = 90;
            this.grpDataFormat.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataFormat.Style.BorderBottomWidth = 1;
            this.grpDataFormat.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BorderShadow;
            this.grpDataFormat.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataFormat.Style.BorderLeftWidth = 1;
            this.grpDataFormat.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataFormat.Style.BorderRightWidth = 1;
            this.grpDataFormat.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataFormat.Style.BorderTopWidth = 1;
            this.grpDataFormat.Style.CornerDiameter = 4;
            this.grpDataFormat.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDataFormat.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpDataFormat.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDataFormat.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDataFormat.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataFormat.TabIndex = 5;
            this.grpDataFormat.Tag = "TXT=WNV_CHAR_INPUT_DATA_FORMAT_50";
            this.grpDataFormat.Text = "Data Format";
            // 
            // intipInputDigits
            // 
            // 
            // 
            // 
            this.intipInputDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipInputDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipInputDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipInputDigits.Location = new System.Drawing.Point(131, 5);
            this.intipInputDigits.MinValue = 1;
            this.intipInputDigits.Name = "intipInputDigits";
            this.intipInputDigits.ShowUpDown = true;
            this.intipInputDigits.Size = new System.Drawing.Size(70, 21);
            this.intipInputDigits.TabIndex = 1;
            this.intipInputDigits.Value = 1;
            // 
            // lblInputDigits
            // 
            // 
            // 
            // 
            this.lblInputDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputDigits.Location = new System.Drawing.Point(16, 6);
            this.lblInputDigits.Name = "lblInputDigits";
            this.lblInputDigits.Size = new System.Drawing.Size(105, 19);
            this.lblInputDigits.TabIndex = 0;
            this.lblInputDigits.Tag = "TXT=WNV_CHAR_INPUT_INPUT_DIGITS_50";
            this.lblInputDigits.Text = "&Input Digits:";
            // 
            // intipDisplayDigits
            // 
            // 
            // 
            // 
            this.intipDisplayDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipDisplayDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipDisplayDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipDisplayDigits.Location = new System.Drawing.Point(131, 32);
            this.intipDisplayDigits.MinValue = 1;
            this.intipDisplayDigits.Name = "intipDisplayDigits";
            this.intipDisplayDigits.ShowUpDown = true;
            this.intipDisplayDigits.Size = new System.Drawing.Size(70, 21);
            this.intipDisplayDigits.TabIndex = 3;
            this.intipDisplayDigits.Value = 1;
            // 
            // lblDisplayDigits
            // 
            // 
            // 
            // 
            this.lblDisplayDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayDigits.Location = new System.Drawing.Point(16, 34);
            this.lblDisplayDigits.Name = "lblDisplayDigits";
            this.lblDisplayDigits.Size = new System.Drawing.Size(105, 19);
            this.lblDisplayDigits.TabIndex = 2;
            this.lblDisplayDigits.Tag = "TXT=WNV_CHAR_INPUT_DISPLAY_DIGITS_50";
            this.lblDisplayDigits.Text = "&Display Digits:";
            // 
            // grpInputMethod
            // 
            this.grpInputMethod.AutoSize = true;
            this.grpInputMethod.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInputMethod.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInputMethod.Controls.Add(this.txtReferenceDevice);
            this.grpInputMethod.Controls.Add(this.txtDestinationDevice);
            this.grpInputMethod.Controls.Add(this.chkUseReferenceDevice);
            this.grpInputMethod.Controls.Add(this.btnReferenceDevice);
            this.grpInputMethod.Controls.Add(this.btnDestinationDevice);
            this.grpInputMethod.Controls.Add(this.lblDeviceAddress);
            this.grpInputMethod.Controls.Add(this.lblDestinationDevice);
            this.grpInputMethod.Controls.Add(this.chkWriteNullAfterString);
            this.grpInputMethod.DrawTitleBox = false;
            this.grpInputMethod.Location = new System.Drawing.Point(8, 298);
            this.grpInputMethod.Name = "grpInputMethod";
            this.grpInputMethod.Size = new System.Drawing.Size(599, 110);
            // 
            // 
            // 
            this.grpInputMethod.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpInputMethod.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpInputMethod.Style.BackColorGradientAngle = 90;
            this.grpInputMethod.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputMethod.Style.BorderBottomWidth = 1;
            this.grpInputMethod.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BorderShadow;
            this.grpInputMethod.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputMethod.Style.BorderLeftWidth = 1;
            this.grpInputMethod.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputMethod.Style.BorderRightWidth = 1;
            this.grpInputMethod.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputMethod.Style.BorderTopWidth = 1;
            this.grpInputMethod.Style.CornerDiameter = 4;
            this.grpInputMethod.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInputMethod.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpInputMethod.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpInputMethod.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpInputMethod.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInputMethod.TabIndex = 6;
            this.grpInputMethod.Tag = "TXT=WNV_CHAR_INPUT_INPUT_METHOD_50";
            this.grpInputMethod.Text = "Input Method";
            // 
            // txtReferenceDevice
            // 
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Location = new System.Drawing.Point(227, 32);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 5;
            // 
            // txtDestinationDevice
            // 
            this.txtDestinationDevice.Border.Class = "TextBoxBorder";
            this.txtDestinationDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationDevice.Location = new System.Drawing.Point(227, 5);
            this.txtDestinationDevice.Name = "txtDestinationDevice";
            this.txtDestinationDevice.Size = new System.Drawing.Size(200, 21);
            this.txtDestinationDevice.TabIndex = 1;
            // 
            // chkUseReferenceDevice
            // 
            // 
            // 
            // 
            this.chkUseReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseReferenceDevice.Location = new System.Drawing.Point(16, 33);
            this.chkUseReferenceDevice.Name = "chkUseReferenceDevice";
            this.chkUseReferenceDevice.Size = new System.Drawing.Size(195, 19);
            this.chkUseReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkUseReferenceDevice.TabIndex = 4;
            this.chkUseReferenceDevice.Tag = "TXT=WNV_CHAR_INPUT_USE_REFERENCE_DEVICE_50";
            this.chkUseReferenceDevice.Text = "Use &Reference Device Address:";
            // 
            // btnReferenceDevice
            // 
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReferenceDevice.Location = new System.Drawing.Point(426, 32);
            this.btnReferenceDevice.Name = "btnReferenceDevice";
            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnReferenceDevice.TabIndex = 0;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // btnDestinationDevice
            // 
            this.btnDestinationDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDestinationDevice.Location = new System.Drawing.Point(426, 5);
            this.btnDestinationDevice.Name = "btnDestinationDevice";
            this.btnDestinationDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDestinationDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnDestinationDevice.TabIndex = 2;
            this.btnDestinationDevice.Text = "...";
            this.btnDestinationDevice.ThemeAware = true;
            // 
            // lblDeviceAddress
            // 
            // 
            // 
            // 
            this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddress.Location = new System.Drawing.Point(453, 6);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(120, 19);
            this.lblDeviceAddress.TabIndex = 3;
            this.lblDeviceAddress.Tag = "";
            this.lblDeviceAddress.Visible = false;
            // 
            // lblDestinationDevice
            // 
            // 
            // 
            // 
            this.lblDestinationDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestinationDevice.Location = new System.Drawing.Point(16, 6);
            this.lblDestinationDevice.Name = "lblDestinationDevice";
            this.lblDestinationDevice.Size = new System.Drawing.Size(195, 19);
            this.lblDestinationDevice.TabIndex = 0;
            this.lblDestinationDevice.Tag = "TXT=WNV_CHAR_INPUT_DESTINATION_DEVICE_50";
            this.lblDestinationDevice.Text = "Destination De&vice Address:";
            // 
            // chkWriteNullAfterString
            // 
            // 
            // 
            // 
            this.chkWriteNullAfterString.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWriteNullAfterString.Location = new System.Drawing.Point(16, 59);
            this.chkWriteNullAfterString.Name = "chkWriteNullAfterString";
            this.chkWriteNullAfterString.Size = new System.Drawing.Size(270, 19);
            this.chkWriteNullAfterString.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkWriteNullAfterString.TabIndex = 4;
            this.chkWriteNullAfterString.Tag = "TXT=WNV_CHAR_INPUT_WRITE_NULL_AFTER_STRING_50";
            this.chkWriteNullAfterString.Text = "Write &NULL (0x00) after the end of the string";
            // 
            // cmbMethodOfCharacterInput
            // 
            this.cmbMethodOfCharacterInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMethodOfCharacterInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethodOfCharacterInput.FormattingEnabled = true;
            this.cmbMethodOfCharacterInput.ItemHeight = 15;
            this.cmbMethodOfCharacterInput.Location = new System.Drawing.Point(234, 38);
            this.cmbMethodOfCharacterInput.Name = "cmbMethodOfCharacterInput";
            this.cmbMethodOfCharacterInput.Size = new System.Drawing.Size(334, 21);
            this.cmbMethodOfCharacterInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbMethodOfCharacterInput.TabIndex = 3;
            // 
            // lblMethodOfCharacterInput
            // 
            // 
            // 
            // 
            this.lblMethodOfCharacterInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMethodOfCharacterInput.Location = new System.Drawing.Point(8, 39);
            this.lblMethodOfCharacterInput.Name = "lblMethodOfCharacterInput";
            this.lblMethodOfCharacterInput.Size = new System.Drawing.Size(214, 19);
            this.lblMethodOfCharacterInput.TabIndex = 2;
            this.lblMethodOfCharacterInput.Tag = "TXT=WNV_CHAR_INPUT_USE_METHOD_50";
            this.lblMethodOfCharacterInput.Text = "Methods of &using the Character Input:";
            // 
            // chkAlwaysEntryMode
            // 
            // 
            // 
            // 
            this.chkAlwaysEntryMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAlwaysEntryMode.Location = new System.Drawing.Point(8, 414);
            this.chkAlwaysEntryMode.Name = "chkAlwaysEntryMode";
            this.chkAlwaysEntryMode.Size = new System.Drawing.Size(472, 16);
            this.chkAlwaysEntryMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkAlwaysEntryMode.TabIndex = 7;
            this.chkAlwaysEntryMode.Tag = "TXT=WNV_CHAR_INPUT_ALWAYS_ENTRY_MODE_50";
            this.chkAlwaysEntryMode.Text = "Al&ways Entry Mode";
            // 
            // chkFocusMovedByENT
            // 
            // 
            // 
            // 
            this.chkFocusMovedByENT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFocusMovedByENT.Location = new System.Drawing.Point(8, 436);
            this.chkFocusMovedByENT.Name = "chkFocusMovedByENT";
            this.chkFocusMovedByENT.Size = new System.Drawing.Size(472, 16);
            this.chkFocusMovedByENT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkFocusMovedByENT.TabIndex = 8;
            this.chkFocusMovedByENT.Tag = "TXT=WNV_CHAR_INPUT_FOCUS_MOVED_BY_ENT_50";
            this.chkFocusMovedByENT.Text = "Focus is &moved by ENT button";
            // 
            // chkUpdateDisplayByENT
            // 
            // 
            // 
            // 
            this.chkUpdateDisplayByENT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUpdateDisplayByENT.Location = new System.Drawing.Point(8, 458);
            this.chkUpdateDisplayByENT.Name = "chkUpdateDisplayByENT";
            this.chkUpdateDisplayByENT.Size = new System.Drawing.Size(472, 16);
            this.chkUpdateDisplayByENT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkUpdateDisplayByENT.TabIndex = 9;
            this.chkUpdateDisplayByENT.Tag = "TXT=WNV_CHAR_INPUT_UPDATE_DISPLAY_BY_ENT_50";
            this.chkUpdateDisplayByENT.Text = "Update the display by ENT &button";
            // 
            // chkAdjustLocAuto
            // 
            // 
            // 
            // 
            this.chkAdjustLocAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAdjustLocAuto.Location = new System.Drawing.Point(16, 59);
            this.chkAdjustLocAuto.Name = "chkAdjustLocAuto";
            this.chkAdjustLocAuto.Size = new System.Drawing.Size(283, 16);
            this.chkAdjustLocAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkAdjustLocAuto.TabIndex = 5;
            this.chkAdjustLocAuto.Tag = "TXT=WNV_CHAR_INPUT_ADJUST_LOCATION_AUTO_50";
            this.chkAdjustLocAuto.Text = "Ad&just location automatically";
            // 
            // CharacterInputPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbMethodOfCharacterInput);
            this.Controls.Add(this.lblMethodOfCharacterInput);
            this.Controls.Add(this.chkUpdateDisplayByENT);
            this.Controls.Add(this.chkFocusMovedByENT);
            this.Controls.Add(this.chkAlwaysEntryMode);
            this.Controls.Add(this.grpInputMethod);
            this.Controls.Add(this.grpDataFormat);
            this.Controls.Add(this.grpBoxKeypad);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.lblPartName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CharacterInputPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(617, 491);
            this.grpBoxKeypad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intipScreenNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipCoordinatesY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipCoordinatesX)).EndInit();
            this.grpDataFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intipInputDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipDisplayDigits)).EndInit();
            this.grpInputMethod.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		public DevComponents.DotNetBar.Controls.GroupPanel grpBoxKeypad;
		public DevComponents.DotNetBar.LabelX lblPartName;
		public DevComponents.DotNetBar.LabelX lblType;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAdjustLocAuto;
		public DevComponents.Editors.IntegerInput intipScreenNo;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbType;
		public DevComponents.DotNetBar.LabelX lblScreenNo;
		public DevComponents.DotNetBar.LabelX lblCoordinatesX;
		public DevComponents.DotNetBar.LabelX lblCoordinatesY;
		public DevComponents.Editors.IntegerInput intipCoordinatesX;
		public DevComponents.Editors.IntegerInput intipCoordinatesY;
		public DevComponents.Editors.IntegerInput intipDisplayDigits;
		public DevComponents.DotNetBar.LabelX lblDisplayDigits;
		public DevComponents.DotNetBar.Controls.GroupPanel grpDataFormat;
		public DevComponents.Editors.IntegerInput intipInputDigits;
		public DevComponents.DotNetBar.LabelX lblInputDigits;
		public DevComponents.DotNetBar.LabelX lblDestinationDevice;
		public DevComponents.DotNetBar.Controls.GroupPanel grpInputMethod;
		public DevComponents.DotNetBar.Controls.TextBoxX txtDestinationDevice;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUseReferenceDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtReferenceDevice;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteNullAfterString;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAlwaysEntryMode;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkFocusMovedByENT;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUpdateDisplayByENT;
		public DevComponents.DotNetBar.ButtonX btnDestinationDevice;
		public DevComponents.DotNetBar.LabelX lblDeviceAddress;
		public DevComponents.DotNetBar.ButtonX btnReferenceDevice;
		public Global.WNVTextBoxControl txtPartName;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMethodOfCharacterInput;
		private DevComponents.DotNetBar.LabelX lblMethodOfCharacterInput;
	}
}
