namespace GartaVan.MQTT.Dialog
{
	partial class UctrlX509certificates
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnClientPrivateKeyDelete = new DevComponents.DotNetBar.ButtonX();
			this.btnClientCertificateDelete = new DevComponents.DotNetBar.ButtonX();
			this.btnRootCertificateDelete = new DevComponents.DotNetBar.ButtonX();
			this.lblClientPrivateKeyImported = new DevComponents.DotNetBar.LabelX();
			this.lblClientCertificateImported = new DevComponents.DotNetBar.LabelX();
			this.lblRootCertificateImported = new DevComponents.DotNetBar.LabelX();
			this.lblClientPrivateKey = new DevComponents.DotNetBar.LabelX();
			this.btnClientPrivateKeyImport = new DevComponents.DotNetBar.ButtonX();
			this.lblClientCertificate = new DevComponents.DotNetBar.LabelX();
			this.btnClientCertificateImport = new DevComponents.DotNetBar.ButtonX();
			this.btnClientCertificateDetails = new DevComponents.DotNetBar.ButtonX();
			this.lblRootCertificate = new DevComponents.DotNetBar.LabelX();
			this.btnRootCertificateImport = new DevComponents.DotNetBar.ButtonX();
			this.btnRootCertificateDetails = new DevComponents.DotNetBar.ButtonX();
			this.lblSec = new DevComponents.DotNetBar.LabelX();
			this.numKeepAlive = new DevComponents.Editors.IntegerInput();
			this.lblKeepAlive = new DevComponents.DotNetBar.LabelX();
			this.numPortNumber = new DevComponents.Editors.IntegerInput();
			this.lblPortNumber = new DevComponents.DotNetBar.LabelX();
			this.txtAccountName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblAccountName = new DevComponents.DotNetBar.LabelX();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.lblLine3 = new System.Windows.Forms.Label();
			this.lblLine4 = new System.Windows.Forms.Label();
			this.txtHostName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblDeviceID = new DevComponents.DotNetBar.LabelX();
			this.txtDeviceID = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblDevice = new DevComponents.DotNetBar.LabelX();
			this.lblHostname = new DevComponents.DotNetBar.LabelX();
			this.lblIoTHub = new DevComponents.DotNetBar.LabelX();
			this.lblAuthenticationIsRequiredToConnectToBroker = new DevComponents.DotNetBar.LabelX();
			this.lblSecureConnection = new DevComponents.DotNetBar.LabelX();
			this.btnGenerate = new DevComponents.DotNetBar.ButtonX();
			this.lblHostNameError = new DevComponents.DotNetBar.LabelX();
			this.toolTipHostNameError = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClientPrivateKeyDelete
			// 
			this.btnClientPrivateKeyDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClientPrivateKeyDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClientPrivateKeyDelete.Enabled = false;
			this.btnClientPrivateKeyDelete.Location = new System.Drawing.Point(562, 477);
			this.btnClientPrivateKeyDelete.Name = "btnClientPrivateKeyDelete";
			this.btnClientPrivateKeyDelete.Size = new System.Drawing.Size(75, 23);
			this.btnClientPrivateKeyDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClientPrivateKeyDelete.TabIndex = 33;
			this.btnClientPrivateKeyDelete.Tag = "TXT=DELETE_0;";
			this.btnClientPrivateKeyDelete.Text = "Delete";
			this.btnClientPrivateKeyDelete.Click += new System.EventHandler(this.btnClientPrivateKeyDelete_Click);
			// 
			// btnClientCertificateDelete
			// 
			this.btnClientCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClientCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClientCertificateDelete.Enabled = false;
			this.btnClientCertificateDelete.Location = new System.Drawing.Point(562, 442);
			this.btnClientCertificateDelete.Name = "btnClientCertificateDelete";
			this.btnClientCertificateDelete.Size = new System.Drawing.Size(75, 23);
			this.btnClientCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClientCertificateDelete.TabIndex = 29;
			this.btnClientCertificateDelete.Tag = "TXT=DELETE_0;";
			this.btnClientCertificateDelete.Text = "Delete";
			this.btnClientCertificateDelete.Click += new System.EventHandler(this.btnClientCertificateDelete_Click);
			// 
			// btnRootCertificateDelete
			// 
			this.btnRootCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRootCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRootCertificateDelete.Enabled = false;
			this.btnRootCertificateDelete.Location = new System.Drawing.Point(562, 407);
			this.btnRootCertificateDelete.Name = "btnRootCertificateDelete";
			this.btnRootCertificateDelete.Size = new System.Drawing.Size(75, 23);
			this.btnRootCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRootCertificateDelete.TabIndex = 24;
			this.btnRootCertificateDelete.Tag = "TXT=DELETE_0;";
			this.btnRootCertificateDelete.Text = "Delete";
			this.btnRootCertificateDelete.Click += new System.EventHandler(this.btnRootCertificateDelete_Click);
			// 
			// lblClientPrivateKeyImported
			// 
			this.lblClientPrivateKeyImported.AutoSize = true;
			// 
			// 
			// 
			this.lblClientPrivateKeyImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblClientPrivateKeyImported.Location = new System.Drawing.Point(240, 480);
			this.lblClientPrivateKeyImported.Name = "lblClientPrivateKeyImported";
			this.lblClientPrivateKeyImported.Size = new System.Drawing.Size(75, 17);
			this.lblClientPrivateKeyImported.TabIndex = 31;
			this.lblClientPrivateKeyImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
			this.lblClientPrivateKeyImported.Text = "Not imported.";
			// 
			// lblClientCertificateImported
			// 
			this.lblClientCertificateImported.AutoSize = true;
			// 
			// 
			// 
			this.lblClientCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblClientCertificateImported.Location = new System.Drawing.Point(240, 445);
			this.lblClientCertificateImported.Name = "lblClientCertificateImported";
			this.lblClientCertificateImported.Size = new System.Drawing.Size(75, 17);
			this.lblClientCertificateImported.TabIndex = 26;
			this.lblClientCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
			this.lblClientCertificateImported.Text = "Not imported.";
			// 
			// lblRootCertificateImported
			// 
			this.lblRootCertificateImported.AutoSize = true;
			// 
			// 
			// 
			this.lblRootCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblRootCertificateImported.Location = new System.Drawing.Point(240, 410);
			this.lblRootCertificateImported.Name = "lblRootCertificateImported";
			this.lblRootCertificateImported.Size = new System.Drawing.Size(75, 17);
			this.lblRootCertificateImported.TabIndex = 21;
			this.lblRootCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
			this.lblRootCertificateImported.Text = "Not imported.";
			// 
			// lblClientPrivateKey
			// 
			this.lblClientPrivateKey.AutoSize = true;
			// 
			// 
			// 
			this.lblClientPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblClientPrivateKey.Location = new System.Drawing.Point(90, 480);
			this.lblClientPrivateKey.Name = "lblClientPrivateKey";
			this.lblClientPrivateKey.Size = new System.Drawing.Size(98, 17);
			this.lblClientPrivateKey.TabIndex = 30;
			this.lblClientPrivateKey.Tag = "TXT=MQTT_CLIENT_PRIVATE_KEY_0;";
			this.lblClientPrivateKey.Text = "Client Private Key:";
			// 
			// btnClientPrivateKeyImport
			// 
			this.btnClientPrivateKeyImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClientPrivateKeyImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClientPrivateKeyImport.Location = new System.Drawing.Point(400, 477);
			this.btnClientPrivateKeyImport.Name = "btnClientPrivateKeyImport";
			this.btnClientPrivateKeyImport.Size = new System.Drawing.Size(75, 23);
			this.btnClientPrivateKeyImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClientPrivateKeyImport.TabIndex = 32;
			this.btnClientPrivateKeyImport.Tag = "TXT=MQTT_IMPORT_0;";
			this.btnClientPrivateKeyImport.Text = "Import";
			this.btnClientPrivateKeyImport.Click += new System.EventHandler(this.btnClientPrivateKeyImport_Click);
			// 
			// lblClientCertificate
			// 
			this.lblClientCertificate.AutoSize = true;
			// 
			// 
			// 
			this.lblClientCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblClientCertificate.Location = new System.Drawing.Point(90, 445);
			this.lblClientCertificate.Name = "lblClientCertificate";
			this.lblClientCertificate.Size = new System.Drawing.Size(92, 17);
			this.lblClientCertificate.TabIndex = 25;
			this.lblClientCertificate.Tag = "TXT=MQTT_CLIENT_CERTIFICATE_0;";
			this.lblClientCertificate.Text = "Client Certificate:";
			// 
			// btnClientCertificateImport
			// 
			this.btnClientCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClientCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClientCertificateImport.Location = new System.Drawing.Point(400, 442);
			this.btnClientCertificateImport.Name = "btnClientCertificateImport";
			this.btnClientCertificateImport.Size = new System.Drawing.Size(75, 23);
			this.btnClientCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClientCertificateImport.TabIndex = 27;
			this.btnClientCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
			this.btnClientCertificateImport.Text = "Import";
			this.btnClientCertificateImport.Click += new System.EventHandler(this.btnClientCertificateImport_Click);
			// 
			// btnClientCertificateDetails
			// 
			this.btnClientCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClientCertificateDetails.AutoSize = true;
			this.btnClientCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClientCertificateDetails.Enabled = false;
			this.btnClientCertificateDetails.Location = new System.Drawing.Point(481, 442);
			this.btnClientCertificateDetails.Name = "btnClientCertificateDetails";
			this.btnClientCertificateDetails.Size = new System.Drawing.Size(75, 23);
			this.btnClientCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClientCertificateDetails.TabIndex = 28;
			this.btnClientCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
			this.btnClientCertificateDetails.Text = "Details";
			this.btnClientCertificateDetails.Click += new System.EventHandler(this.btnClientCertificateDetails_Click);
			// 
			// lblRootCertificate
			// 
			this.lblRootCertificate.AutoSize = true;
			// 
			// 
			// 
			this.lblRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblRootCertificate.Location = new System.Drawing.Point(90, 410);
			this.lblRootCertificate.Name = "lblRootCertificate";
			this.lblRootCertificate.Size = new System.Drawing.Size(87, 17);
			this.lblRootCertificate.TabIndex = 20;
			this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
			this.lblRootCertificate.Text = "Root Certificate:";
			// 
			// btnRootCertificateImport
			// 
			this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRootCertificateImport.Location = new System.Drawing.Point(400, 407);
			this.btnRootCertificateImport.Name = "btnRootCertificateImport";
			this.btnRootCertificateImport.Size = new System.Drawing.Size(75, 23);
			this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRootCertificateImport.TabIndex = 22;
			this.btnRootCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
			this.btnRootCertificateImport.Text = "Import";
			this.btnRootCertificateImport.Click += new System.EventHandler(this.btnRootCertificateImport_Click);
			// 
			// btnRootCertificateDetails
			// 
			this.btnRootCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRootCertificateDetails.AutoSize = true;
			this.btnRootCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRootCertificateDetails.Enabled = false;
			this.btnRootCertificateDetails.Location = new System.Drawing.Point(481, 407);
			this.btnRootCertificateDetails.Name = "btnRootCertificateDetails";
			this.btnRootCertificateDetails.Size = new System.Drawing.Size(75, 23);
			this.btnRootCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRootCertificateDetails.TabIndex = 23;
			this.btnRootCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
			this.btnRootCertificateDetails.Text = "Details";
			this.btnRootCertificateDetails.Click += new System.EventHandler(this.btnRootCertificateDetails_Click);
			// 
			// lblSec
			// 
			this.lblSec.AutoSize = true;
			// 
			// 
			// 
			this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSec.Location = new System.Drawing.Point(325, 140);
			this.lblSec.Name = "lblSec";
			this.lblSec.Size = new System.Drawing.Size(22, 17);
			this.lblSec.TabIndex = 8;
			this.lblSec.Tag = "TXT=MQTT_SEC_0;";
			this.lblSec.Text = "sec";
			// 
			// numKeepAlive
			// 
			// 
			// 
			// 
			this.numKeepAlive.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.numKeepAlive.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.numKeepAlive.Location = new System.Drawing.Point(240, 138);
			this.numKeepAlive.MaxValue = 65535;
			this.numKeepAlive.MinValue = 5;
			this.numKeepAlive.Name = "numKeepAlive";
			this.numKeepAlive.ShowUpDown = true;
			this.numKeepAlive.Size = new System.Drawing.Size(80, 21);
			this.numKeepAlive.TabIndex = 7;
			this.numKeepAlive.Value = 60;
			// 
			// lblKeepAlive
			// 
			this.lblKeepAlive.AutoSize = true;
			// 
			// 
			// 
			this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblKeepAlive.Location = new System.Drawing.Point(21, 140);
			this.lblKeepAlive.Name = "lblKeepAlive";
			this.lblKeepAlive.Size = new System.Drawing.Size(62, 17);
			this.lblKeepAlive.TabIndex = 6;
			this.lblKeepAlive.Tag = "TXT=MQTT_KEEP_ALIVE_0;";
			this.lblKeepAlive.Text = "Keep Alive:";
			// 
			// numPortNumber
			// 
			// 
			// 
			// 
			this.numPortNumber.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.numPortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.numPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numPortNumber.Location = new System.Drawing.Point(240, 83);
			this.numPortNumber.MaxValue = 65535;
			this.numPortNumber.MinValue = 0;
			this.numPortNumber.Name = "numPortNumber";
			this.numPortNumber.ShowUpDown = true;
			this.numPortNumber.Size = new System.Drawing.Size(80, 21);
			this.numPortNumber.TabIndex = 4;
			this.numPortNumber.Value = 8883;
			// 
			// lblPortNumber
			// 
			this.lblPortNumber.AutoSize = true;
			// 
			// 
			// 
			this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPortNumber.Location = new System.Drawing.Point(20, 85);
			this.lblPortNumber.Name = "lblPortNumber";
			this.lblPortNumber.Size = new System.Drawing.Size(74, 17);
			this.lblPortNumber.TabIndex = 3;
			this.lblPortNumber.Tag = "TXT=MQTT_PORT_NUMBER_0;";
			this.lblPortNumber.Text = "Port Number:";
			// 
			// txtAccountName
			// 
			// 
			// 
			// 
			this.txtAccountName.Border.Class = "TextBoxBorder";
			this.txtAccountName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAccountName.Location = new System.Drawing.Point(240, 320);
			this.txtAccountName.MaxLength = 128;
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.Size = new System.Drawing.Size(287, 21);
			this.txtAccountName.TabIndex = 16;
			this.txtAccountName.TextChanged += new System.EventHandler(this.txtAccountName_TextChanged);
			// 
			// lblAccountName
			// 
			this.lblAccountName.AutoSize = true;
			// 
			// 
			// 
			this.lblAccountName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAccountName.Location = new System.Drawing.Point(90, 320);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(83, 17);
			this.lblAccountName.TabIndex = 15;
			this.lblAccountName.Tag = "TXT=MQTT_ACCOUNT_NAME_0;";
			this.lblAccountName.Text = "Account Name:";
			// 
			// lblLine1
			// 
			this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine1.Location = new System.Drawing.Point(20, 270);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(800, 2);
			this.lblLine1.TabIndex = 13;
			// 
			// lblLine2
			// 
			this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine2.Location = new System.Drawing.Point(20, 125);
			this.lblLine2.Name = "lblLine2";
			this.lblLine2.Size = new System.Drawing.Size(800, 2);
			this.lblLine2.TabIndex = 5;
			// 
			// lblLine3
			// 
			this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine3.Location = new System.Drawing.Point(20, 180);
			this.lblLine3.Name = "lblLine3";
			this.lblLine3.Size = new System.Drawing.Size(800, 2);
			this.lblLine3.TabIndex = 9;
			// 
			// lblLine4
			// 
			this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine4.Location = new System.Drawing.Point(20, 360);
			this.lblLine4.Name = "lblLine4";
			this.lblLine4.Size = new System.Drawing.Size(800, 2);
			this.lblLine4.TabIndex = 18;
			// 
			// txtHostName
			// 
			// 
			// 
			// 
			this.txtHostName.Border.Class = "TextBoxBorder";
			this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtHostName.Location = new System.Drawing.Point(240, 50);
			this.txtHostName.MaxLength = 128;
			this.txtHostName.Name = "txtHostName";
			this.txtHostName.Size = new System.Drawing.Size(287, 21);
			this.txtHostName.TabIndex = 2;
			this.txtHostName.TextChanged += new System.EventHandler(this.txtHostName_TextChanged);
			// 
			// lblDeviceID
			// 
			this.lblDeviceID.AutoSize = true;
			// 
			// 
			// 
			this.lblDeviceID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDeviceID.Location = new System.Drawing.Point(90, 230);
			this.lblDeviceID.Name = "lblDeviceID";
			this.lblDeviceID.Size = new System.Drawing.Size(59, 17);
			this.lblDeviceID.TabIndex = 11;
			this.lblDeviceID.Tag = "TXT=MQTT_DEVICE_ID_0;";
			this.lblDeviceID.Text = "Device ID:";
			// 
			// txtDeviceID
			// 
			// 
			// 
			// 
			this.txtDeviceID.Border.Class = "TextBoxBorder";
			this.txtDeviceID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDeviceID.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviceID.Location = new System.Drawing.Point(240, 230);
			this.txtDeviceID.MaxLength = 128;
			this.txtDeviceID.Name = "txtDeviceID";
			this.txtDeviceID.Size = new System.Drawing.Size(287, 21);
			this.txtDeviceID.TabIndex = 12;
			this.txtDeviceID.TextChanged += new System.EventHandler(this.txtDeviceID_TextChanged);
			// 
			// lblDevice
			// 
			this.lblDevice.AutoSize = true;
			// 
			// 
			// 
			this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDevice.Location = new System.Drawing.Point(20, 195);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(39, 17);
			this.lblDevice.TabIndex = 10;
			this.lblDevice.Tag = "TXT=MQTT_DEVICE_0;";
			this.lblDevice.Text = "Device";
			// 
			// lblHostname
			// 
			this.lblHostname.AutoSize = true;
			// 
			// 
			// 
			this.lblHostname.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblHostname.Location = new System.Drawing.Point(90, 50);
			this.lblHostname.Name = "lblHostname";
			this.lblHostname.Size = new System.Drawing.Size(65, 17);
			this.lblHostname.TabIndex = 1;
			this.lblHostname.Tag = "TXT=MQTT_HOST_NAME_0;";
			this.lblHostname.Text = "Host Name:";
			// 
			// lblIoTHub
			// 
			this.lblIoTHub.AutoSize = true;
			// 
			// 
			// 
			this.lblIoTHub.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblIoTHub.Location = new System.Drawing.Point(20, 15);
			this.lblIoTHub.Name = "lblIoTHub";
			this.lblIoTHub.Size = new System.Drawing.Size(47, 17);
			this.lblIoTHub.TabIndex = 0;
			this.lblIoTHub.Tag = "TXT=MQTT_IOT_HUB_0;";
			this.lblIoTHub.Text = "IoT Hub";
			// 
			// lblAuthenticationIsRequiredToConnectToBroker
			// 
			this.lblAuthenticationIsRequiredToConnectToBroker.AutoSize = true;
			// 
			// 
			// 
			this.lblAuthenticationIsRequiredToConnectToBroker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAuthenticationIsRequiredToConnectToBroker.Location = new System.Drawing.Point(20, 285);
			this.lblAuthenticationIsRequiredToConnectToBroker.Name = "lblAuthenticationIsRequiredToConnectToBroker";
			this.lblAuthenticationIsRequiredToConnectToBroker.Size = new System.Drawing.Size(240, 17);
			this.lblAuthenticationIsRequiredToConnectToBroker.TabIndex = 14;
			this.lblAuthenticationIsRequiredToConnectToBroker.Tag = "TXT=MQTT_AUTHENTICATION_0;";
			this.lblAuthenticationIsRequiredToConnectToBroker.Text = "Authentication is required to connect to Broker";
			// 
			// lblSecureConnection
			// 
			this.lblSecureConnection.AutoSize = true;
			// 
			// 
			// 
			this.lblSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSecureConnection.Location = new System.Drawing.Point(20, 375);
			this.lblSecureConnection.Name = "lblSecureConnection";
			this.lblSecureConnection.Size = new System.Drawing.Size(151, 17);
			this.lblSecureConnection.TabIndex = 19;
			this.lblSecureConnection.Tag = "TXT=MQTT_SECURE_CONNECTION_0;";
			this.lblSecureConnection.Text = "Secure connection (SSL/TLS)";
			// 
			// btnGenerate
			// 
			this.btnGenerate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnGenerate.AutoSize = true;
			this.btnGenerate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnGenerate.Location = new System.Drawing.Point(533, 320);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(115, 23);
			this.btnGenerate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnGenerate.TabIndex = 17;
			this.btnGenerate.Tag = "TXT=MQTT_GENERATE_0;";
			this.btnGenerate.Text = "Generate";
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// lblHostNameError
			// 
			// 
			// 
			// 
			this.lblHostNameError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblHostNameError.Image = global::GartaVan.Properties.Resources.ValidationError16;
			this.lblHostNameError.Location = new System.Drawing.Point(533, 51);
			this.lblHostNameError.Name = "lblHostNameError";
			this.lblHostNameError.Size = new System.Drawing.Size(20, 20);
			this.lblHostNameError.TabIndex = 34;
			this.lblHostNameError.Visible = false;
			// 
			// toolTipHostNameError
			// 
			this.toolTipHostNameError.AutoPopDelay = 30000;
			this.toolTipHostNameError.InitialDelay = 500;
			this.toolTipHostNameError.IsBalloon = true;
			this.toolTipHostNameError.ReshowDelay = 100;
			// 
			// UctrlX509certificates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblHostNameError);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.lblSecureConnection);
			this.Controls.Add(this.btnClientPrivateKeyDelete);
			this.Controls.Add(this.lblAuthenticationIsRequiredToConnectToBroker);
			this.Controls.Add(this.btnClientCertificateDelete);
			this.Controls.Add(this.lblIoTHub);
			this.Controls.Add(this.btnRootCertificateDelete);
			this.Controls.Add(this.lblHostname);
			this.Controls.Add(this.lblClientPrivateKeyImported);
			this.Controls.Add(this.lblDeviceID);
			this.Controls.Add(this.lblClientCertificateImported);
			this.Controls.Add(this.txtDeviceID);
			this.Controls.Add(this.lblRootCertificateImported);
			this.Controls.Add(this.lblDevice);
			this.Controls.Add(this.lblClientPrivateKey);
			this.Controls.Add(this.txtHostName);
			this.Controls.Add(this.btnClientPrivateKeyImport);
			this.Controls.Add(this.lblAccountName);
			this.Controls.Add(this.lblClientCertificate);
			this.Controls.Add(this.txtAccountName);
			this.Controls.Add(this.btnClientCertificateImport);
			this.Controls.Add(this.lblLine4);
			this.Controls.Add(this.btnClientCertificateDetails);
			this.Controls.Add(this.lblLine3);
			this.Controls.Add(this.lblRootCertificate);
			this.Controls.Add(this.btnRootCertificateImport);
			this.Controls.Add(this.lblLine2);
			this.Controls.Add(this.btnRootCertificateDetails);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.lblSec);
			this.Controls.Add(this.numKeepAlive);
			this.Controls.Add(this.lblKeepAlive);
			this.Controls.Add(this.numPortNumber);
			this.Controls.Add(this.lblPortNumber);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "UctrlX509certificates";
			this.Size = new System.Drawing.Size(845, 521);
			this.EnabledChanged += new System.EventHandler(this.UctrlX509certificates_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private DevComponents.DotNetBar.LabelX lblClientPrivateKey;
		private DevComponents.DotNetBar.ButtonX btnClientPrivateKeyImport;
		private DevComponents.DotNetBar.LabelX lblClientCertificate;
		private DevComponents.DotNetBar.ButtonX btnClientCertificateImport;
		private DevComponents.DotNetBar.ButtonX btnClientCertificateDetails;
		private DevComponents.DotNetBar.LabelX lblRootCertificate;
		private DevComponents.DotNetBar.ButtonX btnRootCertificateImport;
		private DevComponents.DotNetBar.ButtonX btnRootCertificateDetails;
		private DevComponents.DotNetBar.LabelX lblSec;
		private DevComponents.Editors.IntegerInput numKeepAlive;
		private DevComponents.DotNetBar.LabelX lblKeepAlive;
		private DevComponents.Editors.IntegerInput numPortNumber;
		private DevComponents.DotNetBar.LabelX lblPortNumber;
		private DevComponents.DotNetBar.Controls.TextBoxX txtAccountName;
		private DevComponents.DotNetBar.LabelX lblAccountName;
		private DevComponents.DotNetBar.LabelX lblClientPrivateKeyImported;
		private DevComponents.DotNetBar.LabelX lblClientCertificateImported;
		private DevComponents.DotNetBar.LabelX lblRootCertificateImported;
		public System.Windows.Forms.Label lblLine1;
		public System.Windows.Forms.Label lblLine2;
		public System.Windows.Forms.Label lblLine3;
		public System.Windows.Forms.Label lblLine4;
		private DevComponents.DotNetBar.ButtonX btnClientPrivateKeyDelete;
		private DevComponents.DotNetBar.ButtonX btnClientCertificateDelete;
		private DevComponents.DotNetBar.ButtonX btnRootCertificateDelete;
		private DevComponents.DotNetBar.Controls.TextBoxX txtHostName;
		private DevComponents.DotNetBar.LabelX lblDeviceID;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDeviceID;
		private DevComponents.DotNetBar.LabelX lblDevice;
		private DevComponents.DotNetBar.LabelX lblHostname;
		private DevComponents.DotNetBar.LabelX lblIoTHub;
		private DevComponents.DotNetBar.LabelX lblAuthenticationIsRequiredToConnectToBroker;
		private DevComponents.DotNetBar.LabelX lblSecureConnection;
		private DevComponents.DotNetBar.ButtonX btnGenerate;
		private DevComponents.DotNetBar.LabelX lblHostNameError;
		private System.Windows.Forms.ToolTip toolTipHostNameError;
	}
}
