using System;
using System.Windows.Forms;

using GartaVan.Functions;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.Properties;

namespace GartaVan.MQTT.Dialog
{
    partial class UctrlSharedAccessSignatures
    {
        #region Component Designer variables

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Dispose

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExtractedHostName = new DevComponents.DotNetBar.LabelX();
            this.lblExtractedDeviceID = new DevComponents.DotNetBar.LabelX();
            this.btnRootCertificateDelete = new DevComponents.DotNetBar.ButtonX();
            this.lblRootCertificateImported = new DevComponents.DotNetBar.LabelX();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblRootCertificate = new DevComponents.DotNetBar.LabelX();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.btnRootCertificateImport = new DevComponents.DotNetBar.ButtonX();
            this.btnRootCertificateDetails = new DevComponents.DotNetBar.ButtonX();
            this.lblSec = new DevComponents.DotNetBar.LabelX();
            this.numKeepAlive = new DevComponents.Editors.IntegerInput();
            this.lblKeepAlive = new DevComponents.DotNetBar.LabelX();
            this.numPortNumber = new DevComponents.Editors.IntegerInput();
            this.lblPortNumber = new DevComponents.DotNetBar.LabelX();
            this.lblHostName = new DevComponents.DotNetBar.LabelX();
            this.lblIoTHub = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblDeviceID = new DevComponents.DotNetBar.LabelX();
            this.lblConnectionString = new DevComponents.DotNetBar.LabelX();
            this.txtConnectionString = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDevice = new DevComponents.DotNetBar.LabelX();
            this.lblSecureConnection = new DevComponents.DotNetBar.LabelX();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblConnectionStringError = new DevComponents.DotNetBar.LabelX();
            this.toolTipConnectionStringError = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExtractedHostName
            // 
            this.lblExtractedHostName.AutoSize = true;
            // 
            // 
            // 
            this.lblExtractedHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExtractedHostName.Location = new System.Drawing.Point(240, 105);
            this.lblExtractedHostName.Name = "lblExtractedHostName";
            this.lblExtractedHostName.Size = new System.Drawing.Size(25, 17);
            this.lblExtractedHostName.TabIndex = 5;
            this.lblExtractedHostName.Tag = "TXT=MQTT_NA_0;";
            this.lblExtractedHostName.Text = "N/A";
            // 
            // lblExtractedDeviceID
            // 
            this.lblExtractedDeviceID.AutoSize = true;
            // 
            // 
            // 
            this.lblExtractedDeviceID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExtractedDeviceID.Location = new System.Drawing.Point(240, 285);
            this.lblExtractedDeviceID.Name = "lblExtractedDeviceID";
            this.lblExtractedDeviceID.Size = new System.Drawing.Size(25, 17);
            this.lblExtractedDeviceID.TabIndex = 15;
            this.lblExtractedDeviceID.Tag = "TXT=MQTT_NA_0;";
            this.lblExtractedDeviceID.Text = "N/A";
            // 
            // btnRootCertificateDelete
            // 
            this.btnRootCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRootCertificateDelete.Enabled = false;
            this.btnRootCertificateDelete.Location = new System.Drawing.Point(562, 372);
            this.btnRootCertificateDelete.Name = "btnRootCertificateDelete";
            this.btnRootCertificateDelete.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDelete.TabIndex = 22;
            this.btnRootCertificateDelete.Tag = "TXT=DELETE_0;";
            this.btnRootCertificateDelete.Text = "Delete";
            this.btnRootCertificateDelete.Click += new System.EventHandler(this.btnRootCertificateDelete_Click);
            // 
            // lblRootCertificateImported
            // 
            this.lblRootCertificateImported.AutoSize = true;
            // 
            // 
            // 
            this.lblRootCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRootCertificateImported.Location = new System.Drawing.Point(240, 375);
            this.lblRootCertificateImported.Name = "lblRootCertificateImported";
            this.lblRootCertificateImported.Size = new System.Drawing.Size(75, 17);
            this.lblRootCertificateImported.TabIndex = 19;
            this.lblRootCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblRootCertificateImported.Text = "Not imported.";
            // 
            // lblLine3
            // 
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine3.Location = new System.Drawing.Point(20, 235);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(800, 2);
            this.lblLine3.TabIndex = 12;
            // 
            // lblRootCertificate
            // 
            this.lblRootCertificate.AutoSize = true;
            // 
            // 
            // 
            this.lblRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRootCertificate.Location = new System.Drawing.Point(90, 375);
            this.lblRootCertificate.Name = "lblRootCertificate";
            this.lblRootCertificate.Size = new System.Drawing.Size(87, 17);
            this.lblRootCertificate.TabIndex = 18;
            this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
            this.lblRootCertificate.Text = "Root Certificate:";
            // 
            // lblLine2
            // 
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(20, 180);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(800, 2);
            this.lblLine2.TabIndex = 8;
            // 
            // btnRootCertificateImport
            // 
            this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRootCertificateImport.Location = new System.Drawing.Point(400, 372);
            this.btnRootCertificateImport.Name = "btnRootCertificateImport";
            this.btnRootCertificateImport.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateImport.TabIndex = 20;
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
            this.btnRootCertificateDetails.Location = new System.Drawing.Point(481, 372);
            this.btnRootCertificateDetails.Name = "btnRootCertificateDetails";
            this.btnRootCertificateDetails.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDetails.TabIndex = 21;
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
            this.lblSec.Location = new System.Drawing.Point(325, 195);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(22, 17);
            this.lblSec.TabIndex = 11;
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
            this.numKeepAlive.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numKeepAlive.Location = new System.Drawing.Point(240, 193);
            this.numKeepAlive.MaxValue = 65535;
            this.numKeepAlive.MinValue = 5;
            this.numKeepAlive.Name = "numKeepAlive";
            this.numKeepAlive.ShowUpDown = true;
            this.numKeepAlive.Size = new System.Drawing.Size(80, 21);
            this.numKeepAlive.TabIndex = 10;
            this.numKeepAlive.Value = 60;
            // 
            // lblKeepAlive
            // 
            this.lblKeepAlive.AutoSize = true;
            // 
            // 
            // 
            this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblKeepAlive.Location = new System.Drawing.Point(20, 195);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(62, 17);
            this.lblKeepAlive.TabIndex = 9;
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
            this.numPortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numPortNumber.Location = new System.Drawing.Point(240, 138);
            this.numPortNumber.MaxValue = 65535;
            this.numPortNumber.MinValue = 0;
            this.numPortNumber.Name = "numPortNumber";
            this.numPortNumber.ShowUpDown = true;
            this.numPortNumber.Size = new System.Drawing.Size(80, 21);
            this.numPortNumber.TabIndex = 7;
            this.numPortNumber.Value = 8883;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            // 
            // 
            // 
            this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNumber.Location = new System.Drawing.Point(20, 140);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(74, 17);
            this.lblPortNumber.TabIndex = 6;
            this.lblPortNumber.Tag = "TXT=MQTT_PORT_NUMBER_0;";
            this.lblPortNumber.Text = "Port Number:";
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            // 
            // 
            // 
            this.lblHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHostName.Location = new System.Drawing.Point(90, 105);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(65, 17);
            this.lblHostName.TabIndex = 4;
            this.lblHostName.Tag = "TXT=MQTT_HOST_NAME_0;";
            this.lblHostName.Text = "Host Name:";
            // 
            // lblIoTHub
            // 
            this.lblIoTHub.AutoSize = true;
            // 
            // 
            // 
            this.lblIoTHub.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIoTHub.Location = new System.Drawing.Point(20, 70);
            this.lblIoTHub.Name = "lblIoTHub";
            this.lblIoTHub.Size = new System.Drawing.Size(47, 17);
            this.lblIoTHub.TabIndex = 3;
            this.lblIoTHub.Tag = "TXT=MQTT_IOT_HUB_0;";
            this.lblIoTHub.Text = "IoT Hub";
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(20, 55);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(800, 2);
            this.lblLine1.TabIndex = 2;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.AutoSize = true;
            // 
            // 
            // 
            this.lblDeviceID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceID.Location = new System.Drawing.Point(90, 285);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(59, 17);
            this.lblDeviceID.TabIndex = 14;
            this.lblDeviceID.Tag = "TXT=MQTT_DEVICE_ID_0;";
            this.lblDeviceID.Text = "Device ID:";
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            // 
            // 
            // 
            this.lblConnectionString.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionString.Location = new System.Drawing.Point(20, 15);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(99, 17);
            this.lblConnectionString.TabIndex = 0;
            this.lblConnectionString.Tag = "TXT=MQTT_CONNECTION_STRING_0;";
            this.lblConnectionString.Text = "Connection String:";
            // 
            // txtConnectionString
            // 
            // 
            // 
            // 
            this.txtConnectionString.Border.Class = "TextBoxBorder";
            this.txtConnectionString.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConnectionString.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtConnectionString.Location = new System.Drawing.Point(240, 15);
            this.txtConnectionString.MaxLength = 300;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(287, 21);
            this.txtConnectionString.TabIndex = 1;
            this.txtConnectionString.TextChanged += new System.EventHandler(this.txtConnectionString_TextChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            // 
            // 
            // 
            this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevice.Location = new System.Drawing.Point(20, 250);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(39, 17);
            this.lblDevice.TabIndex = 13;
            this.lblDevice.Tag = "TXT=MQTT_DEVICE_0;";
            this.lblDevice.Text = "Device";
            // 
            // lblSecureConnection
            // 
            this.lblSecureConnection.AutoSize = true;
            // 
            // 
            // 
            this.lblSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecureConnection.Location = new System.Drawing.Point(20, 340);
            this.lblSecureConnection.Name = "lblSecureConnection";
            this.lblSecureConnection.Size = new System.Drawing.Size(151, 17);
            this.lblSecureConnection.TabIndex = 17;
            this.lblSecureConnection.Tag = "TXT=MQTT_SECURE_CONNECTION_0;";
            this.lblSecureConnection.Text = "Secure connection (SSL/TLS)";
            // 
            // lblLine4
            // 
            this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine4.Location = new System.Drawing.Point(22, 325);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(800, 2);
            this.lblLine4.TabIndex = 16;
            // 
            // lblConnectionStringError
            // 
            // 
            // 
            // 
            this.lblConnectionStringError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionStringError.Image = global::GartaVan.Properties.Resources.ValidationError16;
            this.lblConnectionStringError.Location = new System.Drawing.Point(533, 15);
            this.lblConnectionStringError.Name = "lblConnectionStringError";
            this.lblConnectionStringError.Size = new System.Drawing.Size(20, 20);
            this.lblConnectionStringError.TabIndex = 23;
            this.lblConnectionStringError.Visible = false;
            // 
            // toolTipConnectionStringError
            // 
            this.toolTipConnectionStringError.AutoPopDelay = 30000;
            this.toolTipConnectionStringError.InitialDelay = 500;
            this.toolTipConnectionStringError.IsBalloon = true;
            this.toolTipConnectionStringError.ReshowDelay = 100;
            // 
            // UctrlSharedAccessSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblConnectionStringError);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.lblSecureConnection);
            this.Controls.Add(this.lblExtractedHostName);
            this.Controls.Add(this.lblExtractedDeviceID);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.btnRootCertificateDelete);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblRootCertificateImported);
            this.Controls.Add(this.lblConnectionString);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblDeviceID);
            this.Controls.Add(this.lblRootCertificate);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblIoTHub);
            this.Controls.Add(this.btnRootCertificateImport);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.btnRootCertificateDetails);
            this.Controls.Add(this.lblPortNumber);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.numPortNumber);
            this.Controls.Add(this.numKeepAlive);
            this.Controls.Add(this.lblKeepAlive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlSharedAccessSignatures";
            this.Size = new System.Drawing.Size(845, 419);
            this.EnabledChanged += new System.EventHandler(this.UctrlSharedAccessSignatures_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region UI control

        private DevComponents.DotNetBar.LabelX lblExtractedHostName;
        private DevComponents.DotNetBar.LabelX lblExtractedDeviceID;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateDelete;
        private DevComponents.DotNetBar.LabelX lblRootCertificateImported;
        public System.Windows.Forms.Label lblLine3;
        private DevComponents.DotNetBar.LabelX lblRootCertificate;
        public System.Windows.Forms.Label lblLine2;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateImport;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateDetails;
        private DevComponents.DotNetBar.LabelX lblSec;
        private DevComponents.Editors.IntegerInput numKeepAlive;
        private DevComponents.DotNetBar.LabelX lblKeepAlive;
        private DevComponents.Editors.IntegerInput numPortNumber;
        private DevComponents.DotNetBar.LabelX lblPortNumber;
        private DevComponents.DotNetBar.LabelX lblHostName;
        private DevComponents.DotNetBar.LabelX lblIoTHub;
        public System.Windows.Forms.Label lblLine1;
        private DevComponents.DotNetBar.LabelX lblDeviceID;
        private DevComponents.DotNetBar.LabelX lblConnectionString;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConnectionString;
        private DevComponents.DotNetBar.LabelX lblDevice;
        private DevComponents.DotNetBar.LabelX lblSecureConnection;
        public System.Windows.Forms.Label lblLine4;
        private DevComponents.DotNetBar.LabelX lblConnectionStringError;
        private ToolTip toolTipConnectionStringError;
        #endregion
    }
}
