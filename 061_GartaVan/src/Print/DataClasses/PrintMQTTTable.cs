/*
 * Holds a flat set of string, bool and enum properties that describe MQTT settings. Most settings
 * appear as a pair: a Label-suffixed string and a value field, and some booleans also have a third
 * string named Checkbox. Publish and subscribe entries are kept as lists of row objects, and each
 * subscribe row owns its own payload list. The constructor sets every string to empty, every bool
 * to false and both enums to fixed defaults, so a freshly built table has no null strings, lists
 * or tag-settings object.
 */
using System.Collections.Generic;
using GartaVan.MQTT.DataClasses;
namespace GartaVan.Print.DataClasses
{
    public class PrintMQTTTable
    {
        /// <summary>
        /// The constructor assigns new lists to both fields, replacing these initial instances. The
        /// setters accept any list, including null, so a later assignment can leave either one
        /// null.
        /// </summary>
        private List<PrintMQTTPublishData> lstPrintMQTTPublishData = new List<PrintMQTTPublishData>();
        private List<PrintMQTTSubscribeData> lstPrintMQTTSubscribeData = new List<PrintMQTTSubscribeData>();

		#region Members
		/// <summary>
		/// MQTT Settings
		/// </summary>
		string mqttSettingsLabel;
		/// <summary>
		/// Label-suffixed strings are separate from the value fields beside them; setting one never
		/// changes the other, so callers fill each side on its own.
		/// </summary>
		public string MqttSettingsLabel { get { return mqttSettingsLabel; } set { mqttSettingsLabel = value; } }

		/// <summary>
		/// MQTT Function Enable
		/// </summary>
		bool mqttEnable;
		/// <summary>
		/// MqttEnable is a real bool, unlike the Checkbox-suffixed strings elsewhere, and starts
		/// false.
		/// </summary>
		public bool MqttEnable { get { return mqttEnable; } set { mqttEnable = value; } }

		/// <summary>
		/// Connect to
		/// </summary>
		string mqttConnectToLabel;
		public string MqttConnectToLabel { get { return mqttConnectToLabel; } set { mqttConnectToLabel = value; } }

		/// <summary>
		/// cloud service
		/// </summary>
		string mqttCloudService;
		public string MqttCloudService { get { return mqttCloudService; } set { mqttCloudService = value; } }

		/// <summary>
		/// Connect Method
		/// </summary>
		string mqttConnectMethodLabel;
		public string MqttConnectMethodLabel { get { return mqttConnectMethodLabel; } set { mqttConnectMethodLabel = value; } }
		/// <summary>
		/// Connect Method
		/// </summary>
		string mqttConnectMethod;
		public string MqttConnectMethod { get { return mqttConnectMethod; } set { mqttConnectMethod = value; } }

		/// <summary>
		/// brokerType
		/// </summary>
		MQTTBasicSettings.BrokerTypes brokerType;
		/// <summary>
		/// Starts as GenericMQTTBroker. No member here keeps it in step with MqttConnectMethod or
		/// MqttCloudService, which are free strings.
		/// </summary>
		public MQTTBasicSettings.BrokerTypes BrokerType { get { return brokerType; } set { brokerType = value; } }

		/// <summary>
		/// Save location of broker details
		/// </summary>
		bool saveLocationOfBrokerDetails;
		/// <summary>
		/// A plain bool; SpecifyWithUSBCheckbox below is a separate string that is not derived from
		/// it.
		/// </summary>
		public bool SaveLocationOfBrokerDetails { get { return saveLocationOfBrokerDetails; } set { saveLocationOfBrokerDetails = value; } }

		/// <summary>
		/// Specify with USB
		/// </summary>
		string specifyWithUSBCheckbox;
		public string SpecifyWithUSBCheckbox { get { return specifyWithUSBCheckbox; } set { specifyWithUSBCheckbox = value; } }

