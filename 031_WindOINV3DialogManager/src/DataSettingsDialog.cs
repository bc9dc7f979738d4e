/*
 * Defines a fixed-size settings dialog. A "Type" panel on the left holds seven radio-style
 * choices. Several option panels share the area at x=282 on the right: the constant-character,
 * device, registering-constant, skip and BCC panels. Only the device and skip panels start
 * visible. Every control is a public field and no value or visibility handlers are attached here,
 * so the code that opens the dialog must switch panels and read the values. F1 and the title-bar
 * help button both go to Helper.HelpBtnClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for DataSettingsDialog.
	/// </summary>
	public class DataSettingsDialog : Form
	{
		#region Components Declaration.

		private System.ComponentModel.IContainer components;

        #endregion Components Declaration.

        public DataSettingsDialog()
        {
            this.InitializeComponent();
            // The Invoke method of Helper.HelpBtnClicked is bound here, so that delegate must be
            // non-null when the dialog is built. Assigning a new delegate to it later does not
            // reach this subscription.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Helper.HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// F1 is consumed here rather than passed to the base class. The delegate is read at
        /// keypress time and called with null event arguments.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Starts as true so that an F1 press reports itself as handled.
            bool retVal = true;
            if (keyData == Keys.F1)
            {
                Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Every other key keeps the normal Form handling, including Enter for the accept
                // button and Esc for the cancel button.
                retVal = base.ProcessCmdKey(ref msg, keyData);
            }
            return retVal;
        }

        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose call, and only when
			// one was created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose Method

		#region Useful Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds every control while layout is suspended and each IntegerInput is inside
        /// BeginInit/EndInit. Ranges set here: words 1–99, bytes 0–5, index 0–65535, registering
        /// constants 1–100, skip bytes 1–249, BCC start 1–15 and BCC end 0–15. The two data boxes
        /// take at most 1500 bytes. Cancel returns DialogResult.Cancel. OK sets no DialogResult, so
        /// pressing OK or Enter does not close the form unless outside code does so.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdSkip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdDataBCC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdRegisteringConstantHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdRegisteringConstantChar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdConstantHexaDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdConstantCharacter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.grpConstantChar = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtData = new WindOINV3.Global.WNVTextBoxControl();
            this.lblData = new DevComponents.DotNetBar.LabelX();
            this.grpDevice = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDestinationDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUseRefrence = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDestinationDevice = new DevComponents.DotNetBar.LabelX();
            this.lblWord = new DevComponents.DotNetBar.LabelX();
            this.chkVariable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbStorageMethodData = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnUseRefrence = new DevComponents.DotNetBar.ButtonX();
            this.btnDestinationDevice = new DevComponents.DotNetBar.ButtonX();
            this.ipWord = new DevComponents.Editors.IntegerInput();
            this.ipDigits = new DevComponents.Editors.IntegerInput();
            this.lblDigit = new DevComponents.DotNetBar.LabelX();
            this.ckhUseReference = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStorageMethodDataRXD = new DevComponents.DotNetBar.LabelX();
            this.lblStorageMethodDataTXD = new DevComponents.DotNetBar.LabelX();
            this.grpDeviceConversionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdNoConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdHexAsciiOrAsciiHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdDecAsciiOrAsciiDec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpVariable = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtVaraibleDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdVariableDevice = new System.Windows.Forms.RadioButton();
            this.btnVariableDevice = new DevComponents.DotNetBar.ButtonX();
            this.rdDataNull = new System.Windows.Forms.RadioButton();
            this.grpRegisteringConstantChar = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtIndexDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnIndexDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblIndexDevice = new DevComponents.DotNetBar.LabelX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnInsert = new DevComponents.DotNetBar.ButtonX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.txtRegData = new WindOINV3.Global.WNVTextBoxControl();
            this.lblRegisterData = new DevComponents.DotNetBar.LabelX();
            this.ipIndex = new DevComponents.Editors.IntegerInput();
            this.lblIndex = new DevComponents.DotNetBar.LabelX();
            this.lstRegisteringConstant = new WindOINV3.Controls.ExtendedListView(true);
            this.lblRegisConstant = new DevComponents.DotNetBar.LabelX();
            this.ipRegisteringConstant = new DevComponents.Editors.IntegerInput();
            this.lblNORegisteringConstant = new DevComponents.DotNetBar.LabelX();
            this.grpSkip = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipSkipDigits = new DevComponents.Editors.IntegerInput();
            this.lblSkipDigits = new DevComponents.DotNetBar.LabelX();
            this.grpBCC = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbCalculationType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.grpBCCDigits = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBCCConversionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdBCCNoConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdBinaryToAscii = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipBCCEndPoint = new DevComponents.Editors.IntegerInput();
            this.lblBCCNoConversion = new DevComponents.DotNetBar.LabelX();
            this.lblCalculateEndPoint = new DevComponents.DotNetBar.LabelX();
            this.ipBCCStartPoint = new DevComponents.Editors.IntegerInput();
            this.lblCalculateStartPoint = new DevComponents.DotNetBar.LabelX();
            this.lblExample = new DevComponents.DotNetBar.LabelX();
            this.grpType.SuspendLayout();
            this.grpConstantChar.SuspendLayout();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipDigits)).BeginInit();
            this.grpDeviceConversionType.SuspendLayout();
            this.grpVariable.SuspendLayout();
            this.grpRegisteringConstantChar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipRegisteringConstant)).BeginInit();
            this.grpSkip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSkipDigits)).BeginInit();
            this.grpBCC.SuspendLayout();
            this.grpBCCDigits.SuspendLayout();
            this.grpBCCConversionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipBCCEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipBCCStartPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.AutoSize = true;
            this.grpType.BackColor = System.Drawing.SystemColors.Control;
            this.grpType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpType.Controls.Add(this.rdSkip);
            this.grpType.Controls.Add(this.rdDataBCC);
            this.grpType.Controls.Add(this.rdRegisteringConstantHex);
            this.grpType.Controls.Add(this.rdRegisteringConstantChar);
            this.grpType.Controls.Add(this.rdDevice);
            this.grpType.Controls.Add(this.rdConstantHexaDecimal);
            this.grpType.Controls.Add(this.rdConstantCharacter);
            this.grpType.DrawTitleBox = false;
            this.grpType.Location = new System.Drawing.Point(12, 12);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(257, 192);
            this.grpType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpType.Style.BackColorGradientAngle = 90;
            this.grpType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderBottomWidth = 1;
            this.grpType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderLeftWidth = 1;
            this.grpType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderRightWidth = 1;
            this.grpType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderTopWidth = 1;
            this.grpType.Style.CornerDiameter = 4;
            this.grpType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpType.TabIndex = 2;
            this.grpType.Tag = "TXT=WNV_TYPE_50";
            this.grpType.Text = "Type";
            // 
            // rdSkip
            // 
            this.rdSkip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdSkip.Location = new System.Drawing.Point(16, 144);
            this.rdSkip.Name = "rdSkip";
            this.rdSkip.Size = new System.Drawing.Size(219, 17);
            this.rdSkip.TabIndex = 41;
            this.rdSkip.TabStop = false;
            this.rdSkip.Tag = "TXT=WNV_DATA_SKIP_50";
            this.rdSkip.Text = "S&kip";
            // 
            // rdDataBCC
            // 
            this.rdDataBCC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdDataBCC.Location = new System.Drawing.Point(16, 121);
            this.rdDataBCC.Name = "rdDataBCC";
            this.rdDataBCC.Size = new System.Drawing.Size(219, 17);
            this.rdDataBCC.TabIndex = 40;
            this.rdDataBCC.TabStop = false;
            this.rdDataBCC.Tag = "TXT=WNV_DATA_BCC_50";
            this.rdDataBCC.Text = "BCC(&B)";
            // 
            // rdRegisteringConstantHex
            // 
            this.rdRegisteringConstantHex.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdRegisteringConstantHex.Location = new System.Drawing.Point(16, 98);
            this.rdRegisteringConstantHex.Name = "rdRegisteringConstantHex";
            this.rdRegisteringConstantHex.Size = new System.Drawing.Size(219, 17);
            this.rdRegisteringConstantHex.TabIndex = 39;
            this.rdRegisteringConstantHex.TabStop = false;
            this.rdRegisteringConstantHex.Tag = "TXT=WNV_DATA_REGCONST_HEX_50";
            this.rdRegisteringConstantHex.Text = "&Registering Constant(Hexadecimal)";
            // 
            // rdRegisteringConstantChar
            // 
            this.rdRegisteringConstantChar.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdRegisteringConstantChar.Location = new System.Drawing.Point(16, 75);
            this.rdRegisteringConstantChar.Name = "rdRegisteringConstantChar";
            this.rdRegisteringConstantChar.Size = new System.Drawing.Size(219, 17);
            this.rdRegisteringConstantChar.TabIndex = 38;
            this.rdRegisteringConstantChar.TabStop = false;
            this.rdRegisteringConstantChar.Tag = "TXT=WNV_DATA_REGCONST_CHAR_50";
            this.rdRegisteringConstantChar.Text = "Regi&stering Constant(Character)";
            // 
            // rdDevice
            // 
            this.rdDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdDevice.Location = new System.Drawing.Point(16, 52);
            this.rdDevice.Name = "rdDevice";
            this.rdDevice.Size = new System.Drawing.Size(219, 17);
            this.rdDevice.TabIndex = 37;
            this.rdDevice.TabStop = false;
            this.rdDevice.Tag = "TXT=WNV_DATA_DEVICE_50";
            this.rdDevice.Text = "De&vice Address";
            // 
            // rdConstantHexaDecimal
            // 
            this.rdConstantHexaDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdConstantHexaDecimal.Location = new System.Drawing.Point(16, 29);
            this.rdConstantHexaDecimal.Name = "rdConstantHexaDecimal";
            this.rdConstantHexaDecimal.Size = new System.Drawing.Size(219, 17);
            this.rdConstantHexaDecimal.TabIndex = 36;
            this.rdConstantHexaDecimal.TabStop = false;
            this.rdConstantHexaDecimal.Tag = "TXT=WNV_DATA_CONSTANT_HEX_50";
            this.rdConstantHexaDecimal.Text = "Constant(&Hexadecimal)";
            // 
            // rdConstantCharacter
            // 
            this.rdConstantCharacter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdConstantCharacter.Location = new System.Drawing.Point(16, 6);
            this.rdConstantCharacter.Name = "rdConstantCharacter";
            this.rdConstantCharacter.Size = new System.Drawing.Size(219, 17);
            this.rdConstantCharacter.TabIndex = 35;
            this.rdConstantCharacter.TabStop = false;
            this.rdConstantCharacter.Tag = "TXT=WNV_DATA_CONSTANT_CHAR_50";
            this.rdConstantCharacter.Text = "&Constant(Character)";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(626, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(540, 364);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 10;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // grpConstantChar
            // 
            this.grpConstantChar.AutoSize = true;
            this.grpConstantChar.BackColor = System.Drawing.SystemColors.Control;
            this.grpConstantChar.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpConstantChar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpConstantChar.Controls.Add(this.txtData);
            this.grpConstantChar.Controls.Add(this.lblData);
            this.grpConstantChar.DrawTitleBox = false;
            this.grpConstantChar.Location = new System.Drawing.Point(282, 8);
            this.grpConstantChar.Name = "grpConstantChar";
            this.grpConstantChar.Size = new System.Drawing.Size(427, 336);
            this.grpConstantChar.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpConstantChar.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpConstantChar.Style.BackColorGradientAngle = 90;
            this.grpConstantChar.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.grpConstantChar.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpConstantChar.Style.BorderLeftWidth = 1;
            this.grpConstantChar.Style.BorderRightWidth = 1;
            this.grpConstantChar.Style.BorderTopWidth = 1;
            this.grpConstantChar.Style.CornerDiameter = 4;
            this.grpConstantChar.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpConstantChar.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpConstantChar.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpConstantChar.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpConstantChar.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpConstantChar.TabIndex = 15;
            this.grpConstantChar.Tag = "";
            this.grpConstantChar.Visible = false;
            // 
            // txtData
            // 
            this.txtData.Border.Class = "TextBoxBorder";
            this.txtData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtData.Location = new System.Drawing.Point(82, 11);
            this.txtData.MaxByteLength = ((uint)(1500u));
            this.txtData.EnableTextEncoding = false;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(333, 312);
            this.txtData.Multiline = true;
            this.txtData.AcceptsReturn = true;
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.TabIndex = 15;
            // 
            // lblData
            // 
            this.lblData.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblData.Location = new System.Drawing.Point(0, 12);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(75, 19);
            this.lblData.TabIndex = 14;
            this.lblData.Tag = "TXT=WNV_DATA_DATA_50";
            this.lblData.Text = "&Data:";
            // 
            // grpDevice
            // 
            this.grpDevice.AutoSize = true;
            this.grpDevice.BackColor = System.Drawing.SystemColors.Control;
            this.grpDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDevice.Controls.Add(this.txtDestinationDevice);
            this.grpDevice.Controls.Add(this.txtUseRefrence);
            this.grpDevice.Controls.Add(this.lblDestinationDevice);
            this.grpDevice.Controls.Add(this.lblWord);
            this.grpDevice.Controls.Add(this.chkVariable);
            this.grpDevice.Controls.Add(this.cmbStorageMethodData);
            this.grpDevice.Controls.Add(this.btnUseRefrence);
            this.grpDevice.Controls.Add(this.btnDestinationDevice);
            this.grpDevice.Controls.Add(this.ipWord);
            this.grpDevice.Controls.Add(this.ipDigits);
            this.grpDevice.Controls.Add(this.lblDigit);
            this.grpDevice.Controls.Add(this.ckhUseReference);
            this.grpDevice.Controls.Add(this.lblStorageMethodDataRXD);
            this.grpDevice.Controls.Add(this.lblStorageMethodDataTXD);
            this.grpDevice.Controls.Add(this.grpDeviceConversionType);
            this.grpDevice.Controls.Add(this.grpVariable);
            this.grpDevice.DrawTitleBox = false;
            this.grpDevice.Location = new System.Drawing.Point(282, 7);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(427, 336);
            this.grpDevice.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDevice.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDevice.Style.BackColorGradientAngle = 90;
            this.grpDevice.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.grpDevice.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpDevice.Style.BorderLeftWidth = 1;
            this.grpDevice.Style.BorderRightWidth = 1;
            this.grpDevice.Style.BorderTopWidth = 1;
            this.grpDevice.Style.CornerDiameter = 4;
            this.grpDevice.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDevice.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDevice.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDevice.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDevice.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDevice.TabIndex = 16;
            this.grpDevice.Tag = "";
            // 
            // txtDestinationDevice
            // 
            this.txtDestinationDevice.Border.Class = "TextBoxBorder";
            this.txtDestinationDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationDevice.Location = new System.Drawing.Point(196, 134);
            this.txtDestinationDevice.MaxLength = 40;
            this.txtDestinationDevice.Name = "txtDestinationDevice";
            this.txtDestinationDevice.Size = new System.Drawing.Size(200, 21);
            this.txtDestinationDevice.TabIndex = 48;
            // 
            // txtUseRefrence
            // 
            this.txtUseRefrence.Border.Class = "TextBoxBorder";
            this.txtUseRefrence.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseRefrence.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUseRefrence.Location = new System.Drawing.Point(196, 161);
            this.txtUseRefrence.MaxLength = 40;
            this.txtUseRefrence.Name = "txtUseRefrence";
            this.txtUseRefrence.Size = new System.Drawing.Size(200, 21);
            this.txtUseRefrence.TabIndex = 51;
            // 
            // lblDestinationDevice
            // 
            this.lblDestinationDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestinationDevice.Location = new System.Drawing.Point(0, 135);
            this.lblDestinationDevice.Name = "lblDestinationDevice";
            this.lblDestinationDevice.Size = new System.Drawing.Size(117, 19);
            this.lblDestinationDevice.TabIndex = 47;
            this.lblDestinationDevice.Tag = "TXT=WNV_DATA_DESTINATION_DEVICE_50";
            this.lblDestinationDevice.Text = "Devic&e Address:";
            // 
            // lblWord
            // 
            this.lblWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWord.Location = new System.Drawing.Point(0, 245);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(95, 19);
            this.lblWord.TabIndex = 45;
            this.lblWord.Tag = "TXT=WNV_DL_WORD_50";
            this.lblWord.Text = "&Words:";
            // 
            // chkVariable
            // 
            this.chkVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkVariable.Location = new System.Drawing.Point(3, 271);
            this.chkVariable.Name = "chkVariable";
            this.chkVariable.Size = new System.Drawing.Size(71, 16);
            this.chkVariable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkVariable.TabIndex = 56;
            this.chkVariable.Tag = "TXT=WNV_DATA_VARIABLE_50";
            this.chkVariable.Text = "Variab&le";
            // 
            // cmbStorageMethodData
            // 
            this.cmbStorageMethodData.DisplayMember = "Text";
            this.cmbStorageMethodData.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStorageMethodData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStorageMethodData.FormattingEnabled = true;
            this.cmbStorageMethodData.ItemHeight = 15;
            this.cmbStorageMethodData.Location = new System.Drawing.Point(196, 188);
            this.cmbStorageMethodData.Name = "cmbStorageMethodData";
            this.cmbStorageMethodData.Size = new System.Drawing.Size(121, 21);
            this.cmbStorageMethodData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbStorageMethodData.TabIndex = 55;
            // 
            // btnUseRefrence
            // 
            this.btnUseRefrence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUseRefrence.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUseRefrence.Location = new System.Drawing.Point(395, 161);
            this.btnUseRefrence.Name = "btnUseRefrence";
            this.btnUseRefrence.Size = new System.Drawing.Size(20, 21);
            this.btnUseRefrence.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUseRefrence.TabIndex = 52;
            this.btnUseRefrence.Text = "...";
            this.btnUseRefrence.ThemeAware = true;
            // 
            // btnDestinationDevice
            // 
            this.btnDestinationDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationDevice.Location = new System.Drawing.Point(395, 134);
            this.btnDestinationDevice.Name = "btnDestinationDevice";
            this.btnDestinationDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDestinationDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDestinationDevice.TabIndex = 49;
            this.btnDestinationDevice.Text = "...";
            this.btnDestinationDevice.ThemeAware = true;
            // 
            // ipWord
            // 
            this.ipWord.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipWord.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipWord.Location = new System.Drawing.Point(196, 244);
            this.ipWord.MaxValue = 99;
            this.ipWord.MinValue = 1;
            this.ipWord.Name = "ipWord";
            this.ipWord.ShowUpDown = true;
            this.ipWord.Size = new System.Drawing.Size(80, 21);
            this.ipWord.TabIndex = 46;
            this.ipWord.Value = 1;
            // 
            // ipDigits
            // 
            this.ipDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipDigits.Location = new System.Drawing.Point(196, 215);
            this.ipDigits.MaxValue = 5;
            this.ipDigits.MinValue = 0;
            this.ipDigits.Name = "ipDigits";
            this.ipDigits.ShowUpDown = true;
            this.ipDigits.Size = new System.Drawing.Size(80, 21);
            this.ipDigits.TabIndex = 44;
            this.ipDigits.Value = 1;
            // 
            // lblDigit
            // 
            this.lblDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDigit.Location = new System.Drawing.Point(0, 216);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(117, 19);
            this.lblDigit.TabIndex = 43;
            this.lblDigit.Tag = "TXT=WNV_DATA_DIGIT_50";
            this.lblDigit.Text = "Nu&mber of bytes:";
            // 
            // ckhUseReference
            // 
            this.ckhUseReference.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckhUseReference.Location = new System.Drawing.Point(0, 163);
            this.ckhUseReference.Name = "ckhUseReference";
            this.ckhUseReference.Size = new System.Drawing.Size(190, 16);
            this.ckhUseReference.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckhUseReference.TabIndex = 50;
            this.ckhUseReference.Tag = "TXT=WNV_DATA_REFERENCE_DEVICE_50";
            this.ckhUseReference.Text = "Use Re&ference Device Address";
            // 
            // lblStorageMethodDataRXD
            // 
            this.lblStorageMethodDataRXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStorageMethodDataRXD.Location = new System.Drawing.Point(0, 189);
            this.lblStorageMethodDataRXD.Name = "lblStorageMethodDataRXD";
            this.lblStorageMethodDataRXD.Size = new System.Drawing.Size(178, 19);
            this.lblStorageMethodDataRXD.TabIndex = 54;
            this.lblStorageMethodDataRXD.Tag = "TXT=WNV_DATA_STORAGE_METHOD_DATA_RXD_50";
            this.lblStorageMethodDataRXD.Text = "&Storage Method of data:";
            // 
            // lblStorageMethodDataTXD
            // 
            this.lblStorageMethodDataTXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStorageMethodDataTXD.Location = new System.Drawing.Point(0, 189);
            this.lblStorageMethodDataTXD.Name = "lblStorageMethodDataTXD";
            this.lblStorageMethodDataTXD.Size = new System.Drawing.Size(178, 19);
            this.lblStorageMethodDataTXD.TabIndex = 53;
            this.lblStorageMethodDataTXD.Tag = "TXT=WNV_DATA_STORAGE_METHOD_DATA_TXD_50";
            this.lblStorageMethodDataTXD.Text = "S&torage Method of data:";
            this.lblStorageMethodDataTXD.Visible = false;
            // 
            // grpDeviceConversionType
            // 
            this.grpDeviceConversionType.AutoSize = true;
            this.grpDeviceConversionType.BackColor = System.Drawing.SystemColors.Control;
            this.grpDeviceConversionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDeviceConversionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDeviceConversionType.Controls.Add(this.rdNoConversion);
            this.grpDeviceConversionType.Controls.Add(this.rdHexAsciiOrAsciiHex);
            this.grpDeviceConversionType.Controls.Add(this.rdDecAsciiOrAsciiDec);
            this.grpDeviceConversionType.Controls.Add(this.lblExample);
            this.grpDeviceConversionType.DrawTitleBox = false;
            this.grpDeviceConversionType.Location = new System.Drawing.Point(0, 5);
            this.grpDeviceConversionType.Name = "grpDeviceConversionType";
            this.grpDeviceConversionType.Size = new System.Drawing.Size(424, 123);
            this.grpDeviceConversionType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDeviceConversionType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDeviceConversionType.Style.BackColorGradientAngle = 90;
            this.grpDeviceConversionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceConversionType.Style.BorderBottomWidth = 1;
            this.grpDeviceConversionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpDeviceConversionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceConversionType.Style.BorderLeftWidth = 1;
            this.grpDeviceConversionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceConversionType.Style.BorderRightWidth = 1;
            this.grpDeviceConversionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeviceConversionType.Style.BorderTopWidth = 1;
            this.grpDeviceConversionType.Style.CornerDiameter = 4;
            this.grpDeviceConversionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceConversionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDeviceConversionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDeviceConversionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceConversionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeviceConversionType.TabIndex = 3;
            this.grpDeviceConversionType.Tag = "TXT=WNV_DATA_CONVERSION_TYPE_50";
            this.grpDeviceConversionType.Text = "Conversion Type:";
            // 
            // rdNoConversion
            // 
            this.rdNoConversion.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNoConversion.Location = new System.Drawing.Point(16, 52);
            this.rdNoConversion.Name = "rdNoConversion";
            this.rdNoConversion.Size = new System.Drawing.Size(191, 17);
            this.rdNoConversion.TabIndex = 40;
            this.rdNoConversion.TabStop = false;
            this.rdNoConversion.Tag = "TXT=WNV_DATA_NOCONVERSION_50";
            this.rdNoConversion.Text = "&No conversion";
            // 
            // rdHexAsciiOrAsciiHex
            // 
            this.rdHexAsciiOrAsciiHex.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdHexAsciiOrAsciiHex.Location = new System.Drawing.Point(16, 6);
            this.rdHexAsciiOrAsciiHex.Name = "rdHexAsciiOrAsciiHex";
            this.rdHexAsciiOrAsciiHex.Size = new System.Drawing.Size(191, 17);
            this.rdHexAsciiOrAsciiHex.TabIndex = 38;
            this.rdHexAsciiOrAsciiHex.TabStop = false;
            this.rdHexAsciiOrAsciiHex.Tag = "TXT=WNV_DATA_HEX_ASCII_50";
            this.rdHexAsciiOrAsciiHex.Text = "Binary (Hex) to &ASCII";
            // 
            // rdDecAsciiOrAsciiDec
            // 
            this.rdDecAsciiOrAsciiDec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdDecAsciiOrAsciiDec.Location = new System.Drawing.Point(16, 29);
            this.rdDecAsciiOrAsciiDec.Name = "rdDecAsciiOrAsciiDec";
            this.rdDecAsciiOrAsciiDec.Size = new System.Drawing.Size(191, 17);
            this.rdDecAsciiOrAsciiDec.TabIndex = 39;
            this.rdDecAsciiOrAsciiDec.TabStop = false;
            this.rdDecAsciiOrAsciiDec.Tag = "TXT=WNV_DATA_DEC_ASCII_50";
            this.rdDecAsciiOrAsciiDec.Text = "Binary (&Dec) to ASCII";
            // 
            // lblExample
            // 
            this.lblExample.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExample.Location = new System.Drawing.Point(16, 75);
            this.lblExample.Name = "lblHexToASC";
            this.lblExample.Size = new System.Drawing.Size(300, 19);
            this.lblExample.TabIndex = 71;
            // 
            // grpVariable
            // 
            this.grpVariable.AutoSize = true;
            this.grpVariable.BackColor = System.Drawing.SystemColors.Control;
            this.grpVariable.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpVariable.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpVariable.Controls.Add(this.txtVaraibleDevice);
            this.grpVariable.Controls.Add(this.rdVariableDevice);
            this.grpVariable.Controls.Add(this.btnVariableDevice);
            this.grpVariable.Controls.Add(this.rdDataNull);
            this.grpVariable.DrawTitleBox = false;
            this.grpVariable.Location = new System.Drawing.Point(0, 279);
            this.grpVariable.Name = "grpVariable";
            this.grpVariable.Size = new System.Drawing.Size(424, 70);
            this.grpVariable.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpVariable.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpVariable.Style.BackColorGradientAngle = 90;
            this.grpVariable.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVariable.Style.BorderBottomWidth = 1;
            this.grpVariable.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpVariable.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVariable.Style.BorderLeftWidth = 1;
            this.grpVariable.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVariable.Style.BorderRightWidth = 1;
            this.grpVariable.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVariable.Style.BorderTopWidth = 1;
            this.grpVariable.Style.CornerDiameter = 4;
            this.grpVariable.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVariable.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpVariable.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpVariable.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVariable.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVariable.TabIndex = 5;
            this.grpVariable.Tag = "";
            // 
            // txtVaraibleDevice
            // 
            this.txtVaraibleDevice.Border.Class = "TextBoxBorder";
            this.txtVaraibleDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVaraibleDevice.Location = new System.Drawing.Point(196, 35);
            this.txtVaraibleDevice.MaxLength = 40;
            this.txtVaraibleDevice.Name = "txtVaraibleDevice";
            this.txtVaraibleDevice.Size = new System.Drawing.Size(200, 21);
            this.txtVaraibleDevice.TabIndex = 40;
            // 
            // rdVariableDevice
            // 
            this.rdVariableDevice.Location = new System.Drawing.Point(16, 37);
            this.rdVariableDevice.Name = "rdVariableDevice";
            this.rdVariableDevice.Size = new System.Drawing.Size(127, 17);
            this.rdVariableDevice.TabIndex = 42;
            this.rdVariableDevice.TabStop = false;
            this.rdVariableDevice.Tag = "TXT=WNV_USERCOMM_OP_DEVICE_50";
            this.rdVariableDevice.Text = "Dev&ice Address";
            this.rdVariableDevice.UseVisualStyleBackColor = true;
            // 
            // btnVariableDevice
            // 
            this.btnVariableDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVariableDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVariableDevice.Location = new System.Drawing.Point(395, 35);
            this.btnVariableDevice.Name = "btnVariableDevice";
            this.btnVariableDevice.Size = new System.Drawing.Size(20, 21);
            this.btnVariableDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVariableDevice.TabIndex = 41;
            this.btnVariableDevice.Text = "...";
            this.btnVariableDevice.ThemeAware = true;
            // 
            // rdDataNull
            // 
            this.rdDataNull.Location = new System.Drawing.Point(16, 14);
            this.rdDataNull.Name = "rdDataNull";
            this.rdDataNull.Size = new System.Drawing.Size(145, 17);
            this.rdDataNull.TabIndex = 38;
            this.rdDataNull.TabStop = false;
            this.rdDataNull.Tag = "TXT=WNV_DATA_NULL_50";
            this.rdDataNull.Text = "N&ULL(00h)";
            this.rdDataNull.UseVisualStyleBackColor = true;
            // 
            // grpRegisteringConstantChar
            // 
            this.grpRegisteringConstantChar.AutoSize = true;
            this.grpRegisteringConstantChar.BackColor = System.Drawing.SystemColors.Control;
            this.grpRegisteringConstantChar.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpRegisteringConstantChar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpRegisteringConstantChar.Controls.Add(this.txtIndexDevice);
            this.grpRegisteringConstantChar.Controls.Add(this.btnIndexDevice);
            this.grpRegisteringConstantChar.Controls.Add(this.lblIndexDevice);
            this.grpRegisteringConstantChar.Controls.Add(this.btnDelete);
            this.grpRegisteringConstantChar.Controls.Add(this.btnInsert);
            this.grpRegisteringConstantChar.Controls.Add(this.btnSet);
            this.grpRegisteringConstantChar.Controls.Add(this.txtRegData);
            this.grpRegisteringConstantChar.Controls.Add(this.lblRegisterData);
            this.grpRegisteringConstantChar.Controls.Add(this.ipIndex);
            this.grpRegisteringConstantChar.Controls.Add(this.lblIndex);
            this.grpRegisteringConstantChar.Controls.Add(this.lstRegisteringConstant);
            this.grpRegisteringConstantChar.Controls.Add(this.lblRegisConstant);
            this.grpRegisteringConstantChar.Controls.Add(this.ipRegisteringConstant);
            this.grpRegisteringConstantChar.Controls.Add(this.lblNORegisteringConstant);
            this.grpRegisteringConstantChar.DrawTitleBox = false;
            this.grpRegisteringConstantChar.Location = new System.Drawing.Point(282, 4);
            this.grpRegisteringConstantChar.Name = "grpRegisteringConstantChar";
            this.grpRegisteringConstantChar.Size = new System.Drawing.Size(422, 350);
            this.grpRegisteringConstantChar.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpRegisteringConstantChar.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpRegisteringConstantChar.Style.BackColorGradientAngle = 90;
            this.grpRegisteringConstantChar.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.grpRegisteringConstantChar.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpRegisteringConstantChar.Style.BorderLeftWidth = 1;
            this.grpRegisteringConstantChar.Style.BorderRightWidth = 1;
            this.grpRegisteringConstantChar.Style.BorderTopWidth = 1;
            this.grpRegisteringConstantChar.Style.CornerDiameter = 4;
            this.grpRegisteringConstantChar.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpRegisteringConstantChar.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpRegisteringConstantChar.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpRegisteringConstantChar.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpRegisteringConstantChar.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpRegisteringConstantChar.TabIndex = 56;
            this.grpRegisteringConstantChar.Tag = "";
            this.grpRegisteringConstantChar.Visible = false;
            // 
            // txtIndexDevice
            // 
            this.txtIndexDevice.Border.Class = "TextBoxBorder";
            this.txtIndexDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtIndexDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIndexDevice.Location = new System.Drawing.Point(186, 307);
            this.txtIndexDevice.Name = "txtIndexDevice";
            this.txtIndexDevice.Size = new System.Drawing.Size(200, 21);
            this.txtIndexDevice.TabIndex = 69;
            // 
            // btnIndexDevice
            // 
            this.btnIndexDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIndexDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIndexDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIndexDevice.Location = new System.Drawing.Point(385, 307);
            this.btnIndexDevice.Name = "btnIndexDevice";
            this.btnIndexDevice.Size = new System.Drawing.Size(20, 21);
            this.btnIndexDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnIndexDevice.TabIndex = 70;
            this.btnIndexDevice.Tag = "";
            this.btnIndexDevice.Text = "...";
            this.btnIndexDevice.ThemeAware = true;
            // 
            // lblIndexDevice
            // 
            this.lblIndexDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIndexDevice.Location = new System.Drawing.Point(0, 308);
            this.lblIndexDevice.Name = "lblIndexDevice";
            this.lblIndexDevice.Size = new System.Drawing.Size(180, 19);
            this.lblIndexDevice.TabIndex = 68;
            this.lblIndexDevice.Tag = "TXT=WNV_DATA_REGISTERING_INDEX_DEVICE_50";
            this.lblIndexDevice.Text = "Index Devic&e Address:";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(172, 277);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 67;
            this.btnDelete.Tag = "TXT=WNV_DATA_REGISTERING_DELETE_50";
            this.btnDelete.Text = "D&elete";
            this.btnDelete.ThemeAware = true;
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsert.Location = new System.Drawing.Point(86, 277);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(80, 24);
            this.btnInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsert.TabIndex = 66;
            this.btnInsert.Tag = "TXT=WNV_DATA_REGISTERING_INSERT_50";
            this.btnInsert.Text = "Inse&rt";
            this.btnInsert.ThemeAware = true;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.Location = new System.Drawing.Point(0, 277);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 24);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 65;
            this.btnSet.Tag = "TXT=WNV_DATA_REGISTERING_SET_50";
            this.btnSet.Text = "Se&t";
            this.btnSet.ThemeAware = true;
            // 
            // txtRegData
            // 
            this.txtRegData.Border.Class = "TextBoxBorder";
            this.txtRegData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRegData.Location = new System.Drawing.Point(108, 182);
            this.txtRegData.MaxByteLength = ((uint)(1500u));
            this.txtRegData.EnableTextEncoding = false;
            this.txtRegData.Name = "txtRegData";
            this.txtRegData.Size = new System.Drawing.Size(310, 89);
            this.txtRegData.Multiline = true;
            this.txtRegData.AcceptsReturn = true;
            this.txtRegData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRegData.TabIndex = 64;
            // 
            // lblRegisterData
            // 
            this.lblRegisterData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegisterData.Location = new System.Drawing.Point(0, 183);
            this.lblRegisterData.Name = "lblRegisterData";
            this.lblRegisterData.Size = new System.Drawing.Size(104, 19);
            this.lblRegisterData.TabIndex = 63;
            this.lblRegisterData.Tag = "TXT=WNV_DATA_DATA_50";
            this.lblRegisterData.Text = "&Data:";
            // 
            // ipIndex
            // 
            this.ipIndex.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipIndex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipIndex.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipIndex.Location = new System.Drawing.Point(108, 155);
            this.ipIndex.MaxValue = 65535;
            this.ipIndex.MinValue = 0;
            this.ipIndex.Name = "ipIndex";
            this.ipIndex.ShowUpDown = true;
            this.ipIndex.Size = new System.Drawing.Size(80, 21);
            this.ipIndex.TabIndex = 62;
            // 
            // lblIndex
            // 
            this.lblIndex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIndex.Location = new System.Drawing.Point(0, 156);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(104, 19);
            this.lblIndex.TabIndex = 61;
            this.lblIndex.Tag = "TXT=WNV_DATA_REGISTERING_INDEX_50";
            this.lblIndex.Text = "Inde&x:";
            // 
            // lstRegisteringConstant
            // 
            this.lstRegisteringConstant.Border.Class = "ListViewBorder";
            this.lstRegisteringConstant.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstRegisteringConstant.ColumnWidth = null;
            this.lstRegisteringConstant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRegisteringConstant.FullRowSelect = true;
            this.lstRegisteringConstant.IsAcceptsReturn = false;
            this.lstRegisteringConstant.Location = new System.Drawing.Point(0, 59);
            this.lstRegisteringConstant.MultiSelect = false;
            this.lstRegisteringConstant.Name = "lstRegisteringConstant";
            this.lstRegisteringConstant.Size = new System.Drawing.Size(418, 90);
            this.lstRegisteringConstant.TabIndex = 60;
            this.lstRegisteringConstant.UseCompatibleStateImageBehavior = false;
            this.lstRegisteringConstant.View = System.Windows.Forms.View.Details;
            // 
            // lblRegisConstant
            // 
            this.lblRegisConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegisConstant.Location = new System.Drawing.Point(0, 37);
            this.lblRegisConstant.Name = "lblRegisConstant";
            this.lblRegisConstant.Size = new System.Drawing.Size(210, 19);
            this.lblRegisConstant.TabIndex = 59;
            this.lblRegisConstant.Tag = "TXT=WNV_DATA_REGISTERING_CONSTANT_50";
            this.lblRegisConstant.Text = "Registering &Constants:";
            // 
            // ipRegisteringConstant
            // 
            this.ipRegisteringConstant.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipRegisteringConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipRegisteringConstant.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipRegisteringConstant.Location = new System.Drawing.Point(186, 12);
            this.ipRegisteringConstant.MaxValue = 100;
            this.ipRegisteringConstant.MinValue = 1;
            this.ipRegisteringConstant.Name = "ipRegisteringConstant";
            this.ipRegisteringConstant.ShowUpDown = true;
            this.ipRegisteringConstant.Size = new System.Drawing.Size(80, 21);
            this.ipRegisteringConstant.TabIndex = 58;
            this.ipRegisteringConstant.Value = 1;
            // 
            // lblNORegisteringConstant
            // 
            this.lblNORegisteringConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNORegisteringConstant.Location = new System.Drawing.Point(0, 12);
            this.lblNORegisteringConstant.Name = "lblNORegisteringConstant";
            this.lblNORegisteringConstant.Size = new System.Drawing.Size(178, 19);
            this.lblNORegisteringConstant.TabIndex = 57;
            this.lblNORegisteringConstant.Tag = "TXT=WNV_DATA_NO_REGISTERING_CONSTANT_50";
            this.lblNORegisteringConstant.Text = "&No. of Registering Constants:";
            // 
            // grpSkip
            // 
            this.grpSkip.AutoSize = true;
            this.grpSkip.BackColor = System.Drawing.SystemColors.Control;
            this.grpSkip.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSkip.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSkip.Controls.Add(this.ipSkipDigits);
            this.grpSkip.Controls.Add(this.lblSkipDigits);
            this.grpSkip.DrawTitleBox = false;
            this.grpSkip.Location = new System.Drawing.Point(282, 9);
            this.grpSkip.Name = "grpSkip";
            this.grpSkip.Size = new System.Drawing.Size(249, 51);
            this.grpSkip.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSkip.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSkip.Style.BackColorGradientAngle = 90;
            this.grpSkip.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.grpSkip.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpSkip.Style.BorderLeftWidth = 1;
            this.grpSkip.Style.BorderRightWidth = 1;
            this.grpSkip.Style.BorderTopWidth = 1;
            this.grpSkip.Style.CornerDiameter = 4;
            this.grpSkip.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSkip.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSkip.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSkip.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSkip.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSkip.TabIndex = 58;
            this.grpSkip.Tag = "";
            // 
            // ipSkipDigits
            // 
            this.ipSkipDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSkipDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSkipDigits.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSkipDigits.Location = new System.Drawing.Point(108, 10);
            this.ipSkipDigits.MaxValue = 249;
            this.ipSkipDigits.MinValue = 1;
            this.ipSkipDigits.Name = "ipSkipDigits";
            this.ipSkipDigits.ShowUpDown = true;
            this.ipSkipDigits.Size = new System.Drawing.Size(80, 21);
            this.ipSkipDigits.TabIndex = 58;
            this.ipSkipDigits.Value = 1;
            // 
            // lblSkipDigits
            // 
            this.lblSkipDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSkipDigits.Location = new System.Drawing.Point(1, 11);
            this.lblSkipDigits.Name = "lblSkipDigits";
            this.lblSkipDigits.Size = new System.Drawing.Size(103, 19);
            this.lblSkipDigits.TabIndex = 57;
            this.lblSkipDigits.Tag = "TXT=WNV_DATA_SKIP_DIGIT_50";
            this.lblSkipDigits.Text = "&Number of bytes:";
            // 
            // grpBCC
            // 
            this.grpBCC.AutoSize = true;
            this.grpBCC.BackColor = System.Drawing.SystemColors.Control;
            this.grpBCC.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBCC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBCC.Controls.Add(this.cmbCalculationType);
            this.grpBCC.Controls.Add(this.grpBCCDigits);
            this.grpBCC.Controls.Add(this.grpBCCConversionType);
            this.grpBCC.Controls.Add(this.ipBCCEndPoint);
            this.grpBCC.Controls.Add(this.lblBCCNoConversion);
            this.grpBCC.Controls.Add(this.lblCalculateEndPoint);
            this.grpBCC.Controls.Add(this.ipBCCStartPoint);
            this.grpBCC.Controls.Add(this.lblCalculateStartPoint);
            this.grpBCC.DrawTitleBox = false;
            this.grpBCC.Location = new System.Drawing.Point(282, 4);
            this.grpBCC.Name = "grpBCC";
            this.grpBCC.Size = new System.Drawing.Size(408, 268);
            this.grpBCC.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBCC.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBCC.Style.BackColorGradientAngle = 90;
            this.grpBCC.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.grpBCC.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpBCC.Style.BorderLeftWidth = 1;
            this.grpBCC.Style.BorderRightWidth = 1;
            this.grpBCC.Style.BorderTopWidth = 1;
            this.grpBCC.Style.CornerDiameter = 4;
            this.grpBCC.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCC.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBCC.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBCC.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCC.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCC.TabIndex = 59;
            this.grpBCC.Tag = "";
            this.grpBCC.Visible = false;
            // 
            // cmbCalculationType
            // 
            this.cmbCalculationType.DisplayMember = "Text";
            this.cmbCalculationType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCalculationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalculationType.FormattingEnabled = true;
            this.cmbCalculationType.ItemHeight = 15;
            this.cmbCalculationType.Location = new System.Drawing.Point(162, 65);
            this.cmbCalculationType.Name = "cmbCalculationType";
            this.cmbCalculationType.Size = new System.Drawing.Size(136, 21);
            this.cmbCalculationType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbCalculationType.TabIndex = 62;
            // 
            // grpBCCDigits
            // 
            this.grpBCCDigits.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBCCDigits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBCCDigits.Controls.Add(this.rdTwo);
            this.grpBCCDigits.Controls.Add(this.rdOne);
            this.grpBCCDigits.DrawTitleBox = false;
            this.grpBCCDigits.Location = new System.Drawing.Point(0, 175);
            this.grpBCCDigits.Name = "grpBCCDigits";
            this.grpBCCDigits.Size = new System.Drawing.Size(250, 77);
            this.grpBCCDigits.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBCCDigits.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBCCDigits.Style.BackColorGradientAngle = 90;
            this.grpBCCDigits.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCDigits.Style.BorderBottomWidth = 1;
            this.grpBCCDigits.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpBCCDigits.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCDigits.Style.BorderLeftWidth = 1;
            this.grpBCCDigits.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCDigits.Style.BorderRightWidth = 1;
            this.grpBCCDigits.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCDigits.Style.BorderTopWidth = 1;
            this.grpBCCDigits.Style.CornerDiameter = 4;
            this.grpBCCDigits.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBCCDigits.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBCCDigits.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBCCDigits.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCCDigits.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCCDigits.TabIndex = 65;
            this.grpBCCDigits.Tag = "TXT=WNV_DATA_BCC_DIGITS_50";
            this.grpBCCDigits.Text = "Number of bytes:";
            // 
            // rdTwo
            // 
            this.rdTwo.AutoSize = true;
            this.rdTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdTwo.Location = new System.Drawing.Point(16, 29);
            this.rdTwo.Name = "rdTwo";
            this.rdTwo.Size = new System.Drawing.Size(31, 17);
            this.rdTwo.TabIndex = 38;
            this.rdTwo.TabStop = false;
            this.rdTwo.Tag = "";
            this.rdTwo.Text = "&2";
            // 
            // rdOne
            // 
            this.rdOne.AutoSize = true;
            this.rdOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdOne.Location = new System.Drawing.Point(16, 6);
            this.rdOne.Name = "rdOne";
            this.rdOne.Size = new System.Drawing.Size(31, 17);
            this.rdOne.TabIndex = 37;
            this.rdOne.TabStop = false;
            this.rdOne.Tag = "";
            this.rdOne.Text = "&1";
            // 
            // grpBCCConversionType
            // 
            this.grpBCCConversionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBCCConversionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBCCConversionType.Controls.Add(this.rdBCCNoConversion);
            this.grpBCCConversionType.Controls.Add(this.rdBinaryToAscii);
            this.grpBCCConversionType.DrawTitleBox = false;
            this.grpBCCConversionType.Location = new System.Drawing.Point(0, 92);
            this.grpBCCConversionType.Name = "grpBCCConversionType";
            this.grpBCCConversionType.Size = new System.Drawing.Size(250, 77);
            this.grpBCCConversionType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBCCConversionType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBCCConversionType.Style.BackColorGradientAngle = 90;
            this.grpBCCConversionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCConversionType.Style.BorderBottomWidth = 1;
            this.grpBCCConversionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpBCCConversionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCConversionType.Style.BorderLeftWidth = 1;
            this.grpBCCConversionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCConversionType.Style.BorderRightWidth = 1;
            this.grpBCCConversionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBCCConversionType.Style.BorderTopWidth = 1;
            this.grpBCCConversionType.Style.CornerDiameter = 4;
            this.grpBCCConversionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBCCConversionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBCCConversionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBCCConversionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCCConversionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBCCConversionType.TabIndex = 64;
            this.grpBCCConversionType.Tag = "TXT=WNV_DATA_CONVERSION_TYPE_50";
            this.grpBCCConversionType.Text = "Conversion Type:";
            // 
            // rdBCCNoConversion
            // 
            this.rdBCCNoConversion.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdBCCNoConversion.Location = new System.Drawing.Point(16, 29);
            this.rdBCCNoConversion.Name = "rdBCCNoConversion";
            this.rdBCCNoConversion.Size = new System.Drawing.Size(225, 17);
            this.rdBCCNoConversion.TabIndex = 38;
            this.rdBCCNoConversion.TabStop = false;
            this.rdBCCNoConversion.Tag = "TXT=WNV_DATA_NOCONVERSION_50";
            this.rdBCCNoConversion.Text = "&No conversion";
            // 
            // rdBinaryToAscii
            // 
            this.rdBinaryToAscii.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdBinaryToAscii.Location = new System.Drawing.Point(16, 6);
            this.rdBinaryToAscii.Name = "rdBinaryToAscii";
            this.rdBinaryToAscii.Size = new System.Drawing.Size(225, 17);
            this.rdBinaryToAscii.TabIndex = 37;
            this.rdBinaryToAscii.TabStop = false;
            this.rdBinaryToAscii.Tag = "TXT=WNV_DATA_HEX_ASCII_50";
            this.rdBinaryToAscii.Text = "Binary (Hex) to &ASCII";
            // 
            // ipBCCEndPoint
            // 
            this.ipBCCEndPoint.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipBCCEndPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipBCCEndPoint.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipBCCEndPoint.Location = new System.Drawing.Point(162, 38);
            this.ipBCCEndPoint.MaxValue = 15;
            this.ipBCCEndPoint.MinValue = 0;
            this.ipBCCEndPoint.Name = "ipBCCEndPoint";
            this.ipBCCEndPoint.ShowUpDown = true;
            this.ipBCCEndPoint.Size = new System.Drawing.Size(80, 21);
            this.ipBCCEndPoint.TabIndex = 60;
            // 
            // lblBCCNoConversion
            // 
            this.lblBCCNoConversion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBCCNoConversion.Location = new System.Drawing.Point(0, 66);
            this.lblBCCNoConversion.Name = "lblBCCNoConversion";
            this.lblBCCNoConversion.Size = new System.Drawing.Size(144, 19);
            this.lblBCCNoConversion.TabIndex = 61;
            this.lblBCCNoConversion.Tag = "TXT=WNV_DATA_BCC_CALCULATE_TYPE_50";
            this.lblBCCNoConversion.Text = "Calculation T&ype:";
            // 
            // lblCalculateEndPoint
            // 
            this.lblCalculateEndPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCalculateEndPoint.Location = new System.Drawing.Point(0, 39);
            this.lblCalculateEndPoint.Name = "lblCalculateEndPoint";
            this.lblCalculateEndPoint.Size = new System.Drawing.Size(144, 19);
            this.lblCalculateEndPoint.TabIndex = 59;
            this.lblCalculateEndPoint.Tag = "TXT=WNV_DATA_BCC_CALCULATE_END_50";
            this.lblCalculateEndPoint.Text = "Calculation &End Position:";
            // 
            // ipBCCStartPoint
            // 
            this.ipBCCStartPoint.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipBCCStartPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipBCCStartPoint.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipBCCStartPoint.Location = new System.Drawing.Point(162, 11);
            this.ipBCCStartPoint.MaxValue = 15;
            this.ipBCCStartPoint.MinValue = 1;
            this.ipBCCStartPoint.Name = "ipBCCStartPoint";
            this.ipBCCStartPoint.ShowUpDown = true;
            this.ipBCCStartPoint.Size = new System.Drawing.Size(80, 21);
            this.ipBCCStartPoint.TabIndex = 58;
            this.ipBCCStartPoint.Value = 1;
            // 
            // lblCalculateStartPoint
            // 
            this.lblCalculateStartPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCalculateStartPoint.Location = new System.Drawing.Point(0, 12);
            this.lblCalculateStartPoint.Name = "lblCalculateStartPoint";
            this.lblCalculateStartPoint.Size = new System.Drawing.Size(144, 19);
            this.lblCalculateStartPoint.TabIndex = 57;
            this.lblCalculateStartPoint.Tag = "TXT=WNV_DATA_BCC_CALCULATE_START_50";
            this.lblCalculateStartPoint.Text = "Calculation Start &Position:";
            // 
            // Form Properties
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(718, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.grpConstantChar);
            this.Controls.Add(this.grpSkip);
            this.Controls.Add(this.grpDevice);
            this.Controls.Add(this.grpBCC);
            this.Controls.Add(this.grpRegisteringConstantChar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_USERCOMM_DATA_SETTINGS_50";
            this.Text = "Data Settings";
            this.grpType.ResumeLayout(false);
            this.grpConstantChar.ResumeLayout(false);
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipDigits)).EndInit();
            this.grpDeviceConversionType.ResumeLayout(false);
            this.grpVariable.ResumeLayout(false);
            this.grpRegisteringConstantChar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipRegisteringConstant)).EndInit();
            this.grpSkip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipSkipDigits)).EndInit();
            this.grpBCC.ResumeLayout(false);
            this.grpBCCDigits.ResumeLayout(false);
            this.grpBCCDigits.PerformLayout();
            this.grpBCCConversionType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipBCCEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipBCCStartPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code

        #endregion Useful Methods

        #region Declaration of Public Variables.

        /// <summary>
        /// Holds the seven radio-style options, which are placed 23 pixels apart from y=6 to y=144.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdSkip;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdDataBCC;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdRegisteringConstantHex;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdRegisteringConstantChar;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdConstantHexaDecimal;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdConstantCharacter;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOk;
        /// <summary>
        /// The right-side panels overlap: their y positions differ only by a few pixels within 4–9.
        /// They are expected to be shown one at a time.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpConstantChar;
        public DevComponents.DotNetBar.Controls.GroupPanel grpDevice;
        public DevComponents.DotNetBar.Controls.GroupPanel grpDeviceConversionType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNoConversion;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdDecAsciiOrAsciiDec;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdHexAsciiOrAsciiHex;
        public DevComponents.DotNetBar.Controls.GroupPanel grpVariable;
        /// <summary>
        /// This button and rdVariableDevice are plain RadioButtons in grpVariable, so WinForms
        /// makes them mutually exclusive.
        /// </summary>
        public System.Windows.Forms.RadioButton rdDataNull;
        public DevComponents.DotNetBar.ButtonX btnVariableDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtVaraibleDevice;
        public DevComponents.Editors.IntegerInput ipDigits;
        public DevComponents.Editors.IntegerInput ipWord;
        public DevComponents.DotNetBar.ButtonX btnDestinationDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDestinationDevice;
        public DevComponents.DotNetBar.LabelX lblDestinationDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckhUseReference;
        public DevComponents.DotNetBar.ButtonX btnUseRefrence;
        public DevComponents.DotNetBar.Controls.TextBoxX txtUseRefrence;
        /// <summary>
        /// Shares its position with lblStorageMethodDataRXD and starts hidden, so only one of the
        /// two labels appears at a time.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblStorageMethodDataTXD;
        public DevComponents.DotNetBar.LabelX lblStorageMethodDataRXD;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStorageMethodData;
        public Global.WNVTextBoxControl txtData;
        public DevComponents.DotNetBar.LabelX lblData;
        public DevComponents.DotNetBar.LabelX lblDigit;
        public DevComponents.DotNetBar.LabelX lblWord;
        public DevComponents.DotNetBar.Controls.GroupPanel grpRegisteringConstantChar;
        public DevComponents.DotNetBar.LabelX lblNORegisteringConstant;
        public DevComponents.Editors.IntegerInput ipRegisteringConstant;
        public DevComponents.DotNetBar.LabelX lblRegisConstant;
        public DevComponents.Editors.IntegerInput ipIndex;
        public DevComponents.DotNetBar.LabelX lblIndex;
        public DevComponents.DotNetBar.LabelX lblRegisterData;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnInsert;
        public DevComponents.DotNetBar.ButtonX btnSet;
        public DevComponents.DotNetBar.LabelX lblIndexDevice;
        public DevComponents.DotNetBar.ButtonX btnIndexDevice;
        public DevComponents.DotNetBar.Controls.GroupPanel grpSkip;
        public DevComponents.Editors.IntegerInput ipSkipDigits;
        public DevComponents.DotNetBar.LabelX lblSkipDigits;
        public DevComponents.DotNetBar.Controls.GroupPanel grpBCC;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdTwo;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdOne;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdBinaryToAscii;
        public DevComponents.Editors.IntegerInput ipBCCEndPoint;
        public DevComponents.DotNetBar.LabelX lblBCCNoConversion;
        public DevComponents.DotNetBar.LabelX lblCalculateEndPoint;
        public DevComponents.Editors.IntegerInput ipBCCStartPoint;
        public DevComponents.DotNetBar.LabelX lblCalculateStartPoint;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbCalculationType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdBCCNoConversion;
        public DevComponents.DotNetBar.Controls.GroupPanel grpBCCDigits;
        public DevComponents.DotNetBar.Controls.GroupPanel grpBCCConversionType;
        /// <summary>
        /// Created with a true argument and IsAcceptsReturn off; it lists the registering constants
        /// edited through the index, data and Set, Insert and Delete controls.
        /// </summary>
        public Controls.ExtendedListView lstRegisteringConstant;
        public DevComponents.DotNetBar.Controls.TextBoxX txtIndexDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkVariable;
        public System.Windows.Forms.RadioButton rdVariableDevice;
        /// <summary>
        /// Its Name property is "lblHexToASC", not the field name, so a lookup by Name must use
        /// that string.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblExample;
        public Global.WNVTextBoxControl txtRegData;
        #endregion Declaration of Public Variables.
    }
}
