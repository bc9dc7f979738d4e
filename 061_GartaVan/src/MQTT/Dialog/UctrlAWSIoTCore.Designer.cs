using System.Windows.Forms;

namespace GartaVan.MQTT.Dialog
{
    partial class UctrlAWSIoTCore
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpUseSecureConnection = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.lblAWSIoTCore = new DevComponents.DotNetBar.LabelX();
            this.lblSec = new DevComponents.DotNetBar.LabelX();
            this.numKeepAlive = new DevComponents.Editors.IntegerInput();
            this.lblKeepAlive = new DevComponents.DotNetBar.LabelX();
            this.btnGenerateRandomID = new DevComponents.DotNetBar.ButtonX();
            this.txtFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblClientID = new DevComponents.DotNetBar.LabelX();
            this.numPortNumber = new DevComponents.Editors.IntegerInput();
            this.lblPortNumber = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.grpClientID = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDataRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.btnDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.txtDataRegister = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.rdoDataRegister = new System.Windows.Forms.RadioButton();
            this.rdoFixedValue = new System.Windows.Forms.RadioButton();
            this.rdoOBMELIOAddress = new System.Windows.Forms.RadioButton();
            this.txtEndpoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEndpoint = new DevComponents.DotNetBar.LabelX();
            this.lblSecureConnection = new DevComponents.DotNetBar.LabelX();
            this.lblEndpointError = new DevComponents.DotNetBar.LabelX();
            this.toolTipEndpointError = new System.Windows.Forms.ToolTip(this.components);