		/// <summary>
		/// Host Name
		/// </summary>
		string hostNameLabel;
		public string HostNameLabel { get { return hostNameLabel; } set { hostNameLabel = value; } }

		/// <summary>
		/// IP address
		/// </summary>
		string iPAddressLabel;
		public string IPAddressLabel { get { return iPAddressLabel; } set { iPAddressLabel = value; } }

		/// <summary>
		/// Port number
		/// </summary>
		string portNumberLabel;
		public string PortNumberLabel { get { return portNumberLabel; } set { portNumberLabel = value; } }

		/// <summary>
		/// KeepAlive Interval
		/// </summary>
		string keepAliveLabel;
		public string KeepAliveLabel { get { return keepAliveLabel; } set { keepAliveLabel = value; } }

		/// <summary>
		/// Client ID
		/// </summary>
		string clientIDLabel;
		public string ClientIDLabel { get { return clientIDLabel; } set { clientIDLabel = value; } }

		/// <summary>
		/// account name
		/// </summary>
		string accountNameLabel;
		public string AccountNameLabel { get { return accountNameLabel; } set { accountNameLabel = value; } }

		/// <summary>
		/// password
		/// </summary>
		string passwordLabel;
		public string PasswordLabel { get { return passwordLabel; } set { passwordLabel = value; } }

		/// <summary>
		/// root certificate
		/// </summary>
		string rootCertificateLabel;
		public string RootCertificateLabel { get { return rootCertificateLabel; } set { rootCertificateLabel = value; } }

		/// <summary>
		/// Client Certificate
		/// </summary>
		string clientCertificateLabel;
		public string ClientCertificateLabel { get { return clientCertificateLabel; } set { clientCertificateLabel = value; } }

		/// <summary>
		/// Private key
		/// </summary>
		string clientPrivateKeyLabel;
		public string ClientPrivateKeyLabel { get { return clientPrivateKeyLabel; } set { clientPrivateKeyLabel = value; } }

		/// <summary>
		/// Primary Host
		/// </summary>
		string primaryHostLabel;
		/// <summary>
		/// The primary host, group ID and edge node ID settings each keep a label string and a
		/// value string, declared one after the other.
		/// </summary>
		public string PrimaryHostLabel { get { return primaryHostLabel; } set { primaryHostLabel = value; } }
		/// <summary>
		/// Primary Host
		/// </summary>
		string primaryHost;
		public string PrimaryHost { get { return primaryHost; } set { primaryHost = value; } }

		/// <summary>
		/// Group ID
		/// </summary>
		string groupIDLabel;
		public string GroupIDLabel { get { return groupIDLabel; } set { groupIDLabel = value; } }

		/// <summary>
		/// Group ID
		/// </summary>
		string groupID;
		public string GroupID { get { return groupID; } set { groupID = value; } }

		/// <summary>
		/// Edge Node ID
		/// </summary>
		string edgeNodeIDLabel;
		public string EdgeNodeIDLabel { get { return edgeNodeIDLabel; } set { edgeNodeIDLabel = value; } }

		/// <summary>
		/// Edge Node ID
		/// </summary>
		string edgeNodeID;
		public string EdgeNodeID { get { return edgeNodeID; } set { edgeNodeID = value; } }

		/// <summary>
		/// format
		/// </summary>
		MQTTBasicSettings.EndpointFormat basicSettingsFormat;
		/// <summary>
		/// The property is named Format but its field is basicSettingsFormat. It starts as
		/// EndpointFormat.Hostname, and HostName and IPAddress are both stored whatever it holds.
		/// </summary>
		public MQTTBasicSettings.EndpointFormat Format { get { return basicSettingsFormat; } set { basicSettingsFormat = value; } }

		/// <summary>
		/// Host Name
		/// </summary>
		string hostName;
		public string HostName { get { return hostName; } set { hostName = value; } }

