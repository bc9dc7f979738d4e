/*
 * Lays out a WinForms property page for a QR code part. It holds a part name, free data text or a
 * text-ID device, a grid of device addresses with Remove, Up and Down buttons and an encoding
 * choice, a read device, an error-report device and a correction level. The constructor only
 * builds the controls and wires no handlers, so other code fills and reads the public fields.
 */
namespace WindOINV3.DialogManager
{
    using DevComponents.DotNetBar;
    using System.Windows.Forms;
    using WindOINV3.Global;
    using Globals;

    public class QRCodeDisplayPropertiesGeneralTabPage : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        DevComponents.DotNetBar.LabelX partNameLbl;
        public WindOINV3.Global.WNVTextBoxControl txtPartName;
        public DevComponents.DotNetBar.LabelX lblMessage;
        public WindOINV3.Global.WNVTextBoxControl txtMessage;
        public System.Windows.Forms.Panel DataGroupPanel;
        public DevComponents.DotNetBar.LabelX lblList;
        public DevComponents.DotNetBar.ButtonX btnUP;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnDown;
        /// <summary>
        /// Users cannot add or delete grid rows themselves, and selection is one whole row.
        /// </summary>
        public System.Windows.Forms.DataGridView dgvChannel;
        /// <summary>
        /// Hidden spin box limited to 1 through 64, starting at 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput intipWord;
        public DevComponents.DotNetBar.LabelX lblCorrectionLevel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbCorrectionLevel;

        public DevComponents.DotNetBar.LabelX lblRefreshDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtRefreshDevice;
        public DevComponents.DotNetBar.ButtonX btnRefreshDevice;

        public DevComponents.DotNetBar.Controls.CheckBoxX chkStatusReport;
        /// <summary>
        /// Starts disabled with its button, matching the unchecked box.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtStatusReport;
        public DevComponents.DotNetBar.ButtonX btnStatusReport;
        
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTextID;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTextIDDevice;
        public DevComponents.DotNetBar.ButtonX btnTextIDDevice;

        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbEncode;

