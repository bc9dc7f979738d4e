/*
 * Edits the basic MQTT connection settings: broker host name or IP address, port, keep-alive,
 * client ID source, credentials and imported certificates. It moves them between the form controls
 * and the MQTTBasicSettings of the table the base class holds. InitializeSettings resets the
 * controls, SetDataToUI loads stored settings, ValidateUISettings checks and partly normalizes the
 * input, and GetDataFormUI writes the controls back. Certificate and key bytes live in three lists
 * of byte arrays, and whether each counts as imported is read from its status label's text, so the
 * import, delete and load paths all set that label. The Enable helpers recompute which controls
 * are enabled from the radio buttons and check boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GartaVan.Constants;
using GartaVan.Controls.IPAddressControlLib;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.Properties;

namespace GartaVan.MQTT.Dialog;

public class UctrlBasicSettings : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
{
	/// <summary>
	/// Port used with SSL/TLS on; chkUseSecureConnection_CheckedChanged swaps between this and
	/// DefaultPortSSLTLSOff only when the port still equals the other default.
	/// </summary>
	private const int DefaultPortSSLTLSOn = 8883;

	private const int DefaultPortSSLTLSOff = 1883;

	/// <summary>
	/// Border color of txtHostName captured at construction, so DisplayErrorHostName can restore it
	/// after showing the red error border.
	/// </summary>
	private Color defBorderColorHostName;

	/// <summary>
	/// Root certificate bytes, filled by import or by SetDataToUI and copied into the settings by
	/// GetDataFormUI; emptied by DeleteRootCertificate.
	/// </summary>
	protected List<byte[]> rootCertificate = new List<byte[]>();

	protected List<byte[]> clientCertificate = new List<byte[]>();

	/// <summary>
	/// Client private key bytes; an import through the button leaves exactly one array here.
	/// </summary>
	protected List<byte[]> clientPrivateKey = new List<byte[]>();

	private IContainer components;

	private CheckBoxX chkUseSecureConnection;

	private GroupPanel grpUseSecureConnection;

	private LabelX lblRootCertificateImported;

	private LabelX lblClientCertificateImported;

	private LabelX lblClientPrivateKeyImported;

	private LabelX lblRootCertificate;

	private LabelX lblClientPrivateKey;

	private LabelX lblClientCertificate;

	private ButtonX btnRootCertificateImport;

	private ButtonX btnRootCertificateDetails;

	private ButtonX btnClientCertificateDetails;

	private ButtonX btnClientCertificateImport;

	private ButtonX btnClientPrivateKeyImport;

	private GroupPanel grpBroker;

	private IPAddressControl txtIPAddress;

	private TextBoxX txtHostName;

	private RadioButton rdoHostName;

	private RadioButton rdoIPAddress;

	private LabelX lblBroker;

	private LabelX lblSec;

	private DevComponents.Editors.IntegerInput numKeepAlive;

	private LabelX lblKeepAlive;

	private CheckBoxX chkAuthentication;

	private ButtonX btnGenerateRandomID;

	private LabelX lblClientID;

	private DevComponents.Editors.IntegerInput numPortNumber;

	private LabelX lblPortNumber;

	private TextBoxX txtPassword;

	private TextBoxX txtAccountName;

	private LabelX lblPassword;

	private LabelX lblAccountName;

	private GroupPanel grpAuthentication;

	public Label lblLine1;

	public Label lblLine2;

	public Label lblLine3;

	public Label lblLine4;

	private ButtonX btnClientPrivateKeyDelete;

	private ButtonX btnClientCertificateDelete;

	private ButtonX btnRootCertificateDelete;

	private GroupPanel grpClientID;

	private LabelX lblDataRegisterRange;

	private ButtonX btnDataRegister;

	private GartaVan.Controls.TagControlLib.TagTextBox txtDataRegister;

	private TextBoxX txtFixedValue;

	private RadioButton rdoDataRegister;

	private RadioButton rdoFixedValue;

	private RadioButton rdoOBMELIOAddress;

	private LabelX lblHostNameError;

	private System.Windows.Forms.ToolTip toolTipHostNameError;

	public UctrlBasicSettings()
	{
		InitializeComponent();
		// The limits are applied only outside the designer; they match the designer values, and
		// SetDataToUI uses the MaxLength values to truncate loaded strings.
		if (!base.DesignMode)
		{
			// Must run before any call to DisplayErrorHostName, which overwrites the border color.
			defBorderColorHostName = txtHostName.Border.BorderColor;
			txtHostName.MaxLength = 128;
			numPortNumber.MinValue = 0;
			numPortNumber.MaxValue = 65535;
			numKeepAlive.MinValue = 5;
			numKeepAlive.MaxValue = 65535;
			txtFixedValue.MaxLength = 128;
			txtAccountName.MaxLength = 128;
			txtPassword.MaxLength = 496;
		}
	}

	/// <summary>
	/// Resets every control to defaults: host name mode, port 1883, keep-alive 60, OBMELIO client ID
	/// and a fresh random fixed ID.
	/// </summary>
	public override void InitializeSettings(IMQTTTable mqttTable)
	{
		base.InitializeSettings(mqttTable);
		toolTipHostNameError.SetToolTip(lblHostNameError, MQTTManager.Instance.FuncGetMLString("INVALID_HOST_NAME"));
		MQTTManager.Instance.ActionInitializeDeviceTextBox(this, txtDataRegister, true, true);
		rdoHostName.Checked = true;
		txtHostName.Text = string.Empty;
		txtIPAddress.Text = "0.0.0.0";
		numPortNumber.Value = DefaultPortSSLTLSOff;
		numKeepAlive.Value = 60;
		rdoOBMELIOAddress.Checked = true;
		txtFixedValue.Text = Guid.NewGuid().ToString();
		txtDataRegister.Text = string.Empty;
		chkAuthentication.Checked = false;
		txtAccountName.Text = string.Empty;
		txtPassword.Text = string.Empty;
		chkUseSecureConnection.Checked = false;
		DeleteRootCertificate();
		DeleteClientCertificate();
		DeleteClientPrivateKey();
		EnableBroker();
		EnableClientID();
		EnableAuthentication();
		EnableSSLTLS();
	}

	public void SetDataToUI()
	{
		// Casts the base table to MQTTTable, so the table passed to InitializeSettings must be
		// one.
		MQTTBasicSettings basicSettings = ((MQTTTable)mqttTable).BasicSettings;
		if (basicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
		{
			rdoHostName.Checked = true;
			// Truncates to the box limit: a stored host name of 200 characters shows only its
			// first 128.
			txtHostName.Text = basicSettings.Hostname.Substring(0, Math.Min(basicSettings.Hostname.Length, txtHostName.MaxLength));
		}
		else
		{
			rdoIPAddress.Checked = true;
			txtIPAddress.Text = basicSettings.IPAddress;
		}
		numKeepAlive.Value = basicSettings.KeepAlive;
		// No other ClientIDType value changes the radio buttons, so the previous selection stays.
		if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
		{
			rdoOBMELIOAddress.Checked = true;
		}
		else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.Text)
		{
			rdoFixedValue.Checked = true;
			txtFixedValue.Text = basicSettings.ClientID.Substring(0, Math.Min(basicSettings.ClientID.Length, txtFixedValue.MaxLength));
		}
		else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
		{
			rdoDataRegister.Checked = true;
			txtDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.ClientID);
		}
		chkAuthentication.Checked = basicSettings.AuthenticationIsRequired;
		// Credentials are loaded only when authentication is on; otherwise the boxes keep their
		// previous text.
		if (chkAuthentication.Checked)
		{
			txtAccountName.Text = basicSettings.AccountName.Substring(0, Math.Min(basicSettings.AccountName.Length, txtAccountName.MaxLength));
			txtPassword.Text = basicSettings.Password.Substring(0, Math.Min(basicSettings.Password.Length, txtPassword.MaxLength));
		}
		// Setting Checked fires chkUseSecureConnection_CheckedChanged, which may swap the port
		// between 1883 and 8883.
		chkUseSecureConnection.Checked = basicSettings.UseSecureConnection;
		// Each certificate is loaded only when the secure connection is on and it is marked
		// imported; otherwise its list is cleared and its label reset.
		if (chkUseSecureConnection.Checked && basicSettings.RootCertificate.Imported)
		{
			lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnRootCertificateDetails.Enabled = true;
			btnRootCertificateDelete.Enabled = true;
			rootCertificate.Clear();
			rootCertificate.AddRange(basicSettings.RootCertificate.Certificate.ToArray());
		}
		else
		{
			DeleteRootCertificate();
		}
		if (chkUseSecureConnection.Checked && basicSettings.ClientCertificate.Imported)
		{
			lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientCertificateDetails.Enabled = true;
			btnClientCertificateDelete.Enabled = true;
			clientCertificate.Clear();
			clientCertificate.AddRange(basicSettings.ClientCertificate.Certificate.ToArray());
		}
		else
		{
			DeleteClientCertificate();
		}
		if (chkUseSecureConnection.Checked && basicSettings.ClientPrivateKey.Imported)
		{
			lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientPrivateKeyDelete.Enabled = true;
			clientPrivateKey.Clear();
			clientPrivateKey.AddRange(basicSettings.ClientPrivateKey.Certificate.ToArray());
		}
		else
		{
			DeleteClientPrivateKey();
		}
		// The port is set after the secure-connection box so the stored value wins: with 1883
		// stored and SSL/TLS on, the handler first turns 1883 into 8883, and this line puts 1883
		// back.
		numPortNumber.Value = basicSettings.PortNumber;
		// Recomputes enabled states after all values are loaded, because the radio and check
		// events fire only on changes.
		EnableBroker();
		EnableAuthentication();
		EnableSSLTLS();
		EnableClientID();
	}

	public void GetDataFormUI()
	{
		// ClearBrokerDetails is called first, and the controls' values are then written over it.
		MQTTBasicSettings basicSettings = ((MQTTTable)mqttTable).BasicSettings;
		basicSettings.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker);
		if (rdoIPAddress.Checked)
		{
			basicSettings.Format = MQTTBasicSettings.EndpointFormat.IPAddress;
			basicSettings.IPAddress = txtIPAddress.Text;
		}
		else
		{
			basicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
			basicSettings.Hostname = txtHostName.Text;
		}
		// The control range 0 to 65535 fits ushort, and keep-alive is held to 5 to 65535, so
		// neither cast loses data.
		basicSettings.PortNumber = (ushort)numPortNumber.Value;
		basicSettings.KeepAlive = (ushort)numKeepAlive.Value;
		if (rdoOBMELIOAddress.Checked)
		{
			basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.OBMELIOAddress;
		}
		else if (rdoFixedValue.Checked)
		{
			basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
			basicSettings.ClientID = txtFixedValue.Text;
		}
		else
		{
			basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
			// The tag name shown in the box is turned back into an allocation number, the reverse
			// of the conversion in SetDataToUI.
			basicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(txtDataRegister.Text);
		}
		basicSettings.AuthenticationIsRequired = chkAuthentication.Checked;
		if (chkAuthentication.Checked)
		{
			basicSettings.AccountName = txtAccountName.Text;
			basicSettings.Password = txtPassword.Text;
		}
		basicSettings.UseSecureConnection = chkUseSecureConnection.Checked;
		// Certificate data is written only when SSL/TLS is on and its label reads the localized
		// imported string.
		if (chkUseSecureConnection.Checked)
		{
			// The label text is the imported flag, so it must match the string set by the import
			// and load paths.
			if (lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
			{
				basicSettings.RootCertificate.Imported = true;
				basicSettings.RootCertificate.Certificate.Clear();
				basicSettings.RootCertificate.Certificate.AddRange(rootCertificate.ToArray());
			}
			if (lblClientCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
			{
				basicSettings.ClientCertificate.Imported = true;
				basicSettings.ClientCertificate.Certificate.Clear();
				basicSettings.ClientCertificate.Certificate.AddRange(clientCertificate.ToArray());
			}
			if (lblClientPrivateKeyImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0"))
			{
				basicSettings.ClientPrivateKey.Imported = true;
				basicSettings.ClientPrivateKey.Certificate.Clear();
				basicSettings.ClientPrivateKey.Certificate.AddRange(clientPrivateKey.ToArray());
			}
		}
	}

	/// <summary>
	/// Writes only the data-register client ID into the given table, after ClearBrokerDetails;
	/// other client ID types leave ClientID untouched.
	/// </summary>
	public void GetDeviceFromUI(MQTTTable mqttData)
	{
		MQTTBasicSettings basicSettings = mqttData.BasicSettings;
		basicSettings.ClearBrokerDetails(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker);
		if (rdoDataRegister.Checked)
		{
			basicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
			basicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(txtDataRegister.Text);
		}
	}

	/// <summary>
	/// Checks run in order and stop at the first failure. Each failure shows a message (the
	/// data-register check may show its own), stores a FocusError callback for the control to
	/// focus, and returns false.
	/// </summary>
	public bool ValidateUISettings()
	{
		if (rdoHostName.Checked)
		{
			// Only Blank and InvalidHostName stop validation; other result codes pass. The IP
			// address is not checked here.
			switch (MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, txtHostName.Text))
			{
			case MQTTBasicSettings.ResultCode.Blank:
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_HOST_NAME_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtHostName.Focus();
				};
				return false;
			case MQTTBasicSettings.ResultCode.InvalidHostName:
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtHostName.Focus();
				};
				return false;
			}
		}
		// An emptied numeric box is reset to its minimum: port 0, keep-alive 5.
		if (string.IsNullOrEmpty(numPortNumber.Text))
		{
			numPortNumber.Value = numPortNumber.MinValue;
		}
		if (string.IsNullOrEmpty(numKeepAlive.Text))
		{
			numKeepAlive.Value = numKeepAlive.MinValue;
		}
		if (rdoFixedValue.Checked)
		{
			// Only a blank fixed value is rejected here; txtFixedValue_TextChanged has already
			// refused other invalid edits.
			MQTTBasicSettings.ResultCode resultCode = MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, txtFixedValue.Text);
			if (MQTTBasicSettings.ResultCode.Blank == resultCode)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_CLIENT_ID_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtFixedValue.Focus();
				};
				return false;
			}
		}
		else if (rdoDataRegister.Checked)
		{
			// The tag name is normalized first, so text that normalizes to empty is reported as
			// blank.
			txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(txtDataRegister.Text);
			if (string.IsNullOrEmpty(txtDataRegister.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("IDS_OPERANDERROR_000"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtDataRegister.Focus();
				};
				return false;
			}
			// FuncShowErrorForDataRegister returns true on an error; no message is shown here in
			// that case.
			if (MQTTManager.Instance.FuncShowErrorForDataRegister(txtDataRegister.Text))
			{
				base.FocusError = delegate
				{
					txtDataRegister.Focus();
				};
				return false;
			}
		}
		if (chkAuthentication.Checked)
		{
			if (MQTTBasicSettings.ResultCode.Blank == MQTTBasicSettings.ValidateAccountName(txtAccountName.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_ACCOUNTNAME_OR_PASSWORD_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtAccountName.Focus();
				};
				return false;
			}
			if (MQTTBasicSettings.ResultCode.Blank == MQTTBasicSettings.ValidatePassword(txtPassword.Text))
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_ACCOUNTNAME_OR_PASSWORD_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.FocusError = delegate
				{
					txtPassword.Focus();
				};
				return false;
			}
		}
		// Only a missing root certificate is checked, and the user may accept it: Yes passes and
		// No returns false with focus on its import button. Client certificate and key are not
		// checked.
		if (chkUseSecureConnection.Checked && lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0") && MessageBox.Show(MQTTManager.Instance.FuncGetMLStringWithDefault("MQTT_WARNING_ROOT_CERTIFICATE_0", "The Root Certificate is not imported. Is it OK?"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
		{
			base.FocusError = delegate
			{
				btnRootCertificateImport.Focus();
			};
			return false;
		}
		return true;
	}

	private void rdbIPAddressHostName_CheckedChanged(object sender, EventArgs e)
	{
		EnableBroker();
	}

	private void chkAuthentication_CheckedChanged(object sender, EventArgs e)
	{
		EnableAuthentication();
	}

	private void btnGenerateRandomID_Click(object sender, EventArgs e)
	{
		txtFixedValue.Text = Guid.NewGuid().ToString();
	}

	/// <summary>
	/// Swaps only the default ports: 1883 becomes 8883 when SSL/TLS is turned on, 8883 becomes 1883
	/// when turned off, and a custom port such as 1234 is kept.
	/// </summary>
	private void chkUseSecureConnection_CheckedChanged(object sender, EventArgs e)
	{
		if (chkUseSecureConnection.Checked)
		{
			if (numPortNumber.Value == DefaultPortSSLTLSOff)
			{
				numPortNumber.Value = DefaultPortSSLTLSOn;
			}
		}
		else if (numPortNumber.Value == DefaultPortSSLTLSOn)
		{
			numPortNumber.Value = DefaultPortSSLTLSOff;
		}
		EnableSSLTLS();
	}

	private void btnRootCertificateDetails_Click(object sender, EventArgs e)
	{
		using CertificateInformation certificateInformation = new CertificateInformation(lblRootCertificate.Text, rootCertificate);
		certificateInformation.ShowDialog();
	}

	private void btnRootCertificateImport_Click(object sender, EventArgs e)
	{
		// ImportCertificateFile fills the list by reference; the label and buttons change only
		// when it returns true, so a cancelled import keeps the previous state.
		if (ImportCertificateFile(ref rootCertificate, 2))
		{
			lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnRootCertificateDetails.Enabled = true;
			btnRootCertificateDelete.Enabled = true;
		}
	}

	private void btnClientCertificateDetails_Click(object sender, EventArgs e)
	{
		using CertificateInformation certificateInformation = new CertificateInformation(lblClientCertificate.Text, clientCertificate);
		certificateInformation.ShowDialog();
	}

	private void btnClientCertificateImport_Click(object sender, EventArgs e)
	{
		if (ImportCertificateFile(ref clientCertificate, 1))
		{
			lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientCertificateDetails.Enabled = true;
			btnClientCertificateDelete.Enabled = true;
		}
	}

	private void btnClientPrivateKeyImport_Click(object sender, EventArgs e)
	{
		// The private key replaces any previous one, leaving a single array in the list.
		if (ImportPrivateKeyFile(out var certificate))
		{
			clientPrivateKey.Clear();
			clientPrivateKey.Add(certificate);
			lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORTED_0");
			btnClientPrivateKeyDelete.Enabled = true;
		}
	}

	private void btnRootCertificateDelete_Click(object sender, EventArgs e)
	{
		DeleteRootCertificate();
	}

	private void btnClientCertificateDelete_Click(object sender, EventArgs e)
	{
		DeleteClientCertificate();
	}

	private void btnClientPrivateKeyDelete_Click(object sender, EventArgs e)
	{
		DeleteClientPrivateKey();
	}

	private void txtFixedValue_TextChanged(object sender, EventArgs e)
	{
		// The handler is detached so that Undo, which changes the text, does not run it again
		// recursively.
		txtFixedValue.TextChanged -= txtFixedValue_TextChanged;
		// Success and Blank keep the edit; any other result rejects it with Undo, restoring the
		// text before this change.
		switch (MQTTBasicSettings.ValidateClientID(MQTTBasicSettings.ClientIDTypes.Text, txtFixedValue.Text))
		{
		case MQTTBasicSettings.ResultCode.Success:
		case MQTTBasicSettings.ResultCode.Blank:
			break;
		default:
			txtFixedValue.Undo();
			break;
		}
		// ClearUndo makes the current text the undo point, so the next Undo reverts only the next
		// edit.
		txtFixedValue.ClearUndo();
		txtFixedValue.TextChanged += txtFixedValue_TextChanged;
	}

	private void txtAccountName_TextChanged(object sender, EventArgs e)
	{
		// Same pattern as txtFixedValue_TextChanged, checked with ValidateAccountName.
		txtAccountName.TextChanged -= txtAccountName_TextChanged;
		switch (MQTTBasicSettings.ValidateAccountName(txtAccountName.Text))
		{
		case MQTTBasicSettings.ResultCode.Success:
		case MQTTBasicSettings.ResultCode.Blank:
			break;
		default:
			txtAccountName.Undo();
			break;
		}
		txtAccountName.ClearUndo();
		txtAccountName.TextChanged += txtAccountName_TextChanged;
	}

	private void txtPassword_TextChanged(object sender, EventArgs e)
	{
		// Same pattern as txtFixedValue_TextChanged, checked with ValidatePassword.
		txtPassword.TextChanged -= txtPassword_TextChanged;
		switch (MQTTBasicSettings.ValidatePassword(txtPassword.Text))
		{
		case MQTTBasicSettings.ResultCode.Success:
		case MQTTBasicSettings.ResultCode.Blank:
			break;
		default:
			txtPassword.Undo();
			break;
		}
		txtPassword.ClearUndo();
		txtPassword.TextChanged += txtPassword_TextChanged;
	}

	private void txtHostName_TextChanged(object sender, EventArgs e)
	{
		DisplayErrorHostName();
	}

	private void rdoFixedValue_CheckedChanged(object sender, EventArgs e)
	{
		EnableClientID();
	}

	private void rdoDataRegister_CheckedChanged(object sender, EventArgs e)
	{
		EnableClientID();
	}

	private void txtDataRegister_TextChanged(object sender, EventArgs e)
	{
		// Refreshes the range label on every keystroke from the current tag text.
		lblDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(txtDataRegister.Text, WLRDeviceType.NotInternal, 64u);
	}

	private void btnDataRegister_Click(object sender, EventArgs e)
	{
		MQTTManager.Instance.ActionShowTagEditor(this, txtDataRegister, "WORD_RW");
	}

	private void txtDataRegister_Leave(object sender, EventArgs e)
	{
		// Normalizes the tag name when focus leaves; empty text is left as is.
		if (!string.IsNullOrEmpty(txtDataRegister.Text))
		{
			txtDataRegister.Text = MQTTManager.Instance.FuncProcessTagName(txtDataRegister.Text);
		}
	}

	/// <summary>
	/// Re-evaluates the host name error marker when the control's enabled state changes.
	/// </summary>
	private void UctrlBasicSettings_EnabledChanged(object sender, EventArgs e)
	{
		DisplayErrorHostName();
	}

	/// <summary>
	/// Resets root certificate state; its imported label text is what GetDataFormUI and
	/// ValidateUISettings test.
	/// </summary>
	private void DeleteRootCertificate()
	{
		rootCertificate.Clear();
		btnRootCertificateDetails.Enabled = false;
		btnRootCertificateDelete.Enabled = false;
		lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
	}

	private void DeleteClientCertificate()
	{
		clientCertificate.Clear();
		btnClientCertificateDetails.Enabled = false;
		btnClientCertificateDelete.Enabled = false;
		lblClientCertificateImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
	}

	private void DeleteClientPrivateKey()
	{
		clientPrivateKey.Clear();
		lblClientPrivateKeyImported.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NOT_IMPORTED_0");
		// Focus moves to the import button before the delete button is disabled;
		// InitializeSettings and SetDataToUI call this too, so they also move focus here.
		btnClientPrivateKeyImport.Focus();
		btnClientPrivateKeyDelete.Enabled = false;
	}

	private void EnableBroker()
	{
		txtIPAddress.Enabled = rdoIPAddress.Checked;
		// The error icon is enabled together with the host name box, and DisplayErrorHostName then
		// hides the marker when the box is disabled.
		lblHostNameError.Enabled = (txtHostName.Enabled = rdoHostName.Checked);
		DisplayErrorHostName();
	}

	private void EnableAuthentication()
	{
		grpAuthentication.Enabled = chkAuthentication.Checked;
	}

	private void EnableSSLTLS()
	{
		grpUseSecureConnection.Enabled = chkUseSecureConnection.Checked;
	}

	private void EnableClientID()
	{
		// Each input is enabled only with its own radio button; the OBMELIO option has no input.
		btnGenerateRandomID.Enabled = (txtFixedValue.Enabled = rdoFixedValue.Checked);
		lblDataRegisterRange.Enabled = (btnDataRegister.Enabled = (txtDataRegister.Enabled = rdoDataRegister.Checked));
	}

	/// <summary>
	/// OBMELIO address counts as a fixed 12. A fixed value counts its UTF-8 bytes: "Aé" gives 3. A data
	/// register counts as 1.
	/// </summary>
	public int GetClientIDSize()
	{
		if (rdoOBMELIOAddress.Checked)
		{
			return 12;
		}
		if (rdoFixedValue.Checked)
		{
			return Encoding.UTF8.GetBytes(txtFixedValue.Text).Length;
		}
		return 1;
	}

	/// <summary>
	/// Only InvalidHostName on an enabled box shows the marker, so an empty host name shows no red
	/// border and is caught by ValidateUISettings instead.
	/// </summary>
	private void DisplayErrorHostName()
	{
		if (txtHostName.Enabled && MQTTBasicSettings.ResultCode.InvalidHostName == MQTTBasicSettings.ValidateHostName(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, txtHostName.Text))
		{
			lblHostNameError.Visible = true;
			// Red border of width 2 for an invalid host name; the else branch restores the saved
			// color with width 0.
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

	/// <summary>
	/// Disposes the component container, which owns the tooltip, then lets the base class dispose
	/// the rest.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the control tree and wires every event handler. It sets the starting
	/// state: host name and OBMELIO radios checked, IP box disabled, port 1883, keep-alive 60,
	/// certificate detail and delete buttons disabled. The tooltip is created with the components
	/// container so Dispose releases it.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.chkUseSecureConnection = new DevComponents.DotNetBar.Controls.CheckBoxX();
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
		this.grpBroker = new DevComponents.DotNetBar.Controls.GroupPanel();
		this.lblHostNameError = new DevComponents.DotNetBar.LabelX();
		this.txtHostName = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.txtIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
		this.rdoHostName = new System.Windows.Forms.RadioButton();
		this.rdoIPAddress = new System.Windows.Forms.RadioButton();
		this.lblBroker = new DevComponents.DotNetBar.LabelX();
		this.lblSec = new DevComponents.DotNetBar.LabelX();
		this.numKeepAlive = new DevComponents.Editors.IntegerInput();
		this.lblKeepAlive = new DevComponents.DotNetBar.LabelX();
		this.chkAuthentication = new DevComponents.DotNetBar.Controls.CheckBoxX();
		this.btnGenerateRandomID = new DevComponents.DotNetBar.ButtonX();
		this.txtFixedValue = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.lblClientID = new DevComponents.DotNetBar.LabelX();
		this.numPortNumber = new DevComponents.Editors.IntegerInput();
		this.lblPortNumber = new DevComponents.DotNetBar.LabelX();
		this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.txtAccountName = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.lblPassword = new DevComponents.DotNetBar.LabelX();
		this.lblAccountName = new DevComponents.DotNetBar.LabelX();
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
		this.grpUseSecureConnection.SuspendLayout();
		this.grpBroker.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.numKeepAlive).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.numPortNumber).BeginInit();
		this.grpAuthentication.SuspendLayout();
		this.grpClientID.SuspendLayout();
		base.SuspendLayout();
		this.chkUseSecureConnection.AutoSize = true;
		this.chkUseSecureConnection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.chkUseSecureConnection.Location = new System.Drawing.Point(20, 510);
		this.chkUseSecureConnection.Name = "chkUseSecureConnection";
		this.chkUseSecureConnection.Size = new System.Drawing.Size(192, 17);
		this.chkUseSecureConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.chkUseSecureConnection.TabIndex = 15;
		this.chkUseSecureConnection.Tag = "TXT=MQTT_USE_SECURE_CONNECTION_0;";
		this.chkUseSecureConnection.Text = "Use secure connection (SSL/TLS)";
		this.chkUseSecureConnection.CheckedChanged += new System.EventHandler(chkUseSecureConnection_CheckedChanged);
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
		this.grpUseSecureConnection.Location = new System.Drawing.Point(75, 540);
		this.grpUseSecureConnection.Name = "grpUseSecureConnection";
		this.grpUseSecureConnection.Size = new System.Drawing.Size(629, 112);
		this.grpUseSecureConnection.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpUseSecureConnection.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpUseSecureConnection.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpUseSecureConnection.TabIndex = 16;
		this.btnClientPrivateKeyDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnClientPrivateKeyDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnClientPrivateKeyDelete.Enabled = false;
		this.btnClientPrivateKeyDelete.Location = new System.Drawing.Point(487, 80);
		this.btnClientPrivateKeyDelete.Name = "btnClientPrivateKeyDelete";
		this.btnClientPrivateKeyDelete.Size = new System.Drawing.Size(75, 23);
		this.btnClientPrivateKeyDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnClientPrivateKeyDelete.TabIndex = 13;
		this.btnClientPrivateKeyDelete.Tag = "TXT=DELETE_0;";
		this.btnClientPrivateKeyDelete.Text = "Delete";
		this.btnClientPrivateKeyDelete.Click += new System.EventHandler(btnClientPrivateKeyDelete_Click);
		this.btnClientCertificateDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnClientCertificateDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnClientCertificateDelete.Enabled = false;
		this.btnClientCertificateDelete.Location = new System.Drawing.Point(487, 45);
		this.btnClientCertificateDelete.Name = "btnClientCertificateDelete";
		this.btnClientCertificateDelete.Size = new System.Drawing.Size(75, 23);
		this.btnClientCertificateDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnClientCertificateDelete.TabIndex = 9;
		this.btnClientCertificateDelete.Tag = "TXT=DELETE_0;";
		this.btnClientCertificateDelete.Text = "Delete";
		this.btnClientCertificateDelete.Click += new System.EventHandler(btnClientCertificateDelete_Click);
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
		this.btnRootCertificateDelete.Click += new System.EventHandler(btnRootCertificateDelete_Click);
		this.lblClientPrivateKeyImported.AutoSize = true;
		this.lblClientPrivateKeyImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblClientPrivateKeyImported.Location = new System.Drawing.Point(165, 80);
		this.lblClientPrivateKeyImported.Name = "lblClientPrivateKeyImported";
		this.lblClientPrivateKeyImported.Size = new System.Drawing.Size(75, 17);
		this.lblClientPrivateKeyImported.TabIndex = 11;
		this.lblClientPrivateKeyImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
		this.lblClientPrivateKeyImported.Text = "Not imported.";
		this.lblClientCertificateImported.AutoSize = true;
		this.lblClientCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblClientCertificateImported.Location = new System.Drawing.Point(165, 45);
		this.lblClientCertificateImported.Name = "lblClientCertificateImported";
		this.lblClientCertificateImported.Size = new System.Drawing.Size(75, 17);
		this.lblClientCertificateImported.TabIndex = 6;
		this.lblClientCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
		this.lblClientCertificateImported.Text = "Not imported.";
		this.lblRootCertificateImported.AutoSize = true;
		this.lblRootCertificateImported.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblRootCertificateImported.Location = new System.Drawing.Point(165, 10);
		this.lblRootCertificateImported.Name = "lblRootCertificateImported";
		this.lblRootCertificateImported.Size = new System.Drawing.Size(75, 17);
		this.lblRootCertificateImported.TabIndex = 1;
		this.lblRootCertificateImported.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
		this.lblRootCertificateImported.Text = "Not imported.";
		this.lblClientPrivateKey.AutoSize = true;
		this.lblClientPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblClientPrivateKey.Location = new System.Drawing.Point(15, 80);
		this.lblClientPrivateKey.Name = "lblClientPrivateKey";
		this.lblClientPrivateKey.Size = new System.Drawing.Size(98, 17);
		this.lblClientPrivateKey.TabIndex = 10;
		this.lblClientPrivateKey.Tag = "TXT=MQTT_CLIENT_PRIVATE_KEY_0;";
		this.lblClientPrivateKey.Text = "Client Private Key:";
		this.btnClientPrivateKeyImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnClientPrivateKeyImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnClientPrivateKeyImport.Location = new System.Drawing.Point(325, 80);
		this.btnClientPrivateKeyImport.Name = "btnClientPrivateKeyImport";
		this.btnClientPrivateKeyImport.Size = new System.Drawing.Size(75, 23);
		this.btnClientPrivateKeyImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnClientPrivateKeyImport.TabIndex = 12;
		this.btnClientPrivateKeyImport.Tag = "TXT=MQTT_IMPORT_0;";
		this.btnClientPrivateKeyImport.Text = "Import";
		this.btnClientPrivateKeyImport.Click += new System.EventHandler(btnClientPrivateKeyImport_Click);
		this.lblClientCertificate.AutoSize = true;
		this.lblClientCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblClientCertificate.Location = new System.Drawing.Point(15, 45);
		this.lblClientCertificate.Name = "lblClientCertificate";
		this.lblClientCertificate.Size = new System.Drawing.Size(92, 17);
		this.lblClientCertificate.TabIndex = 5;
		this.lblClientCertificate.Tag = "TXT=MQTT_CLIENT_CERTIFICATE_0;";
		this.lblClientCertificate.Text = "Client Certificate:";
		this.btnClientCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnClientCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnClientCertificateImport.Location = new System.Drawing.Point(325, 45);
		this.btnClientCertificateImport.Name = "btnClientCertificateImport";
		this.btnClientCertificateImport.Size = new System.Drawing.Size(75, 23);
		this.btnClientCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnClientCertificateImport.TabIndex = 7;
		this.btnClientCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
		this.btnClientCertificateImport.Text = "Import";
		this.btnClientCertificateImport.Click += new System.EventHandler(btnClientCertificateImport_Click);
		this.btnClientCertificateDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnClientCertificateDetails.AutoSize = true;
		this.btnClientCertificateDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnClientCertificateDetails.Enabled = false;
		this.btnClientCertificateDetails.Location = new System.Drawing.Point(406, 45);
		this.btnClientCertificateDetails.Name = "btnClientCertificateDetails";
		this.btnClientCertificateDetails.Size = new System.Drawing.Size(75, 23);
		this.btnClientCertificateDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnClientCertificateDetails.TabIndex = 8;
		this.btnClientCertificateDetails.Tag = "TXT=MQTT_DETAILS_0;";
		this.btnClientCertificateDetails.Text = "Details";
		this.btnClientCertificateDetails.Click += new System.EventHandler(btnClientCertificateDetails_Click);
		this.lblRootCertificate.AutoSize = true;
		this.lblRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblRootCertificate.Location = new System.Drawing.Point(15, 10);
		this.lblRootCertificate.Name = "lblRootCertificate";
		this.lblRootCertificate.Size = new System.Drawing.Size(87, 17);
		this.lblRootCertificate.TabIndex = 0;
		this.lblRootCertificate.Tag = "TXT=MQTT_ROOT_CERTIFICATE_0;";
		this.lblRootCertificate.Text = "Root Certificate:";
		this.btnRootCertificateImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnRootCertificateImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnRootCertificateImport.Location = new System.Drawing.Point(325, 7);
		this.btnRootCertificateImport.Name = "btnRootCertificateImport";
		this.btnRootCertificateImport.Size = new System.Drawing.Size(75, 23);
		this.btnRootCertificateImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnRootCertificateImport.TabIndex = 2;
		this.btnRootCertificateImport.Tag = "TXT=MQTT_IMPORT_0;";
		this.btnRootCertificateImport.Text = "Import";
		this.btnRootCertificateImport.Click += new System.EventHandler(btnRootCertificateImport_Click);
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
		this.btnRootCertificateDetails.Click += new System.EventHandler(btnRootCertificateDetails_Click);
		this.grpBroker.BackColor = System.Drawing.Color.Transparent;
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
		this.grpBroker.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.grpBroker.Style.CornerDiameter = 0;
		this.grpBroker.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpBroker.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
		this.grpBroker.Style.TextColor = System.Drawing.SystemColors.ControlText;
		this.grpBroker.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
		this.grpBroker.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpBroker.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpBroker.TabIndex = 1;
		this.lblHostNameError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblHostNameError.Image = Resources.ValidationError16;
		this.lblHostNameError.Location = new System.Drawing.Point(458, 11);
		this.lblHostNameError.Name = "lblHostNameError";
		this.lblHostNameError.Size = new System.Drawing.Size(20, 20);
		this.lblHostNameError.TabIndex = 4;
		this.lblHostNameError.Visible = false;
		this.txtHostName.Border.Class = "TextBoxBorder";
		this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtHostName.Location = new System.Drawing.Point(165, 10);
		this.txtHostName.MaxLength = 128;
		this.txtHostName.Name = "txtHostName";
		this.txtHostName.Size = new System.Drawing.Size(287, 21);
		this.txtHostName.TabIndex = 1;
		this.txtHostName.TextChanged += new System.EventHandler(txtHostName_TextChanged);
		this.txtIPAddress.BackColor = System.Drawing.SystemColors.Window;
		this.txtIPAddress.Enabled = false;
		this.txtIPAddress.Location = new System.Drawing.Point(165, 45);
		this.txtIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
		this.txtIPAddress.Name = "txtIPAddress";
		this.txtIPAddress.ReadOnly = false;
		this.txtIPAddress.Size = new System.Drawing.Size(118, 21);
		this.txtIPAddress.TabIndex = 3;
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
		this.rdoHostName.CheckedChanged += new System.EventHandler(rdbIPAddressHostName_CheckedChanged);
		this.rdoIPAddress.AutoSize = true;
		this.rdoIPAddress.Location = new System.Drawing.Point(15, 45);
		this.rdoIPAddress.Name = "rdoIPAddress";
		this.rdoIPAddress.Size = new System.Drawing.Size(81, 17);
		this.rdoIPAddress.TabIndex = 2;
		this.rdoIPAddress.Tag = "TXT=MQTT_IP_ADDRESS_0;";
		this.rdoIPAddress.Text = "IP Address:";
		this.rdoIPAddress.UseVisualStyleBackColor = true;
		this.rdoIPAddress.CheckedChanged += new System.EventHandler(rdbIPAddressHostName_CheckedChanged);
		this.lblBroker.AutoSize = true;
		this.lblBroker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblBroker.Location = new System.Drawing.Point(20, 15);
		this.lblBroker.Name = "lblBroker";
		this.lblBroker.Size = new System.Drawing.Size(39, 17);
		this.lblBroker.TabIndex = 0;
		this.lblBroker.Tag = "TXT=MQTT_BROKER_0;";
		this.lblBroker.Text = "Broker";
		this.lblSec.AutoSize = true;
		this.lblSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblSec.Location = new System.Drawing.Point(327, 170);
		this.lblSec.Name = "lblSec";
		this.lblSec.Size = new System.Drawing.Size(22, 17);
		this.lblSec.TabIndex = 7;
		this.lblSec.Tag = "TXT=MQTT_SEC_0;";
		this.lblSec.Text = "sec";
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
		this.lblKeepAlive.AutoSize = true;
		this.lblKeepAlive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblKeepAlive.Location = new System.Drawing.Point(20, 170);
		this.lblKeepAlive.Name = "lblKeepAlive";
		this.lblKeepAlive.Size = new System.Drawing.Size(62, 17);
		this.lblKeepAlive.TabIndex = 5;
		this.lblKeepAlive.Tag = "TXT=MQTT_KEEP_ALIVE_0;";
		this.lblKeepAlive.Text = "Keep Alive:";
		this.chkAuthentication.AutoSize = true;
		this.chkAuthentication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.chkAuthentication.Location = new System.Drawing.Point(20, 380);
		this.chkAuthentication.Name = "chkAuthentication";
		this.chkAuthentication.Size = new System.Drawing.Size(260, 17);
		this.chkAuthentication.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.chkAuthentication.TabIndex = 12;
		this.chkAuthentication.Tag = "TXT=MQTT_AUTHENTICATION_0;";
		this.chkAuthentication.Text = "Authentication is required to connect to Broker";
		this.chkAuthentication.CheckedChanged += new System.EventHandler(chkAuthentication_CheckedChanged);
		this.btnGenerateRandomID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnGenerateRandomID.AutoSize = true;
		this.btnGenerateRandomID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnGenerateRandomID.Location = new System.Drawing.Point(475, 45);
		this.btnGenerateRandomID.Name = "btnGenerateRandomID";
		this.btnGenerateRandomID.Size = new System.Drawing.Size(115, 23);
		this.btnGenerateRandomID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnGenerateRandomID.TabIndex = 11;
		this.btnGenerateRandomID.Tag = "TXT=MQTT_GENERATE_RANDOM_ID_0;";
		this.btnGenerateRandomID.Text = "Generate random ID";
		this.btnGenerateRandomID.Click += new System.EventHandler(btnGenerateRandomID_Click);
		this.txtFixedValue.Border.Class = "TextBoxBorder";
		this.txtFixedValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txtFixedValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtFixedValue.Location = new System.Drawing.Point(165, 45);
		this.txtFixedValue.MaxLength = 128;
		this.txtFixedValue.Name = "txtFixedValue";
		this.txtFixedValue.Size = new System.Drawing.Size(287, 21);
		this.txtFixedValue.TabIndex = 10;
		this.txtFixedValue.TextChanged += new System.EventHandler(txtFixedValue_TextChanged);
		this.lblClientID.AutoSize = true;
		this.lblClientID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblClientID.Location = new System.Drawing.Point(20, 220);
		this.lblClientID.Name = "lblClientID";
		this.lblClientID.Size = new System.Drawing.Size(54, 17);
		this.lblClientID.TabIndex = 9;
		this.lblClientID.Tag = "TXT=MQTT_CLIENT_ID_0;";
		this.lblClientID.Text = "Client ID:";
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
		this.numPortNumber.Value = 1883;
		this.lblPortNumber.AutoSize = true;
		this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblPortNumber.Location = new System.Drawing.Point(20, 120);
		this.lblPortNumber.Name = "lblPortNumber";
		this.lblPortNumber.Size = new System.Drawing.Size(74, 17);
		this.lblPortNumber.TabIndex = 2;
		this.lblPortNumber.Tag = "TXT=MQTT_PORT_NUMBER_0;";
		this.lblPortNumber.Text = "Port Number:";
		this.txtPassword.Border.Class = "TextBoxBorder";
		this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtPassword.Location = new System.Drawing.Point(165, 45);
		this.txtPassword.MaxLength = 496;
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.PasswordChar = '*';
		this.txtPassword.Size = new System.Drawing.Size(287, 21);
		this.txtPassword.TabIndex = 3;
		this.txtPassword.TextChanged += new System.EventHandler(txtPassword_TextChanged);
		this.txtAccountName.Border.Class = "TextBoxBorder";
		this.txtAccountName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txtAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtAccountName.Location = new System.Drawing.Point(165, 10);
		this.txtAccountName.MaxLength = 128;
		this.txtAccountName.Name = "txtAccountName";
		this.txtAccountName.Size = new System.Drawing.Size(287, 21);
		this.txtAccountName.TabIndex = 1;
		this.txtAccountName.TextChanged += new System.EventHandler(txtAccountName_TextChanged);
		this.lblPassword.AutoSize = true;
		this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblPassword.Location = new System.Drawing.Point(15, 45);
		this.lblPassword.Name = "lblPassword";
		this.lblPassword.Size = new System.Drawing.Size(57, 17);
		this.lblPassword.TabIndex = 2;
		this.lblPassword.Tag = "TXT=MQTT_PASSWORD_0;";
		this.lblPassword.Text = "Password:";
		this.lblAccountName.AutoSize = true;
		this.lblAccountName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblAccountName.Location = new System.Drawing.Point(15, 10);
		this.lblAccountName.Name = "lblAccountName";
		this.lblAccountName.Size = new System.Drawing.Size(83, 17);
		this.lblAccountName.TabIndex = 0;
		this.lblAccountName.Tag = "TXT=MQTT_ACCOUNT_NAME_0;";
		this.lblAccountName.Text = "Account Name:";
		this.grpAuthentication.BackColor = System.Drawing.Color.Transparent;
		this.grpAuthentication.CanvasColor = System.Drawing.Color.Transparent;
		this.grpAuthentication.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.grpAuthentication.Controls.Add(this.lblAccountName);
		this.grpAuthentication.Controls.Add(this.lblPassword);
		this.grpAuthentication.Controls.Add(this.txtAccountName);
		this.grpAuthentication.Controls.Add(this.txtPassword);
		this.grpAuthentication.Location = new System.Drawing.Point(75, 410);
		this.grpAuthentication.Name = "grpAuthentication";
		this.grpAuthentication.Size = new System.Drawing.Size(629, 74);
		this.grpAuthentication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpAuthentication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpAuthentication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.grpAuthentication.TabIndex = 13;
		this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblLine1.Location = new System.Drawing.Point(20, 155);
		this.lblLine1.Name = "lblLine1";
		this.lblLine1.Size = new System.Drawing.Size(825, 2);
		this.lblLine1.TabIndex = 4;
		this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblLine2.Location = new System.Drawing.Point(20, 205);
		this.lblLine2.Name = "lblLine2";
		this.lblLine2.Size = new System.Drawing.Size(825, 2);
		this.lblLine2.TabIndex = 8;
		this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblLine3.Location = new System.Drawing.Point(20, 365);
		this.lblLine3.Name = "lblLine3";
		this.lblLine3.Size = new System.Drawing.Size(825, 2);
		this.lblLine3.TabIndex = 11;
		this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblLine4.Location = new System.Drawing.Point(20, 495);
		this.lblLine4.Name = "lblLine4";
		this.lblLine4.Size = new System.Drawing.Size(825, 2);
		this.lblLine4.TabIndex = 14;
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
		this.grpClientID.Location = new System.Drawing.Point(75, 240);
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
		this.grpClientID.TabIndex = 10;
		this.lblDataRegisterRange.AutoSize = true;
		this.lblDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.lblDataRegisterRange.Location = new System.Drawing.Point(345, 80);
		this.lblDataRegisterRange.Name = "lblDataRegisterRange";
		this.lblDataRegisterRange.Size = new System.Drawing.Size(26, 17);
		this.lblDataRegisterRange.TabIndex = 14;
		this.lblDataRegisterRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
		this.lblDataRegisterRange.Text = "( - )";
		this.btnDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
		this.btnDataRegister.Location = new System.Drawing.Point(301, 80);
		this.btnDataRegister.Name = "btnDataRegister";
		this.btnDataRegister.Size = new System.Drawing.Size(23, 19);
		this.btnDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.btnDataRegister.TabIndex = 13;
		this.btnDataRegister.Text = "...";
		this.btnDataRegister.Click += new System.EventHandler(btnDataRegister_Click);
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
		this.txtDataRegister.TextChanged += new System.EventHandler(txtDataRegister_TextChanged);
		this.txtDataRegister.Leave += new System.EventHandler(txtDataRegister_Leave);
		this.rdoDataRegister.AutoSize = true;
		this.rdoDataRegister.Location = new System.Drawing.Point(15, 80);
		this.rdoDataRegister.Name = "rdoDataRegister";
		this.rdoDataRegister.Size = new System.Drawing.Size(95, 17);
		this.rdoDataRegister.TabIndex = 3;
		this.rdoDataRegister.Tag = "TXT=MQTT_DATA_REGISTER_0;";
		this.rdoDataRegister.Text = "Data Register:";
		this.rdoDataRegister.UseVisualStyleBackColor = true;
		this.rdoDataRegister.CheckedChanged += new System.EventHandler(rdoDataRegister_CheckedChanged);
		this.rdoFixedValue.AutoSize = true;
		this.rdoFixedValue.Location = new System.Drawing.Point(15, 45);
		this.rdoFixedValue.Name = "rdoFixedValue";
		this.rdoFixedValue.Size = new System.Drawing.Size(84, 17);
		this.rdoFixedValue.TabIndex = 2;
		this.rdoFixedValue.Tag = "TXT=MQTT_FIXED_VALUE_0;";
		this.rdoFixedValue.Text = "Fixed value:";
		this.rdoFixedValue.UseVisualStyleBackColor = true;
		this.rdoFixedValue.CheckedChanged += new System.EventHandler(rdoFixedValue_CheckedChanged);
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
		this.toolTipHostNameError.AutoPopDelay = 30000;
		this.toolTipHostNameError.InitialDelay = 500;
		this.toolTipHostNameError.IsBalloon = true;
		this.toolTipHostNameError.ReshowDelay = 100;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		base.Controls.Add(this.grpClientID);
		base.Controls.Add(this.lblLine4);
		base.Controls.Add(this.lblLine3);
		base.Controls.Add(this.lblLine2);
		base.Controls.Add(this.lblLine1);
		base.Controls.Add(this.grpAuthentication);
		base.Controls.Add(this.chkAuthentication);
		base.Controls.Add(this.chkUseSecureConnection);
		base.Controls.Add(this.grpUseSecureConnection);
		base.Controls.Add(this.grpBroker);
		base.Controls.Add(this.lblBroker);
		base.Controls.Add(this.lblSec);
		base.Controls.Add(this.numKeepAlive);
		base.Controls.Add(this.lblKeepAlive);
		base.Controls.Add(this.lblClientID);
		base.Controls.Add(this.numPortNumber);
		base.Controls.Add(this.lblPortNumber);
		base.Font = new System.Drawing.Font("Tahoma", 8.25f);
		base.Name = "UctrlBasicSettings";
		base.Size = new System.Drawing.Size(870, 660);
		base.EnabledChanged += new System.EventHandler(UctrlBasicSettings_EnabledChanged);
		this.grpUseSecureConnection.ResumeLayout(false);
		this.grpUseSecureConnection.PerformLayout();
		this.grpBroker.ResumeLayout(false);
		this.grpBroker.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.numKeepAlive).EndInit();
		((System.ComponentModel.ISupportInitialize)this.numPortNumber).EndInit();
		this.grpAuthentication.ResumeLayout(false);
		this.grpAuthentication.PerformLayout();
		this.grpClientID.ResumeLayout(false);
		this.grpClientID.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