		/// <summary>
		/// IP address
		/// </summary>
		string iPAddress;
		public string IPAddress { get { return iPAddress; } set { iPAddress = value; } }

		/// <summary>
		/// Port number
		/// </summary>
		string portNumber;
		/// <summary>
		/// Port and keep-alive values are strings, so no numeric range is checked here; they start
		/// as an empty string, not zero.
		/// </summary>
		public string PortNumber { get { return portNumber; } set { portNumber = value; } }

		/// <summary>
		/// KeepAlive Interval
		/// </summary>
		string keepAlive;
		public string KeepAlive { get { return keepAlive; } set { keepAlive = value; } }

		/// <summary>
		/// Client ID
		/// </summary>
		string clientID;
		public string ClientID { get { return clientID; } set { clientID = value; } }

		/// <summary>
		/// Authentication is required
		/// </summary>
		string authenticationRequiredCheckbox;
		/// <summary>
		/// Authentication and secure connection each have a Checkbox string and a separate bool.
		/// Neither setter touches the other, so the two can disagree.
		/// </summary>
		public string AuthenticationIsRequiredCheckbox { get { return authenticationRequiredCheckbox; } set { authenticationRequiredCheckbox = value; } }
		/// <summary>
		/// Authentication is required
		/// </summary>
		bool authenticationRequired;
		public bool AuthenticationIsRequired { get { return authenticationRequired; } set { authenticationRequired = value; } }

		/// <summary>
		/// use a secure connection
		/// </summary>
		string useSecureConnectionCheckbox;
		public string UseSecureConnectionCheckbox { get { return useSecureConnectionCheckbox; } set { useSecureConnectionCheckbox = value; } }
		/// <summary>
		/// use a secure connection
		/// </summary>
		bool useSecureConnection;
		public bool UseSecureConnection { get { return useSecureConnection; } set { useSecureConnection = value; } }

		/// <summary>
		/// account name
		/// </summary>
		string accountName;
		public string AccountName { get { return accountName; } set { accountName = value; } }

		/// <summary>
		/// password
		/// </summary>
		string password;
		/// <summary>
		/// The password, certificates and private key are stored as given, with no transformation
		/// in this class.
		/// </summary>
		public string Password { get { return password; } set { password = value; } }

		/// <summary>
		/// root certificate
		/// </summary>
		string rootCertificate;
		public string RootCertificate { get { return rootCertificate; } set { rootCertificate = value; } }

		/// <summary>
		/// Client Certificate
		/// </summary>
		string clientCertificate;
		public string ClientCertificate { get { return clientCertificate; } set { clientCertificate = value; } }

		/// <summary>
		/// Private key
		/// </summary>
		string clientPrivateKey;
		public string ClientPrivateKey { get { return clientPrivateKey; } set { clientPrivateKey = value; } }

		/// <summary>
		/// - endpoint
		/// </summary>
		string endpointLabel;
		/// <summary>
		/// Endpoint, connection string and device ID follow the same label/value pairing, and each
		/// starts empty.
		/// </summary>
		public string EndpointLabel { get { return endpointLabel; } set { endpointLabel = value; } }
		/// <summary>
		/// - endpoint
		/// </summary>
		string endpoint;
		public string Endpoint { get { return endpoint; } set { endpoint = value; } }

		/// <summary>
		/// connectionString
		/// </summary>
		string connectionStringLabel;
		public string ConnectionStringLabel { get { return connectionStringLabel; } set { connectionStringLabel = value; } }
		/// <summary>
		/// connectionString
		/// </summary>
		string connectionString;
		public string ConnectionString { get { return connectionString; } set { connectionString = value; } }

		/// <summary>
		/// Device ID
		/// </summary>
		string deviceIdLabel;
		public string DeviceIdLabel { get { return deviceIdLabel; } set { deviceIdLabel = value; } }
		/// <summary>
		/// Device ID
		/// </summary>
		string deviceId;
		public string DeviceId { get { return deviceId; } set { deviceId = value; } }

