/*
 * Edits the AWS IoT Core broker part of an MQTT setting: endpoint host name, port, keep-alive,
 * where the client ID comes from, and the root certificate, client certificate and client private
 * key used over TLS. InitializeSettings fills the controls with defaults, SetDataToUI copies a
 * stored MQTTBasicSettings into the controls and the three byte-array lists, and GetDataFormUI
 * writes controls and lists back into the same settings object. Between those calls the Import and
 * Delete buttons change the lists, and the "imported" label texts change with them.
 * ValidateUISettings reads those labels, not the lists, to decide whether each credential is
 * present. On the first failure it stores a FocusError action so the caller can move focus to the
 * control at fault.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    public partial class UctrlAWSIoTCore : UctrlSettingBase, IUctrlSettingBase
    {
        #region Declaration

        /// <summary>
        /// Each list is the working copy of one credential. Import buttons or SetDataToUI fill it,
        /// the matching Delete method empties it, and GetDataFormUI copies it into the settings.
        /// </summary>
        protected List<byte[]> rootCertificate = new List<byte[]>();
        protected List<byte[]> clientCertificate = new List<byte[]>();
        /// <summary>
        /// After a button import this holds exactly one array, because the import clears it and
        /// then adds once. After SetDataToUI it holds as many arrays as the stored key had.
        /// </summary>
        protected List<byte[]> clientPrivateKey = new List<byte[]>();
        /// <summary>
        /// Taken in the constructor before any highlighting happens, so DisplayErrorEndpoint can
        /// put the original border colour back once an invalid host name is corrected.
        /// </summary>
        private Color defBorderColorEndpoint;

        #endregion

        #region Constructor

        public UctrlAWSIoTCore()
        {
            InitializeComponent();

            // When DesignMode reports true, the border capture and the limits below are skipped.
            if (DesignMode)
            {
                return;
            }

            defBorderColorEndpoint = txtEndpoint.Border.BorderColor;
            // These limits match the designer values. SetDataToUI uses both MaxLength values to
            // cut stored strings. GetDataFormUI relies on the 0..65535 ranges when it casts to
            // ushort.
            txtEndpoint.MaxLength = 128;
            numPortNumber.MinValue = 0;
            numPortNumber.MaxValue = 65535;
            numKeepAlive.MinValue = 5;
            numKeepAlive.MaxValue = 65535;
            txtFixedValue.MaxLength = 128;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize the setting when loading the start
        /// </summary>
        /// <param name="mqttTable">Mqtt setting data</param>
        public override void InitializeSettings(IMQTTTable mqttTable)
        {
            base.InitializeSettings(mqttTable);

            // Text of the balloon tooltip on the red icon that DisplayErrorEndpoint shows or
            // hides. It is looked up by key through FuncGetMLString.
            toolTipEndpointError.SetToolTip(lblEndpointError, MQTTManager.Instance.FuncGetMLString("INVALID_ENDPOINT_0"));

            // Set default values
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, txtDataRegister, true, true);
            txtEndpoint.Text = string.Empty;
            numPortNumber.Value = 8883;
            numKeepAlive.Value = 60;
            rdoOBMELIOAddress.Checked = true;
            // A new GUID string is 36 ASCII characters, so it fits MaxLength 128. GetClientIDSize
            // would report 36 bytes for it.
            txtFixedValue.Text = System.Guid.NewGuid().ToString();
            txtDataRegister.Text = string.Empty;
            // Only the root certificate gets a default, read from
            // DefaultAWSRootCertificateFilePath. The client certificate and private key start
            // empty, so ValidateUISettings fails until both are imported.
            ImportDefaultRootCertificate();
            DeleteClientCertificate();
            DeleteClientPrivateKey();
            // Called explicitly because rdoOBMELIOAddress has no CheckedChanged handler. If it was
            // already checked, setting it again raises no event that would update the enabled
            // state.
            EnableClientID();
        }

        /// <summary>
        /// Set the data to display on GUI.
        /// </summary>
        public void SetDataToUI()
        {
            // The current mqttTable is cast to MQTTTable. Its BasicSettings object is the one
            // SetDataToUI reads and GetDataFormUI writes.
            MQTTBasicSettings mqttSetting = ((MQTTTable)mqttTable).BasicSettings;

            // Cuts the stored host name to the box length. For example, a 200-character name shows
            // its first 128 characters. Math.Min keeps Substring in range when the name is
            // shorter.
            txtEndpoint.Text = mqttSetting.Hostname.Substring(0, Math.Min(mqttSetting.Hostname.Length, txtEndpoint.MaxLength));
            numPortNumber.Value = mqttSetting.PortNumber;
            numKeepAlive.Value = mqttSetting.KeepAlive;

            // Only the branch matching ClientIDType checks a radio button and loads its text. The
            // other inputs keep what InitializeSettings put there, such as the generated GUID.
            if (mqttSetting.ClientIDType == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
            {
                rdoOBMELIOAddress.Checked = true;
            }
            else if (mqttSetting.ClientIDType == MQTTBasicSettings.ClientIDTypes.Text)
            {
                rdoFixedValue.Checked = true;
                txtFixedValue.Text = mqttSetting.ClientID.Substring(0, Math.Min(mqttSetting.ClientID.Length, txtFixedValue.MaxLength));
            }
            else if (mqttSetting.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
            {
                rdoDataRegister.Checked = true;
                // The stored ClientID for this type is an allocation number. It is shown as a tag
                // name here, and GetDataFormUI converts it back with
                // FuncConvertToAllocationNoFromTAG.
                txtDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttSetting.ClientID);
            }

            // The list is cleared and refilled from a copied array rather than appended to, so
            // calling SetDataToUI twice does not double the certificate entries.
            if (mqttSetting.RootCertificate.Imported)
            {
                lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
                btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
                rootCertificate.Clear();
                rootCertificate.AddRange(mqttSetting.RootCertificate.Certificate.ToArray());
            }
            else
            {
                DeleteRootCertificate();
            }


            if (mqttSetting.ClientCertificate.Imported)
            {
                lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
                btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = true;
                clientCertificate.Clear();
                clientCertificate.AddRange(mqttSetting.ClientCertificate.Certificate.ToArray());
            }
            else
            {
                DeleteClientCertificate();
            }

            if (mqttSetting.ClientPrivateKey.Imported)
            {
                lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
                // The private key has only a Delete button to enable. Unlike the two certificates,
                // there is no Details view for it.
                btnClientPrivateKeyDelete.Enabled = true;
                clientPrivateKey.Clear();
                clientPrivateKey.AddRange(mqttSetting.ClientPrivateKey.Certificate.ToArray());
            }
            else
            {
                DeleteClientPrivateKey();
            }

            // Disable the control by ClientIDType
            EnableClientID();
        }

        /// <summary>
        /// Set UI data to MQTTTable
        /// </summary>
        public void GetDataFormUI()
        {
            MQTTBasicSettings mqttSetting = ((MQTTTable)mqttTable).BasicSettings;

            // Broker details are cleared for the AWSIoCore broker type first; every field this
            // page owns is then written below.
            mqttSetting.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.AWSIoCore);
            mqttSetting.Format = MQTTBasicSettings.EndpointFormat.Hostname;
            mqttSetting.Hostname = txtEndpoint.Text;
            // The casts keep the full value because both inputs are bounded to 65535. Keep-alive
            // is at least 5 and port at least 0.
            mqttSetting.PortNumber = (ushort)numPortNumber.Value;
            mqttSetting.KeepAlive = (ushort)numKeepAlive.Value;

            // The radio buttons are tested in order, and anything other than the first two is
            // stored as DataRegister. The OBMELIO address choice leaves ClientID as
            // ClearBrokerDetails left it.
            if (rdoOBMELIOAddress.Checked)
            {
                mqttSetting.ClientIDType = MQTTBasicSettings.ClientIDTypes.OBMELIOAddress;
            }
            else if (rdoFixedValue.Checked)
            {
                mqttSetting.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
                mqttSetting.ClientID = txtFixedValue.Text;
            }
            else
            {
                mqttSetting.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
                mqttSetting.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(txtDataRegister.Text);
            }

            // AWS IoT Core always uses a secure connection, and this page has no control to turn
            // it off.
            mqttSetting.UseSecureConnection = true;

            // Set data certificate
            mqttSetting.RootCertificate.Imported = true;
            // Each credential is flagged imported and its stored list replaced by a copy of the
            // working list. What reaches the settings is whatever the Import, Delete and
            // SetDataToUI calls left in the lists.
            mqttSetting.RootCertificate.Certificate.Clear();
            mqttSetting.RootCertificate.Certificate.AddRange(rootCertificate.ToArray());
            mqttSetting.ClientCertificate.Imported = true;
            mqttSetting.ClientCertificate.Certificate.Clear();
            mqttSetting.ClientCertificate.Certificate.AddRange(clientCertificate.ToArray());
            mqttSetting.ClientPrivateKey.Imported =true;
            mqttSetting.ClientPrivateKey.Certificate.Clear();
            mqttSetting.ClientPrivateKey.Certificate.AddRange(clientPrivateKey.ToArray());
        }

        /// <summary>
        /// Set Device setting from UI
        /// </summary>
        /// <param name="mqttData">MQTTTable</param>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            // Only the data register choice is written, and into the table passed in rather than
            // mqttTable. With another client ID choice this method changes nothing.
            MQTTBasicSettings mqttSetting = mqttData.BasicSettings;

            // Set the device setting if the data register is selected.
            if (rdoDataRegister.Checked)
            {
                mqttSetting.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
                mqttSetting.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(txtDataRegister.Text);
            }
        }

        /// <summary>
        /// Validate the general setting
        /// </summary>
        /// <returns>True if there is no error</returns>
        public bool ValidateUISettings()
        {
            // Check Endpoint
            MQTTBasicSettings.ResultCode result = MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.AWSIoCore, txtEndpoint.Text);
            // Checks run in a fixed order: endpoint, port and keep-alive, client ID, then the
            // three credentials. The first failure shows its message, sets FocusError and returns
            // false, so later checks are not reached.
            if (result == MQTTBasicSettings.ResultCode.Blank)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_ERROR_BLANK_ENDPOINT_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FocusError = () => { txtEndpoint.Focus(); };
                return false;
            }
            else if (result == MQTTBasicSettings.ResultCode.InvalidHostName)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.INVALID_INPUT_CONTENT_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FocusError = () => { txtEndpoint.Focus(); };
                return false;
            }

            // Port Number and Keep Alive
            if (string.IsNullOrEmpty(numPortNumber.Text))
            {
                // An emptied numeric box is not an error. It is set to its minimum, so port
                // becomes 0 and keep-alive becomes 5, and GetDataFormUI then stores those values.
                numPortNumber.Value = numPortNumber.MinValue;
            }

            if (string.IsNullOrEmpty(numKeepAlive.Text))
            {
                numKeepAlive.Value = numKeepAlive.MinValue;
            }

            // Client ID
            if (rdoFixedValue.Checked)
            {
                // Only a Blank result from ValidateClientID is reported here. Characters are
                // screened as they are typed by ASCIIOnlyExceptBlank_TextChanged.
                if (MQTTBasicSettings.ResultCode.Blank == MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, txtFixedValue.Text))
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_ERROR_BLANK_CLIENT_ID_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FocusError = () => { txtFixedValue.Focus(); };
                    return false;
                }
            }
            else if (rdoDataRegister.Checked)
            {
                // The normalized tag name is written back into the box before the checks, so the
                // user sees the processed name and later reads use it.
                txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(txtDataRegister.Text);

                if (string.IsNullOrEmpty(txtDataRegister.Text))
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString(MessageDialogID.IDS_OPERANDERROR_000), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FocusError = () => { txtDataRegister.Focus(); };
                    return false;
                }

                // A true result counts as failure. Unlike the other branches, this method shows no
                // MessageBox of its own.
                if (MQTTManager.Instance.FuncShowErrorForDataRegister(txtDataRegister.Text))
                {
                    FocusError = () => { txtDataRegister.Focus(); };
                    return false;
                }
            }

            // Certificates and private key
            if (lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0))
            {
                // Presence is judged by comparing the label with the localized NOT_IMPORTED string
                // that the Delete methods set. Any path that empties a list must also set that
                // label, or this check misses it.
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FocusError = () => { btnRootCertificateImport.Focus(); };
                return false;
            }
            if (lblClientCertificateImported.Text == MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FocusError = () => { btnClientCertificateImport.Focus(); };
                return false;
            }
            if (lblClientPrivateKeyImported.Text == MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FocusError = () => { btnClientPrivateKeyImport.Focus(); };
                return false;
            }

            // Every check passed, and FocusError is left as it was.
            return true;
        }
        #endregion
        #region Event Methods

        /// <summary>
        /// Generate random client id
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnGenerateRandomID_Click(object sender, EventArgs e)
        {
            // Replacing the text raises TextChanged, so the new GUID goes through the same ASCII
            // handler as typed input.
            txtFixedValue.Text = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Invokes when Root Certificate "Import" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRootCertificateImport_Click(object sender, EventArgs e)
        {
            // The root certificate import passes 2 and the client certificate import passes 1.
            // When the import returns false, the label and buttons stay as they were.
            if (!ImportCertificateFile(ref rootCertificate, 2))
            {
                return;
            }

            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
        }

        /// <summary>
        /// Invokes when "Details" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRootCertificateDetails_Click(object sender, EventArgs e)
        {
            // The dialog receives the label text and the current list. The using block disposes it
            // after ShowDialog returns.
            using (CertificateInformation certificateInformation = new CertificateInformation(lblRootCertificate.Text, rootCertificate))
            {
                certificateInformation.ShowDialog();
            }
        }

        /// <summary>
        /// Invokes when Root Certificate "Delete" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRootCertificateDelete_Click(object sender, EventArgs e)
        {
            DeleteRootCertificate();
        }

        /// <summary>
        /// invokes when Client Certificate "Import" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClientCertificateImport_Click(object sender, EventArgs e)
        {
            if (!ImportCertificateFile(ref clientCertificate, 1))
            {
                return;
            }

            lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
            btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = true;
        }

        /// <summary>
        /// Invokes when Details button is clicked. This shows the CertificateInformation dialog.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClientCertificateDetails_Click(object sender, EventArgs e)
        {
            using (CertificateInformation certificateInformation = new CertificateInformation(lblClientCertificate.Text, clientCertificate))
            {
                certificateInformation.ShowDialog();
            }
        }

        /// <summary>
        /// Invokes when Client Certificate "Delete" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClientCertificateDelete_Click(object sender, EventArgs e)
        {
            DeleteClientCertificate();
        }

        /// <summary>
        /// Invokes when Client Private Key "Import" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClientPrivateKeyImport_Click(object sender, EventArgs e)
        {
            // The private key comes back as a single array. On failure the existing key, label and
            // Delete button are left untouched.
            byte[] privateKey = null;

            // Check if the import is successful
            if (!ImportPrivateKeyFile(out privateKey))
            {
                return;
            }

            clientPrivateKey.Clear();
            clientPrivateKey.Add(privateKey);

            lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
            btnClientPrivateKeyDelete.Enabled = true;
        }

        /// <summary>
        /// Invokes when Client Private Key "Delete" button is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClientPrivateKeyDelete_Click(object sender, EventArgs e)
        {
            DeleteClientPrivateKey();
        }

        /// <summary>
        /// Invokes when the Fixed value radio button is checked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void rdoFixedValue_CheckedChanged(object sender, EventArgs e)
        {
            EnableClientID();
        }

        /// <summary>
        /// Invokes when the Data Register radio button is checked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void rdoDataRegister_CheckedChanged(object sender, EventArgs e)
        {
            EnableClientID();
        }

        /// <summary>
        /// Invokes when Data Register is changed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void txtDataRegister_TextChanged(object sender, EventArgs e)
        {
            // Recomputed on every keystroke from the current tag text, with
            // WLRDeviceType.NotInternal and 64 passed to FuncGetDeviceAddressRangeString.
            lblDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(txtDataRegister.Text, WLRDeviceType.NotInternal, 64);
        }

        /// <summary>
        /// Invokes when button in Data Register is clicked
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDataRegister_Click(object sender, EventArgs e)
        {
            // Opens the tag editor bound to txtDataRegister, passing "WORD_RW". Any chosen tag
            // lands in the box and raises TextChanged.
            MQTTManager.Instance.ActionShowTagEditor(this, txtDataRegister, "WORD_RW");
        }

        /// <summary>
        /// Invokes when Data Register leave focus.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void txtDataRegister_Leave(object sender, EventArgs e)
        {
            // Blank input is left blank instead of being passed to FuncProcessTagName. A blank
            // data register is reported later by ValidateUISettings.
            if (string.IsNullOrEmpty(txtDataRegister.Text))
            {
                return;
            }

            txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(txtDataRegister.Text);
        }

        /// <summary>
        /// Invokes when Endpoint is changed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void txtEndpoint_TextChanged(object sender, EventArgs e)
        {
            // Gives live feedback while typing. ValidateUISettings repeats the host name check
            // with a message box.
            DisplayErrorEndpoint();
        }

        private void txtFixedValue_TextChanged(object sender, EventArgs e)
        {
            // Delegates to ASCIIOnlyExceptBlank_TextChanged with the same sender.
            ASCIIOnlyExceptBlank_TextChanged(sender, e);
        }

        private void UctrlAWSIoTCore_EnabledChanged(object sender, EventArgs e)
        {
            // DisplayErrorEndpoint checks txtEndpoint.Enabled, so the red icon and border follow
            // enabling and disabling of the whole control.
            DisplayErrorEndpoint();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Import default root certificate
        /// </summary>
        private void ImportDefaultRootCertificate()
        {
            // This is the file-path form of the import used by the Import button, and it fills
            // rootCertificate from the default AWS root certificate file.
            ImportCertificateFile(ref rootCertificate, MQTTBasicSettings.DefaultAWSRootCertificateFilePath, 2);

            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_IMPORTED_0);
            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
        }

        /// <summary>
        /// Delete Root Certificate
        /// </summary>
        private void DeleteRootCertificate()
        {
            // Clearing the list and resetting the label together keeps ValidateUISettings, which
            // reads the label, in step with what GetDataFormUI will store.
            rootCertificate.Clear();

            btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = false;
            lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0);
        }

        /// <summary>
        /// Delete Client Certificate
        /// </summary>
        private void DeleteClientCertificate()
        {
            clientCertificate.Clear();

            btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = false;
            lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0);
        }

        /// <summary>
        /// Delete Client Private Key
        /// </summary>
        private void DeleteClientPrivateKey()
        {
            clientPrivateKey.Clear();

            // Focus moves to the Import button before Delete is disabled, so it is not left on a
            // button that is about to become disabled.
            btnClientPrivateKeyImport.Focus();
            btnClientPrivateKeyDelete.Enabled = false;
            lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString(GuideMessage.MQTT_NOT_IMPORTED_0);
        }

        /// <summary>
        /// Enable or disable the client ID contorl on UI
        /// </summary>
        private void EnableClientID()
        {
            // Each input stays enabled only while its radio button is checked; the OBMELIO address
            // option has no input.
            txtFixedValue.Enabled = btnGenerateRandomID.Enabled = rdoFixedValue.Checked;
            // The range label is enabled or disabled together with the box and browse button, so
            // it looks inactive whenever data register is not the chosen source.
            txtDataRegister.Enabled = btnDataRegister.Enabled = lblDataRegisterRange.Enabled = rdoDataRegister.Checked;
        }

        /// <summary>
        /// Get the valid size of ClientID in UI
        /// </summary>
        /// <returns>valid size of ClientID</returns>
        public int GetClientIDSize()
        {
            // Returns the client ID length in bytes for the current choice. The OBMELIO address
            // counts as 12 and a data register as 1. A fixed value is measured in UTF-8, so "abc"
            // gives 3 and a GUID gives 36.
            if (rdoOBMELIOAddress.Checked)
            {
                return 12;
            }
            else if (rdoFixedValue.Checked)
            {
                return Encoding.UTF8.GetBytes(txtFixedValue.Text).Length;
            }

            return 1;
        }

        /// <summary>
        /// Show error icon and highlight detect error of Endpoint
        /// </summary>
        private void DisplayErrorEndpoint()
        {
            // Only InvalidHostName is highlighted, and only while the box is enabled. An empty
            // endpoint, reported as Blank, shows no red border here and is caught by
            // ValidateUISettings instead.
            if (txtEndpoint.Enabled && MQTTBasicSettings.ResultCode.InvalidHostName == MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.AWSIoCore, txtEndpoint.Text))
            {
                lblEndpointError.Visible = true;
                txtEndpoint.Border.BorderColor = Color.Red;
                // The error state uses a 2-pixel red border. The normal state goes back to the
                // saved colour with width 0.
                txtEndpoint.Border.BorderWidth = 2;
            }
            else
            {
                lblEndpointError.Visible = false;
                txtEndpoint.Border.BorderColor = defBorderColorEndpoint;
                txtEndpoint.Border.BorderWidth = 0;
            }
        }
        #endregion
    }
}