            this.grpUseSecureConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
            this.grpClientID.SuspendLayout();
            this.SuspendLayout();
            // grpUseSecureConnection
            this.grpUseSecureConnection.BackColor = System.Drawing.Color.Transparent;
            this.grpUseSecureConnection.CanvasColor = System.Drawing.Color.Transparent;
            this.grpUseSecureConnection.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpUseSecureConnection.Controls.Add(this.btnClientPrivateKeyDelete);
            this.grpUseSecureConnection.Controls.Add(this.btnClientCertificateDelete);
            this.grpUseSecureConnection.Controls.Add(this.btnRootCertificateDelete);
            this.grpUseSecureConnection.Controls.Add(this.lblClientPrivateKeyImported);
            this.grpUseSecureConnection.Controls.Add(this.lblClientCertificateImported);
            this.grpUseSecureConnection.Controls.Add(this.lblRootCertificateImported);
            this.grpUseSecureConnection.Controls.Add(this.lblClientPrivateKey);
            this.grpUseSecureConnection.Controls.Add(this.btnClientPrivateKeyImport);
            this.grpUseSecureConnection.Controls.Add(this.lblClientCertificate);
            this.grpUseSecureConnection.Controls.Add(this.btnClientCertificateImport);
            this.grpUseSecureConnection.Controls.Add(this.btnClientCertificateDetails);
            this.grpUseSecureConnection.Controls.Add(this.lblRootCertificate);
            this.grpUseSecureConnection.Controls.Add(this.btnRootCertificateImport);
            this.grpUseSecureConnection.Controls.Add(this.btnRootCertificateDetails);
            this.grpUseSecureConnection.Location = new System.Drawing.Point(75, 385);
            this.grpUseSecureConnection.Name = "grpUseSecureConnection";
            this.grpUseSecureConnection.Size = new System.Drawing.Size(629, 112);
            this.grpUseSecureConnection.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUseSecureConnection.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUseSecureConnection.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUseSecureConnection.TabIndex = 14;
            // btnClientPrivateKeyDelete
            this.btnClientPrivateKeyDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientPrivateKeyDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClientPrivateKeyDelete.Enabled = false;
            this.btnClientPrivateKeyDelete.Location = new System.Drawing.Point(487, 77);
            this.btnClientPrivateKeyDelete.Name = "btnClientPrivateKeyDelete";
            this.btnClientPrivateKeyDelete.Size = new System.Drawing.Size(75, 23);
            this.btnClientPrivateKeyDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientPrivateKeyDelete.TabIndex = 13;
            this.btnClientPrivateKeyDelete.Tag = "TXT=DELETE_0;";
            this.btnClientPrivateKeyDelete.Text = "Delete";
            this.btnClientPrivateKeyDelete.Click += new System.EventHandler(this.btnClientPrivateKeyDelete_Click);
            // btnClientCertificateDelete
            this.btnClientCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClientCertificateDelete.Enabled = false;
            this.btnClientCertificateDelete.Location = new System.Drawing.Point(487, 42);
            this.btnClientCertificateDelete.Name = "btnClientCertificateDelete";
            this.btnClientCertificateDelete.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateDelete.TabIndex = 9;
            this.btnClientCertificateDelete.Tag = "TXT=DELETE_0;";
            this.btnClientCertificateDelete.Text = "Delete";
            this.btnClientCertificateDelete.Click += new System.EventHandler(this.btnClientCertificateDelete_Click);
            // btnRootCertificateDelete
            this.btnRootCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRootCertificateDelete.Enabled = false;
            this.btnRootCertificateDelete.Location = new System.Drawing.Point(487, 7);
            this.btnRootCertificateDelete.Name = "btnRootCertificateDelete";
            this.btnRootCertificateDelete.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDelete.TabIndex = 4;
            this.btnRootCertificateDelete.Tag = "TXT=DELETE_0;";
            this.btnRootCertificateDelete.Text = "Delete";
            this.btnRootCertificateDelete.Click += new System.EventHandler(this.btnRootCertificateDelete_Click);
            // lblClientPrivateKeyImported
            this.lblClientPrivateKeyImported.AutoSize = true;
            this.lblClientPrivateKeyImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientPrivateKeyImported.Location = new System.Drawing.Point(165, 80);
            this.lblClientPrivateKeyImported.Name = "lblClientPrivateKeyImported";
            this.lblClientPrivateKeyImported.Size = new System.Drawing.Size(75, 17);
            this.lblClientPrivateKeyImported.TabIndex = 11;
            this.lblClientPrivateKeyImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblClientPrivateKeyImported.Text = "Not imported.";
            // lblClientCertificateImported
            this.lblClientCertificateImported.AutoSize = true;
            this.lblClientCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientCertificateImported.Location = new System.Drawing.Point(165, 45);
            this.lblClientCertificateImported.Name = "lblClientCertificateImported";
            this.lblClientCertificateImported.Size = new System.Drawing.Size(75, 17);
            this.lblClientCertificateImported.TabIndex = 6;
            this.lblClientCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblClientCertificateImported.Text = "Not imported.";
            // lblRootCertificateImported
            this.lblRootCertificateImported.AutoSize = true;
            this.lblRootCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRootCertificateImported.Location = new System.Drawing.Point(165, 10);
            this.lblRootCertificateImported.Name = "lblRootCertificateImported";
            this.lblRootCertificateImported.Size = new System.Drawing.Size(75, 17);
            this.lblRootCertificateImported.TabIndex = 1;
            this.lblRootCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblRootCertificateImported.Text = "Not imported.";
            // lblClientPrivateKey
            this.lblClientPrivateKey.AutoSize = true;
            this.lblClientPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientPrivateKey.Location = new System.Drawing.Point(15, 80);
            this.lblClientPrivateKey.Name = "lblClientPrivateKey";
            this.lblClientPrivateKey.Size = new System.Drawing.Size(98, 17);
            this.lblClientPrivateKey.TabIndex = 10;
            this.lblClientPrivateKey.Tag = "TXT=MQTT_CLIENT_PRIVATE_KEY_0;";
            this.lblClientPrivateKey.Text = "Client Private Key:";
            // btnClientPrivateKeyImport
            this.btnClientPrivateKeyImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientPrivateKeyImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClientPrivateKeyImport.Location = new System.Drawing.Point(325, 77);
            this.btnClientPrivateKeyImport.Name = "btnClientPrivateKeyImport";
            this.btnClientPrivateKeyImport.Size = new System.Drawing.Size(75, 23);
            this.btnClientPrivateKeyImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientPrivateKeyImport.TabIndex = 12;
            this.btnClientPrivateKeyImport.Tag = "TXT=MQTT_IMPORT_0;";
            this.btnClientPrivateKeyImport.Text = "Import";
            this.btnClientPrivateKeyImport.Click += new System.EventHandler(this.btnClientPrivateKeyImport_Click);
            // lblClientCertificate
            this.lblClientCertificate.AutoSize = true;
            this.lblClientCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientCertificate.Location = new System.Drawing.Point(15, 45);
            this.lblClientCertificate.Name = "lblClientCertificate";
            this.lblClientCertificate.Size = new System.Drawing.Size(92, 17);
            this.lblClientCertificate.TabIndex = 5;
            this.lblClientCertificate.Tag = "TXT=MQTT_CLIENT_CERTIFICATE_0;";
            this.lblClientCertificate.Text = "Client Certificate:";
            // btnClientCertificateImport
            this.btnClientCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClientCertificateImport.Location = new System.Drawing.Point(325, 42);
            this.btnClientCertificateImport.Name = "btnClientCertificateImport";
            this.btnClientCertificateImport.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateImport.TabIndex = 7;
            this.btnClientCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
            this.btnClientCertificateImport.Text = "Import";
            this.btnClientCertificateImport.Click += new System.EventHandler(this.btnClientCertificateImport_Click);
            // btnClientCertificateDetails
            this.btnClientCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateDetails.AutoSize = true;
            this.btnClientCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClientCertificateDetails.Enabled = false;
            this.btnClientCertificateDetails.Location = new System.Drawing.Point(406, 42);
            this.btnClientCertificateDetails.Name = "btnClientCertificateDetails";
            this.btnClientCertificateDetails.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateDetails.TabIndex = 8;
            this.btnClientCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
            this.btnClientCertificateDetails.Text = "Details";
            this.btnClientCertificateDetails.Click += new System.EventHandler(this.btnClientCertificateDetails_Click);
            // lblRootCertificate
            this.lblRootCertificate.AutoSize = true;
            this.lblRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRootCertificate.Location = new System.Drawing.Point(15, 10);
            this.lblRootCertificate.Name = "lblRootCertificate";
            this.lblRootCertificate.Size = new System.Drawing.Size(87, 17);
            this.lblRootCertificate.TabIndex = 0;
            this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
            this.lblRootCertificate.Text = "Root Certificate:";
            // btnRootCertificateImport
            this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRootCertificateImport.Location = new System.Drawing.Point(325, 7);
            this.btnRootCertificateImport.Name = "btnRootCertificateImport";
            this.btnRootCertificateImport.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateImport.TabIndex = 2;
            this.btnRootCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
            this.btnRootCertificateImport.Text = "Import";
            this.btnRootCertificateImport.Click += new System.EventHandler(this.btnRootCertificateImport_Click);
            // btnRootCertificateDetails
            this.btnRootCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateDetails.AutoSize = true;
            this.btnRootCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRootCertificateDetails.Enabled = false;
            this.btnRootCertificateDetails.Location = new System.Drawing.Point(406, 7);
            this.btnRootCertificateDetails.Name = "btnRootCertificateDetails";
            this.btnRootCertificateDetails.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDetails.TabIndex = 3;
            this.btnRootCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
            this.btnRootCertificateDetails.Text = "Details";
            this.btnRootCertificateDetails.Click += new System.EventHandler(this.btnRootCertificateDetails_Click);
            // lblAWSIoTCore
            this.lblAWSIoTCore.AutoSize = true;
            this.lblAWSIoTCore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAWSIoTCore.Location = new System.Drawing.Point(20, 15);
            this.lblAWSIoTCore.Name = "lblAWSIoTCore";
            this.lblAWSIoTCore.Size = new System.Drawing.Size(77, 17);
            this.lblAWSIoTCore.TabIndex = 0;
            this.lblAWSIoTCore.Tag = "TXT=MQTT_AWS_IOT_CORE_1;";
            this.lblAWSIoTCore.Text = "AWS IoT Core";
            // lblSec
            this.lblSec.AutoSize = true;
            this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSec.Location = new System.Drawing.Point(330, 145);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(22, 17);
            this.lblSec.TabIndex = 8;
            this.lblSec.Tag = "TXT=MQTT_SEC_0;";
            this.lblSec.Text = "sec";
            // numKeepAlive
            this.numKeepAlive.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numKeepAlive.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numKeepAlive.Location = new System.Drawing.Point(240, 143);
            this.numKeepAlive.MaxValue = 65535;
            this.numKeepAlive.MinValue = 5;
            this.numKeepAlive.Name = "numKeepAlive";
            this.numKeepAlive.ShowUpDown = true;
            this.numKeepAlive.Size = new System.Drawing.Size(80, 21);
            this.numKeepAlive.TabIndex = 7;
            this.numKeepAlive.Value = 60;
            // lblKeepAlive
            this.lblKeepAlive.AutoSize = true;
            this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblKeepAlive.Location = new System.Drawing.Point(20, 145);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(62, 17);
            this.lblKeepAlive.TabIndex = 6;
            this.lblKeepAlive.Tag = "TXT=MQTT_KEEP_ALIVE_0;";
            this.lblKeepAlive.Text = "Keep Alive:";
            // btnGenerateRandomID
            this.btnGenerateRandomID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGenerateRandomID.AutoSize = true;
            this.btnGenerateRandomID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGenerateRandomID.Location = new System.Drawing.Point(468, 43);
            this.btnGenerateRandomID.Name = "btnGenerateRandomID";
            this.btnGenerateRandomID.Size = new System.Drawing.Size(115, 23);
            this.btnGenerateRandomID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGenerateRandomID.TabIndex = 11;
            this.btnGenerateRandomID.Tag = "TXT=MQTT_GENERATE_RANDOM_ID_0;";
            this.btnGenerateRandomID.Text = "Generate random ID";
            this.btnGenerateRandomID.Click += new System.EventHandler(this.btnGenerateRandomID_Click);
            // txtFixedValue
            this.txtFixedValue.Border.Class = "TextBoxBorder";
            this.txtFixedValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFixedValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFixedValue.Location = new System.Drawing.Point(165, 45);
            this.txtFixedValue.MaxLength = 128;
            this.txtFixedValue.Name = "txtFixedValue";
            this.txtFixedValue.Size = new System.Drawing.Size(287, 21);
            this.txtFixedValue.TabIndex = 10;
            this.txtFixedValue.TextChanged += new System.EventHandler(this.txtFixedValue_TextChanged);
            // lblClientID
            this.lblClientID.AutoSize = true;
            this.lblClientID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientID.Location = new System.Drawing.Point(20, 195);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(54, 17);
            this.lblClientID.TabIndex = 10;
            this.lblClientID.Tag = "TXT=MQTT_CLIENT_ID_0;";
            this.lblClientID.Text = "Client ID:";
            // numPortNumber
            this.numPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numPortNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numPortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numPortNumber.Location = new System.Drawing.Point(240, 93);
            this.numPortNumber.MaxValue = 65535;
            this.numPortNumber.MinValue = 0;
            this.numPortNumber.Name = "numPortNumber";
            this.numPortNumber.ShowUpDown = true;
            this.numPortNumber.Size = new System.Drawing.Size(80, 21);
            this.numPortNumber.TabIndex = 4;
            this.numPortNumber.Value = 8883;
            // lblPortNumber
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNumber.Location = new System.Drawing.Point(20, 95);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(74, 17);
            this.lblPortNumber.TabIndex = 3;
            this.lblPortNumber.Tag = "TXT=MQTT_PORT_NUMBER_0;";
            this.lblPortNumber.Text = "Port Number:";
            // lblLine1
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(20, 130);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(825, 2);
            this.lblLine1.TabIndex = 5;
            // lblLine2
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(20, 180);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(825, 2);
            this.lblLine2.TabIndex = 9;
            // lblLine3
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine3.Location = new System.Drawing.Point(20, 345);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(825, 2);
            this.lblLine3.TabIndex = 12;
            // grpClientID
            this.grpClientID.BackColor = System.Drawing.Color.Transparent;
            this.grpClientID.CanvasColor = System.Drawing.Color.Transparent;
            this.grpClientID.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpClientID.Controls.Add(this.lblDataRegisterRange);
            this.grpClientID.Controls.Add(this.btnDataRegister);
            this.grpClientID.Controls.Add(this.txtDataRegister);
            this.grpClientID.Controls.Add(this.rdoDataRegister);
            this.grpClientID.Controls.Add(this.rdoFixedValue);
            this.grpClientID.Controls.Add(this.rdoOBMELIOAddress);
            this.grpClientID.Controls.Add(this.btnGenerateRandomID);
            this.grpClientID.Controls.Add(this.txtFixedValue);
            this.grpClientID.Location = new System.Drawing.Point(75, 220);
            this.grpClientID.Name = "grpClientID";
            this.grpClientID.Size = new System.Drawing.Size(629, 113);
            this.grpClientID.Style.BackColorGradientAngle = 90;
            this.grpClientID.Style.BorderBottomWidth = 1;
            this.grpClientID.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpClientID.Style.BorderLeftWidth = 1;
            this.grpClientID.Style.BorderRightWidth = 1;
            this.grpClientID.Style.BorderTopWidth = 1;
            this.grpClientID.Style.CornerDiameter = 4;
            this.grpClientID.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpClientID.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpClientID.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpClientID.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpClientID.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpClientID.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpClientID.TabIndex = 11;
            // lblDataRegisterRange
            this.lblDataRegisterRange.AutoSize = true;
            this.lblDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataRegisterRange.Location = new System.Drawing.Point(340, 80);
            this.lblDataRegisterRange.Name = "lblDataRegisterRange";
            this.lblDataRegisterRange.Size = new System.Drawing.Size(26, 17);
            this.lblDataRegisterRange.TabIndex = 14;
            this.lblDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblDataRegisterRange.Text = "( - )";
            // btnDataRegister
            this.btnDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataRegister.Location = new System.Drawing.Point(301, 81);
            this.btnDataRegister.Name = "btnDataRegister";
            this.btnDataRegister.Size = new System.Drawing.Size(23, 19);
            this.btnDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataRegister.TabIndex = 13;
            this.btnDataRegister.Text = "...";
            this.btnDataRegister.Click += new System.EventHandler(this.btnDataRegister_Click);
            // txtDataRegister
            this.txtDataRegister.Border.Class = "TextBoxBorder";
            this.txtDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDataRegister.IsExistAutoCompListData = false;
            this.txtDataRegister.IsItemSelectedEnter = false;
            this.txtDataRegister.Location = new System.Drawing.Point(165, 80);
            this.txtDataRegister.MaxLength = 20;
            this.txtDataRegister.Name = "txtDataRegister";
            this.txtDataRegister.Size = new System.Drawing.Size(136, 21);
            this.txtDataRegister.TabIndex = 12;
            this.txtDataRegister.TextChanged += new System.EventHandler(this.txtDataRegister_TextChanged);
            this.txtDataRegister.Leave += new System.EventHandler(this.txtDataRegister_Leave);
            // rdoDataRegister
            this.rdoDataRegister.AutoSize = true;
            this.rdoDataRegister.Location = new System.Drawing.Point(15, 80);
            this.rdoDataRegister.Name = "rdoDataRegister";
            this.rdoDataRegister.Size = new System.Drawing.Size(95, 17);
            this.rdoDataRegister.TabIndex = 3;
            this.rdoDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
            this.rdoDataRegister.Text = "Data Register:";
            this.rdoDataRegister.UseVisualStyleBackColor = true;
            this.rdoDataRegister.CheckedChanged += new System.EventHandler(this.rdoDataRegister_CheckedChanged);
            // rdoFixedValue
            this.rdoFixedValue.AutoSize = true;
            this.rdoFixedValue.Location = new System.Drawing.Point(15, 45);
            this.rdoFixedValue.Name = "rdoFixedValue";
            this.rdoFixedValue.Size = new System.Drawing.Size(84, 17);
            this.rdoFixedValue.TabIndex = 2;
            this.rdoFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
            this.rdoFixedValue.Text = "Fixed value:";
            this.rdoFixedValue.UseVisualStyleBackColor = true;
            this.rdoFixedValue.CheckedChanged += new System.EventHandler(this.rdoFixedValue_CheckedChanged);
            // rdoOBMELIOAddress
            this.rdoOBMELIOAddress.AutoSize = true;
            this.rdoOBMELIOAddress.Checked = true;
            this.rdoOBMELIOAddress.Location = new System.Drawing.Point(15, 10);
            this.rdoOBMELIOAddress.Name = "rdoOBMELIOAddress";
            this.rdoOBMELIOAddress.Size = new System.Drawing.Size(93, 17);
            this.rdoOBMELIOAddress.TabIndex = 1;
            this.rdoOBMELIOAddress.TabStop = true;
            this.rdoOBMELIOAddress.Tag = "TXT=MQTT_OBMELIO_ADDRESS_0;";
            this.rdoOBMELIOAddress.Text = "OBMELIO Address:";
            this.rdoOBMELIOAddress.UseVisualStyleBackColor = true;
            // txtEndpoint
            this.txtEndpoint.Border.Class = "TextBoxBorder";
            this.txtEndpoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEndpoint.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndpoint.Location = new System.Drawing.Point(240, 50);
            this.txtEndpoint.MaxLength = 128;
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(287, 21);
            this.txtEndpoint.TabIndex = 2;
            this.txtEndpoint.TextChanged += new System.EventHandler(this.txtEndpoint_TextChanged);
            // lblEndpoint
            this.lblEndpoint.AutoSize = true;
            this.lblEndpoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndpoint.Location = new System.Drawing.Point(90, 50);
            this.lblEndpoint.Name = "lblEndpoint";
            this.lblEndpoint.Size = new System.Drawing.Size(54, 17);
            this.lblEndpoint.TabIndex = 1;
            this.lblEndpoint.Tag = "TXT=MQTT_ENDPOINT_0;";
            this.lblEndpoint.Text = "Endpoint:";
            // lblSecureConnection
            this.lblSecureConnection.AutoSize = true;
            this.lblSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecureConnection.Location = new System.Drawing.Point(20, 360);
            this.lblSecureConnection.Name = "lblSecureConnection";
            this.lblSecureConnection.Size = new System.Drawing.Size(151, 17);
            this.lblSecureConnection.TabIndex = 13;
            this.lblSecureConnection.Tag = "TXT=MQTT_SECURE_CONNECTION_0;";
            this.lblSecureConnection.Text = "Secure connection (SSL/TLS)";
            // lblEndpointError
            this.lblEndpointError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndpointError.Image = global::GartaVan.Properties.Resources.ValidationError16;
            this.lblEndpointError.Location = new System.Drawing.Point(533, 51);
            this.lblEndpointError.Name = "lblEndpointError";
            this.lblEndpointError.Size = new System.Drawing.Size(20, 20);
            this.lblEndpointError.TabIndex = 15;
            this.lblEndpointError.Visible = false;
            // toolTipEndpointError
            this.toolTipEndpointError.AutoPopDelay = 30000;
            this.toolTipEndpointError.InitialDelay = 500;
            this.toolTipEndpointError.IsBalloon = true;
            this.toolTipEndpointError.ReshowDelay = 100;
            // UctrlAWSIoTCore
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblEndpointError);
            this.Controls.Add(this.lblSecureConnection);
            this.Controls.Add(this.lblEndpoint);
            this.Controls.Add(this.txtEndpoint);
            this.Controls.Add(this.grpClientID);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.grpUseSecureConnection);
            this.Controls.Add(this.lblAWSIoTCore);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.numKeepAlive);
            this.Controls.Add(this.lblKeepAlive);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.numPortNumber);
            this.Controls.Add(this.lblPortNumber);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlAWSIoTCore";
            this.Size = new System.Drawing.Size(870, 500);
            this.EnabledChanged += new System.EventHandler(this.UctrlAWSIoTCore_EnabledChanged);
            this.grpUseSecureConnection.ResumeLayout(false);
            this.grpUseSecureConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
            this.grpClientID.ResumeLayout(false);
            this.grpClientID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel grpUseSecureConnection;
        private DevComponents.DotNetBar.LabelX lblClientPrivateKey;
        private DevComponents.DotNetBar.ButtonX btnClientPrivateKeyImport;
        private DevComponents.DotNetBar.LabelX lblClientCertificate;
        private DevComponents.DotNetBar.ButtonX btnClientCertificateImport;
        private DevComponents.DotNetBar.ButtonX btnClientCertificateDetails;
        private DevComponents.DotNetBar.LabelX lblRootCertificate;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateImport;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateDetails;
        private DevComponents.DotNetBar.LabelX lblAWSIoTCore;
        private DevComponents.DotNetBar.LabelX lblSec;
        private DevComponents.Editors.IntegerInput numKeepAlive;
        private DevComponents.DotNetBar.LabelX lblKeepAlive;
        private DevComponents.DotNetBar.ButtonX btnGenerateRandomID;
        private DevComponents.DotNetBar.LabelX lblClientID;
        private DevComponents.Editors.IntegerInput numPortNumber;
        private DevComponents.DotNetBar.LabelX lblPortNumber;
        private DevComponents.DotNetBar.LabelX lblClientPrivateKeyImported;
        private DevComponents.DotNetBar.LabelX lblClientCertificateImported;
        private DevComponents.DotNetBar.LabelX lblRootCertificateImported;
        public System.Windows.Forms.Label lblLine1;
        public System.Windows.Forms.Label lblLine2;
        public System.Windows.Forms.Label lblLine3;
        
        #region Component Designer Declarations
        private DevComponents.DotNetBar.ButtonX btnClientPrivateKeyDelete;
        private DevComponents.DotNetBar.ButtonX btnClientCertificateDelete;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateDelete;
        private DevComponents.DotNetBar.Controls.GroupPanel grpClientID;
        private DevComponents.DotNetBar.LabelX lblDataRegisterRange;
        private DevComponents.DotNetBar.ButtonX btnDataRegister;
        private Controls.TagControlLib.TagTextBox txtDataRegister;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFixedValue;
        private RadioButton rdoDataRegister;
        private RadioButton rdoFixedValue;
        private RadioButton rdoOBMELIOAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEndpoint;
        private DevComponents.DotNetBar.LabelX lblEndpoint;
        private DevComponents.DotNetBar.LabelX lblSecureConnection;
        private DevComponents.DotNetBar.LabelX lblEndpointError;
        private ToolTip toolTipEndpointError;
        #endregion
    }
}
