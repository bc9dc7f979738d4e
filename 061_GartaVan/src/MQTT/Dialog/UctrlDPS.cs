/*
 * Shows and edits the settings for an MQTT broker reached through an Azure IoT Hub Device
 * Provisioning Service (DPS). The page covers the hub host name register, keep alive, the Device
 * ID source, the DPS endpoint, ID scope, symmetric key and port, and the root certificate. The
 * host call order is InitializeSettings for defaults, then SetDataToUI to load the stored
 * MQTTTable, then ValidateUISettings before GetDataFormUI writes the controls back. Certificate
 * bytes live in the rootCertificate list between those calls. The text of
 * lblRootCertificateImported doubles as the imported/not-imported state that validation reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.Properties;

namespace GartaVan.MQTT.Dialog
{
  public partial class UctrlDPS : UctrlSettingBase, IUctrlSettingBase
  {
    #region Constructer
    /// <summary>
    /// Default Constructer
    /// </summary>
    public UctrlDPS()
    {
      InitializeComponent();

      if ( DesignMode )
      {
        return;
      }

      // Initialize data members
      this.defBorderColorServiceEndpoint = this.txtServiceEndpoint.Border.BorderColor;
      // The default border colours are captured before any DisplayError method can turn a border
      // red, so that each method's else branch can restore them.
      this.defBorderColorIDScope = this.txtIDScope.Border.BorderColor;
      this.defBorderColorSymmetricKey = this.txtSymmetricKey.Border.BorderColor;
      
      // Initialize controls
      this.numKeepAlive.MinValue = 5;
      // Keep alive and port are both capped at 65535, so the (UInt16) casts in GetDataFormUI
      // cannot overflow.
      this.numKeepAlive.MaxValue = 65535;
      this.txtFixedValue.MaxLength = 128;
      this.txtServiceEndpoint.MaxLength = 81;
      // These MaxLength values also drive the Substring truncation in SetDataToUI, so changing one
      // changes how much of a stored value is loaded.
      this.txtIDScope.MaxLength = 11;
      this.txtSymmetricKey.MaxLength = 88;
      this.numPortNumber.MinValue = 0;
      this.numPortNumber.MaxValue = 65535;

    }
    #endregion Constructer

    /// <summary>
    /// Controls initialize
    /// </summary>
    /// <param name="mqttTable">MQTT base data</param>
    public override void InitializeSettings( IMQTTTable mqttTable )
    {
      // Initialize data members
      base.InitializeSettings( mqttTable );

      // Tooltip replacement (control as replacement for tooltip longer text)
      this.toolTipServiceEndpointError.SetToolTip( this.lblServiceEndpointError, MQTTManager.Instance.FuncGetMLString( "TOOLTIP_ENTER_ALPHANUMERICALS_SYMBOLS_0" ) );
      this.toolTipIDScopeError.SetToolTip( this.lblIDScopeError, MQTTManager.Instance.FuncGetMLString( "TOOLTIP_ENTER_ALPHANUMERICALS_0" ) );
      this.toolTipSymmetricKeyError.SetToolTip( this.lblSymmetricKeyError, MQTTManager.Instance.FuncGetMLString( "TOOLTIP_ENTER_ALPHANUMERICALS_SYMBOLS_0" ) );

      // Initialize controls
      MQTTManager.Instance.ActionInitializeDeviceTextBox( this, this.txtDataRegister, true, true );
      // The data register box is initialised with true for the third argument and the host name
      // box with false; the other argument is true for both.
      MQTTManager.Instance.ActionInitializeDeviceTextBox( this, this.txtHostName, false, true );
      this.txtHostName.Text = string.Empty;
      this.numKeepAlive.Value = 60;
      this.rdoOBMELIOAddress.Checked = true;
      // A fresh GUID is prefilled even though the OBMELIO address source is selected, so switching
      // to the fixed value source already shows a 36-character ID.
      this.txtFixedValue.Text = Guid.NewGuid().ToString();
      this.txtDataRegister.Text = string.Empty;
      this.txtServiceEndpoint.Text = string.Empty;
      this.txtIDScope.Text = string.Empty;
      this.txtSymmetricKey.Text = string.Empty;
      // Resetting the port here raises numPortNumber_ValueChanged, which keeps lblPortNumberValue
      // in step with it.
      this.numPortNumber.Value = 8883;

      // Import Root Certificate
      this.ImportDefaultRootCertificate();

      // Enable Device ID
      this.EnableDeviceID();

    }

    /// <summary>
    /// Set data to UI
    /// </summary>
    public void SetDataToUI()
    {
      // Get base data
      var mqttBasicSettings = ((MQTTTable)this.mqttTable).BasicSettings;

      // Set data to controls
      this.txtHostName.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo( mqttBasicSettings.Hostname );
      // Setting Value raises no range check here; the stored KeepAlive is expected to already lie
      // between 5 and 65535.
      this.numKeepAlive.Value = mqttBasicSettings.KeepAlive;

      // A ClientIDType that matches none of the three branches leaves the radio buttons as they
      // were, which after InitializeSettings means OBMELIO address.
      if ( mqttBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress )
      {
        this.rdoOBMELIOAddress.Checked = true;
      }
      else if ( mqttBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.Text )
      {
        this.rdoFixedValue.Checked = true;
        // Setting Text in code is not limited by MaxLength, so stored values are cut to the box
        // limit by hand: a 200-character ClientID loads as its first 128 characters. Math.Min
        // keeps Substring in range when the value is shorter, e.g. a 20-character ID loads whole.
        this.txtFixedValue.Text = mqttBasicSettings.ClientID.Substring( 0, Math.Min( mqttBasicSettings.ClientID.Length, this.txtFixedValue.MaxLength ) );
      }
      else if ( mqttBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister )
      {
        this.rdoDataRegister.Checked = true;
        this.txtDataRegister.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo( mqttBasicSettings.ClientID );
      }

      // The DPS host name is cut the same way to 81 characters, the ID scope to 11 and the key to
      // 88; a 15-character ID scope loads as its first 11.
      this.txtServiceEndpoint.Text = mqttBasicSettings.DPSSetting.Hostname.Substring( 0, Math.Min( mqttBasicSettings.DPSSetting.Hostname.Length, this.txtServiceEndpoint.MaxLength ) );
      this.txtIDScope.Text = mqttBasicSettings.DPSSetting.IDScope.Substring( 0, Math.Min( mqttBasicSettings.DPSSetting.IDScope.Length, this.txtIDScope.MaxLength ) );
      this.txtSymmetricKey.Text = mqttBasicSettings.DPSSetting.EnrollmentGroupSymmetricKey.Substring( 0, Math.Min( mqttBasicSettings.DPSSetting.EnrollmentGroupSymmetricKey.Length, this.txtSymmetricKey.MaxLength ) );
      this.numPortNumber.Value = mqttBasicSettings.DPSSetting.PortNumber;
      
      if ( mqttBasicSettings.RootCertificate.Imported )
      {
        this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString( "MQTT_IMPORTED_0" );
        this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = true;
        // The list is cleared before AddRange so reloading does not append to the default
        // certificate that InitializeSettings imported.
        this.rootCertificate.Clear();
        this.rootCertificate.AddRange( mqttBasicSettings.RootCertificate.Certificate.ToArray() );
      }
      else
      {
        // With no stored certificate, this clears the default one and sets the label to not
        // imported, so ValidateUISettings will demand an import.
        this.DeleteRootCertificate();
      }

      // Enable Device ID
      this.EnableDeviceID();

    }

    /// <summary>
    /// Get data form UI
    /// </summary>
    public void GetDataFormUI()
    {
      // Get base data
      var mqttBasicSettings = ((MQTTTable)this.mqttTable).BasicSettings;

      // Clear basic settings
      mqttBasicSettings.ClearBrokerDetails( MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS );

      // Get data from controls
      mqttBasicSettings.Format = MQTTBasicSettings.EndpointFormat.DataRegister;
      // ClearBrokerDetails for the DPS broker type runs first, so only the fields set below
      // survive for this broker type.
      mqttBasicSettings.Hostname = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG( this.txtHostName.Text );
      // The broker port is read from the label that numPortNumber_ValueChanged fills, so it always
      // equals the DPS port: 8883 in the spinner gives "8883" and then 8883 here.
      mqttBasicSettings.PortNumber = UInt16.Parse( this.lblPortNumberValue.Text );
      mqttBasicSettings.KeepAlive = ( UInt16 )this.numKeepAlive.Value;

      // With OBMELIO address selected, ClientID is not written here.
      if ( this.rdoOBMELIOAddress.Checked )
      {
        mqttBasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.OBMELIOAddress;
      }
      else if ( this.rdoFixedValue.Checked )
      {
        mqttBasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
        // For the fixed value source the text is stored as typed; ValidateUISettings has only
        // rejected it when blank.
        mqttBasicSettings.ClientID = this.txtFixedValue.Text;
      }
      else
      {
        mqttBasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
        // The tag name typed in the box is converted to an allocation number before storing, the
        // inverse of the conversion in SetDataToUI.
        mqttBasicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG( this.txtDataRegister.Text );
      }

      mqttBasicSettings.DPSSetting.Hostname = this.txtServiceEndpoint.Text;
      mqttBasicSettings.DPSSetting.Format = MQTTBasicSettings.EndpointFormat.Hostname;
      mqttBasicSettings.DPSSetting.IDScope = this.txtIDScope.Text;
      mqttBasicSettings.DPSSetting.EnrollmentGroupSymmetricKey = this.txtSymmetricKey.Text;
      mqttBasicSettings.DPSSetting.PortNumber = ( UInt16 )this.numPortNumber.Value;

      // The DPS path is always stored as a secure connection with an imported certificate;
      // ValidateUISettings is what ensures a certificate is present before this runs.
      mqttBasicSettings.UseSecureConnection = true;
      mqttBasicSettings.RootCertificate.Imported = true;
      mqttBasicSettings.RootCertificate.Certificate.Clear();
      // ToArray gives the settings their own list, so later edits to rootCertificate do not change
      // it, though the byte arrays inside are shared.
      mqttBasicSettings.RootCertificate.Certificate.AddRange( this.rootCertificate.ToArray() );

    }

    /// <summary>
    /// Get device from Azure IoT Hub DPS broker
    /// </summary>
    /// <param name="mqttData">MQTT data array</param>
    public void GetDeviceFromUI( MQTTTable mqttData )
    {
      // Get base data
      var mqttBasicSettings = mqttData.BasicSettings;

      // Get data from controls
      mqttBasicSettings.Format = MQTTBasicSettings.EndpointFormat.DataRegister;
      // Writes into the MQTTTable passed in, not into this.mqttTable, so the caller chooses which
      // table receives the device data.
      mqttBasicSettings.Hostname = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG( this.txtHostName.Text );

      // クライアントID（Device ID）を取得する
      if ( this.rdoDataRegister.Checked )
      {
        // Only the data register source is written; for OBMELIO address or fixed value, ClientIDType
        // and ClientID in mqttData stay as they were.
        mqttBasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;
        mqttBasicSettings.ClientID = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG( this.txtDataRegister.Text );
      }

    }

    /// <summary>
    /// Validate UI settings
    /// </summary>
    /// <returns>Showing MessageBox when invalid.</returns>
    public bool ValidateUISettings()
    {
      // Validate Hostname
      var processedText = MQTTManager.Instance.FuncProcessTagName( this.txtHostName.Text );
      // The cleaned text is written back before the empty check, so input that processes down to
      // nothing counts as blank.
      this.txtHostName.Text = processedText;  // 入力されている文字の列挙型以外の文字を自動的に削除する
      if ( string.IsNullOrEmpty( this.txtHostName.Text ) )
      {
        // Each failure below shows at most one message, stores in FocusError an action that
        // focuses the offending control, and returns at once, so only the first invalid field is
        // reported.
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "IDS_OPERANDERROR_000" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtHostName.Focus(); };
        return false;
      }
      // A true result means the register is invalid; no message is shown in this method for that
      // case.
      if ( MQTTManager.Instance.FuncShowErrorForDataRegister( this.txtHostName.Text ) )
      {
        this.FocusError = () => { this.txtHostName.Focus(); };
        return false;
      }

      // Validate Keep Alive
      if ( string.IsNullOrEmpty( this.numKeepAlive.Text ) )
      {
        // An emptied spinner is reset to its minimum of 5 instead of failing validation.
        this.numKeepAlive.Value = this.numKeepAlive.MinValue;
      }

      // Validate Device ID
      if ( this.rdoFixedValue.Checked )
      {
        var resultCode = MQTTBasicSettings.ValidateClientID( MQTTBasicSettings.ClientIDTypes.Text, this.txtFixedValue.Text );
        // Only a blank fixed value is rejected here; other result codes from ValidateClientID
        // pass.
        if ( MQTTBasicSettings.ResultCode.Blank == resultCode )
        {
          MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "MQTT_ERROR_BLANK_DEVICEID_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
          this.FocusError = () => { this.txtFixedValue.Focus(); };
          return false;
        }
      }
      else if ( this.rdoDataRegister.Checked )
      {
        // The data register is checked only when it is the chosen source; the OBMELIO address
        // source needs no input.
        processedText = MQTTManager.Instance.FuncProcessTagName( this.txtDataRegister.Text );
        this.txtDataRegister.Text = processedText;  // 入力されている文字の列挙型以外の文字を自動的に削除する
        if ( string.IsNullOrEmpty( this.txtDataRegister.Text ) )
        {
          MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "IDS_OPERANDERROR_000" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
          this.FocusError = () => { this.txtDataRegister.Focus(); };
          return false;
        }
        if ( MQTTManager.Instance.FuncShowErrorForDataRegister( this.txtDataRegister.Text ) )
        {
          this.FocusError = () => { this.txtDataRegister.Focus(); };
          return false;
        }
      }

      // Validate MQTT Server URL
      var resultCode2 = MQTTBasicSettings.ValidateServiceEndpoint( this.txtServiceEndpoint.Text );
      // Blank and character-set failures are the only endpoint codes that fail; any other code
      // counts as valid.
      if ( resultCode2 == MQTTBasicSettings.ResultCode.Blank )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "MQTT_ERROR_SERVICE_ENDPOINT_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtServiceEndpoint.Focus(); };
        return false;
      }
      else if ( resultCode2 == MQTTBasicSettings.ResultCode.HalfAlphanumericalsSymbolsOnly )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "INVALID_INPUT_CONTENT_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtServiceEndpoint.Focus(); };
        return false;
      }

      // Validate ID Scope
      resultCode2 = MQTTBasicSettings.ValidateIDScope( this.txtIDScope.Text );
      if ( resultCode2 == MQTTBasicSettings.ResultCode.Blank )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "MQTT_ERROR_BLANK_ID_SCOPE_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtIDScope.Focus(); };
        return false;
      }
      else if ( resultCode2 == MQTTBasicSettings.ResultCode.HalfAlphanumericalsOnly )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "INVALID_INPUT_CONTENT_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtIDScope.Focus(); };
        return false;
      }

      // Validate Symmetric Key
      resultCode2 = MQTTBasicSettings.ValidateSymmetricKey( this.txtSymmetricKey.Text );
      if ( resultCode2 == MQTTBasicSettings.ResultCode.Blank )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "MQTT_ERROR_BLANK_PRIMARY_KEY_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtSymmetricKey.Focus(); };
        return false;
      }
      else if ( resultCode2 == MQTTBasicSettings.ResultCode.HalfAlphanumericalsSymbolsOnly )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "INVALID_INPUT_CONTENT_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.txtSymmetricKey.Focus(); };
        return false;
      }

      // Validate Port No.
      if ( string.IsNullOrEmpty( this.numPortNumber.Text ) )
      {
        // An emptied port spinner becomes its minimum of 0 instead of failing validation.
        this.numPortNumber.Value = this.numPortNumber.MinValue;
      }

      // Validate Root Certificate
      if ( this.lblRootCertificateImported.Text == MQTTManager.Instance.FuncGetMLString( "MQTT_NOT_IMPORTED_0" ) )
      {
        MessageBox.Show( MQTTManager.Instance.FuncGetMLString( "MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0" ), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        this.FocusError = () => { this.btnRootCertificateImport.Focus(); };
        return false;
      }

      // Reaching this line means every check above passed and GetDataFormUI can be called.
      return true;
    }

    #region Event handler

    private void btnGenerateRandomID_Click( object sender, EventArgs e )
    {
      this.txtFixedValue.Text = System.Guid.NewGuid().ToString();
    }

    private void btnRootCertificateImport_Click( object sender, EventArgs e )
    {
      // When the import returns false, the label and buttons keep their previous state.
      var result = UctrlSettingBase.ImportCertificateFile( ref rootCertificate, 2 );
      if ( !result )
      {
        return;
      }

      this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString( "MQTT_IMPORTED_0" );
      this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = true;
    }

    private void btnRootCertificateDetails_Click( object sender, EventArgs e )
    {
      // Root Certificate
      using ( var dlg = new CertificateInformation( this.lblRootCertificate.Text, this.rootCertificate ) )
      {
        // Show Dialog
        dlg.ShowDialog();
      }
    }

    private void btnRootCertificateDelete_Click( object sender, EventArgs e )
    {
      DeleteRootCertificate();
    }

    /// <summary>
    /// Only the radio buttons with handlers are listed here; selecting OBMELIO address still updates
    /// the page, because it unchecks one of the other two and that one's CheckedChanged fires.
    /// </summary>
    private void rdoFixedValue_CheckedChanged( object sender, EventArgs e )
    {
      this.EnableDeviceID();
    }

    private void rdoDataRegister_CheckedChanged( object sender, EventArgs e )
    {
      this.EnableDeviceID();
    }

    private void txtDataRegister_TextChanged( object sender, EventArgs e )
    {
      // Update data register range label
      this.lblDataRegisterRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString( this.txtDataRegister.Text, WLRDeviceType.NotInternal, 64 );
    }

    private void btnDataRegister_Click( object sender, EventArgs e )
    {
      // The tag editor writes into txtDataRegister, which in turn raises TextChanged and refreshes
      // the range label.
      MQTTManager.Instance.ActionShowTagEditor( this, this.txtDataRegister, "WORD_RW" );
    }

    private void txtDataRegister_Leave( object sender, EventArgs e )
    {
      // Leaving the box empty skips processing, so a blank field stays blank until
      // ValidateUISettings reports it.
      if ( string.IsNullOrEmpty( this.txtDataRegister.Text ) )
      {
        return;
      }

      var processedText = MQTTManager.Instance.FuncProcessTagName( this.txtDataRegister.Text );
      this.txtDataRegister.Text = processedText;  // 入力されている文字の列挙型以外の文字を自動的に削除する
    }

    private void txtFixedValue_TextChanged( object sender, EventArgs e )
    {
      // The check is delegated to the base class handler with the same sender and arguments.
      this.ASCIIOnlyExceptBlank_TextChanged( sender, e );
    }

    private void txtHostName_TextChanged( object sender, EventArgs e )
    {
      // Update data register range label
      this.lblHostNameRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString( this.txtHostName.Text, WLRDeviceType.NotInternal, 64 );
    }

    private void txtHostName_Leave( object sender, EventArgs e )
    {
      if ( string.IsNullOrEmpty( this.txtHostName.Text ) )
      {
        return;
      }

      // Same clean-up as the data register box, applied when focus leaves the host name box.
      var processedText = MQTTManager.Instance.FuncProcessTagName( this.txtHostName.Text );
      this.txtHostName.Text = processedText;  // 入力されている文字の列挙型以外の文字を自動的に削除する
    }

    private void btnHostName_Click( object sender, EventArgs e )
    {
      MQTTManager.Instance.ActionShowTagEditor( this, this.txtHostName, "WORD_RW" );
    }

    private void txtServiceEndpoint_TextChanged( object sender, EventArgs e )
    {
      // Each text change re-runs the inline check, so the red border and icon follow the text as
      // it is typed.
      this.DisplayErrorServiceEndpoint();
    }

    private void txtIDScope_TextChanged( object sender, EventArgs e )
    {
      this.DisplayErrorIDScope();
    }

    private void txtSymmetricKey_TextChanged( object sender, EventArgs e )
    {
      this.DisplayErrorSymmetricKey();
    }

    private void numPortNumber_ValueChanged( object sender, EventArgs e )
    {
      // This label is the value GetDataFormUI parses for the broker port, so it must stay in step
      // with the spinner.
      this.lblPortNumberValue.Text = this.numPortNumber.Value.ToString();
    }

    /// <summary>
    /// The DisplayError methods test the text boxes' Enabled state, so changing Enabled on this
    /// control re-runs them to hide or show the icons.
    /// </summary>
    private void UctrlDPS_EnabledChanged( object sender, EventArgs e )
    {
      this.DisplayErrorServiceEndpoint();
      this.DisplayErrorIDScope();
      this.DisplayErrorSymmetricKey();
    }

    #endregion Event handler

    #region Private methods
    /// <summary>
    /// Import Default Azure Root Certificate
    /// </summary>
    private void ImportDefaultRootCertificate()
    {
      // The boolean result of this import is not checked; the label and buttons below are set to
      // the imported state either way.
      UctrlSettingBase.ImportCertificateFile( ref this.rootCertificate, MQTTBasicSettings.DefaultAzureRootCertificateFilePath, 2 );
      this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString( "MQTT_IMPORTED_0" );
      this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = true;
    }

    private void DeleteRootCertificate()
    {
      // Clear root certificate
      this.rootCertificate.Clear();

      // Focus
      this.btnRootCertificateImport.Focus();

      // Disable controls
      this.btnRootCertificateDetails.Enabled = this.btnRootCertificateDelete.Enabled = false;

      // Update label
      this.lblRootCertificateImported.Text = MQTTManager.Instance.FuncGetMLString( "MQTT_NOT_IMPORTED_0" );
    }

    /// <summary>
    /// With OBMELIO address selected, both the fixed value controls and the data register controls are
    /// disabled.
    /// </summary>
    private void EnableDeviceID()
    {
      // Enable controls
      this.txtFixedValue.Enabled = this.btnGenerateRandomID.Enabled = this.rdoFixedValue.Checked;
      // The range label is enabled and disabled together with the data register box and its
      // button.
      this.txtDataRegister.Enabled = this.btnDataRegister.Enabled = this.lblDataRegisterRange.Enabled = this.rdoDataRegister.Checked;
    }

    /// <summary>
    /// Get client ID size
    /// </summary>
    /// <returns>client ID size</returns>
    public int GetClientIDSize()
    {
      // Returns 12 for OBMELIO address. A fixed value counts UTF-8 bytes, not characters, e.g. a
      // 36-character GUID gives 36 and "é" gives 2. Any other source gives 1.
      if ( this.rdoOBMELIOAddress.Checked )
      {
        return 12;
      }
      if ( this.rdoFixedValue.Checked )
      {
        return Encoding.UTF8.GetBytes( this.txtFixedValue.Text ).Length;
      }

      // Reached when the data register source is selected.
      return 1;

    }
    #endregion Private methods

    #region Private methods
    /// <summary>
    /// Shows the inline error only when the box is enabled and the text fails the character-set
    /// rule; blank text or a disabled box shows no icon, because blank is reported by
    /// ValidateUISettings instead. Border width 2 in the error state and 0 otherwise.
    /// </summary>
    private void DisplayErrorServiceEndpoint()
    {

      // エラーを表示しない条件か？
      if ( this.txtServiceEndpoint.Enabled && MQTTBasicSettings.ResultCode.HalfAlphanumericalsSymbolsOnly == 
           MQTTBasicSettings.ValidateServiceEndpoint( this.txtServiceEndpoint.Text ) )
      { // エラーを表示しない条件を満たさない場合

        // エラーを表示して、コントロールの枠の色を変更

        this.lblServiceEndpointError.Visible = true;
        this.txtServiceEndpoint.Border.BorderColor = Color.Red;
        this.txtServiceEndpoint.Border.BorderWidth = 2;
      }
      else
      {
        // エラーを表示せず、コントロールの枠の色を元に戻す
        this.lblServiceEndpointError.Visible = false;
        this.txtServiceEndpoint.Border.BorderColor = this.defBorderColorServiceEndpoint;
        this.txtServiceEndpoint.Border.BorderWidth = 0;
      }


    }   // End of private method DisplayErrorServiceEndpoint

    /// <summary>
    /// Same pattern as DisplayErrorServiceEndpoint, but using the alphanumerics-only result code
    /// from ValidateIDScope.
    /// </summary>
    private void DisplayErrorIDScope()
    {

      // エラーを表示しない条件か？
      if ( this.txtIDScope.Enabled && MQTTBasicSettings.ResultCode.HalfAlphanumericalsOnly ==
           MQTTBasicSettings.ValidateIDScope( this.txtIDScope.Text ) )
      { // エラーを表示しない条件を満たさない場合

        this.lblIDScopeError.Visible = true;
        this.txtIDScope.Border.BorderColor = Color.Red;
        this.txtIDScope.Border.BorderWidth = 2;
      }
      else
      {
        // エラーを表示せず、コントロールの枠の色を元に戻す
        this.lblIDScopeError.Visible = false;
        this.txtIDScope.Border.BorderColor = this.defBorderColorIDScope;
        this.txtIDScope.Border.BorderWidth = 0;
      }

    }
    /// <summary>
    /// Same pattern as DisplayErrorServiceEndpoint, applied to the symmetric key with the
    /// alphanumerics-and-symbols result code.
    /// </summary>
    private void DisplayErrorSymmetricKey()
    {

      // エラーを表示しない条件か？
      if ( this.txtSymmetricKey.Enabled && MQTTBasicSettings.ResultCode.HalfAlphanumericalsSymbolsOnly ==
           MQTTBasicSettings.ValidateSymmetricKey( this.txtSymmetricKey.Text ) )
      { // エラーを表示しない条件を満たさない場合

        this.lblSymmetricKeyError.Visible = true;
        this.txtSymmetricKey.Border.BorderColor = Color.Red;
        this.txtSymmetricKey.Border.BorderWidth = 2;
      }
      else
      {
        // エラーを表示せず、コントロールの枠の色を元に戻す
        this.lblSymmetricKeyError.Visible = false;
        this.txtSymmetricKey.Border.BorderColor = this.defBorderColorSymmetricKey;
        this.txtSymmetricKey.Border.BorderWidth = 0;
      }

    }   
    #endregion Private methods

    #region Private fields

    /// <summary>
    /// Root Certificate as ByteArray
    /// </summary>
    protected List<byte[]> rootCertificate = new List<byte[]>();

    /// <summary>
    /// ID scope (Half Alphanumericals only)
    /// </summary>
    private Regex regexIDScope = new Regex( "^[0-9A-Za-z]*$" );

    /// <summary>
    /// Captured in the constructor and restored when the matching field has no inline error.
    /// </summary>
    private Color defBorderColorServiceEndpoint;
    private Color defBorderColorIDScope;
    private Color defBorderColorSymmetricKey;
    #endregion Private fields

  }
}
