using DevComponents.DotNetBar;
using GartaVan.Controls.TagControlLib;

namespace GartaVan.EIP.Dialog
{
    partial class UctrlENIPConSetting
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label_NodeName = new DevComponents.DotNetBar.LabelX();
            this.combConnection = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.combTimeoutKind = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.combTriggerSend = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.groupPanelIN = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.combRealTimeFormIN = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelXDataSizeUnitIN = new DevComponents.DotNetBar.LabelX();
            this.numDataSizeIN = new System.Windows.Forms.NumericUpDown();
            this.labelXDataSizeIN = new DevComponents.DotNetBar.LabelX();
            this.numUpDownConPointValIN = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dgvDevListIN = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DevBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_Size = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.Col_OccupiedDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxConPointStrIN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelRPIIN = new DevComponents.DotNetBar.LabelX();
            this.numRPIIN = new System.Windows.Forms.NumericUpDown();
            this.labelRemainSizeIN = new DevComponents.DotNetBar.LabelX();
            this.labelTotalSizeIN = new DevComponents.DotNetBar.LabelX();
            this.labelXConPointIN = new DevComponents.DotNetBar.LabelX();
            this.combConTypeIN = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXConTypeIN = new DevComponents.DotNetBar.LabelX();
            this.labelXConTypeOUT = new DevComponents.DotNetBar.LabelX();
            this.combConTypeOUT = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXConPointOUT = new DevComponents.DotNetBar.LabelX();
            this.labelTotalSizeOUT = new DevComponents.DotNetBar.LabelX();
            this.labelRemainSizeOUT = new DevComponents.DotNetBar.LabelX();
            this.numRPIOUT = new System.Windows.Forms.NumericUpDown();
            this.labelRPIOUT = new DevComponents.DotNetBar.LabelX();
            this.dgvDevListOUT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_NoOUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DeviceOUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DevBtnOUT = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_SizeOUT = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.Col_OccupiedDevOUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelRPIOUTmsec = new DevComponents.DotNetBar.LabelX();
            this.groupPanelOUT = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.combRealTimeFormOUT = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelXDataSizeUnitOUT = new DevComponents.DotNetBar.LabelX();
            this.numDataSizeOUT = new System.Windows.Forms.NumericUpDown();
            this.labelXDataSizeOUT = new DevComponents.DotNetBar.LabelX();
            this.numUpDownConPointValOUT = new System.Windows.Forms.NumericUpDown();
            this.textBoxConPointStrOUT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_COSinhibittime = new DevComponents.DotNetBar.LabelX();
            this.label_COSinhibittime_Unit = new DevComponents.DotNetBar.LabelX();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelXDeviceStatus = new DevComponents.DotNetBar.LabelX();
            this.btnDeviceStatus = new DevComponents.DotNetBar.ButtonX();
            this.labelXDeviceStatusRange = new DevComponents.DotNetBar.LabelX();
            this.groupPanelConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnConfig = new DevComponents.DotNetBar.ButtonX();
            this.UseConfigration = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelParamSize = new DevComponents.DotNetBar.LabelX();
            this.numUpDownConfigInstance = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxDeviceStatus = new TagTextBox();
            this.numUpDownCOSinhibittime = new System.Windows.Forms.NumericUpDown();
            this.groupPanelIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataSizeIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConPointValIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevListIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPIIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPIOUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevListOUT)).BeginInit();
            this.groupPanelOUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataSizeOUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConPointValOUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupPanelConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConfigInstance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCOSinhibittime)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(10, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(67, 17);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=ETHERNET_IP_SETTING_NODE_NAME_0";
            this.labelX1.Text = "Node name:";
            // 
            // label_NodeName
            // 
            // 
            // 
            // 
            this.label_NodeName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_NodeName.BackColor = System.Drawing.SystemColors.Control;
            this.label_NodeName.AutoSize = true;
            this.label_NodeName.Location = new System.Drawing.Point(156, 9);
            this.label_NodeName.Name = "label_NodeName";
            this.label_NodeName.Size = new System.Drawing.Size(69, 17);
            this.label_NodeName.TabIndex = 1;
            this.label_NodeName.Tag = "";
            this.label_NodeName.Text = "Node Name:";
            // 
            // combConnection
            // 
            this.combConnection.DisplayMember = "Text";
            this.combConnection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combConnection.FormattingEnabled = true;
            this.combConnection.ItemHeight = 15;
            this.combConnection.Location = new System.Drawing.Point(156, 30);
            this.combConnection.Name = "combConnection";
            this.combConnection.Size = new System.Drawing.Size(166, 21);
            this.combConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combConnection.TabIndex = 3;
            this.combConnection.SelectedIndexChanged += new System.EventHandler(this.combConnection_SelectedIndexChanged);
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackColor = System.Drawing.SystemColors.Control;
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(10, 33);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(97, 17);
            this.labelX3.TabIndex = 2;
            this.labelX3.Tag = "TXT=ETHERNET_IP_SETTING_CONNECTION_NAME_0";
            this.labelX3.Text = "Connection name:";
            // 
            // combTimeoutKind
            // 
            this.combTimeoutKind.DisplayMember = "Text";
            this.combTimeoutKind.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combTimeoutKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTimeoutKind.FormattingEnabled = true;
            this.combTimeoutKind.ItemHeight = 15;
            this.combTimeoutKind.Location = new System.Drawing.Point(156, 55);
            this.combTimeoutKind.Name = "combTimeoutKind";
            this.combTimeoutKind.Size = new System.Drawing.Size(166, 21);
            this.combTimeoutKind.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combTimeoutKind.TabIndex = 5;
            this.combTimeoutKind.SelectedIndexChanged += new System.EventHandler(this.combTimeoutKind_SelectedIndexChanged);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.BackColor = System.Drawing.SystemColors.Control;
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(12, 58);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(51, 17);
            this.labelX4.TabIndex = 4;
            this.labelX4.Tag = "TXT=ETHERNET_IP_SETTING_TIMEOUT_0";
            this.labelX4.Text = "Timeout:";
            // 
            // combTriggerSend
            // 
            this.combTriggerSend.DisplayMember = "Text";
            this.combTriggerSend.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combTriggerSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTriggerSend.FormattingEnabled = true;
            this.combTriggerSend.ItemHeight = 15;
            this.combTriggerSend.Location = new System.Drawing.Point(484, 6);
            this.combTriggerSend.Name = "combTriggerSend";
            this.combTriggerSend.Size = new System.Drawing.Size(155, 21);
            this.combTriggerSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combTriggerSend.TabIndex = 7;
            this.combTriggerSend.SelectedIndexChanged += new System.EventHandler(this.combTriggerSend_SelectedIndexChanged);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.BackColor = System.Drawing.SystemColors.Control;
            this.labelX5.AutoSize = true;
            this.labelX5.Location = new System.Drawing.Point(356, 9);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(86, 17);
            this.labelX5.TabIndex = 6;
            this.labelX5.Tag = "TXT=ETHERNET_IP_SETTING_TRIG_SEND_0";
            this.labelX5.Text = "Trigger of send:";
            // 
            // groupPanelIN
            // 
            this.groupPanelIN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelIN.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelIN.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelIN.Controls.Add(this.combRealTimeFormIN);
            this.groupPanelIN.Controls.Add(this.labelX6);
            this.groupPanelIN.Controls.Add(this.labelXDataSizeUnitIN);
            this.groupPanelIN.Controls.Add(this.numDataSizeIN);
            this.groupPanelIN.Controls.Add(this.labelXDataSizeIN);
            this.groupPanelIN.Controls.Add(this.numUpDownConPointValIN);
            this.groupPanelIN.Controls.Add(this.labelX2);
            this.groupPanelIN.Controls.Add(this.dgvDevListIN);
            this.groupPanelIN.Controls.Add(this.textBoxConPointStrIN);
            this.groupPanelIN.Controls.Add(this.labelRPIIN);
            this.groupPanelIN.Controls.Add(this.numRPIIN);
            this.groupPanelIN.Controls.Add(this.labelRemainSizeIN);
            this.groupPanelIN.Controls.Add(this.labelTotalSizeIN);
            this.groupPanelIN.Controls.Add(this.labelXConPointIN);
            this.groupPanelIN.Controls.Add(this.combConTypeIN);
            this.groupPanelIN.Controls.Add(this.labelXConTypeIN);
            this.groupPanelIN.DrawTitleBox = false;
            this.groupPanelIN.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupPanelIN.Location = new System.Drawing.Point(12, 131);
            this.groupPanelIN.Name = "groupPanelIN";
            this.groupPanelIN.Size = new System.Drawing.Size(653, 177);
            // 
            // 
            // 
            this.groupPanelIN.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelIN.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelIN.Style.BackColorGradientAngle = 90;
            this.groupPanelIN.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelIN.Style.BorderBottomWidth = 1;
            this.groupPanelIN.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelIN.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelIN.Style.BorderLeftWidth = 1;
            this.groupPanelIN.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelIN.Style.BorderRightWidth = 1;
            this.groupPanelIN.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelIN.Style.BorderTopWidth = 1;
            this.groupPanelIN.Style.CornerDiameter = 4;
            this.groupPanelIN.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelIN.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelIN.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelIN.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelIN.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelIN.TabIndex = 16;
            this.groupPanelIN.Text = "IN (T->O)";
            // 
            // combRealTimeFormIN
            // 
            this.combRealTimeFormIN.DisplayMember = "Text";
            this.combRealTimeFormIN.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combRealTimeFormIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combRealTimeFormIN.FormattingEnabled = true;
            this.combRealTimeFormIN.ItemHeight = 15;
            this.combRealTimeFormIN.Location = new System.Drawing.Point(141, 81);
            this.combRealTimeFormIN.Name = "combRealTimeFormIN";
            this.combRealTimeFormIN.Size = new System.Drawing.Size(100, 21);
            this.combRealTimeFormIN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combRealTimeFormIN.TabIndex = 9;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.BackColor = System.Drawing.SystemColors.Control;
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(13, 84);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(99, 17);
            this.labelX6.TabIndex = 8;
            this.labelX6.Tag = "";
            this.labelX6.Text = "Real Time Format:";
            // 
            // labelXDataSizeUnitIN
            // 
            // 
            // 
            // 
            this.labelXDataSizeUnitIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataSizeUnitIN.AutoSize = true;
            this.labelXDataSizeUnitIN.Location = new System.Drawing.Point(208, 110);
            this.labelXDataSizeUnitIN.Name = "labelXDataSizeUnitIN";
            this.labelXDataSizeUnitIN.Size = new System.Drawing.Size(37, 17);
            this.labelXDataSizeUnitIN.TabIndex = 12;
            this.labelXDataSizeUnitIN.Tag = "TXT=ETHERNET_IP_DATA_SIZE_BYTE_0;";
            this.labelXDataSizeUnitIN.Text = "[byte]";
            // 
            // numDataSizeIN
            // 
            this.numDataSizeIN.Location = new System.Drawing.Point(141, 108);
            this.numDataSizeIN.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numDataSizeIN.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDataSizeIN.Name = "numDataSizeIN";
            this.numDataSizeIN.Size = new System.Drawing.Size(61, 21);
            this.numDataSizeIN.TabIndex = 11;
            this.numDataSizeIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDataSizeIN.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDataSizeIN.ValueChanged += new System.EventHandler(this.numDataSizeIN_ValueChanged);
            this.numDataSizeIN.Leave += new System.EventHandler(this.numDataSizeIN_Leave);
            // 
            // labelXDataSizeIN
            // 
            // 
            // 
            // 
            this.labelXDataSizeIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataSizeIN.AutoSize = true;
            this.labelXDataSizeIN.Location = new System.Drawing.Point(13, 108);
            this.labelXDataSizeIN.Name = "labelXDataSizeIN";
            this.labelXDataSizeIN.Size = new System.Drawing.Size(75, 23);
            this.labelXDataSizeIN.TabIndex = 10;
            this.labelXDataSizeIN.Tag = "TXT=ETHERNET_IP_TO_SIZE_0;";
            this.labelXDataSizeIN.Text = "T->O Size:";
            // 
            // numUpDownConPointValIN
            // 
            this.numUpDownConPointValIN.Location = new System.Drawing.Point(141, 54);
            this.numUpDownConPointValIN.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownConPointValIN.Name = "numUpDownConPointValIN";
            this.numUpDownConPointValIN.Size = new System.Drawing.Size(100, 21);
            this.numUpDownConPointValIN.TabIndex = 6;
            this.numUpDownConPointValIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownConPointValIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownConPointValIN.ValueChanged += new System.EventHandler(this.numUpDownConPointValIN_ValueChanged);
            this.numUpDownConPointValIN.Leave += new System.EventHandler(this.numUpDownConPointValIN_Leave);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(208, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(41, 17);
            this.labelX2.TabIndex = 2;
            this.labelX2.Tag = "TXT=ETHERNET_IP_SETTING_COS_INHIBIT_TIME_UNIT_0";
            this.labelX2.Text = "[msec]";
            // 
            // dgvDevListIN
            // 
            this.dgvDevListIN.AllowUserToAddRows = false;
            this.dgvDevListIN.AllowUserToDeleteRows = false;
            this.dgvDevListIN.AllowUserToResizeRows = false;
            this.dgvDevListIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDevListIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevListIN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_No,
            this.Col_Device,
            this.Col_DevBtn,
            this.Col_Size,
            this.Col_OccupiedDev});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDevListIN.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDevListIN.EnableHeadersVisualStyles = false;
            this.dgvDevListIN.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvDevListIN.HighlightSelectedColumnHeaders = false;
            this.dgvDevListIN.Location = new System.Drawing.Point(255, 0);
            this.dgvDevListIN.MultiSelect = false;
            this.dgvDevListIN.Name = "dgvDevListIN";
            this.dgvDevListIN.RowHeadersVisible = false;
            this.dgvDevListIN.RowTemplate.Height = 25;
            this.dgvDevListIN.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvDevListIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDevListIN.Size = new System.Drawing.Size(382, 125);
            this.dgvDevListIN.TabIndex = 13;
            this.dgvDevListIN.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevListIN_CellContentClick);
            this.dgvDevListIN.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevListIN_CellEndEdit);
            this.dgvDevListIN.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvDevListIN_CellPainting);
            this.dgvDevListIN.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDevListIN_EditingControlShowing);
            this.dgvDevListIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDevListIN_KeyDown);
            // 
            // Col_No
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_No.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_No.FillWeight = 80F;
            this.Col_No.HeaderText = "No.";
            this.Col_No.MinimumWidth = 40;
            this.Col_No.Name = "Col_No";
            this.Col_No.ReadOnly = true;
            this.Col_No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_No.Width = 40;
            // 
            // Col_Device
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Device.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_Device.HeaderText = "Top of device address";
            this.Col_Device.MaxInputLength = 20;
            this.Col_Device.MinimumWidth = 90;
            this.Col_Device.Name = "Col_Device";
            this.Col_Device.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Device.Width = 90;
            // 
            // Col_DevBtn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DevBtn.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_DevBtn.HeaderText = "";
            this.Col_DevBtn.MinimumWidth = 30;
            this.Col_DevBtn.Name = "Col_DevBtn";
            this.Col_DevBtn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_DevBtn.Width = 30;
            // 
            // Col_Size
            // 
            // 
            // 
            // 
            this.Col_Size.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.Col_Size.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_Size.DefaultCellStyle = dataGridViewCellStyle5;
            this.Col_Size.FillWeight = 140F;
            this.Col_Size.HeaderText = "Size [word]";
            this.Col_Size.MaxValue = 720;
            this.Col_Size.MinimumWidth = 50;
            this.Col_Size.MinValue = 0;
            this.Col_Size.Name = "Col_Size";
            this.Col_Size.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Size.ShowUpDown = true;
            this.Col_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Size.Width = 70;
            // 
            // Col_OccupiedDev
            // 
            this.Col_OccupiedDev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_OccupiedDev.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_OccupiedDev.HeaderText = "Occupied device address";
            this.Col_OccupiedDev.MinimumWidth = 120;
            this.Col_OccupiedDev.Name = "Col_OccupiedDev";
            this.Col_OccupiedDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBoxConPointStrIN
            // 
            // 
            // 
            // 
            this.textBoxConPointStrIN.Border.Class = "TextBoxBorder";
            this.textBoxConPointStrIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxConPointStrIN.Location = new System.Drawing.Point(141, 125);
            this.textBoxConPointStrIN.MaxLength = 63;
            this.textBoxConPointStrIN.Name = "textBoxConPointStrIN";
            this.textBoxConPointStrIN.Size = new System.Drawing.Size(100, 21);
            this.textBoxConPointStrIN.TabIndex = 7;
            this.textBoxConPointStrIN.TextChanged += new System.EventHandler(this.textBoxConPointStrIN_TextChanged);
            // 
            // labelRPIIN
            // 
            // 
            // 
            // 
            this.labelRPIIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRPIIN.BackColor = System.Drawing.SystemColors.Control;
            this.labelRPIIN.AutoSize = true;
            this.labelRPIIN.Location = new System.Drawing.Point(13, 2);
            this.labelRPIIN.Name = "labelRPIIN";
            this.labelRPIIN.Size = new System.Drawing.Size(28, 17);
            this.labelRPIIN.TabIndex = 0;
            this.labelRPIIN.Tag = "";
            this.labelRPIIN.Text = "RPI:";
            // 
            // numRPIIN
            // 
            this.numRPIIN.Location = new System.Drawing.Point(141, 0);
            this.numRPIIN.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            65536});
            this.numRPIIN.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPIIN.Name = "numRPIIN";
            this.numRPIIN.Size = new System.Drawing.Size(61, 21);
            this.numRPIIN.TabIndex = 1;
            this.numRPIIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRPIIN.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPIIN.ValueChanged += new System.EventHandler(this.numRPIIN_ValueChanged);
            this.numRPIIN.Leave += new System.EventHandler(this.numRPIIN_Leave);
            // 
            // labelRemainSizeIN
            // 
            // 
            // 
            // 
            this.labelRemainSizeIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRemainSizeIN.BackColor = System.Drawing.SystemColors.Control;
            this.labelRemainSizeIN.AutoSize = true;
            this.labelRemainSizeIN.Location = new System.Drawing.Point(447, 129);
            this.labelRemainSizeIN.Name = "labelRemainSizeIN";
            this.labelRemainSizeIN.Size = new System.Drawing.Size(110, 17);
            this.labelRemainSizeIN.TabIndex = 15;
            this.labelRemainSizeIN.Tag = "";
            this.labelRemainSizeIN.Text = "Remaining data size:";
            // 
            // labelTotalSizeIN
            // 
            // 
            // 
            // 
            this.labelTotalSizeIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTotalSizeIN.BackColor = System.Drawing.SystemColors.Control;
            this.labelTotalSizeIN.AutoSize = true;
            this.labelTotalSizeIN.Location = new System.Drawing.Point(255, 129);
            this.labelTotalSizeIN.Name = "labelTotalSizeIN";
            this.labelTotalSizeIN.Size = new System.Drawing.Size(83, 17);
            this.labelTotalSizeIN.TabIndex = 14;
            this.labelTotalSizeIN.Tag = "";
            this.labelTotalSizeIN.Text = "Total data size:";
            // 
            // labelXConPointIN
            // 
            // 
            // 
            // 
            this.labelXConPointIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXConPointIN.BackColor = System.Drawing.SystemColors.Control;
            this.labelXConPointIN.AutoSize = true;
            this.labelXConPointIN.Location = new System.Drawing.Point(13, 58);
            this.labelXConPointIN.Name = "labelXConPointIN";
            this.labelXConPointIN.Size = new System.Drawing.Size(68, 17);
            this.labelXConPointIN.TabIndex = 5;
            this.labelXConPointIN.Tag = "TXT=ETHERNET_IP_INSTANCE_ID_1";
            this.labelXConPointIN.Text = "Instance ID:";
            // 
            // combConTypeIN
            // 
            this.combConTypeIN.DisplayMember = "Text";
            this.combConTypeIN.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combConTypeIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combConTypeIN.FormattingEnabled = true;
            this.combConTypeIN.ItemHeight = 15;
            this.combConTypeIN.Location = new System.Drawing.Point(141, 27);
            this.combConTypeIN.Name = "combConTypeIN";
            this.combConTypeIN.Size = new System.Drawing.Size(100, 21);
            this.combConTypeIN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combConTypeIN.TabIndex = 4;
            this.combConTypeIN.SelectedIndexChanged += new System.EventHandler(this.combConTypeIN_SelectedIndexChanged);
            // 
            // labelXConTypeIN
            // 
            // 
            // 
            // 
            this.labelXConTypeIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXConTypeIN.BackColor = System.Drawing.SystemColors.Control;
            this.labelXConTypeIN.AutoSize = true;
            this.labelXConTypeIN.Location = new System.Drawing.Point(13, 30);
            this.labelXConTypeIN.Name = "labelXConTypeIN";
            this.labelXConTypeIN.Size = new System.Drawing.Size(91, 17);
            this.labelXConTypeIN.TabIndex = 3;
            this.labelXConTypeIN.Tag = "TXT=ETHERNET_IP_SETTING_CONNECTION_TYPE_0";
            this.labelXConTypeIN.Text = "Connection type:";
            // 
            // labelXConTypeOUT
            // 
            this.labelXConTypeOUT.AutoSize = true;
            // 
            // 
            // 
            this.labelXConTypeOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXConTypeOUT.BackColor = System.Drawing.SystemColors.Control;
            this.labelXConTypeOUT.Location = new System.Drawing.Point(13, 30);
            this.labelXConTypeOUT.Name = "labelXConTypeOUT";
            this.labelXConTypeOUT.Size = new System.Drawing.Size(91, 17);
            this.labelXConTypeOUT.TabIndex = 3;
            this.labelXConTypeOUT.Tag = "TXT=ETHERNET_IP_SETTING_CONNECTION_TYPE_0";
            this.labelXConTypeOUT.Text = "Connection type:";
            // 
            // combConTypeOUT
            // 
            this.combConTypeOUT.DisplayMember = "Text";
            this.combConTypeOUT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combConTypeOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combConTypeOUT.FormattingEnabled = true;
            this.combConTypeOUT.ItemHeight = 15;
            this.combConTypeOUT.Location = new System.Drawing.Point(141, 27);
            this.combConTypeOUT.Name = "combConTypeOUT";
            this.combConTypeOUT.Size = new System.Drawing.Size(100, 21);
            this.combConTypeOUT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combConTypeOUT.TabIndex = 4;
            this.combConTypeOUT.SelectedIndexChanged += new System.EventHandler(this.combConTypeOUT_SelectedIndexChanged);
            // 
            // labelXConPointOUT
            // 
            // 
            // 
            // 
            this.labelXConPointOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXConPointOUT.BackColor = System.Drawing.SystemColors.Control;
            this.labelXConPointOUT.AutoSize = true;
            this.labelXConPointOUT.Location = new System.Drawing.Point(13, 56);
            this.labelXConPointOUT.Name = "labelXConPointOUT";
            this.labelXConPointOUT.Size = new System.Drawing.Size(68, 17);
            this.labelXConPointOUT.TabIndex = 5;
            this.labelXConPointOUT.Tag = "TXT=ETHERNET_IP_INSTANCE_ID_1";
            this.labelXConPointOUT.Text = "Instance ID:";
            // 
            // labelTotalSizeOUT
            // 
            this.labelTotalSizeOUT.AutoSize = true;
            // 
            // 
            // 
            this.labelTotalSizeOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTotalSizeOUT.BackColor = System.Drawing.SystemColors.Control;
            this.labelTotalSizeOUT.Location = new System.Drawing.Point(255, 132);
            this.labelTotalSizeOUT.Name = "labelTotalSizeOUT";
            this.labelTotalSizeOUT.Size = new System.Drawing.Size(83, 17);
            this.labelTotalSizeOUT.TabIndex = 14;
            this.labelTotalSizeOUT.Tag = "";
            this.labelTotalSizeOUT.Text = "Total data size:";
            // 
            // labelRemainSizeOUT
            // 
            this.labelRemainSizeOUT.AutoSize = true;
            // 
            // 
            // 
            this.labelRemainSizeOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRemainSizeOUT.BackColor = System.Drawing.SystemColors.Control;
            this.labelRemainSizeOUT.Location = new System.Drawing.Point(447, 132);
            this.labelRemainSizeOUT.Name = "labelRemainSizeOUT";
            this.labelRemainSizeOUT.Size = new System.Drawing.Size(110, 17);
            this.labelRemainSizeOUT.TabIndex = 15;
            this.labelRemainSizeOUT.Tag = "";
            this.labelRemainSizeOUT.Text = "Remaining data size:";
            // 
            // numRPIOUT
            // 
            this.numRPIOUT.Location = new System.Drawing.Point(141, 0);
            this.numRPIOUT.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            65536});
            this.numRPIOUT.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPIOUT.Name = "numRPIOUT";
            this.numRPIOUT.Size = new System.Drawing.Size(61, 21);
            this.numRPIOUT.TabIndex = 1;
            this.numRPIOUT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRPIOUT.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPIOUT.ValueChanged += new System.EventHandler(this.numRPIOUT_ValueChanged);
            this.numRPIOUT.Leave += new System.EventHandler(this.numRPIOUT_Leave);
            // 
            // labelRPIOUT
            // 
            this.labelRPIOUT.AutoSize = true;
            // 
            // 
            // 
            this.labelRPIOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRPIOUT.BackColor = System.Drawing.SystemColors.Control;
            this.labelRPIOUT.Location = new System.Drawing.Point(13, 2);
            this.labelRPIOUT.Name = "labelRPIOUT";
            this.labelRPIOUT.Size = new System.Drawing.Size(28, 17);
            this.labelRPIOUT.TabIndex = 0;
            this.labelRPIOUT.Tag = "";
            this.labelRPIOUT.Text = "RPI:";
            // 
            // dgvDevListOUT
            // 
            this.dgvDevListOUT.AllowUserToAddRows = false;
            this.dgvDevListOUT.AllowUserToDeleteRows = false;
            this.dgvDevListOUT.AllowUserToResizeRows = false;
            this.dgvDevListOUT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDevListOUT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevListOUT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_NoOUT,
            this.Col_DeviceOUT,
            this.Col_DevBtnOUT,
            this.Col_SizeOUT,
            this.Col_OccupiedDevOUT});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDevListOUT.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvDevListOUT.EnableHeadersVisualStyles = false;
            this.dgvDevListOUT.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvDevListOUT.HighlightSelectedColumnHeaders = false;
            this.dgvDevListOUT.Location = new System.Drawing.Point(255, 0);
            this.dgvDevListOUT.MultiSelect = false;
            this.dgvDevListOUT.Name = "dgvDevListOUT";
            this.dgvDevListOUT.RowHeadersVisible = false;
            this.dgvDevListOUT.RowTemplate.Height = 25;
            this.dgvDevListOUT.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvDevListOUT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDevListOUT.Size = new System.Drawing.Size(382, 126);
            this.dgvDevListOUT.TabIndex = 13;
            this.dgvDevListOUT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevListOUT_CellContentClick);
            this.dgvDevListOUT.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevListOUT_CellEndEdit);
            this.dgvDevListOUT.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvDevListOUT_CellPainting);
            this.dgvDevListOUT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDevListOUT_EditingControlShowing);
            this.dgvDevListOUT.EnabledChanged += new System.EventHandler(this.dgvDevListOUT_EnabledChanged);
            this.dgvDevListOUT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDevListOUT_KeyDown);
            // 
            // Col_NoOUT
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_NoOUT.DefaultCellStyle = dataGridViewCellStyle17;
            this.Col_NoOUT.FillWeight = 80F;
            this.Col_NoOUT.HeaderText = "No.";
            this.Col_NoOUT.MinimumWidth = 40;
            this.Col_NoOUT.Name = "Col_NoOUT";
            this.Col_NoOUT.ReadOnly = true;
            this.Col_NoOUT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_NoOUT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_NoOUT.Width = 40;

            // 
            // Col_DeviceOUT
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DeviceOUT.DefaultCellStyle = dataGridViewCellStyle18;
            this.Col_DeviceOUT.HeaderText = "Top of device address";
            this.Col_DeviceOUT.MaxInputLength = 20;
            this.Col_DeviceOUT.MinimumWidth = 90;
            this.Col_DeviceOUT.Name = "Col_DeviceOUT";
            this.Col_DeviceOUT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_DeviceOUT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DeviceOUT.Width = 90;

            // 
            // Col_DevBtnOUT
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DevBtnOUT.DefaultCellStyle = dataGridViewCellStyle19;
            this.Col_DevBtnOUT.HeaderText = "";
            this.Col_DevBtnOUT.MinimumWidth = 30;
            this.Col_DevBtnOUT.Name = "Col_DevBtnOUT";
            this.Col_DevBtnOUT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_DevBtnOUT.Width = 30;

            // 
            // Col_SizeOUT
            // 
            // 
            // 
            // 
            this.Col_SizeOUT.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.Col_SizeOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_SizeOUT.DefaultCellStyle = dataGridViewCellStyle20;
            this.Col_SizeOUT.FillWeight = 140F;
            this.Col_SizeOUT.HeaderText = "Size [word]";
            this.Col_SizeOUT.MaxValue = 720;
            this.Col_SizeOUT.MinimumWidth = 50;
            this.Col_SizeOUT.MinValue = 0;
            this.Col_SizeOUT.Name = "Col_SizeOUT";
            this.Col_SizeOUT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_SizeOUT.ShowUpDown = true;
            this.Col_SizeOUT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_SizeOUT.Width = 70;

            // 
            // Col_OccupiedDevOUT
            // 
            this.Col_OccupiedDevOUT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_OccupiedDevOUT.DefaultCellStyle = dataGridViewCellStyle21;
            this.Col_OccupiedDevOUT.HeaderText = "Occupied device address";
            this.Col_OccupiedDevOUT.MinimumWidth = 120;
            this.Col_OccupiedDevOUT.Name = "Col_OccupiedDevOUT";
            this.Col_OccupiedDevOUT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // 
            // labelRPIOUTmsec
            // 
            this.labelRPIOUTmsec.AutoSize = true;
            // 
            // 
            // 
            this.labelRPIOUTmsec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRPIOUTmsec.BackColor = System.Drawing.SystemColors.Control;
            this.labelRPIOUTmsec.Location = new System.Drawing.Point(208, 2);
            this.labelRPIOUTmsec.Name = "labelRPIOUTmsec";
            this.labelRPIOUTmsec.Size = new System.Drawing.Size(41, 17);
            this.labelRPIOUTmsec.TabIndex = 2;
            this.labelRPIOUTmsec.Tag = "TXT=ETHERNET_IP_SETTING_COS_INHIBIT_TIME_UNIT_0";
            this.labelRPIOUTmsec.Text = "[msec]";

            // 
            // groupPanelOUT
            // 
            this.groupPanelOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelOUT.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelOUT.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelOUT.Controls.Add(this.combRealTimeFormOUT);
            this.groupPanelOUT.Controls.Add(this.labelX7);
            this.groupPanelOUT.Controls.Add(this.labelXDataSizeUnitOUT);
            this.groupPanelOUT.Controls.Add(this.numDataSizeOUT);
            this.groupPanelOUT.Controls.Add(this.labelXDataSizeOUT);
            this.groupPanelOUT.Controls.Add(this.numUpDownConPointValOUT);
            this.groupPanelOUT.Controls.Add(this.textBoxConPointStrOUT);
            this.groupPanelOUT.Controls.Add(this.labelRPIOUTmsec);
            this.groupPanelOUT.Controls.Add(this.dgvDevListOUT);
            this.groupPanelOUT.Controls.Add(this.labelRPIOUT);
            this.groupPanelOUT.Controls.Add(this.numRPIOUT);
            this.groupPanelOUT.Controls.Add(this.labelRemainSizeOUT);
            this.groupPanelOUT.Controls.Add(this.labelTotalSizeOUT);
            this.groupPanelOUT.Controls.Add(this.labelXConPointOUT);
            this.groupPanelOUT.Controls.Add(this.combConTypeOUT);
            this.groupPanelOUT.Controls.Add(this.labelXConTypeOUT);
            this.groupPanelOUT.DrawTitleBox = false;
            this.groupPanelOUT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupPanelOUT.Location = new System.Drawing.Point(12, 4);
            this.groupPanelOUT.Name = "groupPanelOUT";
            this.groupPanelOUT.Size = new System.Drawing.Size(653, 177);
            // 
            // 
            // 
            this.groupPanelOUT.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelOUT.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelOUT.Style.BackColorGradientAngle = 90;
            this.groupPanelOUT.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelOUT.Style.BorderBottomWidth = 1;
            this.groupPanelOUT.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelOUT.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelOUT.Style.BorderLeftWidth = 1;
            this.groupPanelOUT.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelOUT.Style.BorderRightWidth = 1;
            this.groupPanelOUT.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelOUT.Style.BorderTopWidth = 1;
            this.groupPanelOUT.Style.CornerDiameter = 4;
            this.groupPanelOUT.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelOUT.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelOUT.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelOUT.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelOUT.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelOUT.TabIndex = 0;
            this.groupPanelOUT.Text = "OUT (O->T)";
            // 
            // combRealTimeFormOUT
            // 
            this.combRealTimeFormOUT.DisplayMember = "Text";
            this.combRealTimeFormOUT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combRealTimeFormOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combRealTimeFormOUT.FormattingEnabled = true;
            this.combRealTimeFormOUT.ItemHeight = 15;
            this.combRealTimeFormOUT.Location = new System.Drawing.Point(141, 81);
            this.combRealTimeFormOUT.Name = "combRealTimeFormOUT";
            this.combRealTimeFormOUT.Size = new System.Drawing.Size(100, 21);
            this.combRealTimeFormOUT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.combRealTimeFormOUT.TabIndex = 9;
            this.combRealTimeFormOUT.SelectedIndexChanged += new System.EventHandler(this.combRealTimeFormOUT_SelectedIndexChanged);
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.BackColor = System.Drawing.SystemColors.Control;
            this.labelX7.Location = new System.Drawing.Point(13, 84);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(99, 17);
            this.labelX7.TabIndex = 8;
            this.labelX7.Tag = "";
            this.labelX7.Text = "Real Time Format:";
            //
            // labelXDataSizeUnitOUT
            //
            //
            // 
            // 
            this.labelXDataSizeUnitOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataSizeUnitOUT.AutoSize = true;
            this.labelXDataSizeUnitOUT.Location = new System.Drawing.Point(208, 110);
            this.labelXDataSizeUnitOUT.Name = "labelXDataSizeUnitOUT";
            this.labelXDataSizeUnitOUT.Size = new System.Drawing.Size(37, 17);
            this.labelXDataSizeUnitOUT.TabIndex = 12;
            this.labelXDataSizeUnitOUT.Tag = "TXT=ETHERNET_IP_DATA_SIZE_BYTE_0;";
            this.labelXDataSizeUnitOUT.Text = "[byte]";
            // 
            // numDataSizeOUT
            // 
            this.numDataSizeOUT.Location = new System.Drawing.Point(141, 108);
            this.numDataSizeOUT.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numDataSizeOUT.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDataSizeOUT.Name = "numDataSizeOUT";
            this.numDataSizeOUT.Size = new System.Drawing.Size(61, 21);
            this.numDataSizeOUT.TabIndex = 11;
            this.numDataSizeOUT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDataSizeOUT.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDataSizeOUT.ValueChanged += new System.EventHandler(this.numDataSizeOUT_ValueChanged);
            this.numDataSizeOUT.Leave += new System.EventHandler(this.numDataSizeOUT_Leave);
            // 
            // labelXDataSizeOUT
            // 
            // 
            // 
            // 
            this.labelXDataSizeOUT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDataSizeOUT.AutoSize = true;
            this.labelXDataSizeOUT.Location = new System.Drawing.Point(13, 108);
            this.labelXDataSizeOUT.Name = "labelXDataSizeOUT";
            this.labelXDataSizeOUT.Size = new System.Drawing.Size(75, 23);
            this.labelXDataSizeOUT.TabIndex = 10;
            this.labelXDataSizeOUT.Tag = "TXT=ETHERNET_IP_OT_SIZE_0;";
            this.labelXDataSizeOUT.Text = "O->T Size:";
            // 
            // numUpDownConPointValOUT
            // 
            this.numUpDownConPointValOUT.Location = new System.Drawing.Point(141, 54);
            this.numUpDownConPointValOUT.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownConPointValOUT.Name = "numUpDownConPointValOUT";
            this.numUpDownConPointValOUT.Size = new System.Drawing.Size(100, 21);
            this.numUpDownConPointValOUT.TabIndex = 6;
            this.numUpDownConPointValOUT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownConPointValOUT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownConPointValOUT.ValueChanged += new System.EventHandler(this.numUpDownConPointValOUT_ValueChanged);
            this.numUpDownConPointValOUT.Leave += new System.EventHandler(this.numUpDownConPointValOUT_Leave);
            // 
            // textBoxConPointStrOUT
            // 
            // 
            // 
            // 
            this.textBoxConPointStrOUT.Border.Class = "TextBoxBorder";
            this.textBoxConPointStrOUT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxConPointStrOUT.Location = new System.Drawing.Point(141, 128);
            this.textBoxConPointStrOUT.MaxLength = 63;
            this.textBoxConPointStrOUT.Name = "textBoxConPointStrOUT";
            this.textBoxConPointStrOUT.Size = new System.Drawing.Size(100, 21);
            this.textBoxConPointStrOUT.TabIndex = 7;
            this.textBoxConPointStrOUT.TextChanged += new System.EventHandler(this.textBoxConPointStrOUT_TextChanged);
            // 
            // label_COSinhibittime
            // 
            this.label_COSinhibittime.AutoSize = true;
            // 
            // 
            // 
            this.label_COSinhibittime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_COSinhibittime.BackColor = System.Drawing.SystemColors.Control;
            this.label_COSinhibittime.Location = new System.Drawing.Point(356, 33);
            this.label_COSinhibittime.Name = "label_COSinhibittime";
            this.label_COSinhibittime.Size = new System.Drawing.Size(111, 17);
            this.label_COSinhibittime.TabIndex = 8;
            this.label_COSinhibittime.Tag = "TXT=ETHERNET_IP_SETTING_COS_INHIBIT_TIME_0";
            this.label_COSinhibittime.Text = "COS prohibited time:";
            // 
            // label_COSinhibittime_Unit
            // 
            this.label_COSinhibittime_Unit.AutoSize = true;
            // 
            // 
            // 
            this.label_COSinhibittime_Unit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_COSinhibittime_Unit.BackColor = System.Drawing.SystemColors.Control;
            this.label_COSinhibittime_Unit.Location = new System.Drawing.Point(573, 33);
            this.label_COSinhibittime_Unit.Name = "label_COSinhibittime_Unit";
            this.label_COSinhibittime_Unit.Size = new System.Drawing.Size(41, 17);
            this.label_COSinhibittime_Unit.TabIndex = 10;
            this.label_COSinhibittime_Unit.Tag = "TXT=ETHERNET_IP_SETTING_COS_INHIBIT_TIME_UNIT_0";
            this.label_COSinhibittime_Unit.Text = "[msec]";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelXDeviceStatus);
            this.splitContainer1.Panel1.Controls.Add(this.btnDeviceStatus);
            this.splitContainer1.Panel1.Controls.Add(this.labelXDeviceStatusRange);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxDeviceStatus);
            this.splitContainer1.Panel1.Controls.Add(this.groupPanelConfig);
            this.splitContainer1.Panel1.Controls.Add(this.numUpDownCOSinhibittime);
            this.splitContainer1.Panel1.Controls.Add(this.labelX1);
            this.splitContainer1.Panel1.Controls.Add(this.label_COSinhibittime_Unit);
            this.splitContainer1.Panel1.Controls.Add(this.groupPanelIN);
            this.splitContainer1.Panel1.Controls.Add(this.label_NodeName);
            this.splitContainer1.Panel1.Controls.Add(this.labelX3);
            this.splitContainer1.Panel1.Controls.Add(this.label_COSinhibittime);
            this.splitContainer1.Panel1.Controls.Add(this.combConnection);
            this.splitContainer1.Panel1.Controls.Add(this.labelX5);
            this.splitContainer1.Panel1.Controls.Add(this.combTriggerSend);
            this.splitContainer1.Panel1.Controls.Add(this.combTimeoutKind);
            this.splitContainer1.Panel1.Controls.Add(this.labelX4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupPanelOUT);
            this.splitContainer1.Size = new System.Drawing.Size(670, 500);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // labelXDeviceStatus
            // 
            this.labelXDeviceStatus.AutoSize = true;
            // 
            // 
            // 
            this.labelXDeviceStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDeviceStatus.BackColor = System.Drawing.SystemColors.Control;
            this.labelXDeviceStatus.Location = new System.Drawing.Point(356, 58);
            this.labelXDeviceStatus.Name = "labelXDeviceStatus";
            this.labelXDeviceStatus.Size = new System.Drawing.Size(90, 17);
            this.labelXDeviceStatus.TabIndex = 11;
            this.labelXDeviceStatus.Tag = "TXT=ETHERNET_IP_CIP_STATUS_0";
            this.labelXDeviceStatus.Text = "Control Register:";
            // 
            // btnDeviceStatus
            // 
            this.btnDeviceStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceStatus.Location = new System.Drawing.Point(552, 57);
            this.btnDeviceStatus.Name = "btnDeviceStatus";
            this.btnDeviceStatus.Size = new System.Drawing.Size(18, 17);
            this.btnDeviceStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnDeviceStatus.TabIndex = 13;
            this.btnDeviceStatus.Text = "...";
            this.btnDeviceStatus.Click += new System.EventHandler(this.btnDeviceStatus_Click);
            // 
            // labelXDeviceStatusRange
            // 
            this.labelXDeviceStatusRange.AutoSize = true;
            // 
            // 
            // 
            this.labelXDeviceStatusRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXDeviceStatusRange.BackColor = System.Drawing.SystemColors.Control;
            this.labelXDeviceStatusRange.Location = new System.Drawing.Point(574, 59);
            this.labelXDeviceStatusRange.Name = "labelXDeviceStatusRange";
            this.labelXDeviceStatusRange.Size = new System.Drawing.Size(26, 17);
            this.labelXDeviceStatusRange.TabIndex = 14;
            this.labelXDeviceStatusRange.Tag = "";
            this.labelXDeviceStatusRange.Text = "( - )";
            // 
            // groupPanelConfig
            // 
            this.groupPanelConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelConfig.Controls.Add(this.btnConfig);
            this.groupPanelConfig.Controls.Add(this.UseConfigration);
            this.groupPanelConfig.Controls.Add(this.labelParamSize);
            this.groupPanelConfig.Controls.Add(this.numUpDownConfigInstance);
            this.groupPanelConfig.DrawTitleBox = false;
            this.groupPanelConfig.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupPanelConfig.Location = new System.Drawing.Point(12, 79);
            this.groupPanelConfig.Name = "groupPanelConfig";
            this.groupPanelConfig.Size = new System.Drawing.Size(381, 46);
            // 
            // 
            // 
            this.groupPanelConfig.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelConfig.Style.BackColorGradientAngle = 90;
            this.groupPanelConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelConfig.Style.BorderBottomWidth = 1;
            this.groupPanelConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelConfig.Style.BorderLeftWidth = 1;
            this.groupPanelConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelConfig.Style.BorderRightWidth = 1;
            this.groupPanelConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelConfig.Style.BorderTopWidth = 1;
            this.groupPanelConfig.Style.CornerDiameter = 4;
            this.groupPanelConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelConfig.TabIndex = 15;
            this.groupPanelConfig.Text = "Configuration";
            // 
            // btnConfig
            // 
            this.btnConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfig.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfig.Location = new System.Drawing.Point(210, 0);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(78, 21);
            this.btnConfig.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnConfig.TabIndex = 2;
            this.btnConfig.Tag = "TXT=ETHERNET_IP_CONFIG_PARAMETER_0";
            this.btnConfig.Text = "parameter";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // UseConfigration
            // 
            this.UseConfigration.AutoSize = true;
            // 
            // 
            // 
            this.UseConfigration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UseConfigration.Location = new System.Drawing.Point(13, 0);
            this.UseConfigration.Name = "UseConfigration";
            this.UseConfigration.Size = new System.Drawing.Size(88, 17);
            this.UseConfigration.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.UseConfigration.TabIndex = 0;
            this.UseConfigration.Tag = "TXT=ETHERNET_IP_INSTANCE_ID_1";
            this.UseConfigration.Text = "Instance ID:";
            this.UseConfigration.CheckedChanged += new System.EventHandler(this.UseConfigration_CheckedChanged);
            // 
            // labelParamSize
            // 
            this.labelParamSize.AutoSize = true;
            // 
            // 
            // 
            this.labelParamSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelParamSize.BackColor = System.Drawing.SystemColors.Control;
            this.labelParamSize.Location = new System.Drawing.Point(295, 2);
            this.labelParamSize.Name = "labelParamSize";
            this.labelParamSize.Size = new System.Drawing.Size(38, 17);
            this.labelParamSize.TabIndex = 3;
            this.labelParamSize.Tag = "";
            this.labelParamSize.Text = "0 byte";
            // 
            // numUpDownConfigInstance
            // 
            this.numUpDownConfigInstance.Location = new System.Drawing.Point(141, 0);
            this.numUpDownConfigInstance.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownConfigInstance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownConfigInstance.Name = "numUpDownConfigInstance";
            this.numUpDownConfigInstance.Size = new System.Drawing.Size(61, 21);
            this.numUpDownConfigInstance.TabIndex = 1;
            this.numUpDownConfigInstance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownConfigInstance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownConfigInstance.ValueChanged += new System.EventHandler(this.numUpDownConfigInstance_ValueChanged);
            this.numUpDownConfigInstance.Leave += new System.EventHandler(this.numUpDownConfigInstance_Leave);

            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.HeaderText = "Top of device address";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 64;
            this.dataGridViewTextBoxColumn2.MinimumWidth = 90;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 30;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn4.FillWeight = 80F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Occupied device address";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn5.FillWeight = 80F;
            this.dataGridViewTextBoxColumn5.HeaderText = "No.";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 64;
            this.dataGridViewTextBoxColumn5.MinimumWidth = 40;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 40;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn6.HeaderText = "Top of device address";
            this.dataGridViewTextBoxColumn6.MaxInputLength = 64;
            this.dataGridViewTextBoxColumn6.MinimumWidth = 90;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // 
            // textBoxDeviceStatus
            // 
            this.textBoxDeviceStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxDeviceStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxDeviceStatus.Border.Class = "TextBoxBorder";
            this.textBoxDeviceStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxDeviceStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxDeviceStatus.IsExistAutoCompListData = false;
            this.textBoxDeviceStatus.IsItemSelectedEnter = false;
            this.textBoxDeviceStatus.Location = new System.Drawing.Point(484, 55);
            this.textBoxDeviceStatus.MaxLength = 20;
            this.textBoxDeviceStatus.Name = "textBoxDeviceStatus";
            this.textBoxDeviceStatus.Size = new System.Drawing.Size(86, 21);
            this.textBoxDeviceStatus.TabIndex = 12;
            this.textBoxDeviceStatus.Leave += new System.EventHandler(this.textBoxDeviceStatus_Leave);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn7.HeaderText = "";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 30;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewTextBoxColumn8.HeaderText = "Occupied device address";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // numUpDownCOSinhibittime
            //
            this.numUpDownCOSinhibittime.Location = new System.Drawing.Point(484, 30);
            this.numUpDownCOSinhibittime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpDownCOSinhibittime.Name = "numUpDownCOSinhibittime";
            this.numUpDownCOSinhibittime.Size = new System.Drawing.Size(86, 21);
            this.numUpDownCOSinhibittime.TabIndex = 9;
            this.numUpDownCOSinhibittime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownCOSinhibittime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCOSinhibittime.ValueChanged += new System.EventHandler(this.numUpDownCOSinhibittime_ValueChanged);
            this.numUpDownCOSinhibittime.Leave += new System.EventHandler(this.numUpDownCOSinhibittime_Leave);
            // 
            // UctrlENIPConSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "UctrlENIPConSetting";
            this.Size = new System.Drawing.Size(670, 500);
            this.Load += new System.EventHandler(this.UctrlENIPConSetting_Load);
            this.Resize += new System.EventHandler(this.UctrlENIPConSetting_Resize);
            this.groupPanelIN.ResumeLayout(false);
            this.groupPanelIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataSizeIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConPointValIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevListIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPIIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPIOUT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevListOUT)).EndInit();
            this.groupPanelOUT.ResumeLayout(false);
            this.groupPanelOUT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataSizeOUT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConPointValOUT)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupPanelConfig.ResumeLayout(false);
            this.groupPanelConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownConfigInstance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCOSinhibittime)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX label_NodeName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combConnection;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combTimeoutKind;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combTriggerSend;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelIN;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combRealTimeFormIN;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelXDataSizeUnitIN;
        private System.Windows.Forms.NumericUpDown numDataSizeIN;
        private DevComponents.DotNetBar.LabelX labelXDataSizeIN;
        private System.Windows.Forms.NumericUpDown numUpDownConPointValIN;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvDevListIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Device;
        private System.Windows.Forms.DataGridViewButtonColumn Col_DevBtn;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn Col_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_OccupiedDev;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxConPointStrIN;
        private DevComponents.DotNetBar.LabelX labelRPIIN;
        private System.Windows.Forms.NumericUpDown numRPIIN;
        private DevComponents.DotNetBar.LabelX labelRemainSizeIN;
        private DevComponents.DotNetBar.LabelX labelTotalSizeIN;
        private DevComponents.DotNetBar.LabelX labelXConPointIN;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combConTypeIN;
        private DevComponents.DotNetBar.LabelX labelXConTypeIN;
        private DevComponents.DotNetBar.LabelX labelXConTypeOUT;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combConTypeOUT;
        private DevComponents.DotNetBar.LabelX labelXConPointOUT;
        private DevComponents.DotNetBar.LabelX labelTotalSizeOUT;
        private DevComponents.DotNetBar.LabelX labelRemainSizeOUT;
        private System.Windows.Forms.NumericUpDown numRPIOUT;
        private DevComponents.DotNetBar.LabelX labelRPIOUT;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvDevListOUT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NoOUT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DeviceOUT;
        private System.Windows.Forms.DataGridViewButtonColumn Col_DevBtnOUT;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn Col_SizeOUT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_OccupiedDevOUT;
        private DevComponents.DotNetBar.LabelX labelRPIOUTmsec;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelOUT;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combRealTimeFormOUT;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelXDataSizeUnitOUT;
        private System.Windows.Forms.NumericUpDown numDataSizeOUT;
        private DevComponents.DotNetBar.LabelX labelXDataSizeOUT;
        private System.Windows.Forms.NumericUpDown numUpDownConPointValOUT;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxConPointStrOUT;
        private DevComponents.DotNetBar.LabelX label_COSinhibittime;
        private DevComponents.DotNetBar.LabelX label_COSinhibittime_Unit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.LabelX labelXDeviceStatus;
        private DevComponents.DotNetBar.ButtonX btnDeviceStatus;
        private DevComponents.DotNetBar.LabelX labelXDeviceStatusRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelConfig;
        private DevComponents.DotNetBar.ButtonX btnConfig;
        private DevComponents.DotNetBar.Controls.CheckBoxX UseConfigration;
        private DevComponents.DotNetBar.LabelX labelParamSize;
        private System.Windows.Forms.NumericUpDown numUpDownConfigInstance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private TagTextBox textBoxDeviceStatus;
        private System.Windows.Forms.NumericUpDown numUpDownCOSinhibittime;
    }
}
