/*
 * Builds the DPS page's control tree and holds its designer fields. Dispose releases the
 * components container, which owns the three balloon tooltips. InitializeComponent creates each
 * control and sets its starting values: keep alive 60, port 8883 with the port label already
 * showing "8883", OBMELIO address checked, error icons hidden, and the certificate Details and
 * Delete buttons disabled. It then wires the event handlers, with the OBMELIO radio button the
 * only one of the three given no CheckedChanged handler. The Tag strings hold localized text keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using GartaVan.Controls.TagControlLib;

namespace GartaVan.MQTT.Dialog
{
  public partial class UctrlDPS
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      // The components container is only created inside InitializeComponent, so it is null-checked
      // before disposal.
      if ( disposing && ( this.components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btnRootCertificateDelete = new DevComponents.DotNetBar.ButtonX();
      this.lblRootCertificateImported = new DevComponents.DotNetBar.LabelX();
      this.lblRootCertificate = new DevComponents.DotNetBar.LabelX();
      this.btnRootCertificateImport = new DevComponents.DotNetBar.ButtonX();
      this.btnRootCertificateDetails = new DevComponents.DotNetBar.ButtonX();
      this.lblSec = new DevComponents.DotNetBar.LabelX();
      this.numKeepAlive = new DevComponents.Editors.IntegerInput();
      this.lblKeepAlive = new DevComponents.DotNetBar.LabelX();
      this.btnGenerateRandomID = new DevComponents.DotNetBar.ButtonX();
      this.txtFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.numPortNumber = new DevComponents.Editors.IntegerInput();
      this.lblPortNumber2 = new DevComponents.DotNetBar.LabelX();
      this.lblLine3 = new System.Windows.Forms.Label();
      this.lblLine1 = new System.Windows.Forms.Label();
      this.lblLine4 = new System.Windows.Forms.Label();
      this.grpClientID = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.lblDataRegisterRange = new DevComponents.DotNetBar.LabelX();
      this.btnDataRegister = new DevComponents.DotNetBar.ButtonX();
      this.txtDataRegister = new GartaVan.Controls.TagControlLib.TagTextBox();
      this.rdoDataRegister = new System.Windows.Forms.RadioButton();
      this.rdoFixedValue = new System.Windows.Forms.RadioButton();
      this.rdoOBMELIOAddress = new System.Windows.Forms.RadioButton();
      this.lblDevice = new DevComponents.DotNetBar.LabelX();
      this.lblDeviceID = new DevComponents.DotNetBar.LabelX();
      this.lblDeviceProvisioningService = new DevComponents.DotNetBar.LabelX();
      this.lblSymmetricKey = new DevComponents.DotNetBar.LabelX();
      this.lblEnrollmentGroups = new DevComponents.DotNetBar.LabelX();
      this.txtSymmetricKey = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblIDScope = new DevComponents.DotNetBar.LabelX();
      this.txtIDScope = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblServiceEndpoint = new DevComponents.DotNetBar.LabelX();
      this.txtServiceEndpoint = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblIoTHub = new DevComponents.DotNetBar.LabelX();
      this.lblHostname = new DevComponents.DotNetBar.LabelX();
      this.lblPortNumber1 = new DevComponents.DotNetBar.LabelX();
      this.lblPortNumberValue = new DevComponents.DotNetBar.LabelX();
      this.lblHostNameRange = new DevComponents.DotNetBar.LabelX();
      this.btnHostName = new DevComponents.DotNetBar.ButtonX();
      this.lblLine2 = new System.Windows.Forms.Label();
      this.lblSecureConnection = new DevComponents.DotNetBar.LabelX();
      this.txtHostName = new GartaVan.Controls.TagControlLib.TagTextBox();
      this.lblServiceEndpointError = new DevComponents.DotNetBar.LabelX();
      this.lblIDScopeError = new DevComponents.DotNetBar.LabelX();
      this.lblSymmetricKeyError = new DevComponents.DotNetBar.LabelX();
      this.toolTipServiceEndpointError = new System.Windows.Forms.ToolTip( this.components );
      this.toolTipIDScopeError = new System.Windows.Forms.ToolTip( this.components );
      this.toolTipSymmetricKeyError = new System.Windows.Forms.ToolTip( this.components );
      ( ( System.ComponentModel.ISupportInitialize )( this.numKeepAlive ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numPortNumber ) ).BeginInit();
      this.grpClientID.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnRootCertificateDelete
      // 
      this.btnRootCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnRootCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnRootCertificateDelete.Enabled = false;
      this.btnRootCertificateDelete.Location = new System.Drawing.Point( 562, 622 );
      this.btnRootCertificateDelete.Name = "btnRootCertificateDelete";
      this.btnRootCertificateDelete.Size = new System.Drawing.Size( 75, 23 );
      this.btnRootCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnRootCertificateDelete.TabIndex = 34;
      this.btnRootCertificateDelete.Tag = "TXT=DELETE_0;";
      this.btnRootCertificateDelete.Text = "Delete";
      this.btnRootCertificateDelete.Click += new System.EventHandler( this.btnRootCertificateDelete_Click );
      // 
      // lblRootCertificateImported
      // 
      this.lblRootCertificateImported.AutoSize = true;
      // 
      // 
      // 
      this.lblRootCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblRootCertificateImported.Location = new System.Drawing.Point( 240, 625 );
      this.lblRootCertificateImported.Name = "lblRootCertificateImported";
      this.lblRootCertificateImported.Size = new System.Drawing.Size( 75, 17 );
      this.lblRootCertificateImported.TabIndex = 31;
      this.lblRootCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
      this.lblRootCertificateImported.Text = "Not imported.";
      // 
      // lblRootCertificate
      // 
      this.lblRootCertificate.AutoSize = true;
      // 
      // 
      // 
      this.lblRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblRootCertificate.Location = new System.Drawing.Point( 90, 625 );
      this.lblRootCertificate.Name = "lblRootCertificate";
      this.lblRootCertificate.Size = new System.Drawing.Size( 87, 17 );
      this.lblRootCertificate.TabIndex = 30;
      this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
      this.lblRootCertificate.Text = "Root Certificate:";
      // 
      // btnRootCertificateImport
      // 
      this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnRootCertificateImport.Location = new System.Drawing.Point( 400, 622 );
      this.btnRootCertificateImport.Name = "btnRootCertificateImport";
      this.btnRootCertificateImport.Size = new System.Drawing.Size( 75, 23 );
      this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnRootCertificateImport.TabIndex = 32;
      this.btnRootCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
      this.btnRootCertificateImport.Text = "Import";
      this.btnRootCertificateImport.Click += new System.EventHandler( this.btnRootCertificateImport_Click );
      // 
      // btnRootCertificateDetails
      // 
      this.btnRootCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnRootCertificateDetails.AutoSize = true;
      this.btnRootCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnRootCertificateDetails.Enabled = false;
      this.btnRootCertificateDetails.Location = new System.Drawing.Point( 481, 622 );
      this.btnRootCertificateDetails.Name = "btnRootCertificateDetails";
      this.btnRootCertificateDetails.Size = new System.Drawing.Size( 75, 23 );
      this.btnRootCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnRootCertificateDetails.TabIndex = 33;
      this.btnRootCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
      this.btnRootCertificateDetails.Text = "Details";
      this.btnRootCertificateDetails.Click += new System.EventHandler( this.btnRootCertificateDetails_Click );
      // 
      // lblSec
      // 
      this.lblSec.AutoSize = true;
      // 
      // 
      // 
      this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSec.Location = new System.Drawing.Point( 325, 140 );
      this.lblSec.Name = "lblSec";
      this.lblSec.Size = new System.Drawing.Size( 22, 17 );
      this.lblSec.TabIndex = 10;
      this.lblSec.Tag = "TXT=MQTT_SEC_0;";
      this.lblSec.Text = "sec";
      // 
      // numKeepAlive
      // 
      this.numKeepAlive.BackgroundStyle.Class = "DateTimeInputBackground";
      this.numKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.numKeepAlive.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.numKeepAlive.Location = new System.Drawing.Point( 240, 138 );
      this.numKeepAlive.MaxValue = 65535;
      this.numKeepAlive.MinValue = 5;
      this.numKeepAlive.Name = "numKeepAlive";
      this.numKeepAlive.ShowUpDown = true;
      this.numKeepAlive.Size = new System.Drawing.Size( 80, 21 );
      this.numKeepAlive.TabIndex = 9;
      this.numKeepAlive.Value = 60;
      // 
      // lblKeepAlive
      // 
      this.lblKeepAlive.AutoSize = true;
      // 
      // 
      // 
      this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblKeepAlive.Location = new System.Drawing.Point( 20, 140 );
      this.lblKeepAlive.Name = "lblKeepAlive";
      this.lblKeepAlive.Size = new System.Drawing.Size( 62, 17 );
      this.lblKeepAlive.TabIndex = 8;
      this.lblKeepAlive.Tag = "TXT=MQTT_KEEP_ALIVE_0;";
      this.lblKeepAlive.Text = "Keep Alive:";
      // 
      // btnGenerateRandomID
      // 
      this.btnGenerateRandomID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnGenerateRandomID.AutoSize = true;
      this.btnGenerateRandomID.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnGenerateRandomID.Location = new System.Drawing.Point( 463, 45 );
      this.btnGenerateRandomID.Name = "btnGenerateRandomID";
      this.btnGenerateRandomID.Size = new System.Drawing.Size( 115, 23 );
      this.btnGenerateRandomID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnGenerateRandomID.TabIndex = 11;
      this.btnGenerateRandomID.Tag = "TXT=MQTT_GENERATE_RANDOM_ID_0;";
      this.btnGenerateRandomID.Text = "Generate random ID";
      this.btnGenerateRandomID.Click += new System.EventHandler( this.btnGenerateRandomID_Click );
      // 
      // txtFixedValue
      // 
      // 
      // 
      // 
      this.txtFixedValue.Border.Class = "TextBoxBorder";
      this.txtFixedValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtFixedValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtFixedValue.Location = new System.Drawing.Point( 170, 45 );
      this.txtFixedValue.MaxLength = 128;
      this.txtFixedValue.Name = "txtFixedValue";
      this.txtFixedValue.Size = new System.Drawing.Size( 287, 21 );
      this.txtFixedValue.TabIndex = 10;
      this.txtFixedValue.TextChanged += new System.EventHandler( this.txtFixedValue_TextChanged );
      // 
      // numPortNumber
      // 
      // 
      // 
      // 
      this.numPortNumber.BackgroundStyle.Class = "DateTimeInputBackground";
      this.numPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.numPortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.numPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.numPortNumber.Location = new System.Drawing.Point( 240, 533 );
      this.numPortNumber.MaxValue = 65535;
      this.numPortNumber.MinValue = 0;
      this.numPortNumber.Name = "numPortNumber";
      this.numPortNumber.ShowUpDown = true;
      this.numPortNumber.Size = new System.Drawing.Size( 80, 21 );
      this.numPortNumber.TabIndex = 27;
      this.numPortNumber.Value = 8883;
      this.numPortNumber.ValueChanged += new System.EventHandler( this.numPortNumber_ValueChanged );
      // 
      // lblPortNumber2
      // 
      this.lblPortNumber2.AutoSize = true;
      // 
      // 
      // 
      this.lblPortNumber2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblPortNumber2.Location = new System.Drawing.Point( 90, 535 );
      this.lblPortNumber2.Name = "lblPortNumber2";
      this.lblPortNumber2.Size = new System.Drawing.Size( 74, 17 );
      this.lblPortNumber2.TabIndex = 26;
      this.lblPortNumber2.Tag = "TXT=MQTT_PORT_NUMBER_0;";
      this.lblPortNumber2.Text = "Port Number:";
      // 
      // lblLine3
      // 
      this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine3.Location = new System.Drawing.Point( 20, 345 );
      this.lblLine3.Name = "lblLine3";
      this.lblLine3.Size = new System.Drawing.Size( 800, 2 );
      this.lblLine3.TabIndex = 15;
      // 
      // lblLine1
      // 
      this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine1.Location = new System.Drawing.Point( 20, 125 );
      this.lblLine1.Name = "lblLine1";
      this.lblLine1.Size = new System.Drawing.Size( 800, 2 );
      this.lblLine1.TabIndex = 7;
      // 
      // lblLine4
      // 
      this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine4.Location = new System.Drawing.Point( 20, 575 );
      this.lblLine4.Name = "lblLine4";
      this.lblLine4.Size = new System.Drawing.Size( 800, 2 );
      this.lblLine4.TabIndex = 28;
      // 
      // grpClientID
      // 
      this.grpClientID.BackColor = System.Drawing.Color.Transparent;
      this.grpClientID.CanvasColor = System.Drawing.Color.Transparent;
      this.grpClientID.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.grpClientID.Controls.Add( this.lblDataRegisterRange );
      this.grpClientID.Controls.Add( this.btnDataRegister );
      this.grpClientID.Controls.Add( this.txtDataRegister );
      this.grpClientID.Controls.Add( this.rdoDataRegister );
      this.grpClientID.Controls.Add( this.rdoFixedValue );
      this.grpClientID.Controls.Add( this.rdoOBMELIOAddress );
      this.grpClientID.Controls.Add( this.btnGenerateRandomID );
      this.grpClientID.Controls.Add( this.txtFixedValue );
      this.grpClientID.Location = new System.Drawing.Point( 230, 220 );
      this.grpClientID.Name = "grpClientID";
      this.grpClientID.Size = new System.Drawing.Size( 592, 105 );
      // 
      // 
      // 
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
      // 
      // 
      // 
      this.grpClientID.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      // 
      // 
      // 
      this.grpClientID.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.grpClientID.TabIndex = 14;
      // 
      // lblDataRegisterRange
      // 
      this.lblDataRegisterRange.AutoSize = true;
      // 
      // 
      // 
      this.lblDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDataRegisterRange.Location = new System.Drawing.Point( 343, 82 );
      this.lblDataRegisterRange.Name = "lblDataRegisterRange";
      this.lblDataRegisterRange.Size = new System.Drawing.Size( 26, 17 );
      this.lblDataRegisterRange.TabIndex = 14;
      this.lblDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
      this.lblDataRegisterRange.Text = "( - )";
      // 
      // btnDataRegister
      // 
      this.btnDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnDataRegister.Location = new System.Drawing.Point( 306, 81 );
      this.btnDataRegister.Name = "btnDataRegister";
      this.btnDataRegister.Size = new System.Drawing.Size( 23, 19 );
      this.btnDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnDataRegister.TabIndex = 13;
      this.btnDataRegister.Text = "...";
      this.btnDataRegister.Click += new System.EventHandler( this.btnDataRegister_Click );
      // 
      // txtDataRegister
      // 
      // 
      // 
      // 
      this.txtDataRegister.Border.Class = "TextBoxBorder";
      this.txtDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtDataRegister.IsExistAutoCompListData = false;
      this.txtDataRegister.IsItemSelectedEnter = false;
      this.txtDataRegister.Location = new System.Drawing.Point( 170, 80 );
      this.txtDataRegister.MaxLength = 20;
      this.txtDataRegister.Name = "txtDataRegister";
      this.txtDataRegister.Size = new System.Drawing.Size( 136, 21 );
      this.txtDataRegister.TabIndex = 12;
      this.txtDataRegister.TextChanged += new System.EventHandler( this.txtDataRegister_TextChanged );
      this.txtDataRegister.Leave += new System.EventHandler( this.txtDataRegister_Leave );
      // 
      // rdoDataRegister
      // 
      this.rdoDataRegister.AutoSize = true;
      this.rdoDataRegister.Location = new System.Drawing.Point( 15, 80 );
      this.rdoDataRegister.Name = "rdoDataRegister";
      this.rdoDataRegister.Size = new System.Drawing.Size( 95, 17 );
      this.rdoDataRegister.TabIndex = 3;
      this.rdoDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
      this.rdoDataRegister.Text = "Data Register:";
      this.rdoDataRegister.UseVisualStyleBackColor = true;
      this.rdoDataRegister.CheckedChanged += new System.EventHandler( this.rdoDataRegister_CheckedChanged );
      // 
      // rdoFixedValue
      // 
      this.rdoFixedValue.AutoSize = true;
      this.rdoFixedValue.Location = new System.Drawing.Point( 15, 45 );
      this.rdoFixedValue.Name = "rdoFixedValue";
      this.rdoFixedValue.Size = new System.Drawing.Size( 84, 17 );
      this.rdoFixedValue.TabIndex = 2;
      this.rdoFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
      this.rdoFixedValue.Text = "Fixed value:";
      this.rdoFixedValue.UseVisualStyleBackColor = true;
      this.rdoFixedValue.CheckedChanged += new System.EventHandler( this.rdoFixedValue_CheckedChanged );
      // 
      // rdoOBMELIOAddress
      // 
      this.rdoOBMELIOAddress.AutoSize = true;
      this.rdoOBMELIOAddress.Checked = true;
      this.rdoOBMELIOAddress.Location = new System.Drawing.Point( 15, 10 );
      this.rdoOBMELIOAddress.Name = "rdoOBMELIOAddress";
      this.rdoOBMELIOAddress.Size = new System.Drawing.Size( 93, 17 );
      this.rdoOBMELIOAddress.TabIndex = 1;
      this.rdoOBMELIOAddress.TabStop = true;
      this.rdoOBMELIOAddress.Tag = "TXT=MQTT_OBMELIO_ADDRESS_0;";
      this.rdoOBMELIOAddress.Text = "OBMELIO Address:";
      this.rdoOBMELIOAddress.UseVisualStyleBackColor = true;
      // 
      // lblDevice
      // 
      this.lblDevice.AutoSize = true;
      // 
      // 
      // 
      this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDevice.Location = new System.Drawing.Point( 20, 195 );
      this.lblDevice.Name = "lblDevice";
      this.lblDevice.Size = new System.Drawing.Size( 39, 17 );
      this.lblDevice.TabIndex = 12;
      this.lblDevice.Tag = "TXT=MQTT_DEVICE_0;";
      this.lblDevice.Text = "Device";
      // 
      // lblDeviceID
      // 
      this.lblDeviceID.AutoSize = true;
      // 
      // 
      // 
      this.lblDeviceID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDeviceID.Location = new System.Drawing.Point( 90, 230 );
      this.lblDeviceID.Name = "lblDeviceID";
      this.lblDeviceID.Size = new System.Drawing.Size( 59, 17 );
      this.lblDeviceID.TabIndex = 13;
      this.lblDeviceID.Tag = "TXT=MQTT_DEVICE_ID_0;";
      this.lblDeviceID.Text = "Device ID:";
      // 
      // lblDeviceProvisioningService
      // 
      this.lblDeviceProvisioningService.AutoSize = true;
      // 
      // 
      // 
      this.lblDeviceProvisioningService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDeviceProvisioningService.Location = new System.Drawing.Point( 20, 360 );
      this.lblDeviceProvisioningService.Name = "lblDeviceProvisioningService";
      this.lblDeviceProvisioningService.Size = new System.Drawing.Size( 175, 17 );
      this.lblDeviceProvisioningService.TabIndex = 16;
      this.lblDeviceProvisioningService.Tag = "TXT=MQTT_DEVICE_PROVISIONING_SERVICE_0;";
      this.lblDeviceProvisioningService.Text = "Device Provisioning Service (DPS)";
      // 
      // lblSymmetricKey
      // 
      this.lblSymmetricKey.AutoSize = true;
      // 
      // 
      // 
      this.lblSymmetricKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSymmetricKey.Location = new System.Drawing.Point( 240, 500 );
      this.lblSymmetricKey.Name = "lblSymmetricKey";
      this.lblSymmetricKey.Size = new System.Drawing.Size( 85, 17 );
      this.lblSymmetricKey.TabIndex = 24;
      this.lblSymmetricKey.Tag = "TXT=MQTT_SYMMETRIC_KEY_0;";
      this.lblSymmetricKey.Text = "Symmetric Key:";
      // 
      // lblEnrollmentGroups
      // 
      this.lblEnrollmentGroups.AutoSize = true;
      // 
      // 
      // 
      this.lblEnrollmentGroups.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblEnrollmentGroups.Location = new System.Drawing.Point( 90, 465 );
      this.lblEnrollmentGroups.Name = "lblEnrollmentGroups";
      this.lblEnrollmentGroups.Size = new System.Drawing.Size( 99, 17 );
      this.lblEnrollmentGroups.TabIndex = 23;
      this.lblEnrollmentGroups.Tag = "TXT=MQTT_ENROLLMENT_GROUPS_0;";
      this.lblEnrollmentGroups.Text = "Enrollment Groups";
      // 
      // txtSymmetricKey
      // 
      // 
      // 
      // 
      this.txtSymmetricKey.Border.Class = "TextBoxBorder";
      this.txtSymmetricKey.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtSymmetricKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtSymmetricKey.Location = new System.Drawing.Point( 400, 500 );
      this.txtSymmetricKey.MaxLength = 88;
      this.txtSymmetricKey.Name = "txtSymmetricKey";
      this.txtSymmetricKey.Size = new System.Drawing.Size( 287, 21 );
      this.txtSymmetricKey.TabIndex = 25;
      this.txtSymmetricKey.TextChanged += new System.EventHandler( this.txtSymmetricKey_TextChanged );
      // 
      // lblIDScope
      // 
      this.lblIDScope.AutoSize = true;
      // 
      // 
      // 
      this.lblIDScope.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblIDScope.Location = new System.Drawing.Point( 90, 430 );
      this.lblIDScope.Name = "lblIDScope";
      this.lblIDScope.Size = new System.Drawing.Size( 56, 17 );
      this.lblIDScope.TabIndex = 21;
      this.lblIDScope.Tag = "TXT=MQTT_ID_SCOPE_0;";
      this.lblIDScope.Text = "ID Scope:";
      // 
      // txtIDScope
      // 
      // 
      // 
      // 
      this.txtIDScope.Border.Class = "TextBoxBorder";
      this.txtIDScope.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtIDScope.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtIDScope.Location = new System.Drawing.Point( 240, 430 );
      this.txtIDScope.MaxLength = 11;
      this.txtIDScope.Name = "txtIDScope";
      this.txtIDScope.Size = new System.Drawing.Size( 287, 21 );
      this.txtIDScope.TabIndex = 22;
      this.txtIDScope.TextChanged += new System.EventHandler( this.txtIDScope_TextChanged );
      // 
      // lblServiceEndpoint
      // 
      this.lblServiceEndpoint.AutoSize = true;
      // 
      // 
      // 
      this.lblServiceEndpoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblServiceEndpoint.Location = new System.Drawing.Point( 90, 395 );
      this.lblServiceEndpoint.Name = "lblServiceEndpoint";
      this.lblServiceEndpoint.Size = new System.Drawing.Size( 93, 17 );
      this.lblServiceEndpoint.TabIndex = 19;
      this.lblServiceEndpoint.Tag = "TXT=MQTT_SERVICE_ENDPOINT_0;";
      this.lblServiceEndpoint.Text = "Service endpoint:";
      // 
      // txtServiceEndpoint
      // 
      // 
      // 
      // 
      this.txtServiceEndpoint.Border.Class = "TextBoxBorder";
      this.txtServiceEndpoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtServiceEndpoint.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtServiceEndpoint.Location = new System.Drawing.Point( 240, 395 );
      this.txtServiceEndpoint.MaxLength = 81;
      this.txtServiceEndpoint.Name = "txtServiceEndpoint";
      this.txtServiceEndpoint.Size = new System.Drawing.Size( 287, 21 );
      this.txtServiceEndpoint.TabIndex = 20;
      this.txtServiceEndpoint.TextChanged += new System.EventHandler( this.txtServiceEndpoint_TextChanged );
      // 
      // lblIoTHub
      // 
      this.lblIoTHub.AutoSize = true;
      // 
      // 
      // 
      this.lblIoTHub.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblIoTHub.Location = new System.Drawing.Point( 20, 15 );
      this.lblIoTHub.Name = "lblIoTHub";
      this.lblIoTHub.Size = new System.Drawing.Size( 47, 17 );
      this.lblIoTHub.TabIndex = 0;
      this.lblIoTHub.Tag = "TXT=MQTT_IOT_HUB_0;";
      this.lblIoTHub.Text = "IoT Hub";
      // 
      // lblHostname
      // 
      this.lblHostname.AutoSize = true;
      // 
      // 
      // 
      this.lblHostname.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblHostname.Location = new System.Drawing.Point( 90, 50 );
      this.lblHostname.Name = "lblHostname";
      this.lblHostname.Size = new System.Drawing.Size( 65, 17 );
      this.lblHostname.TabIndex = 1;
      this.lblHostname.Tag = "TXT=MQTT_HOST_NAME_0;";
      this.lblHostname.Text = "Host Name:";
      // 
      // lblPortNumber1
      // 
      this.lblPortNumber1.AutoSize = true;
      // 
      // 
      // 
      this.lblPortNumber1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblPortNumber1.Location = new System.Drawing.Point( 20, 85 );
      this.lblPortNumber1.Name = "lblPortNumber1";
      this.lblPortNumber1.Size = new System.Drawing.Size( 74, 17 );
      this.lblPortNumber1.TabIndex = 5;
      this.lblPortNumber1.Tag = "TXT=MQTT_PORT_NUMBER_0;";
      this.lblPortNumber1.Text = "Port Number:";
      // 
      // lblPortNumberValue
      // 
      this.lblPortNumberValue.AutoSize = true;
      // 
      // 
      // 
      this.lblPortNumberValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblPortNumberValue.Location = new System.Drawing.Point( 240, 85 );
      this.lblPortNumberValue.Name = "lblPortNumberValue";
      this.lblPortNumberValue.Size = new System.Drawing.Size( 31, 17 );
      this.lblPortNumberValue.TabIndex = 6;
      this.lblPortNumberValue.Tag = "";
      this.lblPortNumberValue.Text = "8883";
      // 
      // lblHostNameRange
      // 
      this.lblHostNameRange.AutoSize = true;
      // 
      // 
      // 
      this.lblHostNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblHostNameRange.Location = new System.Drawing.Point( 413, 52 );
      this.lblHostNameRange.Name = "lblHostNameRange";
      this.lblHostNameRange.Size = new System.Drawing.Size( 26, 17 );
      this.lblHostNameRange.TabIndex = 4;
      this.lblHostNameRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
      this.lblHostNameRange.Text = "( - )";
      // 
      // btnHostName
      // 
      this.btnHostName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnHostName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnHostName.Location = new System.Drawing.Point( 376, 51 );
      this.btnHostName.Name = "btnHostName";
      this.btnHostName.Size = new System.Drawing.Size( 23, 19 );
      this.btnHostName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnHostName.TabIndex = 3;
      this.btnHostName.Text = "...";
      this.btnHostName.Click += new System.EventHandler( this.btnHostName_Click );
      // 
      // lblLine2
      // 
      this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLine2.Location = new System.Drawing.Point( 22, 180 );
      this.lblLine2.Name = "lblLine2";
      this.lblLine2.Size = new System.Drawing.Size( 800, 2 );
      this.lblLine2.TabIndex = 11;
      // 
      // lblSecureConnection
      // 
      this.lblSecureConnection.AutoSize = true;
      // 
      // 
      // 
      this.lblSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSecureConnection.Location = new System.Drawing.Point( 20, 590 );
      this.lblSecureConnection.Name = "lblSecureConnection";
      this.lblSecureConnection.Size = new System.Drawing.Size( 151, 17 );
      this.lblSecureConnection.TabIndex = 29;
      this.lblSecureConnection.Tag = "TXT=MQTT_SECURE_CONNECTION_0;";
      this.lblSecureConnection.Text = "Secure connection (SSL/TLS)";
      // 
      // txtHostName
      // 
      // 
      // 
      // 
      this.txtHostName.Border.Class = "TextBoxBorder";
      this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.txtHostName.IsExistAutoCompListData = false;
      this.txtHostName.IsItemSelectedEnter = false;
      this.txtHostName.Location = new System.Drawing.Point( 240, 50 );
      this.txtHostName.MaxLength = 20;
      this.txtHostName.Name = "txtHostName";
      this.txtHostName.Size = new System.Drawing.Size( 136, 21 );
      this.txtHostName.TabIndex = 2;
      this.txtHostName.TextChanged += new System.EventHandler( this.txtHostName_TextChanged );
      this.txtHostName.Leave += new System.EventHandler( this.txtHostName_Leave );
      // 
      // lblServiceEndpointError
      // 
      // 
      // 
      // 
      this.lblServiceEndpointError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblServiceEndpointError.Image = global::GartaVan.Properties.Resources.ValidationError16;
      this.lblServiceEndpointError.Location = new System.Drawing.Point( 533, 396 );
      this.lblServiceEndpointError.Name = "lblServiceEndpointError";
      this.lblServiceEndpointError.Size = new System.Drawing.Size( 20, 20 );
      this.lblServiceEndpointError.TabIndex = 35;
      this.lblServiceEndpointError.Visible = false;
      // 
      // lblIDScopeError
      // 
      // 
      // 
      // 
      this.lblIDScopeError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblIDScopeError.Image = global::GartaVan.Properties.Resources.ValidationError16;
      this.lblIDScopeError.Location = new System.Drawing.Point( 533, 430 );
      this.lblIDScopeError.Name = "lblIDScopeError";
      this.lblIDScopeError.Size = new System.Drawing.Size( 20, 20 );
      this.lblIDScopeError.TabIndex = 36;
      this.lblIDScopeError.Visible = false;
      // 
      // lblSymmetricKeyError
      // 
      // 
      // 
      // 
      this.lblSymmetricKeyError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSymmetricKeyError.Image = global::GartaVan.Properties.Resources.ValidationError16;
      this.lblSymmetricKeyError.Location = new System.Drawing.Point( 693, 501 );
      this.lblSymmetricKeyError.Name = "lblSymmetricKeyError";
      this.lblSymmetricKeyError.Size = new System.Drawing.Size( 20, 20 );
      this.lblSymmetricKeyError.TabIndex = 37;
      this.lblSymmetricKeyError.Visible = false;
      // 
      // toolTipServiceEndpointError
      // 
      this.toolTipServiceEndpointError.AutoPopDelay = 30000;
      this.toolTipServiceEndpointError.InitialDelay = 500;
      this.toolTipServiceEndpointError.IsBalloon = true;
      this.toolTipServiceEndpointError.ReshowDelay = 100;
      // 
      // toolTipIDScopeError
      // 
      this.toolTipIDScopeError.AutoPopDelay = 30000;
      this.toolTipIDScopeError.InitialDelay = 500;
      this.toolTipIDScopeError.IsBalloon = true;
      this.toolTipIDScopeError.ReshowDelay = 100;
      // 
      // toolTipSymmetricKeyError
      // 
      this.toolTipSymmetricKeyError.AutoPopDelay = 30000;
      this.toolTipSymmetricKeyError.InitialDelay = 500;
      this.toolTipSymmetricKeyError.IsBalloon = true;
      this.toolTipSymmetricKeyError.ReshowDelay = 100;
      // 
      // UctrlDPS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add( this.lblSymmetricKeyError );
      this.Controls.Add( this.lblIDScopeError );
      this.Controls.Add( this.lblServiceEndpointError );
      this.Controls.Add( this.txtHostName );
      this.Controls.Add( this.lblSecureConnection );
      this.Controls.Add( this.lblLine2 );
      this.Controls.Add( this.lblHostNameRange );
      this.Controls.Add( this.btnHostName );
      this.Controls.Add( this.lblPortNumberValue );
      this.Controls.Add( this.lblPortNumber1 );
      this.Controls.Add( this.lblIoTHub );
      this.Controls.Add( this.lblHostname );
      this.Controls.Add( this.btnRootCertificateDelete );
      this.Controls.Add( this.lblSymmetricKey );
      this.Controls.Add( this.lblRootCertificateImported );
      this.Controls.Add( this.lblEnrollmentGroups );
      this.Controls.Add( this.lblRootCertificate );
      this.Controls.Add( this.btnRootCertificateImport );
      this.Controls.Add( this.txtSymmetricKey );
      this.Controls.Add( this.btnRootCertificateDetails );
      this.Controls.Add( this.lblIDScope );
      this.Controls.Add( this.txtIDScope );
      this.Controls.Add( this.lblServiceEndpoint );
      this.Controls.Add( this.txtServiceEndpoint );
      this.Controls.Add( this.lblDeviceProvisioningService );
      this.Controls.Add( this.lblDeviceID );
      this.Controls.Add( this.lblDevice );
      this.Controls.Add( this.grpClientID );
      this.Controls.Add( this.lblLine4 );
      this.Controls.Add( this.lblLine1 );
      this.Controls.Add( this.lblLine3 );
      this.Controls.Add( this.lblSec );
      this.Controls.Add( this.numKeepAlive );
      this.Controls.Add( this.lblKeepAlive );
      this.Controls.Add( this.numPortNumber );
      this.Controls.Add( this.lblPortNumber2 );
      this.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.Name = "UctrlDPS";
      this.Size = new System.Drawing.Size( 845, 670 );
      this.EnabledChanged += new System.EventHandler( this.UctrlDPS_EnabledChanged );
      ( ( System.ComponentModel.ISupportInitialize )( this.numKeepAlive ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numPortNumber ) ).EndInit();
      this.grpClientID.ResumeLayout( false );
      this.grpClientID.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private ButtonX btnRootCertificateDelete;
    private LabelX lblRootCertificate;
    private ButtonX btnRootCertificateImport;
    private ButtonX btnRootCertificateDetails;
    private LabelX lblSec;
    private IntegerInput numKeepAlive;
    private LabelX lblKeepAlive;
    private ButtonX btnGenerateRandomID;
    private IntegerInput numPortNumber;
    private LabelX lblPortNumber2;
    private LabelX lblRootCertificateImported;
    /// <summary>
    /// The separator lines are public while the other controls are private, so code outside this
    /// class can reach them.
    /// </summary>
    public Label lblLine3;
    public Label lblLine1;
    public Label lblLine4;
    private GroupPanel grpClientID;
    private ButtonX btnDataRegister;
    private TagTextBox txtDataRegister;
    private RadioButton rdoDataRegister;
    private RadioButton rdoFixedValue;
    private RadioButton rdoOBMELIOAddress;
    private LabelX lblDataRegisterRange;
    private TextBoxX txtFixedValue;
    private LabelX lblDevice;
    private LabelX lblDeviceID;
    private LabelX lblDeviceProvisioningService;
    private LabelX lblSymmetricKey;
    private LabelX lblEnrollmentGroups;
    private TextBoxX txtSymmetricKey;
    private LabelX lblIDScope;
    private TextBoxX txtIDScope;
    private LabelX lblServiceEndpoint;
    private TextBoxX txtServiceEndpoint;
    private LabelX lblIoTHub;
    private LabelX lblHostname;
    private LabelX lblPortNumber1;
    private LabelX lblPortNumberValue;
    private LabelX lblHostNameRange;
    private ButtonX btnHostName;
    public Label lblLine2;
    private LabelX lblSecureConnection;
    private TagTextBox txtHostName;
    private LabelX lblServiceEndpointError;
    private LabelX lblIDScopeError;
    private LabelX lblSymmetricKeyError;
    private System.Windows.Forms.ToolTip toolTipServiceEndpointError;
    private System.Windows.Forms.ToolTip toolTipIDScopeError;
    private System.Windows.Forms.ToolTip toolTipSymmetricKeyError;
  }
}
