/*
 * Settings page for a certificate-based broker login, editing host name, port, keep-alive, device
 * ID, account name and three imported byte blobs: root certificate, client certificate and client
 * private key. InitializeSettings fills the controls with defaults for a new entry, and
 * SetDataToUI loads them from the BasicSettings of mqttTable. GetDataFormUI writes the controls
 * back once ValidateUISettings has passed. The Import and Delete handlers keep each byte list, its
 * "Imported"/"Not imported" label and its Details/Delete buttons in step. ValidateUISettings later
 * reads those labels to decide whether each item is present. Host name edits and enable changes
 * both re-run the inline host-name error marker.
 */
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
	public partial class UctrlX509certificates : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
	{
		/// <summary>
		/// Captured in the constructor so DisplayErrorHostName can restore the original border
		/// after showing the red error border.
		/// </summary>
		private Color defBorderColorHostName;
		/// <summary>
		/// Raw bytes of each item as one or more arrays; loads and imports replace the contents
		/// rather than append, and GetDataFormUI copies them into the settings.
		/// </summary>
		protected List<byte[]> rootCertificate = new List<byte[]>();
		protected List<byte[]> clientCertificate = new List<byte[]>();
		protected List<byte[]> clientPrivateKey = new List<byte[]>();

		/// <summary>
		/// In design mode the constructor stops after InitializeComponent; otherwise it reapplies
		/// the limits: 128 characters per text box, port 0 to 65535, keep-alive 5 to 65535.
		/// </summary>
		public UctrlX509certificates()
		{
			InitializeComponent();
			if (DesignMode == true)
				return;

			defBorderColorHostName = txtHostName.Border.BorderColor;
			txtHostName.MaxLength = 128;
			numPortNumber.MinValue = 0;
			numPortNumber.MaxValue = 65535;
			numKeepAlive.MinValue = 5;
			numKeepAlive.MaxValue = 65535;
			txtDeviceID.MaxLength = 128;
			txtAccountName.MaxLength = 128;
		}

		#region Overrides of UctrlSettingBase

		/// <summary>
		/// Defaults for a new entry: empty texts, port 8883, keep-alive 60, root certificate loaded
		/// from the default file, and client certificate and key cleared. The tooltip is set here
		/// because its text comes from the language lookup.
		/// </summary>
		public override void InitializeSettings(IMQTTTable mqttTable)
		{
			base.InitializeSettings(mqttTable);
			toolTipHostNameError.SetToolTip(lblHostNameError, MQTTManager.Instance.FuncGetMLString("INVALID_HOST_NAME"));
			txtHostName.Text = string.Empty;
			numPortNumber.Value = 8883;
			numKeepAlive.Value = 60;
			txtDeviceID.Text = string.Empty;
			txtAccountName.Text = string.Empty;
			ImportDefaultRootCertificate();
			DeleteClientCertificate();
			DeleteClientPrivateKey();
		}

		#endregion

		#region Implementation of IUctrlSettingBase

		/// <summary>
		/// Each stored string is cut to its text box MaxLength, so a 150-character host name shows
		/// its first 128. For each of the three items the Imported flag decides: true replaces the
		/// list with the stored arrays and shows the imported state, false runs the matching Delete
		/// method.
		/// </summary>
		public void SetDataToUI()
		{
			var basicSettings = ((MQTTTable) mqttTable).BasicSettings;
			txtHostName.Text = basicSettings.Hostname.Substring(0, Math.Min(basicSettings.Hostname.Length, txtHostName.MaxLength));
			numPortNumber.Value = basicSettings.PortNumber;
			numKeepAlive.Value = basicSettings.KeepAlive;
			txtDeviceID.Text = basicSettings.ClientID.Substring(0, Math.Min(basicSettings.ClientID.Length, txtDeviceID.MaxLength));
			txtAccountName.Text = basicSettings.AccountName.Substring(0, Math.Min(basicSettings.AccountName.Length, txtAccountName.MaxLength));
			if (basicSettings.RootCertificate.Imported == true)
			{
				lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
				btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
				rootCertificate.Clear();
				rootCertificate.AddRange(basicSettings.RootCertificate.Certificate.ToArray());
			}
			else
			{
				DeleteRootCertificate();
			}

			if (basicSettings.ClientCertificate.Imported == true)
			{
				lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
				btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = true;
				clientCertificate.Clear();
				clientCertificate.AddRange(basicSettings.ClientCertificate.Certificate.ToArray());
			}
			else
			{
				DeleteClientCertificate();
			}

			if (basicSettings.ClientPrivateKey.Imported == true)
			{
				lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
				// The private key has no Details button, so only Delete is enabled.
				btnClientPrivateKeyDelete.Enabled = true;
				clientPrivateKey.Clear();
				clientPrivateKey.AddRange(basicSettings.ClientPrivateKey.Certificate.ToArray());
			}
			else
			{
				DeleteClientPrivateKey();
			}
		}

		/// <summary>
		/// ClearBrokerDetails runs first, then fixed values are set: hostname format, text client
		/// ID, authentication and secure connection on, and all three items flagged Imported. This
		/// matches ValidateUISettings, which rejects any item whose label still reads not imported.
		/// </summary>
		public void GetDataFormUI()
		{
			var basicSettings = ((MQTTTable) mqttTable).BasicSettings;
			basicSettings.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509);
			basicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
			basicSettings.Hostname = txtHostName.Text;
			// Both inputs are limited to at most 65535, so the values fit in a ushort.
			basicSettings.PortNumber = (ushort) numPortNumber.Value;
			basicSettings.KeepAlive = (ushort) numKeepAlive.Value;
			basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
			basicSettings.ClientID = txtDeviceID.Text;
			basicSettings.AuthenticationIsRequired = true;
			basicSettings.AccountName = txtAccountName.Text;
			basicSettings.Password = "1234";
			basicSettings.UseSecureConnection = true;
			basicSettings.RootCertificate.Imported = true;
			basicSettings.RootCertificate.Certificate.Clear();
			basicSettings.RootCertificate.Certificate.AddRange(rootCertificate.ToArray());
			basicSettings.ClientCertificate.Imported = true;
			basicSettings.ClientCertificate.Certificate.Clear();
			basicSettings.ClientCertificate.Certificate.AddRange(clientCertificate.ToArray());
			basicSettings.ClientPrivateKey.Imported = true;
			basicSettings.ClientPrivateKey.Certificate.Clear();
			basicSettings.ClientPrivateKey.Certificate.AddRange(clientPrivateKey.ToArray());
		}

		public void GetDeviceFromUI(MQTTTable mqttData)
		{

		}

		#endregion

		#region Implementation of ISettingInitialize

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure, which shows a message and
		/// stores in FocusError a delegate that focuses the offending control. Empty port and
		/// keep-alive fields are not errors; they are filled instead.
		/// </summary>
		public bool ValidateUISettings()
		{
			var hostNameResult = MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, txtHostName.Text);
			if (hostNameResult == MQTTBasicSettings.ResultCode.Blank)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_HOST_NAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> txtHostName.Focus();
				return false;
			}

			if (hostNameResult == MQTTBasicSettings.ResultCode.InvalidHostName)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> txtHostName.Focus();
				return false;
			}

			// A cleared field is set to its minimum, so an empty keep-alive becomes 5 and an empty
			// port becomes 0.
			if (string.IsNullOrEmpty(numPortNumber.Text))
			{
				numPortNumber.Value = numPortNumber.MinValue;
			}

			if (string.IsNullOrEmpty(numKeepAlive.Text))
			{
				numKeepAlive.Value = numKeepAlive.MinValue;
			}

			if (MQTTBasicSettings.ResultCode.Blank == MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, txtDeviceID.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_DEVICEID_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> txtDeviceID.Focus();
				return false;
			}

			if (MQTTBasicSettings.ResultCode.Blank == MQTTBasicSettings.ValidateAccountName(txtAccountName.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_ACCOUNT_NAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> txtAccountName.Focus();
				return false;
			}

			// Presence is judged by comparing label text with the localized not-imported string.
			// The Delete methods must therefore set the labels through the same lookup key.
			if (lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0"))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> btnRootCertificateImport.Focus();
				return false;
			}
			if (lblClientCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0"))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> btnClientCertificateImport.Focus();
				return false;
			}

			if (lblClientPrivateKeyImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0"))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				FocusError=()=> btnClientPrivateKeyImport.Focus();
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		/// The label and buttons change only when the import returns true, so a cancelled or failed
		/// import leaves the previous certificate and state in place.
		/// </summary>
		private void btnRootCertificateImport_Click(object sender, EventArgs e)
		{
			if (ImportCertificateFile(ref rootCertificate, 2) == false)
				return;
			lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
		}

		private void btnRootCertificateDetails_Click(object sender, EventArgs e)
		{
			// The dialog receives the row label text and the current byte list; it is disposed
			// when it closes.
			using (var certificateInformation = new CertificateInformation(lblRootCertificate.Text, rootCertificate))
			{
				certificateInformation.ShowDialog();
			}
		}

		private void btnRootCertificateDelete_Click(object sender, EventArgs e)
		{
			DeleteRootCertificate();
		}

		private void btnClientCertificateImport_Click(object sender, EventArgs e)
		{
			if (ImportCertificateFile(ref clientCertificate, 1) == false)
				return;
			lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = true;
		}

		private void btnClientCertificateDetails_Click(object sender, EventArgs e)
		{
			using (var certificateInformation = new CertificateInformation(lblClientCertificate.Text, clientCertificate))
			{
				certificateInformation.ShowDialog();
			}
		}

		private void btnClientCertificateDelete_Click(object sender, EventArgs e)
		{
			DeleteClientCertificate();
		}

		/// <summary>
		/// The key import yields a single array, which replaces any earlier key as the only entry.
		/// </summary>
		private void btnClientPrivateKeyImport_Click(object sender, EventArgs e)
		{
			byte[] cert;
			if (ImportPrivateKeyFile(out cert) == false)
				return;
			clientPrivateKey.Clear();
			clientPrivateKey.Add(cert);
			lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientPrivateKeyDelete.Enabled = true;
		}

		private void btnClientPrivateKeyDelete_Click(object sender, EventArgs e)
		{
			DeleteClientPrivateKey();
		}

		private void txtDeviceID_TextChanged(object sender, EventArgs e)
		{
			ASCIIOnlyExceptBlank_TextChanged(sender, e);
		}

		private void txtHostName_TextChanged(object sender, EventArgs e)
		{
			DisplayErrorHostName();
		}

		private void txtAccountName_TextChanged(object sender, EventArgs e)
		{
			ASCIIOnly_TextChanged(sender, e);
		}

		/// <summary>
		/// Builds the account name as host/device/api-version=…, for example
		/// "hub1/dev1/api-version=…". The fixed suffix including its slash is 23 characters, so an
		/// 80-character host and a 30-character device give 80+1+30+23 = 134, which is over 128 and
		/// rejected.
		/// </summary>
		private void btnGenerate_Click(object sender, EventArgs e)
		{
			// Both parts must be non-empty; otherwise the name would contain an empty segment.
			if (string.IsNullOrEmpty(txtHostName.Text) || string.IsNullOrEmpty(txtDeviceID.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_DEVICEID_HOSTNAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string accountName = $"{txtHostName.Text}/{txtDeviceID.Text}/api-version=2016-11-14";
			// ⇒Maxlengthより大きい場合はRollbackされ編集できない
			if (accountName.Length > txtAccountName.MaxLength)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_EXCEED_CHARACTER_LIMIT_IN_ACCOUNT_NAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			txtAccountName.Text = accountName;

		}

		/// <summary>
		/// DisplayErrorHostName shows the marker only while the host box is enabled, so enabling or
		/// disabling the page must rerun it to show or hide the marker.
		/// </summary>
		private void UctrlX509certificates_EnabledChanged(object sender, EventArgs e)
		{
			DisplayErrorHostName();
		}

		/// <summary>
		/// Uses the same second argument as the root import button. The label and buttons are
		/// switched to the imported state after the load call.
		/// </summary>
		private void ImportDefaultRootCertificate()
		{
			var temp = MQTTBasicSettings.DefaultAzureRootCertificateFilePath;
			ImportCertificateFile(ref rootCertificate, temp, 2);
			lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = true;
		}

		/// <summary>
		/// Each Delete method empties its list, disables its buttons and sets the not-imported
		/// label that ValidateUISettings tests.
		/// </summary>
		private void DeleteRootCertificate()
		{
			rootCertificate.Clear();
			btnRootCertificateDetails.Enabled = btnRootCertificateDelete.Enabled = false;
			lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
		}

		private void DeleteClientCertificate()
		{
			clientCertificate.Clear();
			btnClientCertificateDetails.Enabled = btnClientCertificateDelete.Enabled = false;
			lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
		}

		private void DeleteClientPrivateKey()
		{
			clientPrivateKey.Clear();
			lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
			// Focus moves to the key import button here, and this also happens when
			// InitializeSettings or SetDataToUI calls this method.
			btnClientPrivateKeyImport.Focus();
			btnClientPrivateKeyDelete.Enabled = false;
		}

		/// <summary>
		/// Returns the UTF-8 byte count, not the character count: "dev1" gives 4, while each
		/// non-ASCII character adds 2 to 4 bytes.
		/// </summary>
		public int GetClientIDSize()
		{
			return Encoding.UTF8.GetBytes(txtDeviceID.Text).Length;
		}

		/// <summary>
		/// Only an InvalidHostName result marks the field; a blank host is left for
		/// ValidateUISettings to report. The error state uses a 2-pixel red border, and the normal
		/// state restores the saved color with width 0.
		/// </summary>
		private void DisplayErrorHostName()
		{
			if (txtHostName.Enabled == true
			    && MQTTBasicSettings.ResultCode.InvalidHostName ==
			    MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker,
				    txtHostName.Text))
			{
				lblHostNameError.Visible = true;
				txtHostName.Border.BorderColor = Color.Red;
				txtHostName.Border.BorderWidth = 2;
			}
			else
			{
				lblHostNameError.Visible = false;
				txtHostName.Border.BorderColor = defBorderColorHostName;
				txtHostName.Border.BorderWidth = 0;
			}
		}
	}
}
