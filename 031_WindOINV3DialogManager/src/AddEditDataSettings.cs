/*
 * Builds a dialog for adding or editing one data entry. It holds a data number and a label, given
 * either as a text ID or as free text, along with a data type and a top device address. It also
 * sets display options: decimal or hexadecimal counting, a digit count, and optional floating
 * digits with a symbol. Controls are public fields, so code outside the form can set, show, hide
 * and read them. Several pairs share one position, and the number-of-data and words inputs start
 * hidden.
 */
using System;
using System.ComponentModel;

using System.Drawing;


using System.Windows.Forms;
using DevComponents.DotNetBar;

using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class AddEditDataSettings : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private IContainer components;

        public LabelX lblDataNoValue;
        public LabelX lblDataNo;
        public DevComponents.Editors.IntegerInput intInputTextID;
        public ButtonX btnTextManager;
        public LabelX lblTextID;
        public ComboBoxEx cmBoxDataType;
        public LabelX lblDataType;
        public Label lblInputLine;
        public LabelX lblDisplayType;
        public LabelX lblConntingMethod;
        public CheckBoxX radioDecimal;
        public CheckBoxX radioHexadecimal;
        public DevComponents.Editors.IntegerInput inputDigit;
        public LabelX lblDigit;
        public CheckBoxX ckxFloating;
        public DevComponents.Editors.IntegerInput inputFloating;
        public LabelX lblFloating;
        public ButtonX btnOK;
        public ButtonX btnCancel;
        public TextBoxX txtBoxTitleReadonly;
        public LabelX lblWords;
        public LabelX lblNumberOfData;
        public DevComponents.Editors.IntegerInput intInputNumberOfData;
        public DevComponents.Editors.IntegerInput intInputwWords;
        public ButtonX btnDevice;
        public LabelX lblLabel;
        public LabelX lblFloatingSymbol;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFloatingSymbol;
        public LabelX lblTopDeviceAddress;
        public WNVTextBoxControl txtTopDevice;
        public WNVTextBoxControl txtBoxText;
        public LabelX lblDeviceAddressForEdit;
        public AddEditDataSettings()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // HelpButton is set true in InitializeComponent, so the title-bar help button exists
            // and reaches the same handler F1 uses.
            HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool flg = true;
            // F1 skips base processing, so flg stays true and the key counts as handled here.
            if (keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Focus moves before base processing runs, so any later handling of Return or
                // Escape sees OK or Cancel as the focused control.
                if (keyData == Keys.Return)
                {
                    btnOK.Focus();
                }
                else if (keyData == Keys.Escape)
                {
                    btnCancel.Focus();
                }
                flg = base.ProcessCmdKey(ref msg, keyData);
            }
            return (flg);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditDataSettings));
            this.lblDataNoValue = new DevComponents.DotNetBar.LabelX();
            this.lblDataNo = new DevComponents.DotNetBar.LabelX();
            this.intInputTextID = new DevComponents.Editors.IntegerInput();
            this.btnTextManager = new DevComponents.DotNetBar.ButtonX();
            this.lblTextID = new DevComponents.DotNetBar.LabelX();
            this.cmBoxDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.lblInputLine = new System.Windows.Forms.Label();
            this.lblDisplayType = new DevComponents.DotNetBar.LabelX();
            this.lblConntingMethod = new DevComponents.DotNetBar.LabelX();
            this.radioDecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioHexadecimal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.inputDigit = new DevComponents.Editors.IntegerInput();
            this.lblDigit = new DevComponents.DotNetBar.LabelX();
            this.ckxFloating = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.inputFloating = new DevComponents.Editors.IntegerInput();
            this.lblFloating = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.txtBoxTitleReadonly = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNumberOfData = new DevComponents.DotNetBar.LabelX();
            this.intInputNumberOfData = new DevComponents.Editors.IntegerInput();
            this.lblWords = new DevComponents.DotNetBar.LabelX();
            this.intInputwWords = new DevComponents.Editors.IntegerInput();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblLabel = new DevComponents.DotNetBar.LabelX();
            this.lblFloatingSymbol = new DevComponents.DotNetBar.LabelX();
            this.cmbFloatingSymbol = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTopDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressForEdit = new DevComponents.DotNetBar.LabelX();
            this.txtTopDevice = new WindOINV3.Global.WNVTextBoxControl();
            this.txtBoxText = new WindOINV3.Global.WNVTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputFloating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberOfData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputwWords)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataNoValue
            // 
            this.lblDataNoValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataNoValue.Location = new System.Drawing.Point(109, 12);
            this.lblDataNoValue.Name = "lblDataNoValue";
            this.lblDataNoValue.Size = new System.Drawing.Size(28, 21);
            this.lblDataNoValue.TabIndex = 2;
            this.lblDataNoValue.Tag = "";
            this.lblDataNoValue.Text = "1";
            // 
            // lblDataNo
            // 
            this.lblDataNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataNo.Location = new System.Drawing.Point(12, 12);
            this.lblDataNo.Name = "lblDataNo";
            this.lblDataNo.Size = new System.Drawing.Size(90, 21);
            this.lblDataNo.TabIndex = 1;
            this.lblDataNo.Tag = "TXT=WNV_DATA_NO:_50";
            this.lblDataNo.Text = "Data Number :";
            // 
            // intInputTextID
            // 
            // 
            // 
            // 
            this.intInputTextID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTextID.Location = new System.Drawing.Point(171, 37);
            this.intInputTextID.MaxValue = 32000;
            this.intInputTextID.MinValue = 1;
            this.intInputTextID.Name = "intInputTextID";
            this.intInputTextID.ShowUpDown = true;
            this.intInputTextID.Size = new System.Drawing.Size(70, 21);
            this.intInputTextID.TabIndex = 4;
            this.intInputTextID.Value = 1;
            // 
            // btnTextManager
            // 
            this.btnTextManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextManager.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnTextManager.Location = new System.Drawing.Point(240, 36);
            this.btnTextManager.Name = "btnTextManager";
            this.btnTextManager.Size = new System.Drawing.Size(20, 23);
            this.btnTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTextManager.TabIndex = 5;
            this.btnTextManager.Text = "...";
            this.btnTextManager.ThemeAware = true;
            // 
            // lblTextID
            // 
            this.lblTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextID.Location = new System.Drawing.Point(12, 37);
            this.lblTextID.Name = "lblTextID";
            this.lblTextID.Size = new System.Drawing.Size(153, 21);
            this.lblTextID.TabIndex = 3;
            this.lblTextID.Tag = "";
            this.lblTextID.Text = "La&bel (Top Text ID):";
            // 
            // cmBoxDataType
            // 
            this.cmBoxDataType.DisplayMember = "DisplayText";
            this.cmBoxDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBoxDataType.DropDownHeight = 156;
            this.cmBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxDataType.FormattingEnabled = true;
            this.cmBoxDataType.IntegralHeight = false;
            this.cmBoxDataType.ItemHeight = 15;
            this.cmBoxDataType.Location = new System.Drawing.Point(171, 64);
            this.cmBoxDataType.Name = "cmBoxDataType";
            this.cmBoxDataType.Size = new System.Drawing.Size(103, 21);
            this.cmBoxDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmBoxDataType.TabIndex = 32;
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 64);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(153, 21);
            this.lblDataType.TabIndex = 31;
            this.lblDataType.Tag = "TXT=WNV_DLG_DATA_TYPE_50";
            this.lblDataType.Text = "Data T&ype:";
            // 
            // lblInputLine
            // 
            this.lblInputLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInputLine.Location = new System.Drawing.Point(125, 153);
            this.lblInputLine.Name = "lblInputLine";
            this.lblInputLine.Size = new System.Drawing.Size(389, 2);
            this.lblInputLine.TabIndex = 12;
            this.lblInputLine.Text = "lblDisplayTypeLine";
            // 
            // lblDisplayType
            // 
            this.lblDisplayType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayType.Location = new System.Drawing.Point(12, 145);
            this.lblDisplayType.Name = "lblDisplayType";
            this.lblDisplayType.Size = new System.Drawing.Size(153, 21);
            this.lblDisplayType.TabIndex = 11;
            this.lblDisplayType.Tag = "TXT=WNV_DISPLAY_TYPE_50";
            this.lblDisplayType.Text = "Display Type";
            // 
            // lblConntingMethod
            // 
            this.lblConntingMethod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConntingMethod.Location = new System.Drawing.Point(24, 172);
            this.lblConntingMethod.Name = "lblConntingMethod";
            this.lblConntingMethod.Size = new System.Drawing.Size(153, 21);
            this.lblConntingMethod.TabIndex = 13;
            this.lblConntingMethod.Tag = "TXT=WNV_DATA_SETTINGS_CONUTING_METHOD_50";
            this.lblConntingMethod.Text = "Counting Method:";
            // 
            // radioDecimal
            // 
            this.radioDecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDecimal.Checked = true;
            this.radioDecimal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioDecimal.CheckValue = "Y";
            this.radioDecimal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioDecimal.Location = new System.Drawing.Point(36, 199);
            this.radioDecimal.Margin = new System.Windows.Forms.Padding(0);
            this.radioDecimal.Name = "radioDecimal";
            this.radioDecimal.Size = new System.Drawing.Size(129, 17);
            this.radioDecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioDecimal.TabIndex = 14;
            this.radioDecimal.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_RADIO_DECIMAL_50";
            this.radioDecimal.Text = "&Decimal";
            this.radioDecimal.TextColor = System.Drawing.Color.Black;
            // 
            // radioHexadecimal
            // 
            this.radioHexadecimal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioHexadecimal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioHexadecimal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioHexadecimal.Location = new System.Drawing.Point(36, 222);
            this.radioHexadecimal.Margin = new System.Windows.Forms.Padding(0);
            this.radioHexadecimal.Name = "radioHexadecimal";
            this.radioHexadecimal.Size = new System.Drawing.Size(129, 17);
            this.radioHexadecimal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioHexadecimal.TabIndex = 15;
            this.radioHexadecimal.TabStop = false;
            this.radioHexadecimal.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_RADIO_HEX_50";
            this.radioHexadecimal.Text = "&Hexadecimal";
            this.radioHexadecimal.TextColor = System.Drawing.Color.Black;
            // 
            // inputDigit
            // 
            // 
            // 
            // 
            this.inputDigit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.inputDigit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputDigit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.inputDigit.Location = new System.Drawing.Point(161, 245);
            this.inputDigit.MaxValue = 64;
            this.inputDigit.MinValue = 1;
            this.inputDigit.Name = "inputDigit";
            this.inputDigit.ShowUpDown = true;
            this.inputDigit.Size = new System.Drawing.Size(70, 21);
            this.inputDigit.TabIndex = 17;
            this.inputDigit.Value = 5;
            // 
            // lblDigit
            // 
            this.lblDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDigit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDigit.Location = new System.Drawing.Point(24, 245);
            this.lblDigit.Margin = new System.Windows.Forms.Padding(0);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(78, 21);
            this.lblDigit.TabIndex = 16;
            this.lblDigit.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_DIGIT_50";
            this.lblDigit.Text = "Di&gits:";
            // 
            // ckxFloating
            // 
            this.ckxFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckxFloating.Location = new System.Drawing.Point(24, 272);
            this.ckxFloating.Margin = new System.Windows.Forms.Padding(0);
            this.ckxFloating.Name = "ckxFloating";
            this.ckxFloating.Size = new System.Drawing.Size(172, 17);
            this.ckxFloating.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckxFloating.TabIndex = 18;
            this.ckxFloating.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_CHECKBOX_FLOATING_50";
            this.ckxFloating.Text = "Display &Floating Point";
            this.ckxFloating.TextColor = System.Drawing.Color.Black;
            // 
            // inputFloating
            // 
            // 
            // 
            // 
            this.inputFloating.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.inputFloating.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputFloating.Enabled = false;
            this.inputFloating.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.inputFloating.Location = new System.Drawing.Point(161, 295);
            this.inputFloating.MaxValue = 5;
            this.inputFloating.MinValue = 1;
            this.inputFloating.Name = "inputFloating";
            this.inputFloating.ShowUpDown = true;
            this.inputFloating.Size = new System.Drawing.Size(70, 21);
            this.inputFloating.TabIndex = 20;
            this.inputFloating.Value = 1;
            // 
            // lblFloating
            // 
            this.lblFloating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFloating.Enabled = false;
            this.lblFloating.Location = new System.Drawing.Point(36, 295);
            this.lblFloating.Margin = new System.Windows.Forms.Padding(0);
            this.lblFloating.Name = "lblFloating";
            this.lblFloating.Size = new System.Drawing.Size(115, 21);
            this.lblFloating.TabIndex = 19;
            this.lblFloating.Tag = "TXT=WNV_EMAIL_INSERT_DEVICE_ADDRESS_FLOATING_DIGIT_50";
            this.lblFloating.Text = "F&loating Digits:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(346, 349);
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
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(432, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // txtBoxTitleReadonly
            // 
            // 
            // 
            // 
            this.txtBoxTitleReadonly.Border.Class = "TextBoxBorder";
            this.txtBoxTitleReadonly.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTitleReadonly.Location = new System.Drawing.Point(267, 37);
            this.txtBoxTitleReadonly.Name = "txtBoxTitleReadonly";
            this.txtBoxTitleReadonly.ReadOnly = true;
            this.txtBoxTitleReadonly.Size = new System.Drawing.Size(100, 21);
            this.txtBoxTitleReadonly.TabIndex = 7;
            this.txtBoxTitleReadonly.TabStop = false;
            // 
            // lblNumberOfData
            // 
            this.lblNumberOfData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumberOfData.Location = new System.Drawing.Point(12, 12);
            this.lblNumberOfData.Name = "lblNumberOfData";
            this.lblNumberOfData.Size = new System.Drawing.Size(139, 19);
            this.lblNumberOfData.TabIndex = 1;
            this.lblNumberOfData.Tag = "TXT=WNV_DLG_NUMBER_OF_DATA_50";
            this.lblNumberOfData.Text = "&Number of Data:";
            this.lblNumberOfData.Visible = false;
            // 
            // intInputNumberOfData
            // 
            // 
            // 
            // 
            this.intInputNumberOfData.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputNumberOfData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputNumberOfData.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputNumberOfData.Location = new System.Drawing.Point(171, 11);
            this.intInputNumberOfData.MaxValue = 128;
            this.intInputNumberOfData.MinValue = 1;
            this.intInputNumberOfData.Name = "intInputNumberOfData";
            this.intInputNumberOfData.ShowUpDown = true;
            this.intInputNumberOfData.Size = new System.Drawing.Size(70, 21);
            this.intInputNumberOfData.TabIndex = 2;
            this.intInputNumberOfData.Value = 1;
            this.intInputNumberOfData.Visible = false;
            // 
            // lblWords
            // 
            this.lblWords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWords.Location = new System.Drawing.Point(12, 119);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(139, 19);
            this.lblWords.TabIndex = 11;
            this.lblWords.Tag = "TXT=WNV_DATA_SETTINGS_WORDS_50";
            this.lblWords.Text = "&Words:";
            this.lblWords.Visible = false;
            // 
            // intInputwWords
            // 
            // 
            // 
            // 
            this.intInputwWords.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputwWords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputwWords.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputwWords.Location = new System.Drawing.Point(171, 118);
            this.intInputwWords.MaxValue = 128;
            this.intInputwWords.MinValue = 1;
            this.intInputwWords.Name = "intInputwWords";
            this.intInputwWords.ShowUpDown = true;
            this.intInputwWords.Size = new System.Drawing.Size(70, 21);
            this.intInputwWords.TabIndex = 12;
            this.intInputwWords.Value = 1;
            this.intInputwWords.Visible = false;
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnDevice.Location = new System.Drawing.Point(370, 91);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDevice.TabIndex = 10;
            this.btnDevice.Text = "...";
            this.btnDevice.ThemeAware = true;
            // 
            // lblLabel
            // 
            this.lblLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabel.Location = new System.Drawing.Point(12, 37);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(153, 21);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Tag = "TXT=WNV_DATA_SETTINGS_LABEL_50";
            this.lblLabel.Text = "La&bel:";
            // 
            // lblFloatingSymbol
            // 
            this.lblFloatingSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFloatingSymbol.Enabled = false;
            this.lblFloatingSymbol.Location = new System.Drawing.Point(36, 322);
            this.lblFloatingSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.lblFloatingSymbol.Name = "lblFloatingSymbol";
            this.lblFloatingSymbol.Size = new System.Drawing.Size(115, 21);
            this.lblFloatingSymbol.TabIndex = 21;
            this.lblFloatingSymbol.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_FLOATINGSYMBOL_50";
            this.lblFloatingSymbol.Text = "Fl&oating Symbol:";
            // 
            // cmbFloatingSymbol
            // 
            this.cmbFloatingSymbol.DisplayMember = "Text";
            this.cmbFloatingSymbol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFloatingSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFloatingSymbol.FormattingEnabled = true;
            this.cmbFloatingSymbol.ItemHeight = 15;
            this.cmbFloatingSymbol.Location = new System.Drawing.Point(161, 322);
            this.cmbFloatingSymbol.Name = "cmbFloatingSymbol";
            this.cmbFloatingSymbol.Size = new System.Drawing.Size(131, 21);
            this.cmbFloatingSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFloatingSymbol.TabIndex = 22;
            // 
            // lblTopDeviceAddress
            // 
            this.lblTopDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTopDeviceAddress.Location = new System.Drawing.Point(12, 91);
            this.lblTopDeviceAddress.Name = "lblTopDeviceAddress";
            this.lblTopDeviceAddress.Size = new System.Drawing.Size(153, 21);
            this.lblTopDeviceAddress.TabIndex = 8;
            this.lblTopDeviceAddress.Tag = "TXT=WNV_DATA_SETTINGS_TOP_DEVICE_50";
            this.lblTopDeviceAddress.Text = "Top D&evice Address:";
            // 
            // lblDeviceAddressForEdit
            // 
            this.lblDeviceAddressForEdit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressForEdit.Location = new System.Drawing.Point(12, 91);
            this.lblDeviceAddressForEdit.Name = "lblDeviceAddressForEdit";
            this.lblDeviceAddressForEdit.Size = new System.Drawing.Size(143, 21);
            this.lblDeviceAddressForEdit.TabIndex = 8;
            this.lblDeviceAddressForEdit.Tag = "TXT=WNV_DATA_SETTINGS_EDIT_DEVICE_50";
            this.lblDeviceAddressForEdit.Text = "D&evice Address:";
            // 
            // txtTopDevice
            // 
            // 
            // 
            // 
            this.txtTopDevice.Border.Class = "TextBoxBorder";
            this.txtTopDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTopDevice.EnableTextEncoding = false;
            this.txtTopDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTopDevice.Location = new System.Drawing.Point(171, 91);
            this.txtTopDevice.MaxByteLength = ((uint)(0u));
            this.txtTopDevice.MultilineWithoutEnter = false;
            this.txtTopDevice.Name = "txtTopDevice";
            this.txtTopDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTopDevice.TabIndex = 9;
            this.txtTopDevice.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTopDevice.TextEncoding")));
            // 
            // txtBoxText
            // 
            // 
            // 
            // 
            this.txtBoxText.Border.Class = "TextBoxBorder";
            this.txtBoxText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxText.EnableTextEncoding = false;
            this.txtBoxText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxText.Location = new System.Drawing.Point(171, 37);
            this.txtBoxText.MaxByteLength = ((uint)(40u));
            this.txtBoxText.MultilineWithoutEnter = false;
            this.txtBoxText.Name = "txtBoxText";
            this.txtBoxText.Size = new System.Drawing.Size(200, 21);
            this.txtBoxText.TabIndex = 4;
            this.txtBoxText.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtBoxText.TextEncoding")));
            // 
            // AddEditDataSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(537, 395);
            this.Controls.Add(this.txtTopDevice);
            this.Controls.Add(this.lblTopDeviceAddress);
            this.Controls.Add(this.cmbFloatingSymbol);
            this.Controls.Add(this.lblFloatingSymbol);
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.lblWords);
            this.Controls.Add(this.intInputwWords);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.inputDigit);
            this.Controls.Add(this.lblDigit);
            this.Controls.Add(this.ckxFloating);
            this.Controls.Add(this.inputFloating);
            this.Controls.Add(this.lblFloating);
            this.Controls.Add(this.radioDecimal);
            this.Controls.Add(this.radioHexadecimal);
            this.Controls.Add(this.lblConntingMethod);
            this.Controls.Add(this.lblInputLine);
            this.Controls.Add(this.lblDisplayType);
            this.Controls.Add(this.cmBoxDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.intInputTextID);
            this.Controls.Add(this.btnTextManager);
            this.Controls.Add(this.lblDataNoValue);
            this.Controls.Add(this.txtBoxTitleReadonly);
            this.Controls.Add(this.txtBoxText);
            this.Controls.Add(this.lblDeviceAddressForEdit);
            this.Controls.Add(this.intInputNumberOfData);
            this.Controls.Add(this.lblNumberOfData);
            this.Controls.Add(this.lblDataNo);
            this.Controls.Add(this.lblTextID);
            this.Controls.Add(this.lblLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditDataSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Data";
            ((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputFloating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNumberOfData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputwWords)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
