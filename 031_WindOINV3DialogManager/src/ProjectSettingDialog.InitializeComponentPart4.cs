namespace WindOINV3.DialogManager
{
    partial class ProjectSettingDialog
    {
        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ndParameter1.Location = new System.Drawing.Point(292, 121);
            this.ndParameter1.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.ndParameter1.Name = "ndParameter1";
            this.ndParameter1.Octal = false;
            this.ndParameter1.Size = new System.Drawing.Size(70, 21);
            this.ndParameter1.TabIndex = 47;
            this.ndParameter1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ndParameter1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ndParameter1.Visible = false;
            // 
            // ndParameter2
            // 
            this.ndParameter2.Location = new System.Drawing.Point(292, 149);
            this.ndParameter2.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.ndParameter2.Name = "ndParameter2";
            this.ndParameter2.Octal = false;
            this.ndParameter2.Size = new System.Drawing.Size(70, 21);
            this.ndParameter2.TabIndex = 49;
            this.ndParameter2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ndParameter2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ndParameter2.Visible = false;
            // 
            // ndParameter3
            // 
            this.ndParameter3.Location = new System.Drawing.Point(292, 176);
            this.ndParameter3.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.ndParameter3.Name = "ndParameter3";
            this.ndParameter3.Octal = false;
            this.ndParameter3.Size = new System.Drawing.Size(70, 21);
            this.ndParameter3.TabIndex = 51;
            this.ndParameter3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ndParameter3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ndParameter3.Visible = false;
            // 
            // ipRetryCycles
            // 
            this.ipRetryCycles.Location = new System.Drawing.Point(204, 67);
            this.ipRetryCycles.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ipRetryCycles.Name = "ipRetryCycles";
            this.ipRetryCycles.Size = new System.Drawing.Size(70, 21);
            this.ipRetryCycles.TabIndex = 43;
            this.ipRetryCycles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipRetryCycles.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cbRetryCycles
            // 
            this.cbRetryCycles.DisplayMember = "Text";
            this.cbRetryCycles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbRetryCycles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetryCycles.FormattingEnabled = true;
            this.cbRetryCycles.ItemHeight = 15;
            this.cbRetryCycles.Location = new System.Drawing.Point(204, 67);
            this.cbRetryCycles.Name = "cbRetryCycles";
            this.cbRetryCycles.Size = new System.Drawing.Size(70, 21);
            this.cbRetryCycles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbRetryCycles.TabIndex = 43;
            this.cbRetryCycles.IntegralHeight = false;
            this.cbRetryCycles.Visible = false;
            // 
            // ipTimeOut
            // 
            this.ipTimeOut.Location = new System.Drawing.Point(204, 40);
            this.ipTimeOut.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ipTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipTimeOut.Name = "ipTimeOut";
            this.ipTimeOut.Size = new System.Drawing.Size(70, 21);
            this.ipTimeOut.TabIndex = 41;
            this.ipTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipTimeOut.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // ipTransmissionWait
            // 
            this.ipTransmissionWait.Location = new System.Drawing.Point(204, 13);
            this.ipTransmissionWait.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ipTransmissionWait.Name = "ipTransmissionWait";
            this.ipTransmissionWait.Size = new System.Drawing.Size(70, 21);
            this.ipTransmissionWait.TabIndex = 39;
            this.ipTransmissionWait.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipTransmissionWait.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkParameter4
            // 
            this.chkParameter4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkParameter4.Location = new System.Drawing.Point(16, 203);
            this.chkParameter4.Name = "chkParameter4";
            this.chkParameter4.Size = new System.Drawing.Size(20, 16);
            this.chkParameter4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkParameter4.TabIndex = 53;
            this.chkParameter4.Visible = false;
            // 
            // lblParameter4
            // 
            this.lblParameter4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParameter4.Location = new System.Drawing.Point(39, 203);
            this.lblParameter4.Name = "lblParameter4";
            this.lblParameter4.Size = new System.Drawing.Size(523, 17);
            this.lblParameter4.TabIndex = 52;
            this.lblParameter4.Tag = "";
            this.lblParameter4.Text = "Parameter4 :";
            this.lblParameter4.Visible = false;
            // 
            // lblParameter2
            // 
            this.lblParameter2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParameter2.Location = new System.Drawing.Point(16, 150);
            this.lblParameter2.Name = "lblParameter2";
            this.lblParameter2.Size = new System.Drawing.Size(266, 19);
            this.lblParameter2.TabIndex = 48;
            this.lblParameter2.Tag = "";
            this.lblParameter2.Text = "Parameter2 :";
            this.lblParameter2.Visible = false;
            // 
            // lblParameter3
            // 
            this.lblParameter3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParameter3.Location = new System.Drawing.Point(16, 177);
            this.lblParameter3.Name = "lblParameter3";
            this.lblParameter3.Size = new System.Drawing.Size(266, 19);
            this.lblParameter3.TabIndex = 50;
            this.lblParameter3.Tag = "";
            this.lblParameter3.Text = "Parameter3 :";
            this.lblParameter3.Visible = false;
            // 
            // chkEnablePassThrough
            // 
            this.chkEnablePassThrough.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnablePassThrough.Location = new System.Drawing.Point(16, 256);
            this.chkEnablePassThrough.Name = "chkEnablePassThrough";
            this.chkEnablePassThrough.Size = new System.Drawing.Size(200, 15);
            this.chkEnablePassThrough.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnablePassThrough.TabIndex = 58;
            this.chkEnablePassThrough.Tag = "TXT=WNV_ENABLE_PATH_THROUGH_50";
            this.chkEnablePassThrough.Text = "&Enable Pass-Through";
            this.chkEnablePassThrough.Visible = false;
            // 
            // lblParameter1
            // 
            this.lblParameter1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParameter1.Location = new System.Drawing.Point(16, 123);
            this.lblParameter1.Name = "lblParameter1";
            this.lblParameter1.Size = new System.Drawing.Size(266, 19);
            this.lblParameter1.TabIndex = 46;
            this.lblParameter1.Tag = "";
            this.lblParameter1.Text = "Parameter1 :";
            this.lblParameter1.Visible = false;
            // 
            // lblRetryCycles
            // 
            this.lblRetryCycles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRetryCycles.Location = new System.Drawing.Point(16, 68);
            this.lblRetryCycles.Name = "lblRetryCycles";
            this.lblRetryCycles.Size = new System.Drawing.Size(94, 19);
            this.lblRetryCycles.TabIndex = 42;
            this.lblRetryCycles.Tag = "TXT=WNV_RETRY_CYCLE_50";
            this.lblRetryCycles.Text = "Retry &Cycles :";
            // 
            // lblTransmissionWait
            // 
            this.lblTransmissionWait.BackColor = System.Drawing.Color.Transparent;
            this.lblTransmissionWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransmissionWait.Location = new System.Drawing.Point(16, 14);
            this.lblTransmissionWait.Name = "lblTransmissionWait";
            this.lblTransmissionWait.Size = new System.Drawing.Size(164, 19);
            this.lblTransmissionWait.TabIndex = 38;
            this.lblTransmissionWait.Tag = "TXT=WNV_TRANS_WAIT_50";
            this.lblTransmissionWait.Text = "Transmission &Wait(x 10msec) :";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeOut.Location = new System.Drawing.Point(16, 41);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(151, 19);
            this.lblTimeOut.TabIndex = 40;
            this.lblTimeOut.Tag = "TXT=WNV_TIME_OUT_50";
            this.lblTimeOut.Text = "Time &Out(x100 msec ) :";
            // 
            // chkIgnoreCommunication
            // 
            this.chkIgnoreCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkIgnoreCommunication.Location = new System.Drawing.Point(304, 392);
            this.chkIgnoreCommunication.Name = "chkIgnoreCommunication";
            this.chkIgnoreCommunication.Size = new System.Drawing.Size(328, 16);
            this.chkIgnoreCommunication.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkIgnoreCommunication.TabIndex = 60;
            this.chkIgnoreCommunication.Tag = "TXT=WNV_HOSTIF_DRIVER_IGNORE_COMMUNICATION_50";
            this.chkIgnoreCommunication.Text = "&Ignore communication errors and continue operation";
            // 
            // gpIgnoreCommunication
            // 
            this.gpIgnoreCommunication.BackColor = System.Drawing.SystemColors.Control;
            this.gpIgnoreCommunication.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpIgnoreCommunication.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpIgnoreCommunication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpIgnoreCommunication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpIgnoreCommunication.Controls.Add(this.txtStatusDevice);
            this.gpIgnoreCommunication.Controls.Add(this.txtBatchMonitorDevice);
            this.gpIgnoreCommunication.Controls.Add(this.lblRangeError);
            this.gpIgnoreCommunication.Controls.Add(this.btnStatusDevice);
            this.gpIgnoreCommunication.Controls.Add(this.ipNoMonitoredStation);
            this.gpIgnoreCommunication.Controls.Add(this.lblStatusDevice);
            this.gpIgnoreCommunication.Controls.Add(this.lblNoMonitoredStations);
            this.gpIgnoreCommunication.Controls.Add(this.chkMonitoringError);
            this.gpIgnoreCommunication.Controls.Add(this.btnBatchMonitorDevice);
            this.gpIgnoreCommunication.Controls.Add(this.lblBatchMonitoring);
            this.gpIgnoreCommunication.Controls.Add(this.chkAutoRetry);
            this.gpIgnoreCommunication.Controls.Add(this.chkDisplayErrorMsg);
            this.gpIgnoreCommunication.DrawTitleBox = false;
            this.gpIgnoreCommunication.Location = new System.Drawing.Point(298, 403);
            this.gpIgnoreCommunication.Name = "gpIgnoreCommunication";
            this.gpIgnoreCommunication.Size = new System.Drawing.Size(574, 189);
            this.gpIgnoreCommunication.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.gpIgnoreCommunication.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.gpIgnoreCommunication.Style.BackColorGradientAngle = 90;
            this.gpIgnoreCommunication.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIgnoreCommunication.Style.BorderBottomWidth = 1;
            this.gpIgnoreCommunication.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.gpIgnoreCommunication.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIgnoreCommunication.Style.BorderLeftWidth = 1;
            this.gpIgnoreCommunication.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIgnoreCommunication.Style.BorderRightWidth = 1;
            this.gpIgnoreCommunication.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIgnoreCommunication.Style.BorderTopWidth = 1;
            this.gpIgnoreCommunication.Style.CornerDiameter = 4;
            this.gpIgnoreCommunication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpIgnoreCommunication.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.gpIgnoreCommunication.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpIgnoreCommunication.TabIndex = 61;
            this.gpIgnoreCommunication.Tag = "";
            // 
            // txtStatusDevice
            // 
            this.txtStatusDevice.Border.Class = "TextBoxBorder";
            this.txtStatusDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStatusDevice.Enabled = false;
            this.txtStatusDevice.ForeColor = System.Drawing.Color.Black;
            this.txtStatusDevice.Location = new System.Drawing.Point(262, 156);
            this.txtStatusDevice.Name = "txtStatusDevice";
            this.txtStatusDevice.Size = new System.Drawing.Size(200, 21);
            this.txtStatusDevice.TabIndex = 71;
            // 
            // txtBatchMonitorDevice
            // 
            this.txtBatchMonitorDevice.Border.Class = "TextBoxBorder";
            this.txtBatchMonitorDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBatchMonitorDevice.Enabled = false;
            this.txtBatchMonitorDevice.ForeColor = System.Drawing.Color.Black;
            this.txtBatchMonitorDevice.Location = new System.Drawing.Point(275, 80);
            this.txtBatchMonitorDevice.Name = "txtBatchMonitorDevice";
            this.txtBatchMonitorDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBatchMonitorDevice.TabIndex = 65;
            // 
            // lblRangeError
            // 
            this.lblRangeError.AutoSize = true;
            this.lblRangeError.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRangeError.Location = new System.Drawing.Point(489, 160);
            this.lblRangeError.Name = "lblRangeError";
            this.lblRangeError.Size = new System.Drawing.Size(0, 0);
            this.lblRangeError.TabIndex = 57;
            this.lblRangeError.Tag = "";
            // 
            // btnStatusDevice
            // 
            this.btnStatusDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStatusDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStatusDevice.Location = new System.Drawing.Point(461, 156);
            this.btnStatusDevice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnStatusDevice.Name = "btnStatusDevice";
            this.btnStatusDevice.Size = new System.Drawing.Size(20, 21);
            this.btnStatusDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStatusDevice.TabIndex = 72;
            this.btnStatusDevice.Text = "...";
            this.btnStatusDevice.ThemeAware = true;
            // 
            // ipNoMonitoredStation
            // 
            this.ipNoMonitoredStation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipNoMonitoredStation.Location = new System.Drawing.Point(262, 129);
            this.ipNoMonitoredStation.MinimumSize = new System.Drawing.Size(21, 21);
            this.ipNoMonitoredStation.Name = "ipNoMonitoredStation";
            this.ipNoMonitoredStation.ShowUpDown = true;
            this.ipNoMonitoredStation.Size = new System.Drawing.Size(80, 21);
            this.ipNoMonitoredStation.TabIndex = 69;
            // 
            // lblStatusDevice
            // 
            this.lblStatusDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusDevice.Location = new System.Drawing.Point(32, 157);
            this.lblStatusDevice.Name = "lblStatusDevice";
            this.lblStatusDevice.Size = new System.Drawing.Size(162, 19);
            this.lblStatusDevice.TabIndex = 70;
            this.lblStatusDevice.Tag = "TXT=WNV_HOSTIF_DRIVER_STATUS_DEVICE_50";
            this.lblStatusDevice.Text = "&Status Device Address:";
            // 
            // lblNoMonitoredStations
            // 
            this.lblNoMonitoredStations.BackColor = System.Drawing.Color.Transparent;
            this.lblNoMonitoredStations.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNoMonitoredStations.Location = new System.Drawing.Point(32, 130);
            this.lblNoMonitoredStations.Name = "lblNoMonitoredStations";
            this.lblNoMonitoredStations.Size = new System.Drawing.Size(223, 19);
            this.lblNoMonitoredStations.TabIndex = 68;
            this.lblNoMonitoredStations.Tag = "TXT=WNV_HOSTIF_DRIVER_NO_MONITORING_STATION_50";
            this.lblNoMonitoredStations.Text = "Total number of station being monitored:";
            // 
            // chkMonitoringError
            // 
            this.chkMonitoringError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitoringError.Location = new System.Drawing.Point(16, 107);
            this.chkMonitoringError.Name = "chkMonitoringError";
            this.chkMonitoringError.Size = new System.Drawing.Size(398, 16);
            this.chkMonitoringError.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitoringError.TabIndex = 67;
            this.chkMonitoringError.Tag = "TXT=WNV_HOSTIF_DRIVER_MONITORING_COMM_ERROR_50";
            this.chkMonitoringError.Text = "&Monitoring communication error information for each station, individually";
            // 
            // btnBatchMonitorDevice
            // 
            this.btnBatchMonitorDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatchMonitorDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBatchMonitorDevice.Location = new System.Drawing.Point(474, 80);
            this.btnBatchMonitorDevice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnBatchMonitorDevice.Name = "btnBatchMonitorDevice";
            this.btnBatchMonitorDevice.Size = new System.Drawing.Size(20, 21);
            this.btnBatchMonitorDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBatchMonitorDevice.TabIndex = 66;
            this.btnBatchMonitorDevice.Text = "...";
            this.btnBatchMonitorDevice.ThemeAware = true;
            // 
            // lblBatchMonitoring
            // 
            this.lblBatchMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.lblBatchMonitoring.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBatchMonitoring.Location = new System.Drawing.Point(16, 58);
            this.lblBatchMonitoring.Name = "lblBatchMonitoring";
            this.lblBatchMonitoring.Size = new System.Drawing.Size(422, 19);
            this.lblBatchMonitoring.TabIndex = 64;
            this.lblBatchMonitoring.Tag = "TXT=WNV_HOSTIF_DRIVER_BATCH_MONITORING_STATTION_NOS_50";
            this.lblBatchMonitoring.Text = "&Batch monitoring the communication error information for all Station Numbers:";
            // 
            // chkAutoRetry
            // 
            this.chkAutoRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoRetry.Location = new System.Drawing.Point(16, 36);
            this.chkAutoRetry.Name = "chkAutoRetry";
            this.chkAutoRetry.Size = new System.Drawing.Size(164, 16);
            this.chkAutoRetry.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoRetry.TabIndex = 63;
            this.chkAutoRetry.Tag = "TXT=WNV_HOSTIF_DRIVER_AUTO_RETRY_50";
            this.chkAutoRetry.Text = "&Auto retry";
            // 
            // chkDisplayErrorMsg
            // 
            this.chkDisplayErrorMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplayErrorMsg.Location = new System.Drawing.Point(16, 14);
            this.chkDisplayErrorMsg.Name = "chkDisplayErrorMsg";
            this.chkDisplayErrorMsg.Size = new System.Drawing.Size(178, 16);
            this.chkDisplayErrorMsg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDisplayErrorMsg.TabIndex = 62;
            this.chkDisplayErrorMsg.Tag = "TXT=WNV_HOSTIF_DRIVER_DISPLAY_ERROR_CHECK_50";
            this.chkDisplayErrorMsg.Text = "&Display error message";
            // 
            // lblExternalCommunicationList
            // 
            this.lblExternalCommunicationList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalCommunicationList.Location = new System.Drawing.Point(8, 12);
            this.lblExternalCommunicationList.Name = "lblExternalCommunicationList";
            this.lblExternalCommunicationList.Size = new System.Drawing.Size(196, 19);
            this.lblExternalCommunicationList.TabIndex = 20;
            this.lblExternalCommunicationList.Tag = "TXT=WNV_EXT_COMM_LIST_LABEL_50";
            this.lblExternalCommunicationList.Text = "External Device Communication List: ";
            this.lblExternalCommunicationList.Visible = false;
            // 
            // txtConnection
            // 
            this.txtConnection.Border.Class = "TextBoxBorder";
            this.txtConnection.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConnection.Location = new System.Drawing.Point(442, 61);
            this.txtConnection.Name = "txtConnection";
            this.txtConnection.ReadOnly = true;
            this.txtConnection.Size = new System.Drawing.Size(136, 21);
            this.txtConnection.TabIndex = 34;
            // 
            // lblConnection
            // 
            this.lblConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnection.Location = new System.Drawing.Point(298, 62);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(76, 19);
            this.lblConnection.TabIndex = 33;
            this.lblConnection.Tag = "TXT=WNV_COMMUNICATION_DRIVER_TAB_CONNECTION_50";
            this.lblConnection.Text = "Connection:";
            // 
            // comboProtocol
            // 
            this.comboProtocol.DisplayMember = "Text";
            this.comboProtocol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProtocol.FormattingEnabled = true;
            this.comboProtocol.ItemHeight = 15;
            this.comboProtocol.Location = new System.Drawing.Point(442, 35);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.Size = new System.Drawing.Size(430, 21);
            this.comboProtocol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboProtocol.TabIndex = 31;
            // 
            // cmbManufacturer
            // 
            this.cmbManufacturer.DisplayMember = "Text";
            this.cmbManufacturer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManufacturer.FormattingEnabled = true;
            this.cmbManufacturer.ItemHeight = 15;
            this.cmbManufacturer.Location = new System.Drawing.Point(442, 8);
            this.cmbManufacturer.Name = "cmbManufacturer";
            this.cmbManufacturer.Size = new System.Drawing.Size(430, 21);
            this.cmbManufacturer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbManufacturer.TabIndex = 29;
            this.cmbManufacturer.IntegralHeight = false;
            // 
            // lstExternalCommunication
            // 
            this.lstExternalCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstExternalCommunication.Border.Class = "ListViewBorder";
            this.lstExternalCommunication.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstExternalCommunication.ColumnWidth = null;
            this.lstExternalCommunication.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstExternalCommunication.FullRowSelect = true;
            this.lstExternalCommunication.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstExternalCommunication.IsAcceptsReturn = false;
            this.lstExternalCommunication.Location = new System.Drawing.Point(8, 12);
            this.lstExternalCommunication.MultiSelect = false;
            this.lstExternalCommunication.Name = "lstExternalCommunication";
            this.lstExternalCommunication.Size = new System.Drawing.Size(261, 101);
            this.lstExternalCommunication.TabIndex = 21;
            this.lstExternalCommunication.UseCompatibleStateImageBehavior = false;
            this.lstExternalCommunication.View = System.Windows.Forms.View.Details;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.BackColor = System.Drawing.Color.Transparent;
            this.lblManufacturer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManufacturer.Location = new System.Drawing.Point(298, 9);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(95, 19);
            this.lblManufacturer.TabIndex = 28;
            this.lblManufacturer.Tag = "TXT=WNV_MANUFACTURER_50";
            this.lblManufacturer.Text = "Manufacturer :";
            // 
            // tabHostIFDriver
            // 
            this.tabHostIFDriver.AttachedControl = this.tabControlPanel3;
            this.tabHostIFDriver.Name = "tabHostIFDriver";
            this.tabHostIFDriver.Text = "Communication Driver";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPanel6.Controls.Add(this.btnUserCommClear);
            this.tabControlPanel6.Controls.Add(this.btnUserCommBrowse);
            this.tabControlPanel6.Controls.Add(this.panelUserCommand);
            this.tabControlPanel6.Controls.Add(this.panelUserData);
            this.tabControlPanel6.Controls.Add(this.grdUserCommunicationList);
            this.tabControlPanel6.Controls.Add(this.txtInput);
            this.tabControlPanel6.Controls.Add(this.btnCopyUserProtocol);
            this.tabControlPanel6.Controls.Add(this.btnExpendUserCommand);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(893, 580);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabUserCommunication;
            // 
            // btnUserCommClear
            // 
            this.btnUserCommClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommClear.Location = new System.Drawing.Point(682, 36);
            this.btnUserCommClear.Name = "btnUserCommClear";
            this.btnUserCommClear.Size = new System.Drawing.Size(200, 24);
            this.btnUserCommClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommClear.TabIndex = 118;
            this.btnUserCommClear.Tag = "TXT=WNV_USER_COMM_CLEAR_50";
            this.btnUserCommClear.Text = "Delete Proto&col";
            this.btnUserCommClear.ThemeAware = true;
            // 
            // btnUserCommBrowse
            // 
            this.btnUserCommBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommBrowse.Location = new System.Drawing.Point(682, 6);
            this.btnUserCommBrowse.Name = "btnUserCommBrowse";
            this.btnUserCommBrowse.Size = new System.Drawing.Size(200, 24);
            this.btnUserCommBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommBrowse.TabIndex = 117;
            this.btnUserCommBrowse.Tag = "TXT=WNV_USER_COMM_BROWSE_50";
            this.btnUserCommBrowse.Text = "&Open Protocol Manager...";
            this.btnUserCommBrowse.ThemeAware = true;
            // 
            // grdUserCommunicationList
            // 
            this.grdUserCommunicationList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdUserCommunicationList.AllowUserToAddRows = false;
            this.grdUserCommunicationList.AllowUserToDeleteRows = false;
            this.grdUserCommunicationList.AllowUserToResizeRows = false;
            this.grdUserCommunicationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdUserCommunicationList.AllowUserToOrderColumns = false;
            this.grdUserCommunicationList.AllowUserToResizeColumns = false;
            this.grdUserCommunicationList.RowTemplate.Height = 23;
            this.grdUserCommunicationList.ColumnHeadersHeight = 38;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdUserCommunicationList.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdUserCommunicationList.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdUserCommunicationList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdUserCommunicationList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdUserCommunicationList.Location = new System.Drawing.Point(8, 6);
            this.grdUserCommunicationList.MultiSelect = false;
            this.grdUserCommunicationList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.grdUserCommunicationList.Name = "grdUserCommunicationList";
            this.grdUserCommunicationList.RowHeadersVisible = false;
            this.grdUserCommunicationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdUserCommunicationList.Size = new System.Drawing.Size(663, 107);
            this.grdUserCommunicationList.TabIndex = 116;
            this.grdUserCommunicationList.ReadOnly = true;
            this.grdUserCommunicationList.Controls.Add(this.ipReceivingTimeOut);
            this.grdUserCommunicationList.Controls.Add(this.ipInchingInterval);
            // 
            // panelUserCommand
            // 
            this.panelUserCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUserCommand.Controls.Add(this.chkTXDRXD);
            this.panelUserCommand.Controls.Add(this.chkInching);
            this.panelUserCommand.Controls.Add(this.lblUserCommand);
            this.panelUserCommand.Controls.Add(this.lblLine1);
            this.panelUserCommand.Controls.Add(this.btnUserCommandAdd);
            this.panelUserCommand.Controls.Add(this.btnUserCommandEdit);
            this.panelUserCommand.Controls.Add(this.btnUserCommandCopy);
            this.panelUserCommand.Controls.Add(this.btnUserCommandUp);
            this.panelUserCommand.Controls.Add(this.btnUserCommandDown);
            this.panelUserCommand.Controls.Add(this.btnUserCommandDelete);
            this.panelUserCommand.Controls.Add(this.listViewUserCommandList);
            this.panelUserCommand.Controls.Add(this.lblCommandCountText);
            this.panelUserCommand.Location = new System.Drawing.Point(8, 119);
            this.panelUserCommand.Name = "panelUserCommand";
            this.panelUserCommand.Size = new System.Drawing.Size(880, 224);
            this.panelUserCommand.TabIndex = 119;
            // 
            // lblUserCommand
            // 
            this.lblUserCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUserCommand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserCommand.Location = new System.Drawing.Point(0, 0);
            this.lblUserCommand.Name = "lblUserCommand";
            this.lblUserCommand.Size = new System.Drawing.Size(81, 19);
            this.lblUserCommand.TabIndex = 138;
            this.lblUserCommand.Tag = "TXT=WNV_GRPPROTOCOL_50";
            this.lblUserCommand.Text = "Command List";
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLine1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblLine1.Location = new System.Drawing.Point(90, 9);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(782, 1);
            this.lblLine1.TabIndex = 139;
            this.lblLine1.Text = "";
            // 
            // chkTXDRXD
            // 
            this.chkTXDRXD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkTXDRXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTXDRXD.Checked = true;
            this.chkTXDRXD.Location = new System.Drawing.Point(8, 22);
            this.chkTXDRXD.Name = "chkTXDRXD";
            this.chkTXDRXD.Size = new System.Drawing.Size(100, 16);
            this.chkTXDRXD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTXDRXD.TabIndex = 120;
            this.chkTXDRXD.Tag = "TXT=WNV_USER_COMM_TXDRXD_50";
            this.chkTXDRXD.Text = "T&XD, RXD";
            // 
            // chkInching
            // 
            this.chkInching.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkInching.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInching.Checked = true;
            this.chkInching.Location = new System.Drawing.Point(114, 22);
            this.chkInching.Name = "chkInching";
            this.chkInching.Size = new System.Drawing.Size(100, 16);
            this.chkInching.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkInching.TabIndex = 121;
            this.chkInching.Tag = "TXT=WNV_USER_COMM_INCHING_50";
            this.chkInching.Text = "Inc&hing";
            // 
            // btnUserCommandAdd
            // 
            this.btnUserCommandAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandAdd.Location = new System.Drawing.Point(793, 44);
            this.btnUserCommandAdd.Name = "btnUserCommandAdd";
            this.btnUserCommandAdd.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandAdd.TabIndex = 123;
            this.btnUserCommandAdd.Tag = "TXT=WNV_COMMAND_ADD_50";
            this.btnUserCommandAdd.Text = "&Add…";
            this.btnUserCommandAdd.ThemeAware = true;
            // 
            // btnUserCommandEdit
            // 
            this.btnUserCommandEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandEdit.Location = new System.Drawing.Point(793, 74);
            this.btnUserCommandEdit.Name = "btnUserCommandEdit";
            this.btnUserCommandEdit.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandEdit.TabIndex = 124;
            this.btnUserCommandEdit.Tag = "TXT=WNV_COMMAND_EDIT_50";
            this.btnUserCommandEdit.Text = "&Edit…";
            this.btnUserCommandEdit.ThemeAware = true;
            // 
            // btnUserCommandCopy
            // 
            this.btnUserCommandCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandCopy.Location = new System.Drawing.Point(793, 104);
            this.btnUserCommandCopy.Name = "btnUserCommandCopy";
            this.btnUserCommandCopy.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandCopy.TabIndex = 125;
            this.btnUserCommandCopy.Tag = "TXT=WNV_COMMAND_COPY_50";
            this.btnUserCommandCopy.Text = "&Copy";
            this.btnUserCommandCopy.ThemeAware = true;
            // 
            // btnUserCommandUp
            // 
            this.btnUserCommandUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandUp.Location = new System.Drawing.Point(793, 134);
            this.btnUserCommandUp.Name = "btnUserCommandUp";
            this.btnUserCommandUp.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandUp.TabIndex = 126;
            this.btnUserCommandUp.Tag = "TXT=WNV_COMMAND_UP_50";
            this.btnUserCommandUp.Text = "&Up";
            this.btnUserCommandUp.ThemeAware = true;
            // 
            // btnUserCommandDown
            // 
            this.btnUserCommandDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandDown.Location = new System.Drawing.Point(793, 164);
            this.btnUserCommandDown.Name = "btnUserCommandDown";
            this.btnUserCommandDown.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandDown.TabIndex = 127;
            this.btnUserCommandDown.Tag = "TXT=WNV_COMMAND_DOWN_50";
            this.btnUserCommandDown.Text = "Do&wn";
            this.btnUserCommandDown.ThemeAware = true;
            // 
            // btnUserCommandDelete
            // 
            this.btnUserCommandDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCommandDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandDelete.Location = new System.Drawing.Point(793, 194);
            this.btnUserCommandDelete.Name = "btnUserCommandDelete";
            this.btnUserCommandDelete.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandDelete.TabIndex = 128;
            this.btnUserCommandDelete.Tag = "TXT=WNV_USERCOMM_DELETE_50";
            this.btnUserCommandDelete.Text = "De&lete";
            this.btnUserCommandDelete.ThemeAware = true;
            // 
            // listViewUserCommandList
            // 
            this.listViewUserCommandList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewUserCommandList.BackColor = System.Drawing.Color.White;
            this.listViewUserCommandList.Border.Class = "ListViewBorder";
            this.listViewUserCommandList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewUserCommandList.ColumnWidth = null;
            this.listViewUserCommandList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUserCommandList.ForeColor = System.Drawing.Color.Black;
            this.listViewUserCommandList.FullRowSelect = true;
            this.listViewUserCommandList.HideSelection = false;
            this.listViewUserCommandList.IsAcceptsReturn = false;
            this.listViewUserCommandList.Location = new System.Drawing.Point(8, 44);
            this.listViewUserCommandList.MultiSelect = false;
            this.listViewUserCommandList.Name = "listViewUserCommandList";
            this.listViewUserCommandList.Size = new System.Drawing.Size(769, 156);
            this.listViewUserCommandList.TabIndex = 122;
            this.listViewUserCommandList.UseCompatibleStateImageBehavior = false;
            this.listViewUserCommandList.View = System.Windows.Forms.View.Details;
            this.listViewUserCommandList.GridLines = true;
            // 
            // lblCommandCountText
            // 
            this.lblCommandCountText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCommandCountText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommandCountText.Location = new System.Drawing.Point(8, 206);
            this.lblCommandCountText.Name = "lblCommandCountText";
            this.lblCommandCountText.Size = new System.Drawing.Size(300, 19);
            this.lblCommandCountText.TabIndex = 146;
            this.lblCommandCountText.Text = "Number of Command: {0} / 255";
            // 
            // panelUserData
            // 
            this.panelUserData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUserData.Controls.Add(this.lblUserDataList);
            this.panelUserData.Controls.Add(this.lblLine2);
            this.panelUserData.Controls.Add(this.listViewDataList);
            this.panelUserData.Controls.Add(this.btnUserDataAdd);
            this.panelUserData.Controls.Add(this.btnUserDataEdit);
            this.panelUserData.Controls.Add(this.btnUserDataCopy);
            this.panelUserData.Controls.Add(this.btnUserDataUp);
            this.panelUserData.Controls.Add(this.btnUserDataDown);
            this.panelUserData.Controls.Add(this.btnUserDataDelete);
            this.panelUserData.Location = new System.Drawing.Point(8, 349);
            this.panelUserData.Name = "panelUserData";
            this.panelUserData.Size = new System.Drawing.Size(880, 197);
            this.panelUserData.TabIndex = 129;
            // 
            // btnUserDataAdd
            // 
            this.btnUserDataAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserDataAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataAdd.Location = new System.Drawing.Point(793, 23);
            this.btnUserDataAdd.Name = "btnUserDataAdd";
            this.btnUserDataAdd.Size = new System.Drawing.Size(80, 24);
        }

        #endregion
    }
}
