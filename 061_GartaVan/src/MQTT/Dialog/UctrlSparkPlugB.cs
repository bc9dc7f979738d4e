/*
 * Lets the user edit an MQTT broker connection that also carries Sparkplug group, edge node and
 * primary host settings, stored in the BasicSettings of the table the base class holds.
 * InitializeSettings resets the controls to defaults, SetDataToUI copies the stored settings into
 * them, ValidateUISettings checks the input, and GetDataFormUI writes the controls back after
 * ClearBrokerDetails. Certificate and key bytes wait in three lists between import and save. The
 * text of each "imported" label acts as the flag that decides whether its bytes are saved. The
 * Enable helpers keep each control's Enabled state tied to its radio button or check box. Several
 * handlers also copy the edge node name into the first cell of the enclosing dialog's device grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using static GartaVan.MQTT.DataClasses.MQTTBasicSettings;
using DevComponents.Editors;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using DevComponents.DotNetBar;
using GartaVan.Constants;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// The base class supplies mqttTable, the FocusError delegate and the ValidateHostName,
    /// ValidateClientID, ValidateAccountName, ValidatePassword and import helpers used throughout
    /// this class.
    /// </summary>
    public class UctrlSparkPlugB : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
    {
        /// <summary>
        /// chkUseSecureConnection_CheckedChanged swaps only these two exact values. A custom port
        /// such as 8884 therefore survives toggling the secure connection check box.
        /// </summary>
        private const int DefaultPortSSLTLSOn = 8883;
        private const int DefaultPortSSLTLSOff = 1883;
        /// <summary>
        /// Holds the host name box's normal border colour, captured in the constructor before any
        /// error styling. DisplayErrorHostName restores it once the host name stops being invalid.
        /// </summary>
        private System.Drawing.Color defBorderColorHostName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseSecureConnection;
        private DevComponents.DotNetBar.Controls.GroupPanel grpUseSecureConnection;
        private DevComponents.DotNetBar.LabelX lblClientPrivateKey;
        private DevComponents.DotNetBar.ButtonX btnClientPrivateKeyImport;
        private DevComponents.DotNetBar.LabelX lblClientCertificate;
        private DevComponents.DotNetBar.ButtonX btnClientCertificateImport;
        private DevComponents.DotNetBar.ButtonX btnClientCertificateDetails;
        private DevComponents.DotNetBar.LabelX lblRootCertificate;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateImport;
        private DevComponents.DotNetBar.ButtonX btnRootCertificateDetails;
        private DevComponents.DotNetBar.Controls.GroupPanel grpBroker;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHostName;
        private GartaVan.Controls.IPAddressControlLib.IPAddressControl txtIPAddress;
        private System.Windows.Forms.RadioButton rdoHostName;
        private System.Windows.Forms.RadioButton rdoIPAddress;
        private DevComponents.DotNetBar.LabelX lblBroker;
        private DevComponents.DotNetBar.LabelX lblSec;
        private IntegerInput numKeepAlive;
        private DevComponents.DotNetBar.LabelX lblKeepAlive;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthentication;
        private ButtonX btnGenerateRandomID;
        private LabelX lblClientID;
        private IntegerInput numPortNumber;
        private LabelX lblPortNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAccountName;
        private LabelX lblPassword;
        private LabelX lblAccountName;
        private DevComponents.DotNetBar.Controls.GroupPanel grpAuthentication;
        private LabelX lblClientPrivateKeyImported;
        private LabelX lblClientCertificateImported;
        private LabelX lblRootCertificateImported;
        public System.Windows.Forms.Label lblLine1;
        public System.Windows.Forms.Label lblLine2;
        public System.Windows.Forms.Label lblLine3;
        public System.Windows.Forms.Label lblLine4;
        private ButtonX btnClientPrivateKeyDelete;
        private ButtonX btnClientCertificateDelete;
        private ButtonX btnRootCertificateDelete;
        private DevComponents.DotNetBar.Controls.GroupPanel grpClientID;
        private DevComponents.DotNetBar.LabelX lblDataRegisterRange;
        private DevComponents.DotNetBar.ButtonX btnDataRegister;
        private GartaVan.Controls.TagControlLib.TagTextBox txtDataRegister;
        public DevComponents.DotNetBar.Controls.TextBoxX txtFixedValue;
        private System.Windows.Forms.RadioButton rdoDataRegister;
        public System.Windows.Forms.RadioButton rdoFixedValue;
        private System.Windows.Forms.RadioButton rdoOBMELIOAddress;
        private LabelX lblHostNameError;
        private System.Windows.Forms.ToolTip toolTipHostNameError;
        public System.Windows.Forms.Label lblLine5;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSparkplug;
        private LabelX lblSparkPlugEdgeID;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSparkplugGroup;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSparkplugEdge;
        public System.Windows.Forms.RadioButton rdoSparkEdgeDataRegister;
        public System.Windows.Forms.RadioButton rdoSparkEdgeFixedValue;
        public System.Windows.Forms.RadioButton rdoSparkEdgeOBMELIOAddress;
        private GartaVan.Controls.TagControlLib.TagTextBox txtSparkEdgeDataRegister;
        private DevComponents.DotNetBar.ButtonX btnSparkEdgeDataRegister;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSparkEdgeFixedValue;
        private DevComponents.DotNetBar.ButtonX btnSparkEdgeCopyClientID;
        public DevComponents.DotNetBar.LabelX lblSparkEdgeDataRegisterRange;
        private LabelX lblSparkPlugGroupID;
        private System.Windows.Forms.RadioButton rdoSparkGroupDataRegister;
        private System.Windows.Forms.RadioButton rdoSparkGroupFixedValue;
        private GartaVan.Controls.TagControlLib.TagTextBox txtSparkGroupDataRegister;
        private DevComponents.DotNetBar.ButtonX btnSparkGroupDataRegister;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSparkGroupFixedValue;
        private LabelX lblSparkGroupDataRegisterRange;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPrimaryHost;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrimaryHost;

        /// <summary>
        /// These lists hold the raw bytes of the imported root certificate, client certificate and
        /// private key. Import and SetDataToUI replace their contents and the Delete helpers empty
        /// them. GetDataFormUI copies a list into BasicSettings only when the matching label reads
        /// the imported string.
        /// </summary>
        protected List<byte[]> rootCertificate = new List<byte[]>();
        protected List<byte[]> clientCertificate = new List<byte[]>();
        protected List<byte[]> clientPrivateKey = new List<byte[]>();

        public UctrlSparkPlugB()
        {
            this.InitializeComponent();

            // When DesignMode reports true, the runtime limits below are skipped and the designer
            // values stay in effect.
            if (this.DesignMode) return;

            // This must run before any host name validation changes the border, or the red error
            // colour would be saved as the default.
            this.defBorderColorHostName = this.txtHostName.Border.BorderColor;

            // These MaxLength values also bound the Substring truncation in SetDataToUI. For
            // example, a stored 130-character host name loads as its first 128 characters.
            this.txtHostName.MaxLength = 128;
            this.numPortNumber.MinValue = 0;
            this.numPortNumber.MaxValue = 65535;
            // Keep alive may not go below 5. ValidateUISettings replaces a blank keep alive with
            // this minimum and a blank port with 0.
            this.numKeepAlive.MinValue = 5;
            this.numKeepAlive.MaxValue = 65535;
            this.txtFixedValue.MaxLength = 128;
            this.txtAccountName.MaxLength = 128;
            this.txtPassword.MaxLength = 496;
        }

        /// <summary>
        /// Puts every control into a new-entry state. SetDataToUI can afterwards overwrite only the
        /// parts that the stored settings specify.
        /// </summary>
        public override void InitializeSettings(IMQTTTable mqttTable)
        {
            base.InitializeSettings(mqttTable);
            // The balloon tooltip hangs on the red error icon that DisplayErrorHostName shows
            // beside the host name box.
            this.toolTipHostNameError.SetToolTip(this.lblHostNameError, MQTTManager.Instance.FuncGetMLString("INVALID_HOST_NAME"));

            // Set the TextBox for data register(TAG).
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtDataRegister, true, true);
            // The group and edge node register boxes get the same tag-box setup as the client ID
            // register box.
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtSparkGroupDataRegister, true, true);
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtSparkEdgeDataRegister, true, true);

            this.rdoHostName.Checked = true;
            this.txtHostName.Text = string.Empty;
            this.txtIPAddress.Text = "0.0.0.0";
            this.numPortNumber.Value = DefaultPortSSLTLSOff;
            this.numKeepAlive.Value = 60;
            this.rdoOBMELIOAddress.Checked = true;
            // A fresh GUID string is 36 characters, well inside the 128-character limit of the
            // fixed-value box.
            this.txtFixedValue.Text = Guid.NewGuid().ToString();
            this.txtDataRegister.Text = string.Empty;
            this.chkAuthentication.Checked = false;
            this.txtAccountName.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
            this.chkUseSecureConnection.Checked = false;
            // Besides emptying the byte lists, these calls reset the labels to the not-imported
            // string, so GetDataFormUI will not write stale certificates.
            this.DeleteRootCertificate();
            this.DeleteClientCertificate();
            this.DeleteClientPrivateKey();

            // Setting Checked in code raises CheckedChanged only when the value actually changes.
            // These direct calls therefore bring Enabled states in line even when nothing changed.
            this.EnableBroker();
            this.EnableClientID();
            this.EnableAuthentication();
            this.EnableSSLTLS();
        }

        /// <summary>
        /// Fills the controls from the MQTTTable held by the base class. The cast fails if
        /// mqttTable is some other IMQTTTable type.
        /// </summary>
        public void SetDataToUI()
        {
            var table = (MQTTTable)this.mqttTable;
            var basicSettings = table.BasicSettings;

            if (basicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
            {
                this.rdoHostName.Checked = true;
                // Math.Min keeps Substring from throwing when the stored name is shorter than
                // MaxLength. Longer names are cut to 128 characters.
                this.txtHostName.Text = basicSettings.Hostname.Substring(0, Math.Min(basicSettings.Hostname.Length, this.txtHostName.MaxLength));
            }
            else
            {
                this.rdoIPAddress.Checked = true;
                // On the IP address path, txtHostName keeps whatever text it already had.
                this.txtIPAddress.Text = basicSettings.IPAddress;
            }

            this.numKeepAlive.Value = basicSettings.KeepAlive;

            // If ClientIDType matches none of the three branches, the client ID radios keep their
            // previous state.
            if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
            {
                this.rdoOBMELIOAddress.Checked = true;
            }
            else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.Text)
            {
                this.rdoFixedValue.Checked = true;
                this.txtFixedValue.Text = basicSettings.ClientID.Substring(0, Math.Min(basicSettings.ClientID.Length, this.txtFixedValue.MaxLength));
            }

            else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
            {
                this.rdoDataRegister.Checked = true;
                // The stored ClientID holds an allocation number in this mode. It is shown as a
                // tag name, the reverse of the conversion in GetDataFormUI.
                this.txtDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.ClientID);
            }

            // Account name and password are loaded only when authentication is required. Otherwise
            // the boxes keep their current text.
            this.chkAuthentication.Checked = basicSettings.AuthenticationIsRequired;
            if (this.chkAuthentication.Checked)
            {
                this.txtAccountName.Text = basicSettings.AccountName.Substring(0, Math.Min(basicSettings.AccountName.Length, this.txtAccountName.MaxLength));
                this.txtPassword.Text = basicSettings.Password.Substring(0, Math.Min(basicSettings.Password.Length, this.txtPassword.MaxLength));
            }

            this.chkUseSecureConnection.Checked = basicSettings.UseSecureConnection;
            // A certificate is loaded only if secure connection is on and the certificate is
            // marked imported. In every other case the Delete helper resets the list and label, so
            // the stored bytes are not shown.
            if (this.chkUseSecureConnection.Checked && basicSettings.RootCertificate.Imported)
            {
                this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
                this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = true;

                rootCertificate.Clear();
                // The local list is refilled rather than pointing at the settings list. Clearing
                // rootCertificate later therefore leaves the stored settings list untouched.
                rootCertificate.AddRange(basicSettings.RootCertificate.Certificate.ToArray());
            }
            else
            {
                this.DeleteRootCertificate();
            }

            if (this.chkUseSecureConnection.Checked && basicSettings.ClientCertificate.Imported)
            {
                this.lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
                this.btnClientCertificateDetails.Enabled = this.btnClientCertificateDelete.Enabled = true;

                clientCertificate.Clear();
                clientCertificate.AddRange(basicSettings.ClientCertificate.Certificate.ToArray());
            }
            else
            {
                this.DeleteClientCertificate();
            }
            if (this.chkUseSecureConnection.Checked && basicSettings.ClientPrivateKey.Imported)
            {
                this.lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
                // The private key row has no Details button, so only its Delete button is enabled.
                this.btnClientPrivateKeyDelete.Enabled = true;

                clientPrivateKey.Clear();
                clientPrivateKey.AddRange(basicSettings.ClientPrivateKey.Certificate.ToArray());
            }
            else
            {
                this.DeleteClientPrivateKey();
            }

            // The port is set after chkUseSecureConnection, because checking that box may swap
            // 1883 and 8883 in its handler. Setting the port last keeps the stored value. For
            // example, a stored 1883 with secure on would otherwise end up as 8883.
            this.numPortNumber.Value = basicSettings.PortNumber;

            var setPrimaryHost = basicSettings.SetPrimaryHost;
            this.chkPrimaryHost.Checked = setPrimaryHost;
            // The primary host box is emptied whenever the stored flag is off.
            this.txtPrimaryHost.Text = (setPrimaryHost) ? basicSettings.PrimaryHost : string.Empty;

            // If GroupType is neither Text nor DataRegister, the group radios keep the designer
            // default, which is the fixed value.
            if (basicSettings.GroupType == GroupTypes.Text)
            {
                this.rdoSparkGroupFixedValue.Checked = true;
                this.txtSparkGroupFixedValue.Text = basicSettings.GroupID.Substring(0, Math.Min(basicSettings.GroupID.Length, this.txtSparkGroupFixedValue.MaxLength));
            }
            else if (basicSettings.GroupType == GroupTypes.DataRegister)
            {
                this.rdoSparkGroupDataRegister.Checked = true;
                this.txtSparkGroupDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.GroupID);
            }

            if (basicSettings.EdgeNodeType == EdgeNodeTypes.OBMELIOAddress)
            {
                this.rdoSparkEdgeOBMELIOAddress.Checked = true;
            }
            else if (basicSettings.EdgeNodeType == EdgeNodeTypes.Text)
            {
                this.rdoSparkEdgeFixedValue.Checked = true;
                this.txtSparkEdgeFixedValue.Text = basicSettings.EdgeNodeID.Substring(0, Math.Min(basicSettings.EdgeNodeID.Length, this.txtSparkEdgeFixedValue.MaxLength));
            }
            else if (basicSettings.EdgeNodeType == EdgeNodeTypes.DataRegister)
            {
                this.rdoSparkEdgeDataRegister.Checked = true;
                // As with the client ID, a data register edge node is stored as an allocation
                // number and shown as a tag name.
                this.txtSparkEdgeDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.EdgeNodeID);
            }

            // EnableSparkPlugB is not called here. It runs from rdoSparkValue_CheckedChanged
            // whenever one of the Sparkplug radios above changes state.
            this.EnableBroker();
            this.EnableAuthentication();
            this.EnableSSLTLS();
            this.EnableClientID();
        }

        /// <summary>
        /// Copies the controls into the table's BasicSettings. Only the fields that belong to each
        /// selected option are assigned.
        /// </summary>
        public void GetDataFormUI()
        {
            // The pattern matches any '#', '/' or '+'. For example, "host/1" shows the warning,
            // but the save still goes ahead.
            var regexErrorMsg = new System.Text.RegularExpressions.Regex(@"[#/+]");
            if (regexErrorMsg.IsMatch(this.txtPrimaryHost.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_WARNING_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            var table = (MQTTTable)this.mqttTable;
            var basicSettings = table.BasicSettings;
            // Every assignment below lands on settings that have just been passed through
            // ClearBrokerDetails for the SparkPlugB broker type.
            basicSettings.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.SparkPlugB);

            if (this.rdoIPAddress.Checked)
            {
                basicSettings.Format = MQTTBasicSettings.EndpointFormat.IPAddress;
                basicSettings.IPAddress = this.txtIPAddress.Text;
            }
            else
            {
                basicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
                basicSettings.Hostname = this.txtHostName.Text;
            }
            // The casts cannot overflow, because the inputs are limited to 0 to 65535 for the port
            // and 5 to 65535 for keep alive, which both fit a ushort.
            basicSettings.PortNumber = (ushort)this.numPortNumber.Value;
            basicSettings.KeepAlive = (ushort)this.numKeepAlive.Value;

            // The final else covers the data register radio, the third choice in the group.
            if (this.rdoOBMELIOAddress.Checked)
            {
                basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.OBMELIOAddress;
            }
            else if (this.rdoFixedValue.Checked)
            {
                basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
                basicSettings.ClientID = this.txtFixedValue.Text;
            }
            else
            {
                basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
                basicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtDataRegister.Text);
            }

            // Credentials are written only when authentication is required.
            basicSettings.AuthenticationIsRequired = this.chkAuthentication.Checked;
            if (this.chkAuthentication.Checked)
            {
                basicSettings.AccountName = this.txtAccountName.Text;
                basicSettings.Password = this.txtPassword.Text;
            }

            basicSettings.UseSecureConnection = this.chkUseSecureConnection.Checked;
            if (this.chkUseSecureConnection.Checked)
            {
                // The label text serves as the import flag. After a Delete the label reads the
                // not-imported string, so that list is skipped here.
                if (this.lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
                {
                    basicSettings.RootCertificate.Imported = true;
                    basicSettings.RootCertificate.Certificate.Clear();
                    basicSettings.RootCertificate.Certificate.AddRange(this.rootCertificate.ToArray());
                }
                if (this.lblClientCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
                {
                    basicSettings.ClientCertificate.Imported = true;
                    basicSettings.ClientCertificate.Certificate.Clear();
                    basicSettings.ClientCertificate.Certificate.AddRange(this.clientCertificate.ToArray());
                }
                if (this.lblClientPrivateKeyImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
                {
                    basicSettings.ClientPrivateKey.Imported = true;
                    basicSettings.ClientPrivateKey.Certificate.Clear();
                    basicSettings.ClientPrivateKey.Certificate.AddRange(this.clientPrivateKey.ToArray());
                }
            }

            // When the box is unchecked, only PrimaryHost is assigned, and it is set to an empty
            // string.
            if (this.chkPrimaryHost.Checked)
            {
                basicSettings.SetPrimaryHost = true;
                basicSettings.PrimaryHost = this.txtPrimaryHost.Text;
            }
            else
            {
                basicSettings.PrimaryHost = String.Empty;
            }

            // Any group choice other than the fixed value is saved as a data register.
            if (this.rdoSparkGroupFixedValue.Checked)
            {
                basicSettings.GroupType = MQTTBasicSettings.GroupTypes.Text;
                basicSettings.GroupID = this.txtSparkGroupFixedValue.Text;
            }
            else
            {
                basicSettings.GroupType = MQTTBasicSettings.GroupTypes.DataRegister;
                basicSettings.GroupID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtSparkGroupDataRegister.Text);
            }

            // The edge node works like the client ID: the OBMELIO address radio, then the fixed
            // value, and anything else counts as a data register.
            if (this.rdoSparkEdgeOBMELIOAddress.Checked)
            {
                basicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.OBMELIOAddress;
            }
            else if (this.rdoSparkEdgeFixedValue.Checked)
            {
                basicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.Text;
                basicSettings.EdgeNodeID = this.txtSparkEdgeFixedValue.Text;
            }
            else
            {
                basicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.DataRegister;
                basicSettings.EdgeNodeID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtSparkEdgeDataRegister.Text);
            }
        }

        /// <summary>
        /// Writes only the register-backed client, group and edge node IDs into the given table,
        /// after clearing its SparkPlugB broker details. IDs of other types are not assigned here.
        /// </summary>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            var basicSettings = mqttData.BasicSettings;
            basicSettings.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.SparkPlugB);

            if (this.rdoDataRegister.Checked)
            {
                basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
                basicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtDataRegister.Text);
            }
            if (this.rdoSparkGroupDataRegister.Checked)
            {
                basicSettings.GroupType = MQTTBasicSettings.GroupTypes.DataRegister;
                basicSettings.GroupID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtSparkGroupDataRegister.Text);
            }
            if (this.rdoSparkEdgeDataRegister.Checked)
            {
                basicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.DataRegister;
                basicSettings.EdgeNodeID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtSparkEdgeDataRegister.Text);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order: host name, numeric blanks, client ID, credentials,
        /// root certificate, primary host, group, then edge node. It stops at the first failure,
        /// stores a lambda in FocusError that focuses the offending control, and returns false.
        /// </summary>
        public bool ValidateUISettings()
        {
            if (this.rdoHostName.Checked)
            {
                // Only the host name is checked. The IP address path has no check in this method.
                var result = ValidateHostName(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, this.txtHostName.Text);
                if (result == ResultCode.Blank)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_HOST_NAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The lambda captures the control. Focus moves only when whoever holds
                    // FocusError invokes it later.
                    this.FocusError = () => this.txtHostName.Focus();
                    return false;
                }
                else if (result == ResultCode.InvalidHostName)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.FocusError = () => this.txtHostName.Focus();
                    return false;
                }
            }
            // A blank numeric box is not treated as an error. It silently takes its minimum, which
            // is 0 for the port and 5 for keep alive.
            if (string.IsNullOrEmpty(this.numPortNumber.Text)) 
                this.numPortNumber.Value = this.numPortNumber.MinValue;

            if (string.IsNullOrEmpty(this.numKeepAlive.Text)) 
                this.numKeepAlive.Value = this.numKeepAlive.MinValue;

            if (this.rdoFixedValue.Checked)
            {
                // Only a blank ID fails here. Other result codes are already rejected while
                // typing, by txtFixedValue_TextChanged undoing the edit.
                var result = ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, this.txtFixedValue.Text);
                if (result == ResultCode.Blank)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_CLIENT_ID_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.FocusError = () => this.txtFixedValue.Focus();
                    return false;
                }
            }
            else if (this.rdoDataRegister.Checked)
            {
                // The tag name is normalized and written back into the box before it is checked,
                // so the user sees the processed name.
                this.txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDataRegister.Text);

                if (string.IsNullOrEmpty(this.txtDataRegister.Text))
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("IDS_OPERANDERROR_000"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.FocusError = () => this.txtDataRegister.Focus();
                    return false;
                }
                else if (MQTTManager.Instance.FuncShowErrorForDataRegister(this.txtDataRegister.Text))
                {
                    this.FocusError = () => this.txtDataRegister.Focus();
                    return false;
                }
            }
            if (this.chkAuthentication.Checked)
            {
                // A blank account name and a blank password give the same message, but focus goes
                // to the field that is actually blank.
                var result = ValidateAccountName(this.txtAccountName.Text);
                if (result == ResultCode.Blank)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_ACCOUNTNAME_OR_PASSWORD_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.FocusError = () => this.txtAccountName.Focus();
                    return false;
                }
                result = ValidatePassword(this.txtPassword.Text);
                if (result == ResultCode.Blank)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_ACCOUNTNAME_OR_PASSWORD_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.FocusError = () => this.txtPassword.Focus();
                    return false;
                }
            }
            if (this.chkUseSecureConnection.Checked)
            {
                // Only a missing root certificate is questioned. Answering Yes lets validation
                // continue, and a missing client certificate or key is not checked at all.
                if (this.lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0"))
                {
                    var dr = MessageBox.Show(MQTTManager.Instance.FuncGetMLStringWithDefault("MQTT_WARNING_ROOT_CERTIFICATE_0", "The Root Certificate is not imported. Is it OK?"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                    {
                        this.FocusError = () => this.btnRootCertificateImport.Focus();
                        return false;
                    }
                }
            }

            // With the primary host box checked, an empty name fails. Forbidden characters are
            // only warned about later, in GetDataFormUI.
            if (this.chkPrimaryHost.Checked && string.IsNullOrEmpty(this.txtPrimaryHost.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_BLANK_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FocusError = () => this.txtPrimaryHost.Focus();
                return false;
            }

            // A fixed group must not be empty. A register group is checked through
            // FuncIsValidAllocationNoSettingBase with the 32u argument, the same value the
            // Sparkplug range labels use.
            if (this.rdoSparkGroupFixedValue.Checked && string.IsNullOrEmpty(this.txtSparkGroupFixedValue.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_MESSAGE_GROUP_REQUIRED_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FocusError = () => this.txtSparkGroupFixedValue.Focus();
                return false;
            }
            else if (this.rdoSparkGroupDataRegister.Checked &&
                !MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtSparkGroupDataRegister.Text, WLRDeviceType.NotInternal, 32u, true))
            {
                this.FocusError = () => this.txtSparkGroupDataRegister.Focus();
                return false;
            }

            // The edge node gets the same two checks as the group. The OBMELIO address choice
            // needs no check.
            if (this.rdoSparkEdgeFixedValue.Checked && string.IsNullOrEmpty(this.txtSparkEdgeFixedValue.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_MESSAGE_EDGE_REQUIRED_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FocusError = () => this.txtSparkEdgeFixedValue.Focus();
                return false;
            }
            else if (this.rdoSparkEdgeDataRegister.Checked &&
                !MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtSparkEdgeDataRegister.Text, WLRDeviceType.NotInternal, 32u, true))
            {
                this.FocusError = () => this.txtSparkEdgeDataRegister.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // toolTipHostNameError was created with this container, so disposing components
            // disposes the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkUseSecureConnection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpUseSecureConnection = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnClientPrivateKeyDelete = new ButtonX();
            this.btnClientCertificateDelete = new ButtonX();
            this.btnRootCertificateDelete = new ButtonX();
            this.lblClientPrivateKeyImported = new LabelX();
            this.lblClientCertificateImported = new LabelX();
            this.lblRootCertificateImported = new LabelX();
            this.lblClientPrivateKey = new LabelX();
            this.btnClientPrivateKeyImport = new ButtonX();
            this.lblClientCertificate = new LabelX();
            this.btnClientCertificateImport = new ButtonX();
            this.btnClientCertificateDetails = new ButtonX();
            this.lblRootCertificate = new LabelX();
            this.btnRootCertificateImport = new ButtonX();
            this.btnRootCertificateDetails = new ButtonX();
            this.grpBroker = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblHostNameError = new DevComponents.DotNetBar.LabelX();
            this.txtHostName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.rdoHostName = new System.Windows.Forms.RadioButton();
            this.rdoIPAddress = new System.Windows.Forms.RadioButton();
            this.lblBroker = new LabelX();
            this.lblSec = new LabelX();
            this.numKeepAlive = new DevComponents.Editors.IntegerInput();
            this.lblKeepAlive = new LabelX();
            this.chkAuthentication = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnGenerateRandomID = new ButtonX();
            this.txtFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblClientID = new LabelX();
            this.numPortNumber = new IntegerInput();
            this.lblPortNumber = new LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAccountName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPassword = new LabelX();
            this.lblAccountName = new LabelX();
            this.grpAuthentication = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.grpClientID = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDataRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.btnDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.txtDataRegister = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.rdoDataRegister = new System.Windows.Forms.RadioButton();
            this.rdoFixedValue = new System.Windows.Forms.RadioButton();
            this.rdoOBMELIOAddress = new System.Windows.Forms.RadioButton();
            this.toolTipHostNameError = new System.Windows.Forms.ToolTip(this.components);
            this.lblLine5 = new System.Windows.Forms.Label();
            this.grpSparkplug = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSparkPlugEdgeID = new DevComponents.DotNetBar.LabelX();
            this.rdoSparkEdgeDataRegister = new System.Windows.Forms.RadioButton();
            this.rdoSparkEdgeFixedValue = new System.Windows.Forms.RadioButton();
            this.rdoSparkEdgeOBMELIOAddress = new System.Windows.Forms.RadioButton();
            this.txtSparkEdgeDataRegister = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnSparkEdgeDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.txtSparkEdgeFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSparkEdgeDataRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.lblSparkPlugGroupID = new DevComponents.DotNetBar.LabelX();
            this.rdoSparkGroupDataRegister = new System.Windows.Forms.RadioButton();
            this.rdoSparkGroupFixedValue = new System.Windows.Forms.RadioButton();
            this.txtSparkGroupDataRegister = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnSparkGroupDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.txtSparkGroupFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSparkGroupDataRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.btnSparkEdgeCopyClientID = new DevComponents.DotNetBar.ButtonX();
            this.grpSparkplugGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpSparkplugEdge = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPrimaryHost = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPrimaryHost = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpUseSecureConnection.SuspendLayout();
            this.grpBroker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
            this.grpAuthentication.SuspendLayout();
            this.grpClientID.SuspendLayout();
            this.grpSparkplug.SuspendLayout();
            this.grpSparkplugGroup.SuspendLayout();
            this.grpSparkplugEdge.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkUseSecureConnection
            // 
            this.chkUseSecureConnection.AutoSize = true;
            // 
            // 
            // 
            this.chkUseSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseSecureConnection.Location = new System.Drawing.Point(20, 510);
            this.chkUseSecureConnection.Name = "chkUseSecureConnection";
            this.chkUseSecureConnection.Size = new System.Drawing.Size(192, 17);
            this.chkUseSecureConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseSecureConnection.TabIndex = 15;
            this.chkUseSecureConnection.Tag = "TXT=MQTT_USE_SECURE_CONNECTION_0;";
            this.chkUseSecureConnection.Text = "Use secure connection (SSL/TLS)";
            this.chkUseSecureConnection.CheckedChanged += new System.EventHandler(this.chkUseSecureConnection_CheckedChanged);
            // 
            // grpUseSecureConnection
            // 
            this.grpUseSecureConnection.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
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
            this.grpUseSecureConnection.Location = new System.Drawing.Point(75, 540);
            this.grpUseSecureConnection.Name = "grpUseSecureConnection";
            this.grpUseSecureConnection.Size = new System.Drawing.Size(629, 112);
            // 
            // 
            // 
            this.grpUseSecureConnection.Style.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.grpUseSecureConnection.StyleMouseDown.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.grpUseSecureConnection.StyleMouseOver.CornerType = eCornerType.Square;
            this.grpUseSecureConnection.TabIndex = 16;
            // 
            // btnClientPrivateKeyDelete
            // 
            this.btnClientPrivateKeyDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientPrivateKeyDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClientPrivateKeyDelete.Enabled = false;
            this.btnClientPrivateKeyDelete.Location = new System.Drawing.Point(487, 80);
            this.btnClientPrivateKeyDelete.Name = "btnClientPrivateKeyDelete";
            this.btnClientPrivateKeyDelete.Size = new System.Drawing.Size(75, 23);
            this.btnClientPrivateKeyDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientPrivateKeyDelete.TabIndex = 13;
            this.btnClientPrivateKeyDelete.Tag = "TXT=DELETE_0;";
            this.btnClientPrivateKeyDelete.Text = "Delete";
            this.btnClientPrivateKeyDelete.Click += new System.EventHandler(this.btnClientPrivateKeyDelete_Click);
            // 
            // btnClientCertificateDelete
            // 
            this.btnClientCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClientCertificateDelete.Enabled = false;
            this.btnClientCertificateDelete.Location = new System.Drawing.Point(487, 45);
            this.btnClientCertificateDelete.Name = "btnClientCertificateDelete";
            this.btnClientCertificateDelete.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateDelete.TabIndex = 9;
            this.btnClientCertificateDelete.Tag = "TXT=DELETE_0;";
            this.btnClientCertificateDelete.Text = "Delete";
            this.btnClientCertificateDelete.Click += new System.EventHandler(this.btnClientCertificateDelete_Click);
            // 
            // btnRootCertificateDelete
            // 
            this.btnRootCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRootCertificateDelete.Enabled = false;
            this.btnRootCertificateDelete.Location = new System.Drawing.Point(487, 7);
            this.btnRootCertificateDelete.Name = "btnRootCertificateDelete";
            this.btnRootCertificateDelete.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDelete.TabIndex = 4;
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
            this.lblClientPrivateKeyImported.Location = new System.Drawing.Point(165, 80);
            this.lblClientPrivateKeyImported.Name = "lblClientPrivateKeyImported";
            this.lblClientPrivateKeyImported.Size = new System.Drawing.Size(75, 17);
            this.lblClientPrivateKeyImported.TabIndex = 11;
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
            this.lblClientCertificateImported.Location = new System.Drawing.Point(165, 45);
            this.lblClientCertificateImported.Name = "lblClientCertificateImported";
            this.lblClientCertificateImported.Size = new System.Drawing.Size(75, 17);
            this.lblClientCertificateImported.TabIndex = 6;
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
            this.lblRootCertificateImported.Location = new System.Drawing.Point(165, 10);
            this.lblRootCertificateImported.Name = "lblRootCertificateImported";
            this.lblRootCertificateImported.Size = new System.Drawing.Size(75, 17);
            this.lblRootCertificateImported.TabIndex = 1;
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
            this.lblClientPrivateKey.Location = new System.Drawing.Point(15, 80);
            this.lblClientPrivateKey.Name = "lblClientPrivateKey";
            this.lblClientPrivateKey.Size = new System.Drawing.Size(98, 17);
            this.lblClientPrivateKey.TabIndex = 10;
            this.lblClientPrivateKey.Tag = "TXT=MQTT_CLIENT_PRIVATE_KEY_0;";
            this.lblClientPrivateKey.Text = "Client Private Key:";
            // 
            // btnClientPrivateKeyImport
            // 
            this.btnClientPrivateKeyImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientPrivateKeyImport.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClientPrivateKeyImport.Location = new System.Drawing.Point(325, 80);
            this.btnClientPrivateKeyImport.Name = "btnClientPrivateKeyImport";
            this.btnClientPrivateKeyImport.Size = new System.Drawing.Size(75, 23);
            this.btnClientPrivateKeyImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientPrivateKeyImport.TabIndex = 12;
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
            this.lblClientCertificate.Location = new System.Drawing.Point(15, 45);
            this.lblClientCertificate.Name = "lblClientCertificate";
            this.lblClientCertificate.Size = new System.Drawing.Size(92, 17);
            this.lblClientCertificate.TabIndex = 5;
            this.lblClientCertificate.Tag = "TXT=MQTT_CLIENT_CERTIFICATE_0;";
            this.lblClientCertificate.Text = "Client Certificate:";
            // 
            // btnClientCertificateImport
            // 
            this.btnClientCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClientCertificateImport.Location = new System.Drawing.Point(325, 45);
            this.btnClientCertificateImport.Name = "btnClientCertificateImport";
            this.btnClientCertificateImport.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateImport.TabIndex = 7;
            this.btnClientCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
            this.btnClientCertificateImport.Text = "Import";
            this.btnClientCertificateImport.Click += new System.EventHandler(this.btnClientCertificateImport_Click);
            // 
            // btnClientCertificateDetails
            // 
            this.btnClientCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClientCertificateDetails.AutoSize = true;
            this.btnClientCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClientCertificateDetails.Enabled = false;
            this.btnClientCertificateDetails.Location = new System.Drawing.Point(406, 45);
            this.btnClientCertificateDetails.Name = "btnClientCertificateDetails";
            this.btnClientCertificateDetails.Size = new System.Drawing.Size(75, 23);
            this.btnClientCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClientCertificateDetails.TabIndex = 8;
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
            this.lblRootCertificate.Location = new System.Drawing.Point(15, 10);
            this.lblRootCertificate.Name = "lblRootCertificate";
            this.lblRootCertificate.Size = new System.Drawing.Size(87, 17);
            this.lblRootCertificate.TabIndex = 0;
            this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
            this.lblRootCertificate.Text = "Root Certificate:";
            // 
            // btnRootCertificateImport
            // 
            this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRootCertificateImport.Location = new System.Drawing.Point(325, 7);
            this.btnRootCertificateImport.Name = "btnRootCertificateImport";
            this.btnRootCertificateImport.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateImport.TabIndex = 2;
            this.btnRootCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
            this.btnRootCertificateImport.Text = "Import";
            this.btnRootCertificateImport.Click += new System.EventHandler(this.btnRootCertificateImport_Click);
            // 
            // btnRootCertificateDetails
            // 
            this.btnRootCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRootCertificateDetails.AutoSize = true;
            this.btnRootCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRootCertificateDetails.Enabled = false;
            this.btnRootCertificateDetails.Location = new System.Drawing.Point(406, 7);
            this.btnRootCertificateDetails.Name = "btnRootCertificateDetails";
            this.btnRootCertificateDetails.Size = new System.Drawing.Size(75, 23);
            this.btnRootCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRootCertificateDetails.TabIndex = 3;
            this.btnRootCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
            this.btnRootCertificateDetails.Text = "Details";
            this.btnRootCertificateDetails.Click += new System.EventHandler(this.btnRootCertificateDetails_Click);
            // 
            // grpBroker
            // 
            this.grpBroker.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.grpBroker.CanvasColor = System.Drawing.Color.Transparent;
            this.grpBroker.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBroker.Controls.Add(this.lblHostNameError);
            this.grpBroker.Controls.Add(this.txtHostName);
            this.grpBroker.Controls.Add(this.txtIPAddress);
            this.grpBroker.Controls.Add(this.rdoHostName);
            this.grpBroker.Controls.Add(this.rdoIPAddress);
            this.grpBroker.Location = new System.Drawing.Point(75, 40);
            this.grpBroker.Name = "grpBroker";
            this.grpBroker.Size = new System.Drawing.Size(629, 76);
            // 
            // 
            // 
            this.grpBroker.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBroker.Style.CornerDiameter = 0;
            this.grpBroker.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBroker.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpBroker.Style.TextColor = System.Drawing.SystemColors.ControlText;
            this.grpBroker.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpBroker.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpBroker.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBroker.TabIndex = 1;
            // 
            // lblHostNameError
            // 
            // 
            // 
            // 
            this.lblHostNameError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHostNameError.Image = global::GartaVan.Properties.Resources.ValidationError16;
            this.lblHostNameError.Location = new System.Drawing.Point(458, 11);
            this.lblHostNameError.Name = "lblHostNameError";
            this.lblHostNameError.Size = new System.Drawing.Size(20, 20);
            this.lblHostNameError.TabIndex = 4;
            this.lblHostNameError.Visible = false;
            // 
            // txtHostName
            // 
            // 
            // 
            // 
            this.txtHostName.Border.Class = "TextBoxBorder";
            this.txtHostName.Border.CornerType = eCornerType.Square;
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(165, 10);
            this.txtHostName.MaxLength = 128;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(287, 21);
            this.txtHostName.TabIndex = 1;
            this.txtHostName.TextChanged += new System.EventHandler(this.txtHostName_TextChanged);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddress.Enabled = false;
            this.txtIPAddress.Location = new System.Drawing.Point(165, 45);
            this.txtIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = false;
            this.txtIPAddress.Size = new System.Drawing.Size(118, 21);
            this.txtIPAddress.TabIndex = 3;
            // 
            // rdoHostName
            // 
            this.rdoHostName.AutoSize = true;
            this.rdoHostName.Checked = true;
            this.rdoHostName.Location = new System.Drawing.Point(15, 10);
            this.rdoHostName.Name = "rdoHostName";
            this.rdoHostName.Size = new System.Drawing.Size(81, 17);
            this.rdoHostName.TabIndex = 0;
            this.rdoHostName.TabStop = true;
            this.rdoHostName.Tag = "TXT=MQTT_HOST_NAME_0;";
            this.rdoHostName.Text = "Host Name:";
            this.rdoHostName.UseVisualStyleBackColor = true;
            this.rdoHostName.CheckedChanged += new System.EventHandler(this.rdbIPAddressHostName_CheckedChanged);
            // 
            // rdoIPAddress
            // 
            this.rdoIPAddress.AutoSize = true;
            this.rdoIPAddress.Location = new System.Drawing.Point(15, 45);
            this.rdoIPAddress.Name = "rdoIPAddress";
            this.rdoIPAddress.Size = new System.Drawing.Size(81, 17);
            this.rdoIPAddress.TabIndex = 2;
            this.rdoIPAddress.Tag = "TXT=MQTT_IP_ADDRESS_0;";
            this.rdoIPAddress.Text = "IP Address:";
            this.rdoIPAddress.UseVisualStyleBackColor = true;
            this.rdoIPAddress.CheckedChanged += new System.EventHandler(this.rdbIPAddressHostName_CheckedChanged);
            // 
            // lblBroker
            // 
            this.lblBroker.AutoSize = true;
            // 
            // 
            // 
            this.lblBroker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBroker.Location = new System.Drawing.Point(20, 15);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Size = new System.Drawing.Size(39, 17);
            this.lblBroker.TabIndex = 0;
            this.lblBroker.Tag = "TXT=MQTT_BROKER_0;";
            this.lblBroker.Text = "Broker";
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            // 
            // 
            // 
            this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSec.Location = new System.Drawing.Point(327, 170);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(22, 17);
            this.lblSec.TabIndex = 7;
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
            this.numKeepAlive.Location = new System.Drawing.Point(240, 168);
            this.numKeepAlive.MaxValue = 65535;
            this.numKeepAlive.MinValue = 5;
            this.numKeepAlive.Name = "numKeepAlive";
            this.numKeepAlive.ShowUpDown = true;
            this.numKeepAlive.Size = new System.Drawing.Size(80, 21);
            this.numKeepAlive.TabIndex = 6;
            this.numKeepAlive.Value = 60;
            // 
            // lblKeepAlive
            // 
            this.lblKeepAlive.AutoSize = true;
            // 
            // 
            // 
            this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblKeepAlive.Location = new System.Drawing.Point(20, 170);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(62, 17);
            this.lblKeepAlive.TabIndex = 5;
            this.lblKeepAlive.Tag = "TXT=MQTT_KEEP_ALIVE_0;";
            this.lblKeepAlive.Text = "Keep Alive:";
            // 
            // chkAuthentication
            // 
            this.chkAuthentication.AutoSize = true;
            // 
            // 
            // 
            this.chkAuthentication.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkAuthentication.Location = new System.Drawing.Point(20, 380);
            this.chkAuthentication.Name = "chkAuthentication";
            this.chkAuthentication.Size = new System.Drawing.Size(260, 17);
            this.chkAuthentication.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkAuthentication.TabIndex = 12;
            this.chkAuthentication.Tag = "TXT=MQTT_AUTHENTICATION_0;";
            this.chkAuthentication.Text = "Authentication is required to connect to Broker";
            this.chkAuthentication.CheckedChanged += new System.EventHandler(this.chkAuthentication_CheckedChanged);
            // 
            // btnGenerateRandomID
            // 
            this.btnGenerateRandomID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGenerateRandomID.AutoSize = true;
            this.btnGenerateRandomID.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnGenerateRandomID.Location = new System.Drawing.Point(475, 45);
            this.btnGenerateRandomID.Name = "btnGenerateRandomID";
            this.btnGenerateRandomID.Size = new System.Drawing.Size(115, 23);
            this.btnGenerateRandomID.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnGenerateRandomID.TabIndex = 11;
            this.btnGenerateRandomID.Tag = "TXT=MQTT_GENERATE_RANDOM_ID_0;";
            this.btnGenerateRandomID.Text = "Generate random ID";
            this.btnGenerateRandomID.Click += new System.EventHandler(this.btnGenerateRandomID_Click);
            // 
            // txtFixedValue
            // 
            // 
            // 
            // 
            this.txtFixedValue.Border.Class = "TextBoxBorder";
            this.txtFixedValue.Border.CornerType = eCornerType.Square;
            this.txtFixedValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFixedValue.Location = new System.Drawing.Point(165, 45);
            this.txtFixedValue.MaxLength = 128;
            this.txtFixedValue.Name = "txtFixedValue";
            this.txtFixedValue.Size = new System.Drawing.Size(287, 21);
            this.txtFixedValue.TabIndex = 10;
            this.txtFixedValue.TextChanged += new System.EventHandler(this.txtFixedValue_TextChanged);
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            // 
            // 
            // 
            this.lblClientID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientID.Location = new System.Drawing.Point(20, 220);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(54, 17);
            this.lblClientID.TabIndex = 9;
            this.lblClientID.Tag = "TXT=MQTT_CLIENT_ID_0;";
            this.lblClientID.Text = "Client ID:";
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
            this.numPortNumber.Location = new System.Drawing.Point(240, 118);
            this.numPortNumber.MaxValue = 65535;
            this.numPortNumber.MinValue = 0;
            this.numPortNumber.Name = "numPortNumber";
            this.numPortNumber.ShowUpDown = true;
            this.numPortNumber.Size = new System.Drawing.Size(80, 21);
            this.numPortNumber.TabIndex = 3;
            this.numPortNumber.Value = DefaultPortSSLTLSOff;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            // 
            // 
            // 
            this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNumber.Location = new System.Drawing.Point(20, 120);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(74, 17);
            this.lblPortNumber.TabIndex = 2;
            this.lblPortNumber.Tag = "TXT=MQTT_PORT_NUMBER_0;";
            this.lblPortNumber.Text = "Port Number:";
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = eCornerType.Square;
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(165, 45);
            this.txtPassword.MaxLength = 496;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(287, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // txtAccountName
            // 
            // 
            // 
            // 
            this.txtAccountName.Border.Class = "TextBoxBorder";
            this.txtAccountName.Border.CornerType = eCornerType.Square;
            this.txtAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAccountName.Location = new System.Drawing.Point(165, 10);
            this.txtAccountName.MaxLength = 128;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(287, 21);
            this.txtAccountName.TabIndex = 1;
            this.txtAccountName.TextChanged += new System.EventHandler(this.txtAccountName_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(15, 45);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 17);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Tag = "TXT=MQTT_PASSWORD_0;";
            this.lblPassword.Text = "Password:";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            // 
            // 
            // 
            this.lblAccountName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccountName.Location = new System.Drawing.Point(15, 10);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(83, 17);
            this.lblAccountName.TabIndex = 0;
            this.lblAccountName.Tag = "TXT=MQTT_ACCOUNT_NAME_0;";
            this.lblAccountName.Text = "Account Name:";
            // 
            // grpAuthentication
            // 
            this.grpAuthentication.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.grpAuthentication.CanvasColor = System.Drawing.Color.Transparent;
            this.grpAuthentication.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpAuthentication.Controls.Add(this.lblAccountName);
            this.grpAuthentication.Controls.Add(this.lblPassword);
            this.grpAuthentication.Controls.Add(this.txtAccountName);
            this.grpAuthentication.Controls.Add(this.txtPassword);
            this.grpAuthentication.Location = new System.Drawing.Point(75, 410);
            this.grpAuthentication.Name = "grpAuthentication";
            this.grpAuthentication.Size = new System.Drawing.Size(629, 74);
            // 
            // 
            // 
            this.grpAuthentication.Style.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.grpAuthentication.StyleMouseDown.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.grpAuthentication.StyleMouseOver.CornerType = eCornerType.Square;
            this.grpAuthentication.TabIndex = 13;
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(20, 155);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(825, 2);
            this.lblLine1.TabIndex = 4;
            // 
            // lblLine2
            // 
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(20, 205);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(825, 2);
            this.lblLine2.TabIndex = 8;
            // 
            // lblLine3
            // 
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine3.Location = new System.Drawing.Point(20, 365);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(825, 2);
            this.lblLine3.TabIndex = 11;
            // 
            // lblLine4
            // 
            this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine4.Location = new System.Drawing.Point(20, 495);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(825, 2);
            this.lblLine4.TabIndex = 14;
            // 
            // grpClientID
            // 
            this.grpClientID.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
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
            this.grpClientID.Location = new System.Drawing.Point(75, 240);
            this.grpClientID.Name = "grpClientID";
            this.grpClientID.Size = new System.Drawing.Size(629, 113);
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
            this.grpClientID.TabIndex = 10;
            // 
            // lblDataRegisterRange
            // 
            this.lblDataRegisterRange.AutoSize = true;
            // 
            // 
            // 
            this.lblDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataRegisterRange.Location = new System.Drawing.Point(345, 80);
            this.lblDataRegisterRange.Name = "lblDataRegisterRange";
            this.lblDataRegisterRange.Size = new System.Drawing.Size(26, 17);
            this.lblDataRegisterRange.TabIndex = 14;
            this.lblDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblDataRegisterRange.Text = "( - )";
            // 
            // btnDataRegister
            // 
            this.btnDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataRegister.ColorTable = eButtonColor.Flat;
            this.btnDataRegister.Location = new System.Drawing.Point(301, 80);
            this.btnDataRegister.Name = "btnDataRegister";
            this.btnDataRegister.Size = new System.Drawing.Size(23, 19);
            this.btnDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataRegister.TabIndex = 13;
            this.btnDataRegister.Text = "...";
            this.btnDataRegister.Click += new System.EventHandler(this.btnDataRegister_Click);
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
            this.txtDataRegister.Location = new System.Drawing.Point(165, 80);
            this.txtDataRegister.MaxLength = 20;
            this.txtDataRegister.Name = "txtDataRegister";
            this.txtDataRegister.Size = new System.Drawing.Size(136, 21);
            this.txtDataRegister.TabIndex = 12;
            this.txtDataRegister.TextChanged += new System.EventHandler(this.txtDataRegister_TextChanged);
            this.txtDataRegister.Leave += new System.EventHandler(this.txtDataRegister_Leave);
            // 
            // rdoDataRegister
            // 
            this.rdoDataRegister.AutoSize = true;
            this.rdoDataRegister.Location = new System.Drawing.Point(15, 80);
            this.rdoDataRegister.Name = "rdoDataRegister";
            this.rdoDataRegister.Size = new System.Drawing.Size(95, 17);
            this.rdoDataRegister.TabIndex = 3;
            this.rdoDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
            this.rdoDataRegister.Text = "Data Register:";
            this.rdoDataRegister.UseVisualStyleBackColor = true;
            this.rdoDataRegister.CheckedChanged += new System.EventHandler(this.rdoDataRegister_CheckedChanged);
            // 
            // rdoFixedValue
            // 
            this.rdoFixedValue.AutoSize = true;
            this.rdoFixedValue.Location = new System.Drawing.Point(15, 45);
            this.rdoFixedValue.Name = "rdoFixedValue";
            this.rdoFixedValue.Size = new System.Drawing.Size(84, 17);
            this.rdoFixedValue.TabIndex = 2;
            this.rdoFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
            this.rdoFixedValue.Text = "Fixed value:";
            this.rdoFixedValue.UseVisualStyleBackColor = true;
            this.rdoFixedValue.CheckedChanged += new System.EventHandler(this.rdoFixedValue_CheckedChanged);
            // 
            // rdoOBMELIOAddress
            // 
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
            // 
            // toolTipHostNameError
            // 
            this.toolTipHostNameError.AutoPopDelay = 30000;
            this.toolTipHostNameError.InitialDelay = 500;
            this.toolTipHostNameError.IsBalloon = true;
            this.toolTipHostNameError.ReshowDelay = 100;
            // 
            // chkPrimaryHost
            // 
            this.chkPrimaryHost.AutoSize = true;
            // 
            // 
            // 
            this.chkPrimaryHost.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkPrimaryHost.Location = new System.Drawing.Point(20, 0);
            this.chkPrimaryHost.Name = "chkPrimaryHost";
            this.chkPrimaryHost.Size = new System.Drawing.Size(192, 17);
            this.chkPrimaryHost.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkPrimaryHost.TabIndex = 1;
            this.chkPrimaryHost.Tag = "TXT=MQTT_SPARKPLUGB_PRIMARY_HOST_0;";
            this.chkPrimaryHost.Text = "Set Primary Host Application";
            this.chkPrimaryHost.CheckedChanged += new System.EventHandler(this.chkPrimaryHost_CheckedChanged);
            // 
            // txtPrimaryHost
            // 
            // 
            // 
            // 
            this.txtPrimaryHost.Border.Class = "TextBoxBorder";
            this.txtPrimaryHost.Border.CornerType = eCornerType.Square;
            this.txtPrimaryHost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPrimaryHost.Location = new System.Drawing.Point(90, 30);
            this.txtPrimaryHost.Name = "txtPrimaryHost";
            this.txtPrimaryHost.Size = new System.Drawing.Size(287, 21);
            this.txtPrimaryHost.Enabled = false;
            this.txtPrimaryHost.TabIndex = 2;
            this.txtPrimaryHost.TextChanged += new System.EventHandler(this.txtPrimaryHost_TextChanged);
            // 
            // lblSparkPlugGroupID
            //
            this.lblSparkPlugGroupID.AutoSize = true;
            //
            //
            //
            this.lblSparkPlugGroupID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSparkPlugGroupID.Location = new System.Drawing.Point(20, 0);
            this.lblSparkPlugGroupID.Name = "lblSparkPlugGroupID";
            this.lblSparkPlugGroupID.Size = new System.Drawing.Size(54, 17);
            this.lblSparkPlugGroupID.TabIndex = 1;
            this.lblSparkPlugGroupID.Tag = "TXT=MQTT_SPARKPLUGB_GROUP_ID_0;";
            this.lblSparkPlugGroupID.Text = "Group:";
            // 
            // rdoSparkGroupDataRegister
            // 
            this.rdoSparkGroupDataRegister.AutoSize = true;
            this.rdoSparkGroupDataRegister.Location = new System.Drawing.Point(90, 65);
            this.rdoSparkGroupDataRegister.Name = "rdoSparkGroupDataRegister";
            this.rdoSparkGroupDataRegister.Size = new System.Drawing.Size(95, 17);
            this.rdoSparkGroupDataRegister.TabIndex = 3;
            this.rdoSparkGroupDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
            this.rdoSparkGroupDataRegister.Text = "Data Register:";
            this.rdoSparkGroupDataRegister.UseVisualStyleBackColor = true;
            this.rdoSparkGroupDataRegister.CheckedChanged += new System.EventHandler(this.rdoSparkValue_CheckedChanged);
            // 
            // rdoSparkGroupFixedValue
            // 
            this.rdoSparkGroupFixedValue.AutoSize = true;
            this.rdoSparkGroupFixedValue.Location = new System.Drawing.Point(90, 30);
            this.rdoSparkGroupFixedValue.Checked = true;
            this.rdoSparkGroupFixedValue.Name = "rdoSparkGroupFixedValue";
            this.rdoSparkGroupFixedValue.Size = new System.Drawing.Size(84, 17);
            this.rdoSparkGroupFixedValue.TabIndex = 2;
            this.rdoSparkGroupFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
            this.rdoSparkGroupFixedValue.Text = "Fixed value:";
            this.rdoSparkGroupFixedValue.UseVisualStyleBackColor = true;
            this.rdoSparkGroupFixedValue.CheckedChanged += new System.EventHandler(this.rdoSparkValue_CheckedChanged);
            // 
            // txtSparkGroupFixedValue
            // 
            // 
            // 
            // 
            this.txtSparkGroupFixedValue.Border.Class = "TextBoxBorder";
            this.txtSparkGroupFixedValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSparkGroupFixedValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSparkGroupFixedValue.Location = new System.Drawing.Point(240, 30);
            this.txtSparkGroupFixedValue.Name = "txtSparkGroupFixedValue";
            this.txtSparkGroupFixedValue.Size = new System.Drawing.Size(287, 21);
            this.txtSparkGroupFixedValue.TabIndex = 4;
            this.txtSparkGroupFixedValue.TextChanged += new System.EventHandler(this.txtSparkFixedValue_TextChanged);
            // 
            // btnSparkGroupDataRegister
            // 
            this.btnSparkGroupDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSparkGroupDataRegister.ColorTable = eButtonColor.Flat;
            this.btnSparkGroupDataRegister.Location = new System.Drawing.Point(376, 65);
            this.btnSparkGroupDataRegister.Enabled = false;
            this.btnSparkGroupDataRegister.Name = "btnSparkGroupDataRegister";
            this.btnSparkGroupDataRegister.Size = new System.Drawing.Size(23, 19);
            this.btnSparkGroupDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSparkGroupDataRegister.TabIndex = 6;
            this.btnSparkGroupDataRegister.Text = "...";
            this.btnSparkGroupDataRegister.Click += new System.EventHandler(this.btnSparkDataRegister_Click);
            // 
            // lblSparkGroupDataRegisterRange
            // 
            this.lblSparkGroupDataRegisterRange.AutoSize = true;
            // 
            // 
            // 
            this.lblSparkGroupDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSparkGroupDataRegisterRange.Location = new System.Drawing.Point(420, 65);
            this.lblSparkGroupDataRegisterRange.Enabled = false;
            this.lblSparkGroupDataRegisterRange.Name = "lblSparkGroupDataRegisterRange";
            this.lblSparkGroupDataRegisterRange.Size = new System.Drawing.Size(26, 17);
            this.lblSparkGroupDataRegisterRange.TabIndex = 7;
            this.lblSparkGroupDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblSparkGroupDataRegisterRange.Text = "( - )";
            // 
            // txtSparkGroupDataRegister
            // 
            // 
            // 
            // 
            this.txtSparkGroupDataRegister.Border.Class = "TextBoxBorder";
            this.txtSparkGroupDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSparkGroupDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSparkGroupDataRegister.IsExistAutoCompListData = false;
            this.txtSparkGroupDataRegister.IsItemSelectedEnter = false;
            this.txtSparkGroupDataRegister.Location = new System.Drawing.Point(240, 65);
            this.txtSparkGroupDataRegister.Enabled = false;
            this.txtSparkGroupDataRegister.MaxLength = 20;
            this.txtSparkGroupDataRegister.Name = "txtSparkGroupDataRegister";
            this.txtSparkGroupDataRegister.Size = new System.Drawing.Size(136, 21);
            this.txtSparkGroupDataRegister.TabIndex = 5;
            this.txtSparkGroupDataRegister.TextChanged += new System.EventHandler(this.txtSparkDataRegister_TextChanged);
            this.txtSparkGroupDataRegister.Leave += new System.EventHandler(this.txtSparkDataRegister_Leave);
            // 
            // lblSparkPlugEdgeID
            // 
            this.lblSparkPlugEdgeID.AutoSize = true;
            // 
            // 
            // 
            this.lblSparkPlugEdgeID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSparkPlugEdgeID.Location = new System.Drawing.Point(20, 0);
            this.lblSparkPlugEdgeID.Name = "lblSparkPlugEdgeID";
            this.lblSparkPlugEdgeID.Size = new System.Drawing.Size(54, 17);
            this.lblSparkPlugEdgeID.TabIndex = 1;
            this.lblSparkPlugEdgeID.Tag = "TXT=MQTT_SPARKPLUGB_EDGE_NODE_ID_0;";
            this.lblSparkPlugEdgeID.Text = "Edge Node:";
            // 
            // rdoSparkEdgeDataRegister
            // 
            this.rdoSparkEdgeDataRegister.AutoSize = true;
            this.rdoSparkEdgeDataRegister.Location = new System.Drawing.Point(90, 100);
            this.rdoSparkEdgeDataRegister.Name = "rdoSparkEdgeDataRegister";
            this.rdoSparkEdgeDataRegister.Size = new System.Drawing.Size(95, 17);
            this.rdoSparkEdgeDataRegister.TabIndex = 4;
            this.rdoSparkEdgeDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
            this.rdoSparkEdgeDataRegister.Text = "Data Register:";
            this.rdoSparkEdgeDataRegister.UseVisualStyleBackColor = true;
            this.rdoSparkEdgeDataRegister.CheckedChanged += new System.EventHandler(this.rdoSparkValue_CheckedChanged);
            // 
            // rdoSparkEdgeFixedValue
            // 
            this.rdoSparkEdgeFixedValue.AutoSize = true;
            this.rdoSparkEdgeFixedValue.Location = new System.Drawing.Point(90, 65);
            this.rdoSparkEdgeFixedValue.Name = "rdoEdgeFixedValue";
            this.rdoSparkEdgeFixedValue.Size = new System.Drawing.Size(84, 17);
            this.rdoSparkEdgeFixedValue.TabIndex = 3;
            this.rdoSparkEdgeFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
            this.rdoSparkEdgeFixedValue.Text = "Fixed value:";
            this.rdoSparkEdgeFixedValue.UseVisualStyleBackColor = true;
            this.rdoSparkEdgeFixedValue.CheckedChanged += new System.EventHandler(this.rdoSparkValue_CheckedChanged);
            // 
            // rdoSparkEdgeOBMELIOAddress
            // 
            this.rdoSparkEdgeOBMELIOAddress.AutoSize = true;
            this.rdoSparkEdgeOBMELIOAddress.Checked = true;
            this.rdoSparkEdgeOBMELIOAddress.Location = new System.Drawing.Point(90, 30);
            this.rdoSparkEdgeOBMELIOAddress.Name = "rdoEdgeOBMELIOAddress";
            this.rdoSparkEdgeOBMELIOAddress.Size = new System.Drawing.Size(93, 17);
            this.rdoSparkEdgeOBMELIOAddress.TabIndex = 2;
            this.rdoSparkEdgeOBMELIOAddress.TabStop = true;
            this.rdoSparkEdgeOBMELIOAddress.Tag = "TXT=MQTT_OBMELIO_ADDRESS_0;";
            this.rdoSparkEdgeOBMELIOAddress.Text = "OBMELIO Address:";
            this.rdoSparkEdgeOBMELIOAddress.UseVisualStyleBackColor = true;
            this.rdoSparkEdgeOBMELIOAddress.CheckedChanged += new System.EventHandler(this.rdoSparkValue_CheckedChanged);
            // 
            // txtSparkEdgeFixedValue
            // 
            // 
            // 
            // 
            this.txtSparkEdgeFixedValue.Border.Class = "TextBoxBorder";
            this.txtSparkEdgeFixedValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSparkEdgeFixedValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSparkEdgeFixedValue.Location = new System.Drawing.Point(240, 65);
            this.txtSparkEdgeFixedValue.Enabled = false;
            this.txtSparkEdgeFixedValue.Name = "txtSparkEdgeFixedValue";
            this.txtSparkEdgeFixedValue.Size = new System.Drawing.Size(287, 21);
            this.txtSparkEdgeFixedValue.TabIndex = 5;
            this.txtSparkEdgeFixedValue.TextChanged += new System.EventHandler(this.txtSparkFixedValue_TextChanged);
            // 
            // btnSparkEdgeCopyClientID
            // 
            this.btnSparkEdgeCopyClientID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSparkEdgeCopyClientID.ColorTable = eButtonColor.Flat;
            this.btnSparkEdgeCopyClientID.Location = new System.Drawing.Point(550, 65);
            this.btnSparkEdgeCopyClientID.Enabled = false;
            this.btnSparkEdgeCopyClientID.Name = "btnSparkEdgeCopyClientID";
            this.btnSparkEdgeCopyClientID.Size = new System.Drawing.Size(120, 19);
            this.btnSparkEdgeCopyClientID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSparkEdgeCopyClientID.TabIndex = 6;
            this.btnSparkEdgeCopyClientID.Text = "Copy Client ID";
            this.btnSparkEdgeCopyClientID.Tag = "TXT=MQTT_SPARKPLUGB_COPY_CLIENT_ID_0;";
            this.btnSparkEdgeCopyClientID.Click += new System.EventHandler(this.btnSparkEdgeCopyClientID_Click);
            // 
            // btnSparkEdgeDataRegister
            // 
            this.btnSparkEdgeDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSparkEdgeDataRegister.ColorTable = eButtonColor.Flat;
            this.btnSparkEdgeDataRegister.Location = new System.Drawing.Point(376, 100);
            this.btnSparkEdgeDataRegister.Enabled = false;
            this.btnSparkEdgeDataRegister.Name = "btnSparkEdgeDataRegister";
            this.btnSparkEdgeDataRegister.Size = new System.Drawing.Size(23, 19);
            this.btnSparkEdgeDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSparkEdgeDataRegister.TabIndex = 8;
            this.btnSparkEdgeDataRegister.Text = "...";
            this.btnSparkEdgeDataRegister.Click += new System.EventHandler(this.btnSparkDataRegister_Click);
            // 
            // lblSparkEdgeDataRegisterRange
            // 
            this.lblSparkEdgeDataRegisterRange.AutoSize = true;
            // 
            // 
            // 
            this.lblSparkEdgeDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSparkEdgeDataRegisterRange.Location = new System.Drawing.Point(420, 100);
            this.lblSparkEdgeDataRegisterRange.Enabled = false;
            this.lblSparkEdgeDataRegisterRange.Name = "lblSparkEdgeDataRegisterRange";
            this.lblSparkEdgeDataRegisterRange.Size = new System.Drawing.Size(26, 17);
            this.lblSparkEdgeDataRegisterRange.TabIndex = 9;
            this.lblSparkEdgeDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblSparkEdgeDataRegisterRange.Text = "( - )";
            // 
            // txtSparkEdgeDataRegister
            // 
            // 
            // 
            // 
            this.txtSparkEdgeDataRegister.Border.Class = "TextBoxBorder";
            this.txtSparkEdgeDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSparkEdgeDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSparkEdgeDataRegister.IsExistAutoCompListData = false;
            this.txtSparkEdgeDataRegister.IsItemSelectedEnter = false;
            this.txtSparkEdgeDataRegister.Location = new System.Drawing.Point(240, 100);
            this.txtSparkEdgeDataRegister.Enabled = false;
            this.txtSparkEdgeDataRegister.MaxLength = 20;
            this.txtSparkEdgeDataRegister.Name = "txtSparkEdgeDataRegister";
            this.txtSparkEdgeDataRegister.Size = new System.Drawing.Size(136, 21);
            this.txtSparkEdgeDataRegister.TabIndex = 7;
            this.txtSparkEdgeDataRegister.TextChanged += new System.EventHandler(this.txtSparkDataRegister_TextChanged);
            this.txtSparkEdgeDataRegister.Leave += new System.EventHandler(this.txtSparkDataRegister_Leave);
            // 
            // grpSparkplugGroup
            // 
            this.grpSparkplugGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.grpSparkplugGroup.CanvasColor = System.Drawing.Color.Transparent;
            this.grpSparkplugGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSparkplugGroup.Controls.Add(this.lblSparkPlugGroupID);
            this.grpSparkplugGroup.Controls.Add(this.rdoSparkGroupFixedValue);
            this.grpSparkplugGroup.Controls.Add(this.rdoSparkGroupDataRegister);
            this.grpSparkplugGroup.Controls.Add(this.txtSparkGroupFixedValue);
            this.grpSparkplugGroup.Controls.Add(this.txtSparkGroupDataRegister);
            this.grpSparkplugGroup.Controls.Add(this.btnSparkGroupDataRegister);
            this.grpSparkplugGroup.Controls.Add(this.lblSparkGroupDataRegisterRange);
            this.grpSparkplugGroup.Location = new System.Drawing.Point(0, 64);
            this.grpSparkplugGroup.Name = "grpSparkplug";
            this.grpSparkplugGroup.Size = new System.Drawing.Size(845, 99);
            // 
            // 
            // 
            this.grpSparkplugGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSparkplugGroup.Style.CornerDiameter = 0;
            this.grpSparkplugGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplugGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpSparkplugGroup.Style.TextColor = System.Drawing.SystemColors.ControlText;
            this.grpSparkplugGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpSparkplugGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpSparkplugGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplugGroup.TabIndex = 3;
            // 
            // grpSparkplugEdge
            // 
            this.grpSparkplugEdge.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.grpSparkplugEdge.CanvasColor = System.Drawing.Color.Transparent;
            this.grpSparkplugEdge.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSparkplugEdge.Controls.Add(this.lblSparkPlugEdgeID);
            this.grpSparkplugEdge.Controls.Add(this.rdoSparkEdgeFixedValue);
            this.grpSparkplugEdge.Controls.Add(this.rdoSparkEdgeOBMELIOAddress);
            this.grpSparkplugEdge.Controls.Add(this.rdoSparkEdgeDataRegister);
            this.grpSparkplugEdge.Controls.Add(this.txtSparkEdgeFixedValue);
            this.grpSparkplugEdge.Controls.Add(this.btnSparkEdgeCopyClientID);
            this.grpSparkplugEdge.Controls.Add(this.txtSparkEdgeDataRegister);
            this.grpSparkplugEdge.Controls.Add(this.btnSparkEdgeDataRegister);
            this.grpSparkplugEdge.Controls.Add(this.lblSparkEdgeDataRegisterRange);
            this.grpSparkplugEdge.Location = new System.Drawing.Point(0, 164);
            this.grpSparkplugEdge.Name = "grpSparkplugEdge";
            this.grpSparkplugEdge.Size = new System.Drawing.Size(845, 134);
            // 
            // 
            // 
            this.grpSparkplugEdge.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSparkplugEdge.Style.CornerDiameter = 0;
            this.grpSparkplugEdge.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplugEdge.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpSparkplugEdge.Style.TextColor = System.Drawing.SystemColors.ControlText;
            this.grpSparkplugEdge.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpSparkplugEdge.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpSparkplugEdge.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplugEdge.TabIndex = 4;
            // 
            // lblLine5
            // 
            this.lblLine5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine5.Location = new System.Drawing.Point(20, 660);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(825, 2);
            this.lblLine5.TabIndex = 17;
            // 
            // grpSparkplug
            //
            this.grpSparkplug.BackColor = System.Drawing.Color.Transparent;
            //
            //
            //
            this.grpSparkplug.CanvasColor = System.Drawing.Color.Transparent;
            this.grpSparkplug.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSparkplug.Controls.Add(this.chkPrimaryHost);
            this.grpSparkplug.Controls.Add(this.txtPrimaryHost);
            this.grpSparkplug.Controls.Add(this.grpSparkplugGroup);
            this.grpSparkplug.Controls.Add(this.grpSparkplugEdge);
            this.grpSparkplug.Location = new System.Drawing.Point(0, 675);
            this.grpSparkplug.Name = "grpSparkplug";
            this.grpSparkplug.Size = new System.Drawing.Size(845, 286);
            //
            //
            //
            this.grpSparkplug.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSparkplug.Style.CornerDiameter = 0;
            this.grpSparkplug.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplug.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpSparkplug.Style.TextColor = System.Drawing.SystemColors.ControlText;
            this.grpSparkplug.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            //
            //
            //
            this.grpSparkplug.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.grpSparkplug.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSparkplug.TabIndex = 18;
            // 
            // UctrlSparkPlugB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpClientID);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.grpAuthentication);
            this.Controls.Add(this.chkAuthentication);
            this.Controls.Add(this.chkUseSecureConnection);
            this.Controls.Add(this.grpUseSecureConnection);
            this.Controls.Add(this.grpBroker);
            this.Controls.Add(this.lblBroker);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.numKeepAlive);
            this.Controls.Add(this.lblKeepAlive);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.numPortNumber);
            this.Controls.Add(this.lblPortNumber);
            this.Controls.Add(this.lblLine5);
            this.Controls.Add(this.grpSparkplug);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlSparkPlugB";
            this.Size = new System.Drawing.Size(870, 975);
            this.EnabledChanged += new System.EventHandler(this.UctrlBasicSettings_EnabledChanged);
            this.grpUseSecureConnection.ResumeLayout(false);
            this.grpUseSecureConnection.PerformLayout();
            this.grpBroker.ResumeLayout(false);
            this.grpBroker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepAlive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
            this.grpAuthentication.ResumeLayout(false);
            this.grpAuthentication.PerformLayout();
            this.grpClientID.ResumeLayout(false);
            this.grpClientID.PerformLayout();
            this.grpSparkplug.ResumeLayout(false);
            this.grpSparkplug.PerformLayout();
            this.grpSparkplugGroup.ResumeLayout(false);
            this.grpSparkplugGroup.PerformLayout();
            this.grpSparkplugEdge.ResumeLayout(false);
            this.grpSparkplugEdge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Both broker radios share this handler. It fires for the radio being unchecked and for
        /// the one being checked, and EnableBroker gives the same result each time.
        /// </summary>
        private void rdbIPAddressHostName_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnableBroker();
        }

        private void chkAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnableAuthentication();
        }

        /// <summary>
        /// Assigning Text raises txtFixedValue_TextChanged, so the new GUID passes through the same
        /// client ID check as typed input.
        /// </summary>
        private void btnGenerateRandomID_Click(object sender, System.EventArgs e)
        {
            this.txtFixedValue.Text = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Only the default port of the other mode is swapped. For example, 1883 becomes 8883 when
        /// the box is checked, while a custom 8884 stays as it is.
        /// </summary>
        private void chkUseSecureConnection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkUseSecureConnection.Checked)
            {
                if (this.numPortNumber.Value == DefaultPortSSLTLSOff) this.numPortNumber.Value = DefaultPortSSLTLSOn;
            }
            else
            {
                if (this.numPortNumber.Value == DefaultPortSSLTLSOn) this.numPortNumber.Value = DefaultPortSSLTLSOff;
            }
            this.EnableSSLTLS();
        }

        private void btnRootCertificateDetails_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the row's label text and the current byte list. The using block
            // disposes the dialog when it closes.
            using (var certificateInformation = new CertificateInformation(this.lblRootCertificate.Text, this.rootCertificate))
            {
                certificateInformation.ShowDialog();
            }
        }

        private void btnRootCertificateImport_Click(object sender, System.EventArgs e)
        {
            // When the import returns false, the label and buttons stay as they were. The list is
            // passed by ref, so the helper may refill it.
            if (!ImportCertificateFile(ref this.rootCertificate, 2))
            {
                return;
            }
            this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
            this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = true;
        }

        private void btnClientCertificateDetails_Click(object sender, System.EventArgs e)
        {
            using (var certificateInformation = new CertificateInformation(this.lblClientCertificate.Text, this.clientCertificate))
            {
                certificateInformation.ShowDialog();
            }
        }

        private void btnClientCertificateImport_Click(object sender, System.EventArgs e)
        {
            if (!ImportCertificateFile(ref this.clientCertificate, 1))
            {
                return;
            }
            this.lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
            this.btnClientCertificateDetails.Enabled = this.btnClientCertificateDelete.Enabled = true;
        }

        private void btnClientPrivateKeyImport_Click(object sender, System.EventArgs e)
        {
            // The private key list is replaced with the single array returned by the import.
            if (!ImportPrivateKeyFile(out var bytes))
            {
                return;
            }
            this.clientPrivateKey.Clear();
            this.clientPrivateKey.Add(bytes);
            this.lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
            this.btnClientPrivateKeyDelete.Enabled = true;
        }

        private void btnRootCertificateDelete_Click(object sender, System.EventArgs e)
        {
            this.DeleteRootCertificate();
        }

        private void btnClientCertificateDelete_Click(object sender, System.EventArgs e)
        {
            this.DeleteClientCertificate();
        }

        private void btnClientPrivateKeyDelete_Click(object sender, System.EventArgs e)
        {
            this.DeleteClientPrivateKey();
        }

        /// <summary>
        /// Validates each edit to the fixed client ID. The handler unsubscribes first because Undo
        /// changes Text, which would otherwise re-enter this method. Any result other than Success
        /// or Blank reverts the last edit. ClearUndo then makes the current text the point the next
        /// Undo returns to.
        /// </summary>
        private void txtFixedValue_TextChanged(object sender, System.EventArgs e)
        {
            this.txtFixedValue.TextChanged -= this.txtFixedValue_TextChanged;
            switch (ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, this.txtFixedValue.Text))
            {
                case ResultCode.Success:
                    break;
                case ResultCode.Blank:
                    break;
                default:
                    this.txtFixedValue.Undo();
                    break;
            }
            this.txtFixedValue.ClearUndo();
            this.txtFixedValue.TextChanged += this.txtFixedValue_TextChanged;
        }

        /// <summary>
        /// Follows the same unsubscribe, validate, Undo and ClearUndo pattern as
        /// txtFixedValue_TextChanged, using the account name validator.
        /// </summary>
        private void txtAccountName_TextChanged(object sender, System.EventArgs e)
        {
            this.txtAccountName.TextChanged -= this.txtAccountName_TextChanged;
            switch (ValidateAccountName(this.txtAccountName.Text))
            {
                case ResultCode.Success:
                    break;
                case ResultCode.Blank:
                    break;
                default:
                    this.txtAccountName.Undo();
                    break;
            }
            this.txtAccountName.ClearUndo();
            this.txtAccountName.TextChanged += this.txtAccountName_TextChanged;
        }

        /// <summary>
        /// Follows the same pattern, with ValidatePassword deciding whether the last edit is
        /// undone.
        /// </summary>
        private void txtPassword_TextChanged(object sender, System.EventArgs e)
        {
            this.txtPassword.TextChanged -= this.txtPassword_TextChanged;
            switch(ValidatePassword(this.txtPassword.Text))
            {
                case ResultCode.Success:
                    break;
                case ResultCode.Blank:
                    break;
                default:
                    this.txtPassword.Undo();
                    break;
            }
            this.txtPassword.ClearUndo();
            this.txtPassword.TextChanged += this.txtPassword_TextChanged;
        }

        /// <summary>
        /// Refreshes the red border and error icon on every keystroke.
        /// </summary>
        private void txtHostName_TextChanged(System.Object sender, System.EventArgs e)
        {
            this.DisplayErrorHostName();
        }

        /// <summary>
        /// The copy button needs both the client ID and the edge node set to fixed values, because
        /// it copies one fixed text into the other.
        /// </summary>
        private void rdoFixedValue_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.EnableClientID();
            this.btnSparkEdgeCopyClientID.Enabled = (this.rdoSparkEdgeFixedValue.Checked && this.rdoFixedValue.Checked);
        }

        private void rdoDataRegister_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.EnableClientID();
        }

        // DataRegisterの入力
        private void txtDataRegister_TextChanged(System.Object sender, System.EventArgs e)
        {
            // The client ID range is computed with 64u, while the Sparkplug group and edge node
            // ranges use 32u.
            this.lblDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtDataRegister.Text, WLRDeviceType.NotInternal, 64u);
        }

        // DataRegisterのボタンを押して、TAGEditorから入力
        private void btnDataRegister_Click(System.Object sender, System.EventArgs e)
        {
            // The tag editor fills txtDataRegister, which raises TextChanged and refreshes the
            // range label.
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtDataRegister, null);
        }

        // DataRegisterのフォーカスが外れた時にデータ変更
        private void txtDataRegister_Leave(System.Object sender, System.EventArgs e)
        {
            // An empty box is left as it is. Any other text is normalized to the processed tag
            // name when focus leaves.
            if (string.IsNullOrEmpty(this.txtDataRegister.Text))
            {
                return;
            }
            this.txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDataRegister.Text);
        }

        /// <summary>
        /// Control.Enabled also reads false while a parent is disabled. Re-running the display here
        /// hides the error icon whenever this page is disabled.
        /// </summary>
        private void UctrlBasicSettings_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            this.DisplayErrorHostName();
        }

        /// <summary>
        /// All five Sparkplug radios share this handler. The four-level Parent walk checks that
        /// this page sits inside UctrlMQTTBasicSettings before the device grid is touched.
        /// </summary>
        private void rdoSparkValue_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.EnableSparkPlugB();
            if (this.Parent.Parent.Parent.Parent.GetType() == typeof(UctrlMQTTBasicSettings))
            {
                SetDisplayEdgeNode();
            }
        }

        private void btnSparkDataRegister_Click(object sender, EventArgs e)
        {
            // The handler dispatches on the sender's Name, which must match the Name strings set
            // in InitializeComponent.
            if (((ButtonX)sender).Name == "btnSparkGroupDataRegister")
            {
                MQTTManager.Instance.ActionShowTagEditor(this, this.txtSparkGroupDataRegister, null);
            }
            else if (((ButtonX)sender).Name == "btnSparkEdgeDataRegister")
            {
                MQTTManager.Instance.ActionShowTagEditor(this, this.txtSparkEdgeDataRegister, null);
            }
        }

        private void txtSparkDataRegister_TextChanged(object sender, EventArgs e)
        {
            // The Sparkplug register boxes share this handler. Only an edge node change reaches
            // the device grid, because only the edge node name is shown there.
            if (((GartaVan.Controls.TagControlLib.TagTextBox)sender).Name == "txtSparkGroupDataRegister")
            {
                this.lblSparkGroupDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtSparkGroupDataRegister.Text, WLRDeviceType.NotInternal, 32u);
            }
            else if (((GartaVan.Controls.TagControlLib.TagTextBox)sender).Name == "txtSparkEdgeDataRegister")
            {
                this.lblSparkEdgeDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtSparkEdgeDataRegister.Text, WLRDeviceType.NotInternal, 32u);
                // This runs after the range label is updated, because GetEdgeNodeName reads
                // lblSparkEdgeDataRegisterRange, not the tag text.
                if (this.Parent.Parent.Parent.Parent.GetType() == typeof(UctrlMQTTBasicSettings))
                {
                    SetDisplayEdgeNode();
                }
            }
        }

        /// <summary>
        /// This is shared by both Sparkplug register boxes and normalizes the tag name when focus
        /// leaves, as txtDataRegister_Leave does.
        /// </summary>
        private void txtSparkDataRegister_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(((GartaVan.Controls.TagControlLib.TagTextBox)sender).Text))
            {
                return;
            }
            ((GartaVan.Controls.TagControlLib.TagTextBox)sender).Text = MQTTManager.Instance.FuncProcessTagName(((GartaVan.Controls.TagControlLib.TagTextBox)sender).Text);
        }

        /// <summary>
        /// Enables each Sparkplug input only while its radio is checked. The copy button
        /// additionally requires the client ID to be a fixed value.
        /// </summary>
        public void EnableSparkPlugB()
        {
            this.txtSparkGroupFixedValue.Enabled = this.rdoSparkGroupFixedValue.Checked;
            this.txtSparkGroupDataRegister.Enabled = this.rdoSparkGroupDataRegister.Checked;
            this.btnSparkGroupDataRegister.Enabled = this.rdoSparkGroupDataRegister.Checked;
            this.lblSparkGroupDataRegisterRange.Enabled = this.rdoSparkGroupDataRegister.Checked;
            this.txtSparkEdgeFixedValue.Enabled = this.rdoSparkEdgeFixedValue.Checked;
            this.btnSparkEdgeCopyClientID.Enabled = (this.rdoSparkEdgeFixedValue.Checked && this.rdoFixedValue.Checked);
            this.txtSparkEdgeDataRegister.Enabled = this.rdoSparkEdgeDataRegister.Checked;
            this.btnSparkEdgeDataRegister.Enabled = this.rdoSparkEdgeDataRegister.Checked;
            this.lblSparkEdgeDataRegisterRange.Enabled = this.rdoSparkEdgeDataRegister.Checked;
        }

        /// <summary>
        /// Writes the edge node name into cell 0 of row 0 in the dialog's device grid. The SD
        /// memory card check box blanks that cell instead. With no rows, nothing is written. The
        /// casts depend on this fixed nesting depth of parents.
        /// </summary>
        public void SetDisplayEdgeNode()
        {
            var mqttBasicSetting = (UctrlMQTTBasicSettings)this.Parent.Parent.Parent.Parent;
            var mqttDialog = (MQTTDialog)mqttBasicSetting.Parent.Parent.Parent;
            if (mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows.Count > 0 && mqttBasicSetting.chkSpecifyWithSDMemoryCard.Checked == false)
            {
                var edgeNode = GetEdgeNodeName();
                mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows[0].Cells[0].Value = edgeNode;
            }
            else if (mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows.Count > 0 && mqttBasicSetting.chkSpecifyWithSDMemoryCard.Checked)
            {
                mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows[0].Cells[0].Value = string.Empty;
            }
        }

        /// <summary>
        /// Returns the text that is displayed for the edge node. For a data register it is the
        /// range label text rather than the tag name, and with no radio checked it is an empty
        /// string.
        /// </summary>
        public string GetEdgeNodeName()
        {
            var edgeNode = string.Empty;
            if (this.rdoSparkEdgeDataRegister.Checked)
            {
                edgeNode = this.lblSparkEdgeDataRegisterRange.Text;
            }
            else if (this.rdoSparkEdgeFixedValue.Checked)
            {
                edgeNode = this.txtSparkEdgeFixedValue.Text;
            }
            else if (this.rdoSparkEdgeOBMELIOAddress.Checked)
            {
                // Doubled braces in the format string are literal braces. If the localized string
                // were "OBMELIO Address", the result would be "{OBMELIO Address}".
                edgeNode = String.Format("{{{0}}}", MQTTManager.Instance.FuncGetMLString("MQTT_OBMELIO_ADDRESS_1"));
            }
            return edgeNode;
        }

        /// <summary>
        /// Checks forbidden characters first, then length in UTF-8 bytes. For example, 22
        /// three-byte characters make 66 bytes and fail even though they are only 22 characters.
        /// The message is chosen by the box's Name, and a box with any other name gets no message
        /// and passes.
        /// </summary>
        private bool ValidateGroupEdgeNodeStr(DevComponents.DotNetBar.Controls.TextBoxX txtBox)
        {
            var isValid = true;
            var regexErrorMsg = new System.Text.RegularExpressions.Regex(@"[#/+]");
            var errorMessage = string.Empty;
            if (regexErrorMsg.IsMatch(txtBox.Text))
            {
                if (txtBox.Name == "txtSparkGroupFixedValue")
                {
                    errorMessage = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_GROUP_0");
                }
                else if (txtBox.Name == "txtSparkEdgeFixedValue")
                {
                    errorMessage = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_EDGENODE_0");
                }
            }
            else if (System.Text.Encoding.UTF8.GetBytes(txtBox.Text).Length > 64)
            {
                if (txtBox.Name == "txtSparkGroupFixedValue")
                {
                    errorMessage = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_GROUP_MAX_ERROR_0");
                }
                else if (txtBox.Name == "txtSparkEdgeFixedValue")
                {
                    errorMessage = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_MAX_ERROR_0");
                }
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The message is formatted with the offending text, which fills {0} if the
                // localized string contains it.
                MessageBox.Show(string.Format(errorMessage, txtBox.Text), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FocusError = () => txtBox.Focus();
                isValid = false;
            }

            return isValid;
        }

        private void txtSparkFixedValue_TextChanged(System.Object sender, System.EventArgs e)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).TextChanged -= this.txtSparkFixedValue_TextChanged;
            // An invalid edit is undone. The unsubscribe and resubscribe around it stop the Undo
            // from validating again.
            if (!ValidateGroupEdgeNodeStr((DevComponents.DotNetBar.Controls.TextBoxX)sender)) ((DevComponents.DotNetBar.Controls.TextBoxX)sender).Undo();
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).ClearUndo();
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).TextChanged += this.txtSparkFixedValue_TextChanged;
            // The grid is refreshed for both boxes, including a group edit that does not change
            // the edge node name.
            if (this.Parent.Parent.Parent.Parent.GetType() == typeof(UctrlMQTTBasicSettings))
            {
                SetDisplayEdgeNode();
            }
        }

        /// <summary>
        /// Copying works only while the client ID is a fixed value. The handler is detached so
        /// validation runs once here, and a failing copy is reverted to the saved text rather than
        /// through Undo.
        /// </summary>
        private void btnSparkEdgeCopyClientID_Click(System.Object sender, System.EventArgs e)
        {
            if (this.rdoFixedValue.Checked)
            {
                this.txtSparkEdgeFixedValue.TextChanged -= this.txtSparkFixedValue_TextChanged;

                var tempEdgeNodeStr = this.txtSparkEdgeFixedValue.Text;
                this.txtSparkEdgeFixedValue.Text = this.txtFixedValue.Text;
                if (!ValidateGroupEdgeNodeStr(this.txtSparkEdgeFixedValue))
                    this.txtSparkEdgeFixedValue.Text = tempEdgeNodeStr;

                this.txtSparkEdgeFixedValue.TextChanged += this.txtSparkFixedValue_TextChanged;
                // The grid is refreshed explicitly here, because the detached handler did not run
                // for this Text change.
                if (this.Parent.Parent.Parent.Parent.GetType() == typeof(UctrlMQTTBasicSettings))
                {
                    SetDisplayEdgeNode();
                }
            }
        }

        /// <summary>
        /// The text box is enabled while the check box is checked. Its content is kept when the box
        /// is unchecked.
        /// </summary>
        private void chkPrimaryHost_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.txtPrimaryHost.Enabled = this.chkPrimaryHost.Checked;
        }

        private void txtPrimaryHost_TextChanged(System.Object sender, System.EventArgs e)
        {
            this.txtPrimaryHost.TextChanged -= this.txtPrimaryHost_TextChanged;
            // The limit is 128 UTF-8 bytes, not characters. An edit that goes past it is undone
            // after the message.
            if (System.Text.Encoding.UTF8.GetBytes(this.txtPrimaryHost.Text).Length > 128)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_MAX_ERROR_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FocusError = () => this.txtPrimaryHost.Focus();
                this.txtPrimaryHost.Undo();
            }
            this.txtPrimaryHost.ClearUndo();
            this.txtPrimaryHost.TextChanged += this.txtPrimaryHost_TextChanged;
        }

        /// <summary>
        /// Resetting the label to the not-imported string is what stops ValidateUISettings and
        /// GetDataFormUI from treating the certificate as present.
        /// </summary>
        private void DeleteRootCertificate()
        {
            this.rootCertificate.Clear();
            this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = false;
            this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
        }

        private void DeleteClientCertificate()
        {
            this.clientCertificate.Clear();
            this.btnClientCertificateDetails.Enabled = this.btnClientCertificateDelete.Enabled = false;
            this.lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
        }

        private void DeleteClientPrivateKey()
        {
            this.clientPrivateKey.Clear();
            this.lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
            // Focus moves to the Import button before the Delete button, which may hold focus
            // after being clicked, is disabled.
            this.btnClientPrivateKeyImport.Focus();
            this.btnClientPrivateKeyDelete.Enabled = false;
        }

        /// <summary>
        /// The error icon's Enabled state follows the host name radio, like the host name box
        /// itself.
        /// </summary>
        private void EnableBroker()
        {
            this.txtIPAddress.Enabled = this.rdoIPAddress.Checked;
            this.txtHostName.Enabled = this.lblHostNameError.Enabled = this.rdoHostName.Checked;
            // This runs last, because the error display reads the txtHostName.Enabled value set on
            // the line above.
            this.DisplayErrorHostName();
        }

        private void EnableAuthentication()
        {
            this.grpAuthentication.Enabled = this.chkAuthentication.Checked;
        }

        private void EnableSSLTLS()
        {
            this.grpUseSecureConnection.Enabled = this.chkUseSecureConnection.Checked;
        }

        private void EnableClientID()
        {
            this.txtFixedValue.Enabled = this.btnGenerateRandomID.Enabled = this.rdoFixedValue.Checked;
            this.txtDataRegister.Enabled = this.btnDataRegister.Enabled = this.lblDataRegisterRange.Enabled = this.rdoDataRegister.Checked;
        }

        /// <summary>
        /// Only InvalidHostName shows the error. A blank name clears the styling, leaving blanks to
        /// ValidateUISettings. The border switches between red at width 2 and the saved colour at
        /// width 0.
        /// </summary>
        private void DisplayErrorHostName()
        {
            if (this.txtHostName.Enabled && ResultCode.InvalidHostName == ValidateHostName(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, this.txtHostName.Text))
            {
                this.lblHostNameError.Visible = true;
                this.txtHostName.Border.BorderColor = System.Drawing.Color.Red;
                this.txtHostName.Border.BorderWidth = 2;
            }
            else
            {
                this.lblHostNameError.Visible = false;
                this.txtHostName.Border.BorderColor = this.defBorderColorHostName;
                this.txtHostName.Border.BorderWidth = 0;
            }
        }
    }
}
