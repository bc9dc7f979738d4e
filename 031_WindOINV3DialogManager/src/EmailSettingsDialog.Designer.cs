namespace WindOINV3.DialogManager
{
  partial class EmailSettingsDialog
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailSettingsDialog));
      this.dgvEmailList = new System.Windows.Forms.DataGridView();
      this.EmailNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.EmailFunction = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.Subject = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.TriggerType = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.TriggerCondition = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.lblNumber = new DevComponents.DotNetBar.LabelX();
      this.lblEmailFunction = new DevComponents.DotNetBar.LabelX();
      this.lblLine1 = new System.Windows.Forms.Label();
      this.rdEnableEmailFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.rdDisableEmailFunction = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.chkUseReportDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.txtBoxUseReportDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnUseReportDevice = new DevComponents.DotNetBar.ButtonX();
      this.lblCharacter = new DevComponents.DotNetBar.LabelX();
      this.cmbBoxFontName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lblTriggerCondition = new DevComponents.DotNetBar.LabelX();
      this.lblLine2 = new System.Windows.Forms.Label();
      this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
      this.cmbBoxTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lblDataType = new DevComponents.DotNetBar.LabelX();
      this.cmbBoxDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
      this.txtBoxTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
      this.lblCondition = new DevComponents.DotNetBar.LabelX();
      this.lblEmailContent = new DevComponents.DotNetBar.LabelX();
      this.btnTo = new DevComponents.DotNetBar.ButtonX();
      this.btnCC = new DevComponents.DotNetBar.ButtonX();
      this.btnBCC = new DevComponents.DotNetBar.ButtonX();
      this.txtBoxTo = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.txtBoxCC = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.txtBoxBCC = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblSubject = new DevComponents.DotNetBar.LabelX();
      this.txtBoxSubject = new WindOINV3.Global.WNVTextBoxControl();
      this.lblLine3 = new System.Windows.Forms.Label();
      this.btnInsertDevice = new DevComponents.DotNetBar.ButtonX();
      this.btnAttachedFile = new DevComponents.DotNetBar.ButtonX();
      this.btnOK = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.btnCopy = new DevComponents.DotNetBar.ButtonX();
      this.btnPaste = new DevComponents.DotNetBar.ButtonX();
      this.btnDelete = new DevComponents.DotNetBar.ButtonX();
      this.lblDeviceChaSet = new DevComponents.DotNetBar.LabelX();
      this.cmbDeviceChaSet = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.label1 = new System.Windows.Forms.Label();
      this.lblFontName = new DevComponents.DotNetBar.LabelX();
      this.chkAttachScreenShot = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.txtBoxMailBody = new WindOINV3.DialogManager.UserControls.EmailBodyRichTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.dgvEmailList)).BeginInit();
      this.SuspendLayout();
      // 
      // dgvEmailList
      // 
      this.dgvEmailList.AllowUserToAddRows = false;
      this.dgvEmailList.AllowUserToDeleteRows = false;
      this.dgvEmailList.AllowUserToResizeRows = false;
      this.dgvEmailList.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
      {
        BackColor = System.Drawing.SystemColors.Control,
        SelectionBackColor = System.Drawing.SystemColors.Control,
        WrapMode = System.Windows.Forms.DataGridViewTriState.True
      };
      this.dgvEmailList.EnableHeadersVisualStyles = false;
      this.dgvEmailList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.dgvEmailList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.dgvEmailList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvEmailList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmailNo,
            this.EmailFunction,
            this.Subject,
            this.TriggerType,
            this.TriggerCondition});
      this.dgvEmailList.Location = new System.Drawing.Point(12, 39);
      this.dgvEmailList.MultiSelect = false;
      this.dgvEmailList.Name = "dgvEmailList";
      this.dgvEmailList.RowHeadersVisible = false;
      this.dgvEmailList.RowTemplate.Height = 21;
      this.dgvEmailList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgvEmailList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvEmailList.Size = new System.Drawing.Size(405, 600);
      this.dgvEmailList.StandardTab = true;
      this.dgvEmailList.TabIndex = 4;
      // 
      // EmailNo
      // 
      this.EmailNo.HeaderText = "No.";
      this.EmailNo.Name = "EmailNo";
      this.EmailNo.ReadOnly = true;
      this.EmailNo.Width = 40;
      this.EmailNo.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_NO_50";
      // 
      // EmailFunction
      // 
      this.EmailFunction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.EmailFunction.HeaderText = "E-mail Function";
      this.EmailFunction.Name = "EmailFunction";
      this.EmailFunction.ReadOnly = true;
      this.EmailFunction.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_FUNCTION_50";
      // 
      // Subject
      // 
      this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Subject.HeaderText = "Subject";
      this.Subject.Name = "Subject";
      this.Subject.ReadOnly = true;
      this.Subject.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_SUBJECT_50";
      // 
      // TriggerType
      // 
      this.TriggerType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.TriggerType.HeaderText = "Trigger Type";
      this.TriggerType.Name = "TriggerType";
      this.TriggerType.ReadOnly = true;
      this.TriggerType.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_TRIG_TYPE_50";
      // 
      // TriggerCondition
      // 
      this.TriggerCondition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.TriggerCondition.HeaderText = "Trigger Condition";
      this.TriggerCondition.Name = "TriggerCondition";
      this.TriggerCondition.ReadOnly = true;
      this.TriggerCondition.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_TRIG_COND_50";
      // 
      // lblNumber
      // 
      this.lblNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblNumber.Location = new System.Drawing.Point(429, 12);
      this.lblNumber.Name = "lblNumber";
      this.lblNumber.Size = new System.Drawing.Size(100, 19);
      this.lblNumber.TabIndex = 0;
      this.lblNumber.Tag = "TXT=WNV_EMAILSETTING_NUMBER_50";
      this.lblNumber.Text = "Number: ";
      // 
      // lblEmailFunction
      // 
      this.lblEmailFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblEmailFunction.Location = new System.Drawing.Point(429, 34);
      this.lblEmailFunction.Name = "lblEmailFunction";
      this.lblEmailFunction.Size = new System.Drawing.Size(81, 19);
      this.lblEmailFunction.TabIndex = 0;
      this.lblEmailFunction.Tag = "TXT=WNV_EMAILSETTING_EMAIL_FUNCTION_50";
      this.lblEmailFunction.Text = "E-mail Function";
      // 
      // lblLine1
      // 
      this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine1.Location = new System.Drawing.Point(518, 43);
      this.lblLine1.Name = "lblLine1";
      this.lblLine1.Size = new System.Drawing.Size(488, 1);
      this.lblLine1.TabIndex = 0;
      this.lblLine1.Text = "Line1";
      // 
      // rdEnableEmailFunction
      // 
      this.rdEnableEmailFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.rdEnableEmailFunction.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.rdEnableEmailFunction.Location = new System.Drawing.Point(445, 59);
      this.rdEnableEmailFunction.Name = "rdEnableEmailFunction";
      this.rdEnableEmailFunction.Size = new System.Drawing.Size(90, 17);
      this.rdEnableEmailFunction.TabIndex = 5;
      this.rdEnableEmailFunction.TabStop = false;
      this.rdEnableEmailFunction.Tag = "TXT=WNV_EMAILSETTING_ENABLE_50";
      this.rdEnableEmailFunction.Text = "&Enable";
      // 
      // rdDisableEmailFunction
      // 
      this.rdDisableEmailFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.rdDisableEmailFunction.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.rdDisableEmailFunction.Location = new System.Drawing.Point(545, 59);
      this.rdDisableEmailFunction.Name = "rdDisableEmailFunction";
      this.rdDisableEmailFunction.Size = new System.Drawing.Size(110, 17);
      this.rdDisableEmailFunction.TabIndex = 6;
      this.rdDisableEmailFunction.TabStop = false;
      this.rdDisableEmailFunction.Tag = "TXT=WNV_EMAILSETTING_DISABLE_50";
      this.rdDisableEmailFunction.Text = "&Disable";
      // 
      // chkUseReportDevice
      // 
      this.chkUseReportDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkUseReportDevice.Location = new System.Drawing.Point(445, 82);
      this.chkUseReportDevice.Name = "chkUseReportDevice";
      this.chkUseReportDevice.Size = new System.Drawing.Size(225, 16);
      this.chkUseReportDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.chkUseReportDevice.TabIndex = 7;
      this.chkUseReportDevice.Tag = "TXT=WNV_EMAIL_SNS_SETTING_USE_REPORT_DEVICE";
      this.chkUseReportDevice.Text = "N&otify when Message Send Complete:";
      // 
      // txtBoxUseReportDevice
      // 
      this.txtBoxUseReportDevice.Border.Class = "TextBoxBorder";
      this.txtBoxUseReportDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxUseReportDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxUseReportDevice.Location = new System.Drawing.Point(787, 82);
      this.txtBoxUseReportDevice.Name = "txtBoxUseReportDevice";
      this.txtBoxUseReportDevice.Size = new System.Drawing.Size(200, 21);
      this.txtBoxUseReportDevice.TabIndex = 8;
      // 
      // btnUseReportDevice
      // 
      this.btnUseReportDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnUseReportDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnUseReportDevice.Location = new System.Drawing.Point(986, 82);
      this.btnUseReportDevice.Name = "btnUseReportDevice";
      this.btnUseReportDevice.Size = new System.Drawing.Size(20, 21);
      this.btnUseReportDevice.TabIndex = 9;
      this.btnUseReportDevice.Text = "...";
      this.btnUseReportDevice.ThemeAware = true;
      // 
      // lblCharacter
      // 
      this.lblCharacter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCharacter.Location = new System.Drawing.Point(445, 135);
      this.lblCharacter.Name = "lblCharacter";
      this.lblCharacter.Size = new System.Drawing.Size(190, 19);
      this.lblCharacter.TabIndex = 10;
      this.lblCharacter.Tag = "TXT=WNV_EMAILSETTING_DEFAULT_CHARACTER_50";
      this.lblCharacter.Text = "S&ubject and Body:";
      // 
      // cmbBoxFontName
      // 
      this.cmbBoxFontName.DisplayMember = "Text";
      this.cmbBoxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbBoxFontName.DropDownHeight = 150;
      this.cmbBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBoxFontName.FormattingEnabled = true;
      this.cmbBoxFontName.IntegralHeight = false;
      this.cmbBoxFontName.ItemHeight = 15;
      this.cmbBoxFontName.Location = new System.Drawing.Point(840, 134);
      this.cmbBoxFontName.Name = "cmbBoxFontName";
      this.cmbBoxFontName.Size = new System.Drawing.Size(166, 21);
      this.cmbBoxFontName.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.cmbBoxFontName.TabIndex = 11;
      // 
      // lblTriggerCondition
      // 
      this.lblTriggerCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTriggerCondition.Location = new System.Drawing.Point(429, 188);
      this.lblTriggerCondition.Name = "lblTriggerCondition";
      this.lblTriggerCondition.Size = new System.Drawing.Size(95, 19);
      this.lblTriggerCondition.TabIndex = 0;
      this.lblTriggerCondition.Tag = "TXT=WNV_EMAILSETTING_TRIGGER_CONDITION_50";
      this.lblTriggerCondition.Text = "Trigger Condition";
      // 
      // lblLine2
      // 
      this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine2.Location = new System.Drawing.Point(524, 198);
      this.lblLine2.Name = "lblLine2";
      this.lblLine2.Size = new System.Drawing.Size(482, 1);
      this.lblLine2.TabIndex = 0;
      this.lblLine2.Text = "Line2";
      // 
      // lblTriggerType
      // 
      this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTriggerType.Location = new System.Drawing.Point(445, 213);
      this.lblTriggerType.Name = "lblTriggerType";
      this.lblTriggerType.Size = new System.Drawing.Size(75, 19);
      this.lblTriggerType.TabIndex = 14;
      this.lblTriggerType.Tag = "TXT=WNV_EMAILSETTING_TRIGGER_TYPE_50";
      this.lblTriggerType.Text = "Trigger &Type:";
      // 
      // cmbBoxTriggerType
      // 
      this.cmbBoxTriggerType.DisplayMember = "Text";
      this.cmbBoxTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbBoxTriggerType.DropDownHeight = 150;
      this.cmbBoxTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBoxTriggerType.FormattingEnabled = true;
      this.cmbBoxTriggerType.IntegralHeight = false;
      this.cmbBoxTriggerType.ItemHeight = 15;
      this.cmbBoxTriggerType.Location = new System.Drawing.Point(520, 213);
      this.cmbBoxTriggerType.Name = "cmbBoxTriggerType";
      this.cmbBoxTriggerType.Size = new System.Drawing.Size(135, 21);
      this.cmbBoxTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.cmbBoxTriggerType.TabIndex = 15;
      // 
      // lblDataType
      // 
      this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDataType.Location = new System.Drawing.Point(672, 213);
      this.lblDataType.Name = "lblDataType";
      this.lblDataType.Size = new System.Drawing.Size(85, 19);
      this.lblDataType.TabIndex = 16;
      this.lblDataType.Tag = "TXT=WNV_EMAILSETTING_DATA_TYPE_50";
      this.lblDataType.Text = "Data T&ype:";
      // 
      // cmbBoxDataType
      // 
      this.cmbBoxDataType.DisplayMember = "Text";
      this.cmbBoxDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbBoxDataType.DropDownHeight = 150;
      this.cmbBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBoxDataType.FormattingEnabled = true;
      this.cmbBoxDataType.IntegralHeight = false;
      this.cmbBoxDataType.ItemHeight = 15;
      this.cmbBoxDataType.Location = new System.Drawing.Point(757, 213);
      this.cmbBoxDataType.Name = "cmbBoxDataType";
      this.cmbBoxDataType.Size = new System.Drawing.Size(110, 21);
      this.cmbBoxDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.cmbBoxDataType.TabIndex = 17;
      // 
      // lblDeviceAddress
      // 
      this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDeviceAddress.Location = new System.Drawing.Point(445, 240);
      this.lblDeviceAddress.Name = "lblDeviceAddress";
      this.lblDeviceAddress.Size = new System.Drawing.Size(120, 19);
      this.lblDeviceAddress.TabIndex = 18;
      this.lblDeviceAddress.Tag = "TXT=WNV_EMAILSETTING_DEVICE_ADDRESS_50";
      this.lblDeviceAddress.Text = "&Device Address:";
      // 
      // txtBoxTriggerDevice
      // 
      this.txtBoxTriggerDevice.Border.Class = "TextBoxBorder";
      this.txtBoxTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxTriggerDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxTriggerDevice.Location = new System.Drawing.Point(565, 240);
      this.txtBoxTriggerDevice.Name = "txtBoxTriggerDevice";
      this.txtBoxTriggerDevice.Size = new System.Drawing.Size(200, 21);
      this.txtBoxTriggerDevice.TabIndex = 19;
      // 
      // btnTriggerDevice
      // 
      this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnTriggerDevice.Location = new System.Drawing.Point(764, 240);
      this.btnTriggerDevice.Name = "btnTriggerDevice";
      this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
      this.btnTriggerDevice.TabIndex = 20;
      this.btnTriggerDevice.Text = "...";
      this.btnTriggerDevice.ThemeAware = true;
      // 
      // lblCondition
      // 
      this.lblCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCondition.Location = new System.Drawing.Point(445, 240);
      this.lblCondition.Name = "lblCondition";
      this.lblCondition.Size = new System.Drawing.Size(120, 19);
      this.lblCondition.TabIndex = 18;
      this.lblCondition.Tag = "TXT=WNV_EMAILSETTING_CONDITION_50";
      this.lblCondition.Text = "Con&dition:";
      // 
      // lblEmailContent
      // 
      this.lblEmailContent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblEmailContent.Location = new System.Drawing.Point(429, 267);
      this.lblEmailContent.Name = "lblEmailContent";
      this.lblEmailContent.Size = new System.Drawing.Size(80, 19);
      this.lblEmailContent.TabIndex = 0;
      this.lblEmailContent.Tag = "TXT=WNV_EMAILSETTING_EMAIL_CONTENT_50";
      this.lblEmailContent.Text = "E-mail content";
      // 
      // btnTo
      // 
      this.btnTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnTo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnTo.Location = new System.Drawing.Point(429, 292);
      this.btnTo.Name = "btnTo";
      this.btnTo.Size = new System.Drawing.Size(88, 24);
      this.btnTo.TabIndex = 21;
      this.btnTo.Tag = "TXT=WNV_EMAILSETTING_EMAIL_TO_50";
      this.btnTo.Text = "&To…";
      this.btnTo.ThemeAware = true;
      // 
      // btnCC
      // 
      this.btnCC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnCC.Location = new System.Drawing.Point(429, 322);
      this.btnCC.Name = "btnCC";
      this.btnCC.Size = new System.Drawing.Size(88, 24);
      this.btnCC.TabIndex = 23;
      this.btnCC.Tag = "TXT=WNV_EMAILSETTING_EMAIL_CC_50";
      this.btnCC.Text = "&Cc…";
      this.btnCC.ThemeAware = true;
      // 
      // btnBCC
      // 
      this.btnBCC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnBCC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnBCC.Location = new System.Drawing.Point(429, 352);
      this.btnBCC.Name = "btnBCC";
      this.btnBCC.Size = new System.Drawing.Size(88, 24);
      this.btnBCC.TabIndex = 25;
      this.btnBCC.Tag = "TXT=WNV_EMAILSETTING_EMAIL_BCC_50";
      this.btnBCC.Text = "&bcc…";
      this.btnBCC.ThemeAware = true;
      // 
      // txtBoxTo
      // 
      this.txtBoxTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBoxTo.Border.Class = "TextBoxBorder";
      this.txtBoxTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxTo.Location = new System.Drawing.Point(523, 294);
      this.txtBoxTo.Multiline = true;
      this.txtBoxTo.Name = "txtBoxTo";
      this.txtBoxTo.ReadOnly = true;
      this.txtBoxTo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtBoxTo.Size = new System.Drawing.Size(483, 21);
      this.txtBoxTo.TabIndex = 22;
      // 
      // txtBoxCC
      // 
      this.txtBoxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBoxCC.Border.Class = "TextBoxBorder";
      this.txtBoxCC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxCC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxCC.Location = new System.Drawing.Point(523, 324);
      this.txtBoxCC.Multiline = true;
      this.txtBoxCC.Name = "txtBoxCC";
      this.txtBoxCC.ReadOnly = true;
      this.txtBoxCC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtBoxCC.Size = new System.Drawing.Size(483, 21);
      this.txtBoxCC.TabIndex = 24;
      // 
      // txtBoxBCC
      // 
      this.txtBoxBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBoxBCC.Border.Class = "TextBoxBorder";
      this.txtBoxBCC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxBCC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxBCC.Location = new System.Drawing.Point(523, 354);
      this.txtBoxBCC.Multiline = true;
      this.txtBoxBCC.Name = "txtBoxBCC";
      this.txtBoxBCC.ReadOnly = true;
      this.txtBoxBCC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtBoxBCC.Size = new System.Drawing.Size(483, 21);
      this.txtBoxBCC.TabIndex = 26;
      // 
      // lblSubject
      // 
      this.lblSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSubject.Location = new System.Drawing.Point(429, 382);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(50, 19);
      this.lblSubject.TabIndex = 27;
      this.lblSubject.Tag = "TXT=WNV_EMAILSETTING_EMAIL_SUBJECT_50";
      this.lblSubject.Text = "&Subject:";
      // 
      // txtBoxSubject
      // 
      this.txtBoxSubject.AcceptsReturn = true;
      this.txtBoxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBoxSubject.Border.Class = "TextBoxBorder";
      this.txtBoxSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtBoxSubject.EnableTextEncoding = false;
      this.txtBoxSubject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxSubject.Location = new System.Drawing.Point(482, 382);
      this.txtBoxSubject.MaxByteLength = ((uint)(0u));
      this.txtBoxSubject.MaxLength = 256;
      this.txtBoxSubject.Multiline = true;
      this.txtBoxSubject.MultilineWithoutEnter = false;
      this.txtBoxSubject.Name = "txtBoxSubject";
      this.txtBoxSubject.Size = new System.Drawing.Size(524, 21);
      this.txtBoxSubject.TabIndex = 28;
      this.txtBoxSubject.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtBoxSubject.TextEncoding")));
      this.txtBoxSubject.WordWrap = false;
      // 
      // lblLine3
      // 
      this.lblLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine3.Location = new System.Drawing.Point(509, 277);
      this.lblLine3.Name = "lblLine3";
      this.lblLine3.Size = new System.Drawing.Size(497, 1);
      this.lblLine3.TabIndex = 0;
      this.lblLine3.Text = "Line3";
      // 
      // btnInsertDevice
      // 
      this.btnInsertDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnInsertDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnInsertDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnInsertDevice.Enabled = false;
      this.btnInsertDevice.Location = new System.Drawing.Point(807, 586);
      this.btnInsertDevice.Name = "btnInsertDevice";
      this.btnInsertDevice.Size = new System.Drawing.Size(199, 24);
      this.btnInsertDevice.TabIndex = 31;
      this.btnInsertDevice.Tag = "TXT=WNV_EMAILSETTING_INSERT_DEVICE_50";
      this.btnInsertDevice.Text = "&Insert Device Address";
      this.btnInsertDevice.ThemeAware = true;
      // 
      // btnAttachedFile
      // 
      this.btnAttachedFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnAttachedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAttachedFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnAttachedFile.Location = new System.Drawing.Point(429, 586);
      this.btnAttachedFile.Name = "btnAttachedFile";
      this.btnAttachedFile.Size = new System.Drawing.Size(136, 24);
      this.btnAttachedFile.TabIndex = 30;
      this.btnAttachedFile.Tag = "TXT=WNV_EMAILSETTING_ATTACH_FILE_50";
      this.btnAttachedFile.Text = "&Attach File…";
      this.btnAttachedFile.ThemeAware = true;
      // 
      // btnOK
      // 
      this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnOK.Location = new System.Drawing.Point(840, 617);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(80, 24);
      this.btnOK.TabIndex = 32;
      this.btnOK.Tag = "TXT=WNV_OK_50";
      this.btnOK.Text = "OK";
      this.btnOK.ThemeAware = true;
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(926, 617);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 24);
      this.btnCancel.TabIndex = 33;
      this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
      this.btnCancel.Text = "Cancel";
      this.btnCancel.ThemeAware = true;
      // 
      // btnCopy
      // 
      this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnCopy.Image = global::WindOINV3.DialogManager.Properties.Resources.Copy16;
      this.btnCopy.Location = new System.Drawing.Point(12, 12);
      this.btnCopy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(24, 24);
      this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnCopy.TabIndex = 1;
      this.btnCopy.Tag = "";
      this.btnCopy.ThemeAware = true;
      // 
      // btnPaste
      // 
      this.btnPaste.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnPaste.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnPaste.Image = global::WindOINV3.DialogManager.Properties.Resources.Paste16;
      this.btnPaste.Location = new System.Drawing.Point(36, 12);
      this.btnPaste.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.btnPaste.Name = "btnPaste";
      this.btnPaste.Size = new System.Drawing.Size(24, 24);
      this.btnPaste.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnPaste.TabIndex = 2;
      this.btnPaste.Tag = "";
      this.btnPaste.ThemeAware = true;
      // 
      // btnDelete
      // 
      this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnDelete.Image = global::WindOINV3.DialogManager.Properties.Resources.Delete16;
      this.btnDelete.Location = new System.Drawing.Point(60, 12);
      this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(24, 24);
      this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.btnDelete.TabIndex = 3;
      this.btnDelete.Tag = "";
      this.btnDelete.ThemeAware = true;
      // 
      // lblDeviceChaSet
      // 
      this.lblDeviceChaSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDeviceChaSet.Location = new System.Drawing.Point(445, 162);
      this.lblDeviceChaSet.Name = "lblDeviceChaSet";
      this.lblDeviceChaSet.Size = new System.Drawing.Size(394, 19);
      this.lblDeviceChaSet.TabIndex = 12;
      this.lblDeviceChaSet.Tag = "TXT=WNV_EMAILSETTING_DEVICE_CHARACTER_50";
      this.lblDeviceChaSet.Text = "&Value of Device Address with the Character selected in the Display Format:";
      // 
      // cmbDeviceChaSet
      // 
      this.cmbDeviceChaSet.DisplayMember = "Text";
      this.cmbDeviceChaSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbDeviceChaSet.DropDownHeight = 150;
      this.cmbDeviceChaSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDeviceChaSet.FormattingEnabled = true;
      this.cmbDeviceChaSet.IntegralHeight = false;
      this.cmbDeviceChaSet.ItemHeight = 15;
      this.cmbDeviceChaSet.Location = new System.Drawing.Point(840, 161);
      this.cmbDeviceChaSet.Name = "cmbDeviceChaSet";
      this.cmbDeviceChaSet.Size = new System.Drawing.Size(166, 21);
      this.cmbDeviceChaSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.cmbDeviceChaSet.TabIndex = 13;
      // 
      // labelX1
      // 
      this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX1.Location = new System.Drawing.Point(429, 110);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new System.Drawing.Size(81, 19);
      this.labelX1.TabIndex = 34;
      this.labelX1.Tag = "TXT=WNV_EMAILSETTING_DEFAULT_CHARACTER_SET_50";
      this.labelX1.Text = "Character Set";
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label1.Location = new System.Drawing.Point(518, 119);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(488, 1);
      this.label1.TabIndex = 35;
      this.label1.Text = "Line1";
      // 
      // lblFontName
      // 
      this.lblFontName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFontName.Location = new System.Drawing.Point(850, 134);
      this.lblFontName.Name = "lblFontName";
      this.lblFontName.Size = new System.Drawing.Size(141, 21);
      this.lblFontName.TabIndex = 11;
      this.lblFontName.Text = "Unicode(UTF-8)";
      // 
      // chkAttachScreenShot
      // 
      this.chkAttachScreenShot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.chkAttachScreenShot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkAttachScreenShot.Location = new System.Drawing.Point(429, 586);
      this.chkAttachScreenShot.Name = "chkAttachScreenShot";
      this.chkAttachScreenShot.Size = new System.Drawing.Size(200, 16);
      this.chkAttachScreenShot.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      this.chkAttachScreenShot.TabIndex = 30;
      this.chkAttachScreenShot.Tag = "TXT=WNV_SNSSETTING_ATTACH_SCREENSHOT";
      this.chkAttachScreenShot.Text = "Attach &Screenshot";
      // 
      // txtBoxMailBody
      // 
      this.txtBoxMailBody.AcceptsTab = true;
      this.txtBoxMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBoxMailBody.CopiedBodyBlockList = null;
      this.txtBoxMailBody.CurrentSelectedDataBlock = null;
      this.txtBoxMailBody.HideSelection = false;
      this.txtBoxMailBody.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtBoxMailBody.ListOfCurrentEmailBody = null;
      this.txtBoxMailBody.Location = new System.Drawing.Point(429, 409);
      this.txtBoxMailBody.Name = "txtBoxMailBody";
      this.txtBoxMailBody.SelectOldStartPos = 0;
      this.txtBoxMailBody.SelectOldStrLength = 0;
      this.txtBoxMailBody.SelectStrPos = 0;
      this.txtBoxMailBody.Size = new System.Drawing.Size(577, 171);
      this.txtBoxMailBody.TabIndex = 29;
      this.txtBoxMailBody.Text = "";
      this.txtBoxMailBody.WordWrap = false;
      // 
      // EmailSettingsDialog
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(994, 651);
      this.Controls.Add(this.labelX1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblDeviceChaSet);
      this.Controls.Add(this.cmbDeviceChaSet);
      this.Controls.Add(this.btnCopy);
      this.Controls.Add(this.btnPaste);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.dgvEmailList);
      this.Controls.Add(this.lblNumber);
      this.Controls.Add(this.lblEmailFunction);
      this.Controls.Add(this.lblLine1);
      this.Controls.Add(this.rdEnableEmailFunction);
      this.Controls.Add(this.rdDisableEmailFunction);
      this.Controls.Add(this.chkUseReportDevice);
      this.Controls.Add(this.txtBoxUseReportDevice);
      this.Controls.Add(this.btnUseReportDevice);
      this.Controls.Add(this.lblCharacter);
      this.Controls.Add(this.cmbBoxFontName);
      this.Controls.Add(this.lblTriggerCondition);
      this.Controls.Add(this.lblLine2);
      this.Controls.Add(this.lblTriggerType);
      this.Controls.Add(this.cmbBoxTriggerType);
      this.Controls.Add(this.lblDataType);
      this.Controls.Add(this.cmbBoxDataType);
      this.Controls.Add(this.lblDeviceAddress);
      this.Controls.Add(this.txtBoxTriggerDevice);
      this.Controls.Add(this.btnTriggerDevice);
      this.Controls.Add(this.lblCondition);
      this.Controls.Add(this.lblEmailContent);
      this.Controls.Add(this.lblLine3);
      this.Controls.Add(this.btnTo);
      this.Controls.Add(this.btnCC);
      this.Controls.Add(this.btnBCC);
      this.Controls.Add(this.txtBoxTo);
      this.Controls.Add(this.txtBoxCC);
      this.Controls.Add(this.txtBoxBCC);
      this.Controls.Add(this.lblSubject);
      this.Controls.Add(this.txtBoxSubject);
      this.Controls.Add(this.txtBoxMailBody);
      this.Controls.Add(this.btnInsertDevice);
      this.Controls.Add(this.btnAttachedFile);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.lblFontName);
      this.Controls.Add(this.chkAttachScreenShot);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.HelpButton = true;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(1025, 690);
      this.Name = "EmailSettingsDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "TXT=WNV_EMAIL_SETTING_DIALOG_50";
      this.Text = "E-mail Settings";
      ((System.ComponentModel.ISupportInitialize)(this.dgvEmailList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.DataGridView dgvEmailList;
    public DevComponents.DotNetBar.LabelX lblNumber;
    public DevComponents.DotNetBar.LabelX lblEmailFunction;
    public System.Windows.Forms.Label lblLine1;
    public DevComponents.DotNetBar.Controls.CheckBoxX rdEnableEmailFunction;
    public DevComponents.DotNetBar.Controls.CheckBoxX rdDisableEmailFunction;
    public DevComponents.DotNetBar.Controls.CheckBoxX chkUseReportDevice;
    public DevComponents.DotNetBar.Controls.TextBoxX txtBoxUseReportDevice;
    public DevComponents.DotNetBar.ButtonX btnUseReportDevice;
    public DevComponents.DotNetBar.LabelX lblCharacter;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbBoxFontName;
    public DevComponents.DotNetBar.LabelX lblTriggerCondition;
    public System.Windows.Forms.Label lblLine2;
    public DevComponents.DotNetBar.LabelX lblTriggerType;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbBoxTriggerType;
    public DevComponents.DotNetBar.LabelX lblDataType;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbBoxDataType;
    public DevComponents.DotNetBar.LabelX lblDeviceAddress;
    public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTriggerDevice;
    public DevComponents.DotNetBar.ButtonX btnTriggerDevice;
    public DevComponents.DotNetBar.LabelX lblCondition;
    public DevComponents.DotNetBar.LabelX lblEmailContent;
    public System.Windows.Forms.Label lblLine3;
    public DevComponents.DotNetBar.ButtonX btnTo;
    public DevComponents.DotNetBar.ButtonX btnCC;
    public DevComponents.DotNetBar.ButtonX btnBCC;
    public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTo;
    public DevComponents.DotNetBar.Controls.TextBoxX txtBoxCC;
    public DevComponents.DotNetBar.Controls.TextBoxX txtBoxBCC;
    public DevComponents.DotNetBar.LabelX lblSubject;
    public Global.WNVTextBoxControl txtBoxSubject;
    public UserControls.EmailBodyRichTextBox txtBoxMailBody;
    public DevComponents.DotNetBar.ButtonX btnInsertDevice;
    public DevComponents.DotNetBar.ButtonX btnAttachedFile;
    public DevComponents.DotNetBar.ButtonX btnOK;
    public DevComponents.DotNetBar.ButtonX btnCancel;
    public DevComponents.DotNetBar.ButtonX btnCopy;
    public DevComponents.DotNetBar.ButtonX btnPaste;
    public DevComponents.DotNetBar.ButtonX btnDelete;
    public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn EmailNo;
    public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn EmailFunction;
    public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Subject;
    public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn TriggerType;
    public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn TriggerCondition;
    public DevComponents.DotNetBar.LabelX lblDeviceChaSet;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDeviceChaSet;
    public DevComponents.DotNetBar.LabelX labelX1;
    public System.Windows.Forms.Label label1;
    public DevComponents.DotNetBar.LabelX lblFontName;
    public DevComponents.DotNetBar.Controls.CheckBoxX chkAttachScreenShot;
  }
}