		/// <summary>
		/// serviceEndpoint
		/// </summary>
		string serviceEndpointLabel;
		public string ServiceEndpointLabel { get { return serviceEndpointLabel; } set { serviceEndpointLabel = value; } }

		/// <summary>
		/// ID Scope
		/// </summary>
		string iDScopeLabel;
		public string IDScopeLabel { get { return iDScopeLabel; } set { iDScopeLabel = value; } }

		/// <summary>
		/// Symmetric Key
		/// </summary>
		string symmetricKeyLabel;
		public string SymmetricKeyLabel { get { return symmetricKeyLabel; } set { symmetricKeyLabel = value; } }
		/// <summary>
		/// serviceEndpoint
		/// </summary>
		string serviceEndpoint;
		/// <summary>
		/// Unlike the interleaved pairs above, the service endpoint, ID scope and symmetric key
		/// labels are declared before their values; field order has no effect here.
		/// </summary>
		public string ServiceEndpoint { get { return serviceEndpoint; } set { serviceEndpoint = value; } }

		/// <summary>
		/// ID Scope
		/// </summary>
		string iDScope;
		public string IDScope { get { return iDScope; } set { iDScope = value; } }

		/// <summary>
		/// Symmetric Key
		/// </summary>
		string symmetricKey;
		public string SymmetricKey { get { return symmetricKey; } set { symmetricKey = value; } }

		/// <summary>
		/// Connection
		/// </summary>
		string connectionControlLabel;
		public string ConnectionControlLabel { get { return connectionControlLabel; } set { connectionControlLabel = value; } }

		/// <summary>
		/// Connection Status
		/// </summary>
		string connectionStatusLabel;
		public string ConnectionStatusLabel { get { return connectionStatusLabel; } set { connectionStatusLabel = value; } }

		/// <summary>
		/// Operation
		/// </summary>
		string connectionControl;
		/// <summary>
		/// Connection control and status are strings, so any status text passes through unchanged.
		/// </summary>
		public string ConnectionControl { get { return connectionControl; } set { connectionControl = value; } }

		/// <summary>
		/// Connection status display area
		/// </summary>
		string connectionStatus;
		public string ConnectionStatus { get { return connectionStatus; } set { connectionStatus = value; } }

		/// <summary>
		/// Publish Data
		/// </summary>
		string publishLabel;
		/// <summary>
		/// Per-row publish values live in LstPrintMQTTPublishData, declared just below. The Label
		/// strings that follow are single values held once on the table.
		/// </summary>
		public string PublishLabel { get { return publishLabel; } set { publishLabel = value; } }

		/// <summary>
		/// publish
		/// </summary>
		public List<PrintMQTTPublishData> LstPrintMQTTPublishData { get { return lstPrintMQTTPublishData; } set { lstPrintMQTTPublishData = value; } }

		/// <summary>
		/// Topic
		/// </summary>
		string topicLabel;
		public string TopicLabel { get { return topicLabel; } set { topicLabel = value; } }

		/// <summary>
		///  Operation mode
		/// </summary>
		string operationModeLabel;
		public string OperationModeLabel { get { return operationModeLabel; } set { operationModeLabel = value; } }

		/// <summary>
		/// Operation
		/// </summary>
		string publishControlLabel;
		public string PublishControlLabel { get { return publishControlLabel; } set { publishControlLabel = value; } }

		/// <summary>
		/// Publish Status
		/// </summary>
		string publishStatusLabel;
		public string PublishStatusLabel { get { return publishStatusLabel; } set { publishStatusLabel = value; } }

		/// <summary>
		/// Qos
		/// </summary>
		string qosLabel;
		public string QosLabel { get { return qosLabel; } set { qosLabel = value; } }

		/// <summary>
		/// Publish Retain
		/// </summary>
		string publishRetainLabel;
		public string PublishRetainLabel { get { return publishRetainLabel; } set { publishRetainLabel = value; } }

