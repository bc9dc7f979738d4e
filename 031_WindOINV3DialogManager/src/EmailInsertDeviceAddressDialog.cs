/*
 * A fixed-size modal dialog that collects a reference device address plus how its value should be
 * shown: Decimal, Hexadecimal or Character radio options, a word count (1–64, default 64), a digit
 * count (1–64, default 10), a data type, and a floating-point flag with floating digits (1–5,
 * default 1). The floating-digit input and its label start disabled, and Decimal starts checked.
 * Nested panels group the inputs: panelAll holds panelC (words) and panelDH (data type, digits,
 * and panelD for floating settings). Both F1 and the title-bar help button call
 * CDC.Helper.HelpBtnClicked.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Most controls are public fields, so the code that shows the dialog fills in and reads back
    /// the chosen values directly; this class holds no value logic.
    /// </summary>
    public class EmailInsertDeviceAddressDialog : Form
    {
        /// <summary>
        /// Disposed with the form's managed resources when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reference Device指定ボタン
        /// </summary>
        public ButtonX btnReferenceDevice;
        
        /// <summary>
        /// インプットワード
        /// </summary>
        public DevComponents.Editors.IntegerInput inputWord;

        /// <summary>
        /// ラベルワード
        /// </summary>
        private LabelX lblWord;

        /// <summary>
        /// ラベルデジット
        /// </summary>
        private LabelX lblDigit;
        
        /// <summary>
        /// 表示タイプラベル
        /// </summary>
        private System.Windows.Forms.Label line1;

        /// <summary>
        /// ラベル表示タイプ
        /// </summary>
        private LabelX lblDisplayType;

        /// <summary>
        /// Reference Device Address テキストボックス
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtReferenceDevice;

        /// <summary>
        /// データタイプ
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;

        /// <summary>
        /// ラベルデータタイプ
        /// </summary>
        private LabelX lblDataType;

        /// <summary>
        /// インプットデジット
        /// </summary>
        public DevComponents.Editors.IntegerInput inputDigit;
        
        /// <summary>
        /// フローディングテキスト
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX ckxFloating;

        /// <summary>
        /// ラベルリファレンスデバイス
        /// </summary>
        private LabelX lblReferenceDevice;

        /// <summary>
        /// ボタンオーケー
        /// </summary>
        public ButtonX btnOK;
        
        /// <summary>
        /// ボタンキャンセル
        /// </summary>
        public ButtonX btnCancel;
        /// <summary>
        /// 浮動小数
        /// </summary>
        public DevComponents.Editors.IntegerInput inputFloating;
        
        /// <summary>
        /// line2
        /// </summary>
        public System.Windows.Forms.Label line2;

        /// <summary>
        /// データフォーマット
        /// </summary>
        public LabelX lblDataFormat;
        

        /// <summary>
        /// パネルC
        /// </summary>
        public System.Windows.Forms.Panel panelC;

        /// <summary>
        /// パネルALL
        /// </summary>
        public System.Windows.Forms.Panel panelAll;

        /// <summary>
        /// パネルDH
        /// </summary>
        public System.Windows.Forms.Panel panelDH;

        /// <summary>
        /// パネルD
        /// </summary>
        public System.Windows.Forms.Panel panelD;
        /// <summary>
        /// ラベルリファレンスデバイス
        /// </summary>
        public LabelX lblRefDevice;

        /// <summary>
        /// パネル1
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// decチェックボックス
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoDec;

        /// <summary>
        /// 16進数チェックボックス
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoHex;

        /// <summary>
        /// 文字delチェックボックス
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoChar;

        /// <summary>
        /// ラベルフローティング
        /// </summary>
        public LabelX lblFloating;

        public EmailInsertDeviceAddressDialog()
        {
            // Must run before the help handler is attached, because it builds the controls and
            // sets HelpButton, which shows the title-bar help button.
            InitializeComponent();
            // The title-bar help button raises HelpButtonClicked, which goes to the same helper
            // that F1 calls.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }
        /// <summary>
        /// Catches F1 at the form level before the focused control sees it, so help opens from any
        /// control in the dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Starts as true so that F1 is reported as handled and goes no further.
            bool result = true;
            if (keyData == Keys.F1)
            {
                // Called with null event args, unlike the help-button path, which supplies a
                // CancelEventArgs.
                CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                // Every other key keeps the default Form command-key handling, and its handled
                // flag is returned unchanged.
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed objects are left alone and only the base cleanup
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Execute the default processing.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReferenceDevice = new DevComponents.DotNetBar.ButtonX();
            this.inputWord = new DevComponents.Editors.IntegerInput();
            this.lblWord = new DevComponents.DotNetBar.LabelX();
            this.lblDigit = new DevComponents.DotNetBar.LabelX();
            this.line1 = new System.Windows.Forms.Label();
            this.lblDisplayType = new DevComponents.DotNetBar.LabelX();
            this.txtReferenceDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.lblFloating = new DevComponents.DotNetBar.LabelX();
            this.inputDigit = new DevComponents.Editors.IntegerInput();
            this.ckxFloating = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblReferenceDevice = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.inputFloating = new DevComponents.Editors.IntegerInput();
            this.line2 = new System.Windows.Forms.Label();
            this.lblDataFormat = new DevComponents.DotNetBar.LabelX();
            this.panelC = new System.Windows.Forms.Panel();
            this.panelAll = new System.Windows.Forms.Panel();
            this.panelDH = new System.Windows.Forms.Panel();
            this.panelD = new System.Windows.Forms.Panel();
            this.lblRefDevice = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoDec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoHex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoChar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.inputWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputFloating)).BeginInit();
            this.panelC.SuspendLayout();
            this.panelAll.SuspendLayout();
            this.panelDH.SuspendLayout();
            this.panelD.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReferenceDevice
            // 
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnReferenceDevice.Location = new System.Drawing.Point(367, 11);
            this.btnReferenceDevice.Name = "btnReferenceDevice";

            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReferenceDevice.TabIndex = 3;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // inputWord
            // 
            // 
            // 
            // 
            this.inputWord.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputWord.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputWord.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.inputWord.Location = new System.Drawing.Point(140, 0);
            this.inputWord.MaxValue = 64;
            this.inputWord.MinValue = 1;
            this.inputWord.Name = "inputWord";
            this.inputWord.ShowUpDown = true;
            this.inputWord.Size = new System.Drawing.Size(70, 21);
            this.inputWord.TabIndex = 16;
            this.inputWord.Value = 64;
            // 
            // lblWord
            // 
            this.lblWord.AutoSize = true;
            // 
            // 
            // 
            this.lblWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWord.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWord.Location = new System.Drawing.Point(0, 1);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(68, 17);
            this.lblWord.TabIndex = 15;
            this.lblWord.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_WORDS_50";
            this.lblWord.Text = "Words(&W):";
            // 
            // lblDigit
            // 
            // 
            // 
            // 
            this.lblDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDigit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDigit.Location = new System.Drawing.Point(0, 27);
            this.lblDigit.Margin = new System.Windows.Forms.Padding(0);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(52, 19);
            this.lblDigit.TabIndex = 10;
            this.lblDigit.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DIGIT_50";
            this.lblDigit.Text = "Digits(&G):";
            // 
            // line1
            // 
            this.line1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.line1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.line1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.line1.Location = new System.Drawing.Point(85, 48);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(460, 2);
            this.line1.TabIndex = 26;
            // 
            // lblDisplayType
            // 
            // 
            // 
            // 
            this.lblDisplayType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDisplayType.Location = new System.Drawing.Point(12, 38);
            this.lblDisplayType.Margin = new System.Windows.Forms.Padding(0);
            this.lblDisplayType.Name = "lblDisplayType";
            this.lblDisplayType.Size = new System.Drawing.Size(68, 19);
            this.lblDisplayType.TabIndex = 5;
            this.lblDisplayType.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DISPLAY_TYPE_50";
            this.lblDisplayType.Text = "Display Type";
            // 
            // txtReferenceDevice
            //
            // 
            // 
            // 
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtReferenceDevice.Location = new System.Drawing.Point(168, 11);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 2;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "DisplayText";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(140, 0);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(150, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 9;
            // 
            // lblDataType
            // 
            // 
            // 
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDataType.Location = new System.Drawing.Point(0, 1);
            this.lblDataType.Margin = new System.Windows.Forms.Padding(0);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(91, 19);
            this.lblDataType.TabIndex = 8;
            this.lblDataType.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DATA_TYPE_50";
            this.lblDataType.Text = "Data Type(&T):";
            // 
            // lblFloating
            // 
            // 
            // 
            // 
            this.lblFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFloating.Location = new System.Drawing.Point(19, 23);
            this.lblFloating.Margin = new System.Windows.Forms.Padding(0);
            this.lblFloating.Name = "lblFloating";
            this.lblFloating.Size = new System.Drawing.Size(95, 19);
            this.lblFloating.TabIndex = 13;
            this.lblFloating.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_FLOATING_DIGIT_50";
            this.lblFloating.Text = "Floating Digits(&L):";
            this.lblFloating.Enabled = false;
            // 
            // inputDigit
            // 
            // 
            // 
            // 
            this.inputDigit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputDigit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputDigit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.inputDigit.Location = new System.Drawing.Point(140, 27);
            this.inputDigit.MaxValue = 64;
            this.inputDigit.MinValue = 1;
            this.inputDigit.Name = "inputDigit";
            this.inputDigit.ShowUpDown = true;
            this.inputDigit.Size = new System.Drawing.Size(70, 21);
            this.inputDigit.TabIndex = 11;
            this.inputDigit.Value = 10;
            // 
            // ckxFloating
            // 
            // 
            // 
            // 
            this.ckxFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckxFloating.Location = new System.Drawing.Point(0, 0);
            this.ckxFloating.Margin = new System.Windows.Forms.Padding(0);
            this.ckxFloating.Name = "ckxFloating";
            this.ckxFloating.Size = new System.Drawing.Size(172, 16);
            this.ckxFloating.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckxFloating.TabIndex = 12;
            this.ckxFloating.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_CHECKBOX_FLOATING_50";
            this.ckxFloating.Text = "Floating Point(&F)";
            this.ckxFloating.TextColor = System.Drawing.Color.Black;

            // 
            // lblReferenceDevice
            // 
            // 
            // 
            // 
            this.lblReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReferenceDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblReferenceDevice.Location = new System.Drawing.Point(12, 12);
            this.lblReferenceDevice.Margin = new System.Windows.Forms.Padding(0);
            this.lblReferenceDevice.Name = "lblReferenceDevice";
            this.lblReferenceDevice.Size = new System.Drawing.Size(155, 19);
            this.lblReferenceDevice.TabIndex = 1;
            this.lblReferenceDevice.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_REFERENCE_DEVICE_50";
            this.lblReferenceDevice.Text = "Reference Device Address(&R):";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(377, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 41;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(463, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // inputFloating
            // 
            // 
            // 
            // 
            this.inputFloating.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputFloating.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputFloating.Enabled = false;
            this.inputFloating.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.inputFloating.Location = new System.Drawing.Point(140, 22);
            this.inputFloating.MaxValue = 5;
            this.inputFloating.MinValue = 1;
            this.inputFloating.Name = "inputFloating";
            this.inputFloating.ShowUpDown = true;
            this.inputFloating.Size = new System.Drawing.Size(70, 21);
            this.inputFloating.TabIndex = 14;
            this.inputFloating.Value = 1;
            // 
            // line2
            // 
            this.line2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.line2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.line2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.line2.Location = new System.Drawing.Point(85, 150);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(460, 2);
            this.line2.TabIndex = 45;
            // 
            // lblDataFormat
            // 
            // 
            // 
            // 
            this.lblDataFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFormat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDataFormat.Location = new System.Drawing.Point(12, 140);
            this.lblDataFormat.Name = "lblDataFormat";
            this.lblDataFormat.Size = new System.Drawing.Size(68, 19);
            this.lblDataFormat.TabIndex = 7;
            this.lblDataFormat.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DATA_FORMAT_50";
            this.lblDataFormat.Text = "Data Format";
            
            // 
            // panelC
            // 
            this.panelC.Controls.Add(this.lblWord);
            this.panelC.Controls.Add(this.inputWord);
            this.panelC.Location = new System.Drawing.Point(16, 0);
            this.panelC.Name = "panelC";
            this.panelC.Size = new System.Drawing.Size(250, 44);
            this.panelC.TabIndex = 23;
            this.panelC.TabStop = true;
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.panelDH);
            this.panelAll.Controls.Add(this.panelC);
            this.panelAll.Location = new System.Drawing.Point(12, 165);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(531, 140);
            this.panelAll.TabIndex = 22;
            this.panelAll.TabStop = true;
            // 
            // panelDH
            // 
            this.panelDH.Controls.Add(this.lblDataType);
            this.panelDH.Controls.Add(this.panelD);
            this.panelDH.Controls.Add(this.cmbDataType);
            this.panelDH.Controls.Add(this.inputDigit);
            this.panelDH.Controls.Add(this.lblDigit);
            this.panelDH.Location = new System.Drawing.Point(16, 0);
            this.panelDH.Name = "panelDH";
            this.panelDH.Size = new System.Drawing.Size(376, 140);
            this.panelDH.TabIndex = 20;
            this.panelDH.TabStop = true;
            // 
            // panelD
            // 
            this.panelD.Controls.Add(this.ckxFloating);
            this.panelD.Controls.Add(this.inputFloating);
            this.panelD.Controls.Add(this.lblFloating);
            this.panelD.Location = new System.Drawing.Point(0, 54);
            this.panelD.Margin = new System.Windows.Forms.Padding(0);
            this.panelD.Name = "panelD";
            this.panelD.Size = new System.Drawing.Size(328, 86);
            this.panelD.TabIndex = 21;
            this.panelD.TabStop = true;
            // 
            // lblRefDevice
            // 
            this.lblRefDevice.AutoSize = true;
            // 
            // 
            // 
            this.lblRefDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRefDevice.Location = new System.Drawing.Point(390, 14);
            this.lblRefDevice.Name = "lblRefDevice";
            this.lblRefDevice.Size = new System.Drawing.Size(0, 0);
            this.lblRefDevice.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoDec);
            this.panel1.Controls.Add(this.rdoHex);
            this.panel1.Controls.Add(this.rdoChar);
            this.panel1.Location = new System.Drawing.Point(28, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 63);
            this.panel1.TabIndex = 6;
            this.panel1.TabStop = true;
            // 
            // rdoDec
            // 
            // 
            // 
            // 
            this.rdoDec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoDec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoDec.Checked = true;
            this.rdoDec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoDec.CheckValue = "Y";
            this.rdoDec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoDec.Location = new System.Drawing.Point(0, 0);
            this.rdoDec.Margin = new System.Windows.Forms.Padding(0);
            this.rdoDec.Name = "rdoDec";
            this.rdoDec.Size = new System.Drawing.Size(94, 17);
            this.rdoDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoDec.TabIndex = 1;
            this.rdoDec.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_RADIO_DECIMAL_50";
            this.rdoDec.Text = "Decimal(&D)";
            this.rdoDec.TextColor = System.Drawing.Color.Black;
            // 
            // rdoHex
            // 
            // 
            // 
            // 
            this.rdoHex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoHex.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoHex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoHex.Location = new System.Drawing.Point(0, 23);
            this.rdoHex.Margin = new System.Windows.Forms.Padding(0);
            this.rdoHex.Name = "rdoHex";
            this.rdoHex.Size = new System.Drawing.Size(115, 17);
            this.rdoHex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoHex.TabIndex = 2;
            this.rdoHex.TabStop = false;
            this.rdoHex.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_RADIO_HEX_50";
            this.rdoHex.Text = "Hexadecimal(&H)";
            this.rdoHex.TextColor = System.Drawing.Color.Black;

            // 
            // rdoChar
            // 
            // 
            // 
            // 
            this.rdoChar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoChar.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoChar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoChar.Location = new System.Drawing.Point(0, 46);
            this.rdoChar.Margin = new System.Windows.Forms.Padding(0);
            this.rdoChar.Name = "rdoChar";
            this.rdoChar.Size = new System.Drawing.Size(104, 17);
            this.rdoChar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoChar.TabIndex = 3;
            this.rdoChar.TabStop = false;
            this.rdoChar.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_RADIO_CHAR_50";
            this.rdoChar.Text = "Character(&C)";
            this.rdoChar.TextColor = System.Drawing.Color.Black;
            // 
            // EmailInsertDeviceAddressDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(555, 347);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtReferenceDevice);
            this.Controls.Add(this.lblRefDevice);
            this.Controls.Add(this.panelAll);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.lblDataFormat);
            this.Controls.Add(this.btnReferenceDevice);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.lblDisplayType);
            this.Controls.Add(this.lblReferenceDevice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailInsertDeviceAddressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DIALOG_TITLE_50";
            this.Text = "Insert Value of Device Address";
            ((System.ComponentModel.ISupportInitialize)(this.inputWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputFloating)).EndInit();
            this.panelC.ResumeLayout(false);
            this.panelC.PerformLayout();
            this.panelAll.ResumeLayout(false);
            this.panelDH.ResumeLayout(false);
            this.panelD.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
