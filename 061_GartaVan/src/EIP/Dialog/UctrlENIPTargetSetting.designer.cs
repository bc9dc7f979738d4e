using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GartaVan.Controls.IPAddressControlLib;

namespace GartaVan.EIP.Dialog
{    partial class UctrlENIPTargetSetting
    {
        /// <summary> 
        /// 설계자 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelXBBMDIPAddr = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_UseTarget = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBoxNodeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanelEleKey = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label_Revision = new DevComponents.DotNetBar.LabelX();
            this.label_ProductCode = new DevComponents.DotNetBar.LabelX();
            this.label_DeviceType = new DevComponents.DotNetBar.LabelX();
            this.label_VendorID = new DevComponents.DotNetBar.LabelX();
            this.label_RevisionPeriod = new DevComponents.DotNetBar.LabelX();
            this.integerInput_Minor = new DevComponents.Editors.IntegerInput();
            this.integerInput_Major = new DevComponents.Editors.IntegerInput();
            this.integerInput_ProductCode = new DevComponents.Editors.IntegerInput();
            this.integerInput_DeviceType = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCompCheck = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.integerInput_VendorID = new DevComponents.Editors.IntegerInput();
            this.pictureBoxEDSIcon = new System.Windows.Forms.PictureBox();
            this.groupPanelEDS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxEDSFileRev = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxProductName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxVendorName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_EDSFileRev = new DevComponents.DotNetBar.LabelX();
            this.label_ProductName = new DevComponents.DotNetBar.LabelX();
            this.label_VendorName = new DevComponents.DotNetBar.LabelX();
            this.ipAddrInputNode = new IPAddressControl();
            this.groupPanelEleKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_Minor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_Major)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_ProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_DeviceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_VendorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDSIcon)).BeginInit();
            this.groupPanelEDS.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelXBBMDIPAddr
            // 
            this.labelXBBMDIPAddr.AutoSize = true;
            this.labelXBBMDIPAddr.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelXBBMDIPAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBBMDIPAddr.Location = new System.Drawing.Point(10, 71);
            this.labelXBBMDIPAddr.Name = "labelXBBMDIPAddr";
            this.labelXBBMDIPAddr.Size = new System.Drawing.Size(63, 17);
            this.labelXBBMDIPAddr.TabIndex = 3;
            this.labelXBBMDIPAddr.Tag = "TXT=ETHERNET_IP_SETTING_IP_ADDRESS_0";
            this.labelXBBMDIPAddr.Text = "IP address:";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(10, 41);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(67, 17);
            this.labelX1.TabIndex = 1;
            this.labelX1.Tag = "TXT=ETHERNET_IP_SETTING_NODE_NAME_0";
            this.labelX1.Text = "Node name:";
            // 
            // checkBox_UseTarget
            // 
            this.checkBox_UseTarget.AutoSize = true;
            // 
            // 
            // 
            this.checkBox_UseTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_UseTarget.Location = new System.Drawing.Point(10, 12);
            this.checkBox_UseTarget.Name = "checkBox_UseTarget";
            this.checkBox_UseTarget.Size = new System.Drawing.Size(99, 17);
            this.checkBox_UseTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBox_UseTarget.TabIndex = 0;
            this.checkBox_UseTarget.Tag = "TXT=ETHERNET_IP_SETTING_USE_TARGET_0";
            this.checkBox_UseTarget.Text = "Use this target";
            this.checkBox_UseTarget.CheckedChanged += new System.EventHandler(this.checkBox_UseTarget_CheckedChanged);
            // 
            // textBoxNodeName
            // 
            // 
            // 
            // 
            this.textBoxNodeName.Border.Class = "TextBoxBorder";
            this.textBoxNodeName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxNodeName.Location = new System.Drawing.Point(130, 41);
            this.textBoxNodeName.MaxLength = 30;
            this.textBoxNodeName.Name = "textBoxNodeName";
            this.textBoxNodeName.Size = new System.Drawing.Size(118, 21);
            this.textBoxNodeName.TabIndex = 2;
            this.textBoxNodeName.TextChanged += new System.EventHandler(this.textBoxNodeName_TextChanged);
            // 
            // groupPanelEleKey
            // 
            this.groupPanelEleKey.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelEleKey.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelEleKey.Controls.Add(this.label_Revision);
            this.groupPanelEleKey.Controls.Add(this.label_ProductCode);
            this.groupPanelEleKey.Controls.Add(this.label_DeviceType);
            this.groupPanelEleKey.Controls.Add(this.label_VendorID);
            this.groupPanelEleKey.Controls.Add(this.label_RevisionPeriod);
            this.groupPanelEleKey.Controls.Add(this.integerInput_Minor);
            this.groupPanelEleKey.Controls.Add(this.integerInput_Major);
            this.groupPanelEleKey.Controls.Add(this.integerInput_ProductCode);
            this.groupPanelEleKey.Controls.Add(this.integerInput_DeviceType);
            this.groupPanelEleKey.Controls.Add(this.labelX2);
            this.groupPanelEleKey.Controls.Add(this.comboBoxCompCheck);
            this.groupPanelEleKey.Controls.Add(this.integerInput_VendorID);
            this.groupPanelEleKey.DrawTitleBox = false;
            this.groupPanelEleKey.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupPanelEleKey.Location = new System.Drawing.Point(10, 97);
            this.groupPanelEleKey.Name = "groupPanelEleKey";
            this.groupPanelEleKey.Size = new System.Drawing.Size(378, 166);
            // 
            // 
            // 
            this.groupPanelEleKey.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelEleKey.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelEleKey.Style.BackColorGradientAngle = 90;
            this.groupPanelEleKey.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEleKey.Style.BorderBottomWidth = 1;
            this.groupPanelEleKey.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelEleKey.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEleKey.Style.BorderLeftWidth = 1;
            this.groupPanelEleKey.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEleKey.Style.BorderRightWidth = 1;
            this.groupPanelEleKey.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEleKey.Style.BorderTopWidth = 1;
            this.groupPanelEleKey.Style.CornerDiameter = 4;
            this.groupPanelEleKey.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelEleKey.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelEleKey.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelEleKey.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEleKey.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEleKey.TabIndex = 5;
            this.groupPanelEleKey.Tag = "TXT=ETHERNET_IP_SETTING_ELECTRONIC_KEY_0";
            this.groupPanelEleKey.Text = "Electronic Key";
            // 
            // label_Revision
            // 
            this.label_Revision.AutoSize = true;
            this.label_Revision.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_Revision.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_Revision.Location = new System.Drawing.Point(13, 114);
            this.label_Revision.Name = "label_Revision";
            this.label_Revision.Size = new System.Drawing.Size(120, 17);
            this.label_Revision.TabIndex = 8;
            this.label_Revision.Tag = "TXT=ETHERNET_IP_SETTING_COMPABILITY_CHECK_REVBISION_0";
            this.label_Revision.Text = "Revision(Major.Minor):";
            // 
            // label_ProductCode
            // 
            this.label_ProductCode.AutoSize = true;
            this.label_ProductCode.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_ProductCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ProductCode.Location = new System.Drawing.Point(13, 87);
            this.label_ProductCode.Name = "label_ProductCode";
            this.label_ProductCode.Size = new System.Drawing.Size(77, 17);
            this.label_ProductCode.TabIndex = 6;
            this.label_ProductCode.Tag = "TXT=ETHERNET_IP_SETTING_COMPABILITY_CHECK_PRODUCT_0";
            this.label_ProductCode.Text = "Product Code:";
            // 
            // label_DeviceType
            // 
            this.label_DeviceType.AutoSize = true;
            this.label_DeviceType.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_DeviceType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_DeviceType.Location = new System.Drawing.Point(13, 58);
            this.label_DeviceType.Name = "label_DeviceType";
            this.label_DeviceType.Size = new System.Drawing.Size(71, 17);
            this.label_DeviceType.TabIndex = 4;
            this.label_DeviceType.Tag = "TXT=ETHERNET_IP_SETTING_COMPABILITY_CHECK_DEVICE_TYPE_0";
            this.label_DeviceType.Text = "Device Type:";
            // 
            // label_VendorID
            // 
            this.label_VendorID.AutoSize = true;
            this.label_VendorID.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_VendorID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_VendorID.Location = new System.Drawing.Point(13, 32);
            this.label_VendorID.Name = "label_VendorID";
            this.label_VendorID.Size = new System.Drawing.Size(61, 17);
            this.label_VendorID.TabIndex = 2;
            this.label_VendorID.Tag = "TXT=ETHERNET_IP_SETTING_COMPABILITY_CHECK_VENDOR_0";
            this.label_VendorID.Text = "Vendor ID:";
            // 
            // label_RevisionPeriod
            // 
            this.label_RevisionPeriod.AutoSize = true;
            this.label_RevisionPeriod.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_RevisionPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_RevisionPeriod.Location = new System.Drawing.Point(256, 114);
            this.label_RevisionPeriod.Name = "label_RevisionPeriod";
            this.label_RevisionPeriod.Size = new System.Drawing.Size(10, 17);
            this.label_RevisionPeriod.TabIndex = 11;
            this.label_RevisionPeriod.Tag = "";
            this.label_RevisionPeriod.Text = ".";
            // 
            // integerInput_Minor
            // 
            // 
            // 
            // 
            this.integerInput_Minor.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_Minor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_Minor.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_Minor.Location = new System.Drawing.Point(267, 111);
            this.integerInput_Minor.MaxValue = 255;
            this.integerInput_Minor.MinValue = 0;
            this.integerInput_Minor.Name = "integerInput_Minor";
            this.integerInput_Minor.ShowUpDown = true;
            this.integerInput_Minor.Size = new System.Drawing.Size(55, 21);
            this.integerInput_Minor.TabIndex = 10;
            this.integerInput_Minor.Value = 1;
            this.integerInput_Minor.ValueChanged += new System.EventHandler(this.integerInput_Minor_ValueChanged);
            // 
            // integerInput_Major
            // 
            // 
            // 
            // 
            this.integerInput_Major.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_Major.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_Major.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_Major.Location = new System.Drawing.Point(196, 111);
            this.integerInput_Major.MaxValue = 127;
            this.integerInput_Major.MinValue = 0;
            this.integerInput_Major.Name = "integerInput_Major";
            this.integerInput_Major.ShowUpDown = true;
            this.integerInput_Major.Size = new System.Drawing.Size(60, 21);
            this.integerInput_Major.TabIndex = 9;
            this.integerInput_Major.Value = 1;
            this.integerInput_Major.ValueChanged += new System.EventHandler(this.integerInput_Major_ValueChanged);
            // 
            // integerInput_ProductCode
            // 
            // 
            // 
            // 
            this.integerInput_ProductCode.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_ProductCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_ProductCode.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_ProductCode.Location = new System.Drawing.Point(196, 84);
            this.integerInput_ProductCode.MaxValue = 65535;
            this.integerInput_ProductCode.MinValue = 0;
            this.integerInput_ProductCode.Name = "integerInput_ProductCode";
            this.integerInput_ProductCode.ShowUpDown = true;
            this.integerInput_ProductCode.Size = new System.Drawing.Size(60, 21);
            this.integerInput_ProductCode.TabIndex = 7;
            this.integerInput_ProductCode.Value = 1;
            this.integerInput_ProductCode.ValueChanged += new System.EventHandler(this.integerInput_ProductCode_ValueChanged);
            // 
            // integerInput_DeviceType
            // 
            // 
            // 
            // 
            this.integerInput_DeviceType.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_DeviceType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_DeviceType.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_DeviceType.Location = new System.Drawing.Point(196, 57);
            this.integerInput_DeviceType.MaxValue = 65535;
            this.integerInput_DeviceType.MinValue = 0;
            this.integerInput_DeviceType.Name = "integerInput_DeviceType";
            this.integerInput_DeviceType.ShowUpDown = true;
            this.integerInput_DeviceType.Size = new System.Drawing.Size(60, 21);
            this.integerInput_DeviceType.TabIndex = 5;
            this.integerInput_DeviceType.Value = 1;
            this.integerInput_DeviceType.ValueChanged += new System.EventHandler(this.integerInput_DeviceType_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(13, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(108, 17);
            this.labelX2.TabIndex = 0;
            this.labelX2.Tag = "TXT=ETHERNET_IP_SETTING_COMPABILITY_CHECK_0";
            this.labelX2.Text = "Compatibility Check:";
            // 
            // comboBoxCompCheck
            // 
            this.comboBoxCompCheck.DisplayMember = "Text";
            this.comboBoxCompCheck.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCompCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompCheck.FormattingEnabled = true;
            this.comboBoxCompCheck.ItemHeight = 15;
            this.comboBoxCompCheck.Location = new System.Drawing.Point(196, 3);
            this.comboBoxCompCheck.Name = "comboBoxCompCheck";
            this.comboBoxCompCheck.Size = new System.Drawing.Size(158, 21);
            this.comboBoxCompCheck.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxCompCheck.TabIndex = 1;
            this.comboBoxCompCheck.SelectedIndexChanged += new System.EventHandler(this.comboBoxCompCheck_SelectedIndexChanged);
            // 
            // integerInput_VendorID
            // 
            // 
            // 
            // 
            this.integerInput_VendorID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_VendorID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_VendorID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_VendorID.Location = new System.Drawing.Point(196, 30);
            this.integerInput_VendorID.MaxValue = 65535;
            this.integerInput_VendorID.MinValue = 0;
            this.integerInput_VendorID.Name = "integerInput_VendorID";
            this.integerInput_VendorID.ShowUpDown = true;
            this.integerInput_VendorID.Size = new System.Drawing.Size(60, 21);
            this.integerInput_VendorID.TabIndex = 3;
            this.integerInput_VendorID.Value = 1;
            this.integerInput_VendorID.ValueChanged += new System.EventHandler(this.integerInput_VendorID_ValueChanged);
            // 
            // pictureBoxEDSIcon
            // 
            this.pictureBoxEDSIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxEDSIcon.Location = new System.Drawing.Point(287, 12);
            this.pictureBoxEDSIcon.Name = "pictureBoxEDSIcon";
            this.pictureBoxEDSIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxEDSIcon.TabIndex = 6;
            this.pictureBoxEDSIcon.TabStop = false;
            // 
            // groupPanelEDS
            // 
            this.groupPanelEDS.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelEDS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelEDS.Controls.Add(this.textBoxEDSFileRev);
            this.groupPanelEDS.Controls.Add(this.textBoxProductName);
            this.groupPanelEDS.Controls.Add(this.textBoxVendorName);
            this.groupPanelEDS.Controls.Add(this.label_EDSFileRev);
            this.groupPanelEDS.Controls.Add(this.label_ProductName);
            this.groupPanelEDS.Controls.Add(this.label_VendorName);
            this.groupPanelEDS.DrawTitleBox = false;
            this.groupPanelEDS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupPanelEDS.Location = new System.Drawing.Point(10, 269);
            this.groupPanelEDS.Name = "groupPanelEDS";
            this.groupPanelEDS.Size = new System.Drawing.Size(378, 108);
            // 
            // 
            // 
            this.groupPanelEDS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelEDS.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelEDS.Style.BackColorGradientAngle = 90;
            this.groupPanelEDS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEDS.Style.BorderBottomWidth = 1;
            this.groupPanelEDS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelEDS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEDS.Style.BorderLeftWidth = 1;
            this.groupPanelEDS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEDS.Style.BorderRightWidth = 1;
            this.groupPanelEDS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEDS.Style.BorderTopWidth = 1;
            this.groupPanelEDS.Style.CornerDiameter = 4;
            this.groupPanelEDS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelEDS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelEDS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelEDS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEDS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEDS.TabIndex = 6;
            this.groupPanelEDS.Tag = "TXT=ETHERNET_IP_SETTING_EDS_KEY_0";
            this.groupPanelEDS.Text = "EDS file";
            // 
            // textBoxEDSFileRev
            // 
            // 
            // 
            // 
            this.textBoxEDSFileRev.Border.BorderColor = System.Drawing.SystemColors.Control;
            this.textBoxEDSFileRev.Border.Class = "TextBoxBorder";
            this.textBoxEDSFileRev.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxEDSFileRev.Location = new System.Drawing.Point(196, 54);
            this.textBoxEDSFileRev.MaxLength = 256;
            this.textBoxEDSFileRev.Name = "textBoxEDSFileRev";
            this.textBoxEDSFileRev.ReadOnly = true;
            this.textBoxEDSFileRev.Size = new System.Drawing.Size(158, 21);
            this.textBoxEDSFileRev.TabIndex = 5;
            this.textBoxEDSFileRev.TabStop = false;
            this.textBoxEDSFileRev.Text = "EDSFileRev";
            // 
            // textBoxProductName
            // 
            // 
            // 
            // 
            this.textBoxProductName.Border.BorderColor = System.Drawing.SystemColors.Control;
            this.textBoxProductName.Border.Class = "TextBoxBorder";
            this.textBoxProductName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxProductName.Location = new System.Drawing.Point(196, 27);
            this.textBoxProductName.MaxLength = 256;
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.ReadOnly = true;
            this.textBoxProductName.Size = new System.Drawing.Size(158, 21);
            this.textBoxProductName.TabIndex = 3;
            this.textBoxProductName.TabStop = false;
            this.textBoxProductName.Text = "ProductName";
            // 
            // textBoxVendorName
            // 
            // 
            // 
            // 
            this.textBoxVendorName.Border.BorderColor = System.Drawing.SystemColors.Control;
            this.textBoxVendorName.Border.Class = "TextBoxBorder";
            this.textBoxVendorName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxVendorName.Location = new System.Drawing.Point(196, 0);
            this.textBoxVendorName.MaxLength = 256;
            this.textBoxVendorName.Name = "textBoxVendorName";
            this.textBoxVendorName.ReadOnly = true;
            this.textBoxVendorName.Size = new System.Drawing.Size(158, 21);
            this.textBoxVendorName.TabIndex = 1;
            this.textBoxVendorName.TabStop = false;
            this.textBoxVendorName.Text = "VendorName";
            // 
            // label_EDSFileRev
            // 
            this.label_EDSFileRev.AutoSize = true;
            this.label_EDSFileRev.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_EDSFileRev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_EDSFileRev.Location = new System.Drawing.Point(13, 54);
            this.label_EDSFileRev.Name = "label_EDSFileRev";
            this.label_EDSFileRev.Size = new System.Drawing.Size(91, 17);
            this.label_EDSFileRev.TabIndex = 4;
            this.label_EDSFileRev.Tag = "TXT=ETHERNET_IP_SETTING_EDSFILEREV_0";
            this.label_EDSFileRev.Text = "EDS file revision:";
            // 
            // label_ProductName
            // 
            this.label_ProductName.AutoSize = true;
            this.label_ProductName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_ProductName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ProductName.Location = new System.Drawing.Point(13, 27);
            this.label_ProductName.Name = "label_ProductName";
            this.label_ProductName.Size = new System.Drawing.Size(48, 17);
            this.label_ProductName.TabIndex = 2;
            this.label_ProductName.Tag = "TXT=ETHERNET_IP_SETTING_PRODUCTNAME_0";
            this.label_ProductName.Text = "Product:";
            // 
            // label_VendorName
            // 
            this.label_VendorName.AutoSize = true;
            this.label_VendorName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label_VendorName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_VendorName.Location = new System.Drawing.Point(13, 0);
            this.label_VendorName.Name = "label_VendorName";
            this.label_VendorName.Size = new System.Drawing.Size(46, 17);
            this.label_VendorName.TabIndex = 0;
            this.label_VendorName.Tag = "TXT=ETHERNET_IP_SETTING_VENDORNAME_0";
            this.label_VendorName.Text = "Vendor:";
            // 
            // ipAddrInputNode
            // 
            this.ipAddrInputNode.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddrInputNode.Location = new System.Drawing.Point(130, 70);
            this.ipAddrInputNode.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipAddrInputNode.Name = "ipAddrInputNode";
            this.ipAddrInputNode.ReadOnly = false;
            this.ipAddrInputNode.Size = new System.Drawing.Size(118, 21);
            this.ipAddrInputNode.TabIndex = 4;
            this.ipAddrInputNode.Leave += new System.EventHandler(this.ipAddrInputNode_Leave);
            // 
            // UctrlENIPTargetSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanelEDS);
            this.Controls.Add(this.pictureBoxEDSIcon);
            this.Controls.Add(this.groupPanelEleKey);
            this.Controls.Add(this.textBoxNodeName);
            this.Controls.Add(this.checkBox_UseTarget);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.ipAddrInputNode);
            this.Controls.Add(this.labelXBBMDIPAddr);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UctrlENIPTargetSetting";
            this.Size = new System.Drawing.Size(412, 396);
            this.groupPanelEleKey.ResumeLayout(false);
            this.groupPanelEleKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_Minor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_Major)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_ProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_DeviceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_VendorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDSIcon)).EndInit();
            this.groupPanelEDS.ResumeLayout(false);
            this.groupPanelEDS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        protected IPAddressControl ipAddrInputNode;
        private LabelX labelXBBMDIPAddr;
        private LabelX labelX1;
        private CheckBoxX checkBox_UseTarget;
        private TextBoxX textBoxNodeName;
        private GroupPanel groupPanelEleKey;
        private LabelX label_RevisionPeriod;
        private DevComponents.Editors.IntegerInput integerInput_Minor;
        private DevComponents.Editors.IntegerInput integerInput_Major;
        private DevComponents.Editors.IntegerInput integerInput_ProductCode;
        private DevComponents.Editors.IntegerInput integerInput_DeviceType;
        private LabelX labelX2;
        private ComboBoxEx comboBoxCompCheck;
        private DevComponents.Editors.IntegerInput integerInput_VendorID;
        private LabelX label_VendorID;
        private LabelX label_Revision;
        private LabelX label_ProductCode;
        private LabelX label_DeviceType;
        private PictureBox pictureBoxEDSIcon;
        private GroupPanel groupPanelEDS;
        private LabelX label_EDSFileRev;
        private LabelX label_ProductName;
        private LabelX label_VendorName;
        private TextBoxX textBoxEDSFileRev;
        private TextBoxX textBoxProductName;
        private TextBoxX textBoxVendorName;
        #endregion
    }
}