		/// <summary>
		/// Operation
		/// </summary>
		string republishControlLabel;
		public string RepublishControlLabel { get { return republishControlLabel; } set { republishControlLabel = value; } }

		/// <summary>
		/// retransmission status
		/// </summary>
		string republishStatusLabel;
		public string RepublishStatusLabel { get { return republishStatusLabel; } set { republishStatusLabel = value; } }

		/// <summary>
		/// Remaining capacity
		/// </summary>
		string republishFreeSpaceLabel;
		public string RepublishFreeSpaceLabel { get { return republishFreeSpaceLabel; } set { republishFreeSpaceLabel = value; } }

		/// <summary>
		/// Republish enable
		/// </summary>
		bool republishEnable;
		/// <summary>
		/// RepublishEnable (bool) and RepublishEnableCheckbox (string) are set independently, like
		/// the authentication pair.
		/// </summary>
		public bool RepublishEnable { get { return republishEnable; } set { republishEnable = value; } }

		/// <summary>
		/// Enable Republishing
		/// </summary>
		string republishEnableCheckbox;
		public string RepublishEnableCheckbox { get { return republishEnableCheckbox; } set { republishEnableCheckbox = value; } }

		/// <summary>
		/// Operation
		/// </summary>
		string republishControl;
		public string RepublishControl { get { return republishControl; } set { republishControl = value; } }

		/// <summary>
		/// retransmission status
		/// </summary>
		string republishStatus;
		public string RepublishStatus { get { return republishStatus; } set { republishStatus = value; } }

		/// <summary>
		/// Remaining capacity
		/// </summary>
		string republishFreeSpace;
		/// <summary>
		/// Free space is kept as a string, so the table neither computes nor bounds it.
		/// </summary>
		public string RepublishFreeSpace { get { return republishFreeSpace; } set { republishFreeSpace = value; } }
		/// <summary>
		/// Subscribed to data
		/// </summary>
		string subscribeLabel;
		/// <summary>
		/// Subscribe rows live in LstPrintMQTTSubscribeData, and payload entries are reached
		/// through each subscribe row rather than through the table.
		/// </summary>
		public string SubscribeLabel { get { return subscribeLabel; } set { subscribeLabel = value; } }
		/// <summary>
		/// subscribed
		/// </summary>
		public List<PrintMQTTSubscribeData> LstPrintMQTTSubscribeData { get { return lstPrintMQTTSubscribeData; } set { lstPrintMQTTSubscribeData = value; } }
		/// <summary>
		/// Operation
		/// </summary>
		string subscribeControlLabel;
		public string SubscribeControlLabel { get { return subscribeControlLabel; } set { subscribeControlLabel = value; } }
		/// <summary>
		/// subscribe status
		/// </summary>
		string subscribeStatusLabel;
		public string SubscribeStatusLabel { get { return subscribeStatusLabel; } set { subscribeStatusLabel = value; } }
		/// <summary>
		/// Auto on
		/// </summary>
		string subscribeAutoOnLabel;
		public string SubscribeAutoOnLabel { get { return subscribeAutoOnLabel; } set { subscribeAutoOnLabel = value; } }

		/// <summary>
		/// Payload
		/// </summary>
		string payloadLabel;
		/// <summary>
		/// Payload label strings are held once here, while the payload entries themselves sit in
		/// each PrintMQTTSubscribeData.LstPrintMQTTPayloadData.
		/// </summary>
		public string PayloadLabel { get { return payloadLabel; } set { payloadLabel = value; } }

		/// <summary>
		/// Name
		/// </summary>
		string payloadNameLabel;
		public string PayloadNameLabel { get { return payloadNameLabel; } set { payloadNameLabel = value; } }

