/*
 * Edits the settings for a broker connection described by a single connection string. The
 * HostName, DeviceId and SharedAccessKey values are pulled out of that string through
 * MQTTBasicSettings.ExtractValueFromConnectionString. Every edit of the text box refreshes a red
 * error marker and two read-only labels that show the extracted host and device. SetDataToUI
 * copies the BasicSettings of the shared mqttTable into the controls, and GetDataFormUI writes the
 * controls back into it. ValidateUISettings reports the first failing check and stores a focus
 * action in FocusError. The rootCertificate list is shared by the import, delete, details and save
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GartaVan.Functions;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.Properties;

namespace GartaVan.MQTT.Dialog
{
    public partial class UctrlSharedAccessSignatures : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
    {
        #region Constants

        /// <summary>
        /// Longer extracted values are cut to this many characters plus "…" in the labels; for
        /// example, a 60-character host name shows its first 50 characters followed by "…".
        /// </summary>
        private const int DisplayHostNameMaxLength = 50;
        private const int DisplayDeviceIDMaxLength = 50;

        #endregion

        #region Local Variables

        /// <summary>
        /// Captured in the constructor right after InitializeComponent, so the error indicator can
        /// restore the text box's original border color when the error clears.
        /// </summary>
        private Color defBorderColorConnectionString;

        #endregion

        #region Root Certificate

        /// <summary>
        /// Holds the root certificate bytes as a list of arrays. Import fills it, delete and
        /// SetDataToUI clear or refill it, and GetDataFormUI copies it into the settings.
        /// </summary>
        protected List<byte[]> rootCertificate = new List<byte[]>();

        #endregion

        #region Constructor, Finalize & Dispose

        public UctrlSharedAccessSignatures()
        {
            InitializeComponent();

            // Call design mode
            if (DesignMode)
                return;

            defBorderColorConnectionString = txtConnectionString.Border.BorderColor;

            // Set Port NumberMinValue, MaxValue
            numPortNumber.MinValue = 0;
            // These limits match the designer values and keep the port inside the ushort range
            // used by the cast in GetDataFormUI.
            numPortNumber.MaxValue = 65535;

            // Set Keep Alive MinValue, MaxValue
            numKeepAlive.MinValue = 5;
            // The keep-alive time has a minimum of 5, and the same ushort range applies to it.
            numKeepAlive.MaxValue = 65535;
        }

        #endregion

        #region Public Setter

        /// <summary>
        /// Write-only. Text longer than the box's MaxLength of 300 is cut, so a 350-character value
        /// keeps its first 300. The labels are refreshed explicitly because assigning identical
        /// text raises no TextChanged.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                txtConnectionString.Text = value.Substring(0, Math.Min(value.Length, txtConnectionString.MaxLength));
                UpdateHostNameAndDeviceId();
            }
        }

        #endregion

        #region UctrlSettingBase virtual methods

        /// <summary>
        /// Resets the panel to defaults: an empty connection string, port 8883, keep-alive 60, and
        /// the default root certificate loaded again.
        /// </summary>
        public override void InitializeSettings(IMQTTTable mqttTable)
        {
            base.InitializeSettings(mqttTable);

            txtConnectionString.Text = string.Empty;

            numPortNumber.Value = 8883;
            numKeepAlive.Value = 60;

            //Add Certificate Azure
            ImportDefaultRootCertificate();
        }

        #endregion

        #region ISettingInitialize

        /// <summary> Set data to UI </summary>
        public void SetDataToUI()
        {
            // mqttTable is cast to MQTTTable, so a table of another type fails here. The stored
            // string is cut to MaxLength in the same way as the ConnectionString setter.
            MQTTBasicSettings brokerInfo = ((MQTTTable)mqttTable).BasicSettings;
            string connectionString = brokerInfo.GetConnectionString();
            txtConnectionString.Text = connectionString.Substring(0, Math.Min(connectionString.Length, txtConnectionString.MaxLength));
            numPortNumber.Value = brokerInfo.PortNumber;
            numKeepAlive.Value = brokerInfo.KeepAlive;

            // An imported certificate is copied into a fresh local list, so later edits to
            // rootCertificate do not change the stored list until GetDataFormUI runs. Otherwise
            // DeleteRootCertificate resets the list, the label and the buttons.
            if (brokerInfo.RootCertificate.Imported)
            {
                lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
                btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;

                rootCertificate.Clear();
                rootCertificate.AddRange(brokerInfo.RootCertificate.Certificate.ToArray());
            }
            else
            {
                DeleteRootCertificate();
            }
            // Called explicitly because the text assignment above raises no TextChanged when the
            // value is unchanged.
            UpdateHostNameAndDeviceId();
        }

        /// <summary> Get data from UI </summary>
        public void GetDataFormUI()
        {
            // ClearBrokerDetails runs first for the SAS broker type. After it, the host, client ID
            // and key are taken from the current text rather than from separate controls.
            var brokerInfo = ((MQTTTable)mqttTable).BasicSettings;

            brokerInfo.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken);
            brokerInfo.SharedAccessKey = MQTTBasicSettings.ExtractValueFromConnectionString(
                txtConnectionString.Text, "SharedAccessKey");

            brokerInfo.Format = MQTTBasicSettings.EndpointFormat.Hostname;
            brokerInfo.Hostname = MQTTBasicSettings.ExtractValueFromConnectionString(
                txtConnectionString.Text, "HostName");

            // Port Number
            brokerInfo.PortNumber = (ushort)numPortNumber.Value;

            // Keep Alive
            brokerInfo.KeepAlive = (ushort)numKeepAlive.Value;

            // Client ID
            brokerInfo.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
            // The DeviceId inside the connection string becomes the MQTT client ID.
            brokerInfo.ClientID = MQTTBasicSettings.ExtractValueFromConnectionString(
                txtConnectionString.Text, "DeviceId");

            // SSL/TLS Connection
            brokerInfo.UseSecureConnection = true;

            // Root Certificate
            brokerInfo.RootCertificate.Imported = true;
            // The stored certificate list is emptied and then refilled with the panel's current
            // rootCertificate arrays.
            brokerInfo.RootCertificate.Certificate.Clear();
            brokerInfo.RootCertificate.Certificate.AddRange(rootCertificate);
        }

        /// <summary> Get device from UI </summary>
        public void GetDeviceFromUI(MQTTTable mqttData) { }

        /// <summary> Validate and Display Error UI </summary>
        public bool ValidateUISettings()
        {
            // Connection String
            if (string.IsNullOrEmpty(txtConnectionString.Text))
            {
                // The checks run in a fixed order: blank, character set, host name, device ID,
                // shared key, then certificate. The first failure shows a message box, records
                // which control to focus in FocusError, and returns false.
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_CONNECTION_STRING_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => txtConnectionString.Focus();

                return false;
            }

            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(txtConnectionString.Text, false))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => txtConnectionString.Focus();

                return false;
            }

            // Host Name
            var HostName = MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "HostName");
            if (MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, HostName) != MQTTBasicSettings.ResultCode.Success)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => txtConnectionString.Focus();

                return false;
            }

            // check for change PortNumber, keepalive variable
            if (string.IsNullOrEmpty(numPortNumber.Text))
                numPortNumber.Value = numPortNumber.MinValue;

            if (string.IsNullOrEmpty(numKeepAlive.Text))
                numKeepAlive.Value = numKeepAlive.MinValue;

            // Device Id (Client ID)
            var DeviceId = MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "DeviceId");
            if (MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, DeviceId) != MQTTBasicSettings.ResultCode.Success)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => txtConnectionString.Focus();

                return false;
            }

            // Shared Access Key
            var SharedAccessKey = MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "SharedAccessKey");
            if (MQTTBasicSettings.ValidateSharedAccessKey(SharedAccessKey) != MQTTBasicSettings.ResultCode.Success)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => txtConnectionString.Focus();

                return false;
            }

            // Check Root Certificate
            if (lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0"))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0"),
                                MQTTManager.Instance.FuncGetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                FocusError = () => btnRootCertificateImport.Focus();

                return false;
            }

            return true;
        }
        #endregion

        #region Events
        
        // Set Import X.509 root certificate
        private void btnRootCertificateImport_Click(object sender, EventArgs e)
        {
            // When ImportCertificateFile reports failure, the label and buttons keep their
            // previous state.
            if (!ImportCertificateFile(ref rootCertificate, 2))
                return;

            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
        }

        // Set Detail X.509 root certificate
        private void btnRootCertificateDetails_Click(object sender, EventArgs e)
        {
            // Passes the certificate caption and the current list to the dialog. The using block
            // disposes the form once the modal dialog closes.
            using (var frmCertificates = new CertificateInformation(lblRootCertificate.Text,
                                                                    rootCertificate))
            {
                frmCertificates.ShowDialog();
            }
        }

        // Delete X.509 root certificate
        private void btnRootCertificateDelete_Click(object sender, EventArgs e)
        {
            DeleteRootCertificate();
        }

        // On text changed to extract hostname deviceid and keyshare access
        private void txtConnectionString_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the error marker first and then the extracted host and device labels. Both
            // read only the current text.
            DisplayErrorConnectionString();

            UpdateHostNameAndDeviceId();
        }

        // Display Connection String Error when EnabledChange
        private void UctrlSharedAccessSignatures_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled on the text box also reflects its parent, so disabling this panel hides the
            // marker, and enabling it again re-evaluates the current text.
            DisplayErrorConnectionString();
        }

        #endregion

        #region Methods

        // Update HostName and DeviceID in UI
        private void UpdateHostNameAndDeviceId()
        {
            // Get DeviceID
            var DeviceId = MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "DeviceId");
            // Only a device ID that passes client ID validation is shown. Any failure, including a
            // missing key, displays the localized N/A text.
            if (MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, DeviceId) == MQTTBasicSettings.ResultCode.Success)
                lblExtractedDeviceID.Text = DeviceId.Length > DisplayDeviceIDMaxLength ? DeviceId.Substring(0, DisplayDeviceIDMaxLength) + "…" : DeviceId;
            else
                lblExtractedDeviceID.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NA_0");

            // Get HostName
            var HostName = MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "HostName");
            if (MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, HostName) == MQTTBasicSettings.ResultCode.Success)
                lblExtractedHostName.Text = HostName.Length > DisplayHostNameMaxLength ? HostName.Substring(0, DisplayHostNameMaxLength) + "…" : HostName;
            else
                lblExtractedHostName.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NA_0");
        }

        /// <summary>
        /// Loads the file at MQTTBasicSettings.DefaultAzureRootCertificateFilePath into
        /// rootCertificate. It then sets the label and buttons to the imported state.
        /// </summary>
        private void ImportDefaultRootCertificate()
        {
            ImportCertificateFile(ref rootCertificate, MQTTBasicSettings.DefaultAzureRootCertificateFilePath,
                                  2);

            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
        }

        // Delete root certificate
        private void DeleteRootCertificate()
        {
            // Clearing the list and moving focus to Import leaves the user ready to load a
            // replacement certificate. Details and Delete are disabled because there is nothing
            // left to show or remove.
            rootCertificate.Clear();
            btnRootCertificateImport.Focus();

            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = false;
            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
        }

        /// <summary>
        /// Returns the UTF-8 byte count of the extracted DeviceId rather than its character count.
        /// For example, "dev1" gives 4, and each character outside ASCII adds two or more bytes.
        /// </summary>
        public int GetClientIDSize() => System.Text.Encoding.UTF8.GetBytes(MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "DeviceId")).Length;
        #endregion

        #region Method Definition

        // Display Error Connection String
        private void DisplayErrorConnectionString()
        {
            // An empty or disabled box skips both checks and falls through to the reset below. The
            // character-set check runs first, so invalid characters show their tooltip even when
            // keys are also missing.
            if (txtConnectionString.Enabled && txtConnectionString.Text.Length > 0)
            {

                // If not contain all ALPHA/NUMERIC/SYMBOLS
                if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(txtConnectionString.Text, false))
                {
                    // A visible icon, a red two-pixel border and a tooltip on the icon together
                    // mark the error.
                    lblConnectionStringError.Visible = true;
    
                    // Add shadow border color
                    txtConnectionString.Border.BorderColor = Color.Red;
                    txtConnectionString.Border.BorderWidth = 2;

                    // Add error tooltip
                    toolTipConnectionStringError.SetToolTip(lblConnectionStringError, MQTTManager.Instance.FuncGetMLString("TOOLTIP_ENTER_ALPHANUMERICALS_SYMBOLS_0"));

                    return;
                }
                // If HostName, DeviceId or SharedAccessKey is missing
                else if (string.IsNullOrEmpty(MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "HostName")) ||
                    string.IsNullOrEmpty(MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "DeviceId")) ||
                    string.IsNullOrEmpty(MQTTBasicSettings.ExtractValueFromConnectionString(txtConnectionString.Text, "SharedAccessKey")))
                {
                    // This branch is reached only when the characters are valid but any of the
                    // three required keys extracts as empty.
                    lblConnectionStringError.Visible = true;
    
                    // Add shadow border color
                    txtConnectionString.Border.BorderColor = Color.Red;
                    txtConnectionString.Border.BorderWidth = 2;

                    // Add error tooltip
                    toolTipConnectionStringError.SetToolTip(lblConnectionStringError, MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_NA_HOST_NAME_DEVICE_ID_0"));

                    return;
                }
            }
            // Reached when there is no error. It hides the icon and restores the border color
            // captured in the constructor, with a border width of 0.
            lblConnectionStringError.Visible = false;

            // Set defaut color
            txtConnectionString.Border.BorderColor = defBorderColorConnectionString;
            txtConnectionString.Border.BorderWidth = 0;
        }

        #endregion
    }
}