        public QRCodeDisplayPropertiesGeneralTabPage()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDisplayPropertiesGeneralTabPage));
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.DataGroupPanel = new System.Windows.Forms.Panel();
            this.lblList = new DevComponents.DotNetBar.LabelX();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUP = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.intipWord = new DevComponents.Editors.IntegerInput();
            this.txtMessage = new WindOINV3.Global.WNVTextBoxControl();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblCorrectionLevel = new DevComponents.DotNetBar.LabelX();
            this.cmbCorrectionLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblRefreshDevice = new DevComponents.DotNetBar.LabelX();
            this.txtRefreshDevice = new WindOINV3.Global.WNVTextBoxControl();
            this.chkStatusReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStatusReport = new WindOINV3.Global.WNVTextBoxControl();
            this.btnRefreshDevice = new DevComponents.DotNetBar.ButtonX();
            this.btnStatusReport = new DevComponents.DotNetBar.ButtonX();
            this.chkTextID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtTextIDDevice = new WindOINV3.Global.WNVTextBoxControl();
            this.btnTextIDDevice = new DevComponents.DotNetBar.ButtonX();
            this.cmbEncode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.DataGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipWord)).BeginInit();
            this.SuspendLayout();
            // partNameLbl
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(90, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_QR_CODE_DISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // txtPartName
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 1;
            
            // lblCorrectionLevel
            this.lblCorrectionLevel.BackColor = System.Drawing.SystemColors.Control;
            this.lblCorrectionLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCorrectionLevel.Location = new System.Drawing.Point(8, 502);
            this.lblCorrectionLevel.Name = "lblCorrectionLevel";
            this.lblCorrectionLevel.Size = new System.Drawing.Size(90, 19);
            this.lblCorrectionLevel.TabIndex = 16;
            this.lblCorrectionLevel.Tag = "TXT=WNV_QR_CODE_DISPLAY_CORRECTION_LEVEL_50";
            this.lblCorrectionLevel.Text = "&Correction level:";
            this.lblCorrectionLevel.Visible = true;

            // cmbCorrectionLevel
            this.cmbCorrectionLevel.DisplayMember = "Text";
            this.cmbCorrectionLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCorrectionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCorrectionLevel.FormattingEnabled = true;
            this.cmbCorrectionLevel.ItemHeight = 15;
            this.cmbCorrectionLevel.Location = new System.Drawing.Point(106, 501);
            this.cmbCorrectionLevel.Name = "cmbCorrectionLevel";
            this.cmbCorrectionLevel.Size = new System.Drawing.Size(172, 21);
            this.cmbCorrectionLevel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbCorrectionLevel.TabIndex = 17;

            // lblMessage
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(8, 39);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(90, 19);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Tag = "TXT=WNV_QR_CODE_DISPLAY_MESSAGE_50";
            this.lblMessage.Text = "Data:";

            //chkTextID
            this.chkTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTextID.Location = new System.Drawing.Point(106, 39);
            this.chkTextID.Name = "chkTextID";
            this.chkTextID.Size = new System.Drawing.Size(180, 16);
            this.chkTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTextID.TabIndex = 5;
            this.chkTextID.Tag = "TXT=WNV_QR_CODE_DISPLAY_TEXTID_DEVICE_50";
            this.chkTextID.Text = "Specify by &Text ID";
            this.chkTextID.Checked = false;
            this.chkTextID.Enabled = true;

            // txtTextIDDevice
            this.txtTextIDDevice.Border.Class = "TextBoxBorder";
            this.txtTextIDDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextIDDevice.Location = new System.Drawing.Point(299, 39);
            this.txtTextIDDevice.Name = "txtTextIDDevice";
            this.txtTextIDDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTextIDDevice.TabIndex = 6;
            this.txtTextIDDevice.Enabled = false;

            // btnTextIDDevice
            this.btnTextIDDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextIDDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnTextIDDevice.Location = new System.Drawing.Point(498, 39);
            this.btnTextIDDevice.Name = "btnTextIDDevice";
            this.btnTextIDDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTextIDDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnTextIDDevice.TabIndex = 7;
            this.btnTextIDDevice.Text = "...";
            this.btnTextIDDevice.ThemeAware = true;
            this.btnTextIDDevice.Enabled = false;

            // txtMessage
            this.txtMessage.AcceptsReturn = true;
            this.txtMessage.AcceptsTab = true;
            this.txtMessage.Border.Class = "TextBoxBorder";
            this.txtMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessage.Location = new System.Drawing.Point(106, 66);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(412, 122);
            this.txtMessage.TabIndex = 8;

            // DataGroupPanel
            this.DataGroupPanel.Controls.Add(this.lblList);
            this.DataGroupPanel.Controls.Add(this.cmbEncode);
            this.DataGroupPanel.Controls.Add(this.dgvChannel);
            this.DataGroupPanel.Controls.Add(this.btnDown);
            this.DataGroupPanel.Controls.Add(this.btnUP);
            this.DataGroupPanel.Controls.Add(this.btnDelete);
            this.DataGroupPanel.Location = new System.Drawing.Point(106, 194);
            this.DataGroupPanel.Name = "DataGroupPanel";
            this.DataGroupPanel.Size = new System.Drawing.Size(412, 253);
            this.DataGroupPanel.TabIndex = 9;
            // lblList
            this.lblList.BackColor = System.Drawing.SystemColors.Control;
            this.lblList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblList.Location = new System.Drawing.Point(0, 0);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(190, 19);
            this.lblList.TabIndex = 0;
            this.lblList.Tag = "TXT=WNV_QR_CODE_DISPLAY_DATA_50";
            this.lblList.Text = "Use Value of Device Address:";
            this.lblList.Visible = true;

            // cmbEncode
            this.cmbEncode.DisplayMember = "Text";
            this.cmbEncode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncode.FormattingEnabled = true;
            this.cmbEncode.ItemHeight = 15;
            this.cmbEncode.Location = new System.Drawing.Point(230, 0);
            this.cmbEncode.Name = "cmbEncode";
            this.cmbEncode.Size = new System.Drawing.Size(182, 21);
            this.cmbEncode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbEncode.TabIndex = 1;

            // dgvChannel
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Location = new System.Drawing.Point(0, 25);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(412, 192);
            this.dgvChannel.TabIndex = 2;

            // btnDown
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnDown.Location = new System.Drawing.Point(312, 223);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 24);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDown.TabIndex = 5;
            this.btnDown.Tag = "TXT=WNV_QR_CODE_DISPLAY_DOWN_50";
            this.btnDown.Text = "Do&wn";
            this.btnDown.ThemeAware = true;
            
            // btnUP
            this.btnUP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUP.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnUP.Location = new System.Drawing.Point(206, 223);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(100, 24);
            this.btnUP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUP.TabIndex = 4;
            this.btnUP.Tag = "TXT=WNV_QR_CODE_DISPLAY_UP_50";
            this.btnUP.Text = "&Up";
            this.btnUP.ThemeAware = true;
            // btnDelete
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnDelete.Location = new System.Drawing.Point(100, 223);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "TXT=WNV_QR_CODE_DISPLAY_REMOVE_50";
            this.btnDelete.Text = "&Remove";
            this.btnDelete.ThemeAware = true;

            // intipWord
            this.intipWord.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipWord.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipWord.Location = new System.Drawing.Point(371, 11);
            this.intipWord.MaxValue = 64;
            this.intipWord.MinValue = 1;
            this.intipWord.Name = "intipWord";
            this.intipWord.ShowUpDown = true;
            this.intipWord.Size = new System.Drawing.Size(80, 21);
            this.intipWord.TabIndex = 2;
            this.intipWord.Value = 1;
            this.intipWord.Visible = false;
            // lblTriggerDevice
            this.lblRefreshDevice.BackColor = System.Drawing.SystemColors.Control;
            this.lblRefreshDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRefreshDevice.Location = new System.Drawing.Point(8, 447);
            this.lblRefreshDevice.Name = "lblTriggerDevice";
            this.lblRefreshDevice.Size = new System.Drawing.Size(240, 19);
            this.lblRefreshDevice.TabIndex = 10;
            this.lblRefreshDevice.Tag = "TXT=WNV_QR_CODE_DISPLAY_TRIGGER_50";
            this.lblRefreshDevice.Text = "&Read data and generate QR code:";

            this.txtRefreshDevice.Border.Class = "TextBoxBorder";
            this.txtRefreshDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRefreshDevice.Location = new System.Drawing.Point(299, 447);
            this.txtRefreshDevice.Name = "txtTriggerDevice";
            this.txtRefreshDevice.Size = new System.Drawing.Size(200, 21);
            this.txtRefreshDevice.TabIndex = 11;
            // btnTriggerDevice
            this.btnRefreshDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefreshDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnRefreshDevice.Location = new System.Drawing.Point(498, 447);
            this.btnRefreshDevice.Name = "btnTriggerDevice";
            this.btnRefreshDevice.Size = new System.Drawing.Size(20, 21);
            this.btnRefreshDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRefreshDevice.TabIndex = 12;
            this.btnRefreshDevice.Text = "...";
            this.btnRefreshDevice.ThemeAware = true;

            //chkStatusReport
            this.chkStatusReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStatusReport.Location = new System.Drawing.Point(8, 474);
            this.chkStatusReport.Name = "chkStatusReport";
            this.chkStatusReport.Size = new System.Drawing.Size(290, 19);
            this.chkStatusReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkStatusReport.TabIndex = 13;
            this.chkStatusReport.Tag = "TXT=WNV_QR_CODE_DISPLAY_ERROR_REPORT_50";
            this.chkStatusReport.Text = "&Store error information:";
            this.chkStatusReport.Checked = false;
            this.chkStatusReport.Enabled = true;

            // txtStatusReport
            this.txtStatusReport.Border.Class = "TextBoxBorder";
            this.txtStatusReport.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStatusReport.Location = new System.Drawing.Point(299, 474);
            this.txtStatusReport.Name = "txtStatusReport";
            this.txtStatusReport.Size = new System.Drawing.Size(200, 21);
            this.txtStatusReport.Enabled = false;
            this.txtStatusReport.TabIndex = 14;

            // btnStatusReport
            this.btnStatusReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStatusReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeMobile2014;
            this.btnStatusReport.Location = new System.Drawing.Point(498, 474);
            this.btnStatusReport.Name = "btnStatusReport";
            this.btnStatusReport.Size = new System.Drawing.Size(20, 21);
            this.btnStatusReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStatusReport.TabIndex = 15;
            this.btnStatusReport.Text = "...";
            this.btnStatusReport.Enabled = false;
            this.btnStatusReport.ThemeAware = true;

            // QRCodeDisplayPropertiesGeneralTabPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.intipWord);
            this.Controls.Add(this.DataGroupPanel);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.partNameLbl);
            this.Controls.Add(this.lblCorrectionLevel);
            this.Controls.Add(this.cmbCorrectionLevel);
            this.Controls.Add(this.lblRefreshDevice);
            this.Controls.Add(this.txtRefreshDevice);
            this.Controls.Add(this.btnRefreshDevice);
            this.Controls.Add(this.chkStatusReport);
            this.Controls.Add(this.txtStatusReport);
            this.Controls.Add(this.btnStatusReport);
            this.Controls.Add(this.chkTextID);
            this.Controls.Add(this.txtTextIDDevice);
            this.Controls.Add(this.btnTextIDDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "QRCodeDisplayPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(534, 539);
            this.DataGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipWord)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