		/// <summary>
		/// Payload format
		/// </summary>
		string payloadFormatLabel;
		public string PayloadFormatLabel { get { return payloadFormatLabel; } set { payloadFormatLabel = value; } }

		/// <summary>
		/// data type
		/// </summary>
		string payloadDataTypeLabel;
		public string PayloadDataTypeLabel { get { return payloadDataTypeLabel; } set { payloadDataTypeLabel = value; } }

		/// <summary>
		/// data
		/// </summary>
		string payloadDataLabel;
		public string PayloadDataLabel { get { return payloadDataLabel; } set { payloadDataLabel = value; } }

		/// <summary>
		/// Device Tag Setting
		/// </summary>
		PrintMQTTDeviceTagSettingsData mqttDeviceTagSettingsData;
		/// <summary>
		/// Created by the constructor, so it is non-null until a caller assigns null.
		/// </summary>
		public PrintMQTTDeviceTagSettingsData MQTTDeviceTagSettingsData { get { return mqttDeviceTagSettingsData; } set { mqttDeviceTagSettingsData = value; } }
		#endregion


		#region Constructer

		/// <summary>
		/// Gives every field a non-null starting value: empty strings, false for the bools,
		/// GenericMQTTBroker and Hostname for the two enums, and fresh lists and a fresh
		/// tag-settings object.
		/// </summary>
		public PrintMQTTTable()
		{
			mqttSettingsLabel = string.Empty;
			mqttEnable = false;
			mqttConnectMethodLabel = string.Empty;
			mqttConnectMethod = string.Empty;
			brokerType = MQTTBasicSettings.BrokerTypes.GenericMQTTBroker;
			mqttConnectToLabel = string.Empty;
			mqttCloudService = string.Empty;
			saveLocationOfBrokerDetails = false;
			specifyWithUSBCheckbox = string.Empty;
			hostNameLabel = string.Empty;
			iPAddressLabel = string.Empty;
			portNumberLabel = string.Empty;
			keepAliveLabel = string.Empty;
			clientIDLabel = string.Empty;
			accountNameLabel = string.Empty;
			passwordLabel = string.Empty;
			rootCertificateLabel = string.Empty;
			clientCertificateLabel = string.Empty;
			clientPrivateKeyLabel = string.Empty;
			basicSettingsFormat = MQTTBasicSettings.EndpointFormat.Hostname;
			hostName = string.Empty;
			iPAddress = string.Empty;
			portNumber = string.Empty;
			keepAlive = string.Empty;
			clientID = string.Empty;
			authenticationRequiredCheckbox = string.Empty;
			authenticationRequired = false;
			useSecureConnectionCheckbox = string.Empty;
			useSecureConnection = false;
			accountName = string.Empty;
			password = string.Empty;
			rootCertificate = string.Empty;
			clientCertificate = string.Empty;
			clientPrivateKey = string.Empty;
			primaryHostLabel = string.Empty;
			primaryHost = string.Empty;
			groupIDLabel = string.Empty;
			groupID = string.Empty;
			edgeNodeIDLabel = string.Empty;
			edgeNodeID = string.Empty;
			endpointLabel = string.Empty;
			endpoint = string.Empty;
			connectionStringLabel = string.Empty;
			connectionString = string.Empty;
			deviceIdLabel = string.Empty;
			deviceId = string.Empty;
			serviceEndpointLabel = string.Empty;
			iDScopeLabel = string.Empty;
			symmetricKeyLabel = string.Empty;
			serviceEndpoint = string.Empty;
			iDScope = string.Empty;
			symmetricKey = string.Empty;
			connectionControlLabel = string.Empty;
			connectionStatusLabel = string.Empty;
			connectionControl = string.Empty;
			connectionStatus = string.Empty;
			publishLabel = string.Empty;
			// Replaces the list built by the field initializer, which is discarded.
			lstPrintMQTTPublishData = new List<PrintMQTTPublishData>();
			topicLabel = string.Empty;
			operationModeLabel = string.Empty;
			publishControlLabel = string.Empty;
			publishStatusLabel = string.Empty;
			qosLabel = string.Empty;
			publishRetainLabel = string.Empty;
			republishControlLabel = string.Empty;
			republishStatusLabel = string.Empty;
			// Set through the property rather than the field; the setter only stores the value, so
			// the result is the same as assigning republishFreeSpaceLabel directly.
			RepublishFreeSpaceLabel = string.Empty;
			republishEnable = false;
			republishEnableCheckbox = string.Empty;
			republishControl = string.Empty;
			republishStatus = string.Empty;
			republishFreeSpace = string.Empty;
			subscribeLabel = string.Empty;
			lstPrintMQTTSubscribeData = new List<PrintMQTTSubscribeData>();
			subscribeControlLabel = string.Empty;
			subscribeStatusLabel = string.Empty;
			subscribeAutoOnLabel = string.Empty;
			payloadLabel = string.Empty;
			payloadNameLabel = string.Empty;
			payloadFormatLabel = string.Empty;
			payloadDataTypeLabel = string.Empty;
			payloadDataLabel = string.Empty;
			// Each table gets its own tag-settings object, so two tables never share one through
			// the constructor.
			mqttDeviceTagSettingsData = new PrintMQTTDeviceTagSettingsData();
		}
		#endregion
	}
	
    /// <summary>
    /// One subscribe row: topic, control, status, QoS and auto-on as strings, plus its own payload
    /// list.
    /// </summary>
    public class PrintMQTTSubscribeData
    {
        #region Members
        /// <summary>
        /// Subscribed
        /// </summary>
        string subscribeCountLabel;
        /// <summary>
        /// SubscribeCountLabel is stored per row, unlike the Label strings on the table.
        /// </summary>
        public string SubscribeCountLabel { get { return subscribeCountLabel; } set { subscribeCountLabel = value; } }

        /// <summary>
        /// Topic
        /// </summary>
        string topic;
        public string Topic { get { return topic; } set { topic = value; } }

        /// <summary>
        /// Operation
        /// </summary>
        string subscribeControl;
        public string SubscribeControl { get { return subscribeControl; } set { subscribeControl = value; } }

        /// <summary>
        /// subscribe status
        /// </summary>
        string subscribeStatus;
        public string SubscribeStatus { get { return subscribeStatus; } set { subscribeStatus = value; } }

        /// <summary>
        /// qos
        /// </summary>
        string qos;
        /// <summary>
        /// QoS is kept as a string, so values outside the MQTT levels 0 to 2 are not rejected here.
        /// </summary>
        public string Qos { get { return qos; } set { qos = value; } }

        /// <summary>
        /// Auto on
        /// </summary>
        string autoOn;
        public string AutoOn { get { return autoOn; } set { autoOn = value; } }

        /// <summary>
        /// subscribe payload
        /// </summary>
        List<PrintMQTTPayloadData> lstPrintMQTTPayloadData = new List<PrintMQTTPayloadData>();
        /// <summary>
        /// The setter replaces the whole list. The field initializer and the constructor each
        /// create one, and the constructor's is the one kept.
        /// </summary>
        public List<PrintMQTTPayloadData> LstPrintMQTTPayloadData { get { return lstPrintMQTTPayloadData; } set { lstPrintMQTTPayloadData = value; } }
        #endregion


        #region Constructer

        /// <summary>
        /// Starts every string empty and gives the row a fresh, empty payload list.
        /// </summary>
        public PrintMQTTSubscribeData()
        {
            subscribeCountLabel = string.Empty;
            topic = string.Empty;
            subscribeControl = string.Empty;
            subscribeStatus = string.Empty;
            qos = string.Empty;
            autoOn = string.Empty;
            lstPrintMQTTPayloadData = new List<PrintMQTTPayloadData>();
        }
        #endregion
    }
}
