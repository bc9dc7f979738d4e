/*
 * Holds the MQTT broker connection settings for one device configuration, resets them to defaults
 * for each broker type, and converts them to and from a binary layout of size-prefixed,
 * 4-byte-aligned blocks. GenerateBinaryCodes fills the shared binaryData list and
 * ReadFromBinaryCodes reads the same layout back from a BinaryReader, so the two methods must
 * change together, field by field. Certificates are loaded from PEM or DER files into
 * CertificateInformation lists, and default root certificates come from files beside the
 * executable. Static validators check user input per broker type and return ResultCode values.
 * Connection strings of key=value pairs map onto the host name, client ID and shared access key.
 */
namespace GartaVan.MQTT.DataClasses
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using GartaVan.Constants;
    using GartaVan.Functions;
    using GartaVan.NV4Device;

    ///<summary>
    /// MQTT basic settings
    ///</summary>
    public class MQTTBasicSettings : MQTTDataBase, ICloneable
    {
        /// <summary>
        /// ValidatePortNumber checks against these bounds. PortNumber is a ushort, so 0 to 65535
        /// covers its whole range and that check accepts every value.
        /// </summary>
        public const int PortNumberMin = 0;
        public const int PortNumberMax = 65535;
        /// <summary>
        /// ValidateKeepAlive checks against these bounds, so it rejects values 0 to 4.
        /// </summary>
        public const int KeepAliveMin = 5;
        public const int KeepAliveMax = 65535;

        // Model constant definitions
        public const string ConnectionStringKeyHostName = "HostName";
        /// <summary>
        /// These keys name the key=value pairs that GetConnectionString writes and
        /// SetConnectionString reads back. ExtractValueFromConnectionString matches them by exact,
        /// case-sensitive prefix, so a pair spelled differently is not found.
        /// </summary>
        public const string ConnectionStringKeyDeviceID = "DeviceId";
        public const string ConnectionStringKeySharedAccessKey = "SharedAccessKey";
        /// <summary>
        /// PEM markers: IsPEMformat looks for the begin marker to choose the PEM path, SubstringPEM
        /// cuts out the blocks between the two markers, and ReadCertificateFile strips both markers
        /// before Base64 decoding.
        /// </summary>
        private const string BeginCertificate = "-----BEGIN CERTIFICATE-----";
        private const string EndCertificate = "-----END CERTIFICATE-----";

        /// <summary>
        /// The static constructor sets these once, to files in a Certificate folder beside the
        /// executable. ReadDefaultRootCertificate loads them when a TLS broker type is reset.
        /// </summary>
        public static readonly string DefaultAWSRootCertificateFilePath;
        public static readonly string DefaultAzureRootCertificateFilePath;

        /// <summary>
        /// Upper limit on root certificates loaded from a default file; ReadCertificateFile stops
        /// at this count and ignores any further blocks in the file.
        /// </summary>
        public const int RootCertificateMax = 2;

        /// <summary>
        /// These are struct fields, so members such as Imported must be changed on the field itself
        /// or through ref, as the read helpers do. A local copy would change only its own Imported
        /// while still sharing the same Certificate list.
        /// </summary>
        public CertificateInformation RootCertificate;
        public CertificateInformation ClientCertificate;
        public CertificateInformation ClientPrivateKey;
        /// <summary>
        /// A field rather than a property, so assignments such as DPSSetting.Hostname change this
        /// instance's struct directly. It is written to the binary data only when BrokerType is
        /// AzureIoTHubDPS.
        /// </summary>
        public DPSSettings DPSSetting;

        /// <summary>
        /// Imported says whether certificate data was loaded. Certificate holds the raw DER bytes
        /// of each certificate. For the root certificate, element 0 is written as the main record
        /// and any further elements go into a separate list record.
        /// </summary>
        public struct CertificateInformation
        {
            public bool Imported { get; set; }
            /// <summary>
            /// Null in a default struct; the MQTTBasicSettings constructor allocates each list
            /// before Clear uses it.
            /// </summary>
            public List<byte[]> Certificate { get; set; }
        }

        ///<summary>
        /// Settings of the Azure IoT Hub Device Provisioning Service
        ///</summary>
        public struct DPSSettings
        {
            /// <summary>
            /// Written as one byte, but the DPS host name is always encoded as a padded string,
            /// whatever this format says.
            /// </summary>
            public EndpointFormat Format { get; set; }
            public string Hostname { get; set; }
            /// <summary>
            /// ClearBrokerDetails sets this to 8883. It is written as two bytes followed by two
            /// padding bytes.
            /// </summary>
            public ushort PortNumber { get; set; }
            /// <summary>
            /// ValidateIDScope limits this to MaxLength.IDScope characters from 0-9, A-Z and a-z.
            /// </summary>
            public string IDScope { get; set; }
            public string EnrollmentGroupSymmetricKey { get; set; }
        }

        ///<summary>
        /// Broker type of MQTT
        ///</summary>
        public enum BrokerTypes
        {
            /// <summary>
            /// These numbers are the broker codes written as a single byte at the start of the
            /// binary data and cast back on read. They must stay unique and below 256, and must not
            /// be renumbered.
            /// </summary>
            GenericMQTTBroker = 0,
            AWSIoCore = 16,
            AzureIoTHubX509 = 32,
            AzureIoTHubSASToken = 33,
            AzureIoTHubDPS = 34,
            SparkPlugB = 5,
        }

        /// <summary>
        /// GenerateCertificateInformation writes this as the first byte of each certificate record,
        /// after its size. ReadCertificateInformation skips this byte and identifies records by
        /// their order instead.
        /// </summary>
        public enum CertificateType
        {
            RootCertificate = 1,
            ClientCertificate = 2,
            ClientPrivateKey = 3,
        }

        /// <summary>
        /// Written as a 16-bit value after the client ID word count. The type decides whether the
        /// client ID is inline text, no data at all, or data register bytes.
        /// </summary>
        public enum ClientIDTypes
        {
            Text = 0,
            OBMELIOAddress = 1,
            DataRegister = 2,
        }

        /// <summary>
        /// Uses the same numbers as ClientIDTypes and is written as 16 bits in the SparkPlugB
        /// block. ValidateGroupOrEdgeNode takes a ClientIDTypes value, so the matching numbers are
        /// what link the two enums.
        /// </summary>
        public enum EdgeNodeTypes
        {
            Text = 0,
            OBMELIOAddress = 1,
            DataRegister = 2,
        }

        /// <summary>
        /// Written as one byte. IPAddress writes four octets, DataRegister writes data register
        /// bytes from MQTTManager, and Hostname writes the padded host name string.
        /// </summary>
        public enum EndpointFormat
        {
            IPAddress = 0,
            Hostname = 1,
            DataRegister = 2,
        }

        /// <summary>
        /// Only 0 and 2 exist, matching Text and DataRegister in the other identifier enums. For
        /// any other value, GenerateBinaryCodes writes the type but no word count and no identifier
        /// bytes.
        /// </summary>
        public enum GroupTypes
        {
            Text = 0,
            DataRegister = 2,
        }

        /// <summary>
        /// Returned by the validators and by the certificate file readers. Success is 0; every
        /// other value names the first rule the input failed.
        /// </summary>
        public enum ResultCode
        {
            Success = 0,
            InvalidSizeOfCertificate = 1,
            InvalidPEM = 2,
            Blank = 3,
            InvalidValue = 4,
            NotAllocationNumber = 5,
            AllocationNumberIsNotValidForSelectedPLC = 6,
            HalfAlphanumericalsSymbolsOnly = 7,
            HalfAlphanumericalsOnly = 8,
            InvalidHostName = 9,
            ExceedsMaximumLength = 10,
        }

        /// <summary>
        /// Each GenerateBinaryCodes call rebuilds this list from scratch; Clone gives the copy its
        /// own list.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();

        /// <summary>
        /// Returns the field's own list rather than a copy, so a later GenerateBinaryCodes call
        /// changes what a caller already holds.
        /// </summary>
        public List<byte> MQTTBasicSettingsBinaryData => binaryData;

        public BrokerTypes BrokerType { get; set; }

        /// <summary>
        /// When true, GenerateBinaryCodes writes only the broker type, this flag and the two device
        /// fields. ReadFromBinaryCodes then leaves all the other broker fields as they were.
        /// </summary>
        public bool SaveLocationOfBrokerDetails { get; set; }

        [WNVDevice("Support Device", "BIT_RW")]
        public string ConnectionControl { get; set; }

        [WNVDevice("Support Device", "WORD_RW")]
        public string ConnectionStatus { get; set; }

        public EndpointFormat Format { get; set; }

        [WNVDevice("Support Value or Device for MQTT", "WORD_RW")]
        public string Hostname { get; set; }

        /// <summary>
        /// Dotted text of four decimal octets. Only when Format is IPAddress does
        /// GenerateBinaryCodes split it on '.' and parse each part as a byte.
        /// </summary>
        public string IPAddress { get; set; }

        public ushort PortNumber { get; set; }

        public ushort KeepAlive { get; set; }

        [WNVDevice("Support Value or Device for MQTT", "WORD_RW")]
        public string ClientID { get; set; }

        public ClientIDTypes ClientIDType { get; set; }

        /// <summary>
        /// When false, the account name and password are not written to the binary data; only two
        /// zero word counts are written.
        /// </summary>
        public bool AuthenticationIsRequired { get; set; }

        public string AccountName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Written as one byte before the certificate records. The three certificate records are
        /// written whether this is true or not.
        /// </summary>
        public bool UseSecureConnection { get; set; }

        public string SharedAccessKey { get; set; }

        public bool SetPrimaryHost { get; set; }

        public string PrimaryHost { get; set; }

        public GroupTypes GroupType { get; set; }

        [WNVDevice("Support Value or Device for MQTT", "WORD_RW")]
        public string GroupID { get; set; }

        public EdgeNodeTypes EdgeNodeType { get; set; }

        [WNVDevice("Support Value or Device for MQTT", "WORD_RW")]
        public string EdgeNodeID { get; set; }

        /// <summary>
        /// Character limits used by the static validators; FixedValue is the limit for text client
        /// IDs.
        /// </summary>
        public class MaxLength
        {
            public const int HostName = 128;
            public const int FixedValue = 128;
            public const int AccountName = 128;
            public const int Password = 496;
            public const int ServiceEndpoint = 81;
            public const int IDScope = 11;
            public const int SymmetricKey = 88;
        }

        /// <summary>
        /// The constructor never reads a certificate file: Clear resets to GenericMQTTBroker, and
        /// for that type ClearBrokerDetails leaves the root certificate empty.
        /// </summary>
        public MQTTBasicSettings()
            : base()
        {
            // The struct fields start with null lists and ClearBrokerDetails calls Clear on them,
            // so these allocations must come before Clear().
            RootCertificate.Certificate = new List<byte[]>();
            ClientCertificate.Certificate = new List<byte[]>();
            ClientPrivateKey.Certificate = new List<byte[]>();
            Clear();
        }

        /// <summary> Clear</summary>
        public void Clear()
        {
            // BrokerType is set before ClearBrokerDetails because ReadDefaultRootCertificate picks
            // its file from the BrokerType property, not from the argument passed in.
            BrokerType = BrokerTypes.GenericMQTTBroker;
            SaveLocationOfBrokerDetails = false;
            ConnectionControl = string.Empty;
            ConnectionStatus = string.Empty;
            ClearBrokerDetails(BrokerType);
        }

        /// <summary> MQTT Broker options are reset depending on the specified broker</summary>
        /// <param name="brokerType">Single selection of multiple MQTT Broker</param>
        public void ClearBrokerDetails(BrokerTypes brokerType)
        {
            // EndpointFormat
            if (brokerType == BrokerTypes.AzureIoTHubDPS)
            {
                // DPS is the only broker type whose main endpoint defaults to a data register;
                // every other type starts with a host name.
                Format = EndpointFormat.DataRegister;
            }
            else
            {
                Format = EndpointFormat.Hostname;
            }
            Hostname = string.Empty;
            // The IP address text is reset to a parseable value, so switching Format to IPAddress
            // later still produces four octets.
            IPAddress = "0.0.0.0";

            // Port Number
            if (brokerType == BrokerTypes.GenericMQTTBroker || brokerType == BrokerTypes.SparkPlugB)
            {
                // 1883 and 8883 are the standard MQTT ports without and with TLS. Generic and
                // SparkPlugB brokers start unencrypted; every other type starts on TLS. For
                // example, ClearBrokerDetails(AWSIoCore) gives port 8883, ClientIDType
                // OBMELIOAddress, UseSecureConnection true and the AWS default root certificate.
                PortNumber = 1883;
            }
            else
            {
                PortNumber = 8883;
            }

            // Communication Maintenance Interval
            KeepAlive = 60;

            // Client ID Type
            if (brokerType == BrokerTypes.AzureIoTHubX509 ||
                brokerType == BrokerTypes.AzureIoTHubSASToken)
            {
                ClientIDType = ClientIDTypes.Text;
            }
            else
            {
                ClientIDType = ClientIDTypes.OBMELIOAddress;
            }

            // Client ID
            ClientID = string.Empty;

            // Config for connection 
            if (brokerType == BrokerTypes.AzureIoTHubX509)
            {
                // Necessary for Azure IoT Hub x509 authentication
                AuthenticationIsRequired = true;
                Password = "1234";
            }
            else
            {
                AuthenticationIsRequired = false;
                Password = string.Empty;
            }
            // Account name
            AccountName = string.Empty;

            // Use secure connection (SSL/TLS)
            if (brokerType == BrokerTypes.GenericMQTTBroker || brokerType == BrokerTypes.SparkPlugB)
            {
                UseSecureConnection = false;
            }
            else
            {
                UseSecureConnection = true;
            }

            // Root certificate
            if (brokerType == BrokerTypes.GenericMQTTBroker || brokerType == BrokerTypes.SparkPlugB)
            {
                RootCertificate.Imported = false;
                RootCertificate.Certificate.Clear();
            }
            else
            {
                // Loads the default file for the current BrokerType property and throws if that
                // file cannot be read as certificates. A caller passing a different brokerType
                // must therefore set BrokerType first.
                ReadDefaultRootCertificate();
            }

            // Host Identification
            SetPrimaryHost = false;
            PrimaryHost = string.Empty;
            GroupType = GroupTypes.Text;
            GroupID = string.Empty;
            EdgeNodeType = EdgeNodeTypes.OBMELIOAddress;
            EdgeNodeID = string.Empty;

            // Client certificate
            ClientCertificate.Imported = false;
            // The client certificate and private key are emptied for every broker type, unlike the
            // root certificate.
            ClientCertificate.Certificate.Clear();

            // Client Private Key
            ClientPrivateKey.Imported = false;
            ClientPrivateKey.Certificate.Clear();

            // Shared Access Key
            SharedAccessKey = string.Empty;

            // Setting of DPS
            DPSSetting.Format = EndpointFormat.Hostname;
            DPSSetting.Hostname = string.Empty;
            DPSSetting.IDScope = string.Empty;
            DPSSetting.EnrollmentGroupSymmetricKey = string.Empty;
            // The DPS port resets to 8883 whatever broker type is given.
            DPSSetting.PortNumber = 8883;
        }

        public object Clone()
        {
            // MemberwiseClone copies the struct fields, but each copied struct still points at
            // this instance's certificate list, so new lists are made below. The byte arrays
            // inside the lists are not copied and stay shared between the two instances.
            var copy = (MQTTBasicSettings)this.MemberwiseClone();
            copy.RootCertificate.Certificate = new List<byte[]>(this.RootCertificate.Certificate);
            copy.ClientCertificate.Certificate = new List<byte[]>(this.ClientCertificate.Certificate);
            copy.ClientPrivateKey.Certificate = new List<byte[]>(this.ClientPrivateKey.Certificate);
            // The cached binary output gets its own list, so regenerating one instance does not
            // change the other.
            copy.binaryData = new List<byte>(this.binaryData);
            return copy;
        }

        /// <summary> Generate the binary codes</summary>
        public void GenerateBinaryCodes()
        {
            // Layout: a 2-byte total size in 4-byte words, inserted at index 0 at the very end,
            // then the broker type, the save flag and the two device codes. ReadFromBinaryCodes
            // reads each device code as 8 bytes, so the two MQTTManager encoders must produce 8
            // bytes each or the two sides fall out of step.
            binaryData.Clear();

            // BrokerType's enum value is the one-byte broker code.
            binaryData.Add((byte)BrokerType);
            binaryData.Add(Convert.ToByte(SaveLocationOfBrokerDetails));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(ConnectionControl));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(ConnectionStatus));

            // Do not record behavior setting values in NV internal memory
            if (!SaveLocationOfBrokerDetails)
            {
                // BIN1_考慮 marks where the broker details block starts. The two zero bytes reserved
                // here end up after the size, because the size is later inserted in front of them
                // at this same index; the reader skips them as padding.
                int BIN1_考慮 = binaryData.Count;    // VM address of binary information
                binaryData.AddRange(new byte[2]);     // Data size, this is used to update the binary area for each number of bytes later

                // BIN2_考慮 marks the start of an inner block used only for SparkPlugB. It covers
                // everything from the endpoint through the SAS and DPS sections.
                int BIN2_考慮 = binaryData.Count;    // VM address of binary information
                if (BrokerType == BrokerTypes.SparkPlugB)
                {
                    // Secure IPC broker settings
                    binaryData.AddRange(new byte[2]); // Data size, this is used to update the binary area for each number of bytes later
                }

                // EndpointFormat
                binaryData.Add((byte)Format);
                // Each endpoint form writes the format byte, a one-byte word count and two padding
                // bytes, then the address data.
                if (Format == EndpointFormat.IPAddress)
                {
                    binaryData.Add((byte)0x01); // Number of words
                    binaryData.AddRange(new byte[2]); // dummy

                    // IP Address
                    string[] splitted = IPAddress.Split('.');
                    // IPAddress must have at least four dot-separated numeric parts, each 0 to
                    // 255. Fewer parts throw IndexOutOfRangeException, non-numeric parts throw
                    // FormatException and larger numbers throw OverflowException, and generation
                    // stops with binaryData only partly filled.
                    binaryData.Add((byte)byte.Parse(splitted[0])); // 1st Octet. Note: 0 is permitted 
                    binaryData.Add((byte)byte.Parse(splitted[1])); // 2nd Octet. Note: 0 is permitted 
                    binaryData.Add((byte)byte.Parse(splitted[2])); // 3rd Octet. Note: 0 is permitted 
                    binaryData.Add((byte)byte.Parse(splitted[3])); // 4rd Octet. Note: 0 is permitted 
                }
                else if (MQTTBasicSettings.EndpointFormat.DataRegister == Format)
                {
                    // The word count is DataRegisterSize divided by 4 and does not come from the
                    // bytes FuncGetDataRegisterBytes actually writes. The reader skips this count
                    // and lets FuncReadAndConvertDataRegister consume its own bytes.
                    binaryData.Add((byte)(MQTTManager.Instance.DataRegisterSize / 4)); // Number of words
                    binaryData.AddRange(new byte[2]); // dummy

                    // Host name was a data register
                    binaryData.AddRange(MQTTManager.Instance.FuncGetDataRegisterBytes(Hostname));
                }
                else
                {
                    // The same GetAlignmentAdjustmentSize result serves as the word count and as
                    // the length passed to GetToBytesFromString, so the count matches the bytes
                    // written. The reader multiplies the stored one-byte count by 4 to know how
                    // many bytes to read.
                    binaryData.Add((byte)(GetAlignmentAdjustmentSize(Hostname) / 4)); // Number of words
                    binaryData.AddRange(new byte[2]); // dummy

                    // Host name
                    binaryData.AddRange(GetToBytesFromString(Hostname, GetAlignmentAdjustmentSize(Hostname)));
                }

                // Port number
                binaryData.AddRange(BitConverter.GetBytes(PortNumber));

                // Communication maintenance interval / keepalive
                binaryData.AddRange(BitConverter.GetBytes(KeepAlive));

                // Clientidsetting
                if (ClientIDType == ClientIDTypes.Text)
                {
                    // Only the Text type carries an inline string. OBMELIOAddress writes a count of 0
                    // and no data, and the reader relies on this pairing.
                    binaryData.AddRange(BitConverter.GetBytes((ushort)(GetAlignmentAdjustmentSize(ClientID) / 4))); // Number of words
                }
                else if (ClientIDType == ClientIDTypes.OBMELIOAddress)
                {
                    // Zero words, and the reader reads no data for this type.
                    binaryData.AddRange(BitConverter.GetBytes((ushort)0));
                }
                else
                {
                    // As with the data register endpoint, the reader skips this count and lets
                    // FuncReadAndConvertDataRegister decide how much to read.
                    binaryData.AddRange(BitConverter.GetBytes((ushort)(MQTTManager.Instance.DataRegisterSize / 4)));
                }

                // Client identifier type
                binaryData.AddRange(BitConverter.GetBytes((ushort)ClientIDType));

                // Client identifier
                if (ClientIDType == ClientIDTypes.Text)
                {
                    // Uses the same size as the word count written above, so the reader's count
                    // times 4 equals the bytes here.
                    binaryData.AddRange(GetToBytesFromString(ClientID, GetAlignmentAdjustmentSize(ClientID)));
                }
                else if (ClientIDType == ClientIDTypes.OBMELIOAddress)
                {
                    // no data
                }
                else
                {
                    binaryData.AddRange(MQTTManager.Instance.FuncGetDataRegisterBytes(ClientID));
                }

                // Communication session clearing operation
                binaryData.Add((byte)0x01);
                // Session clearing values are fixed at 1 and 0, each followed by three padding
                // bytes. The reader skips all eight bytes without storing them.
                binaryData.AddRange(new byte[3]); // dummy
                binaryData.Add(0x00);
                binaryData.AddRange(new byte[3]); // dummy

                // Publish time
                binaryData.AddRange(BitConverter.GetBytes((ushort)0)); // Time
                // Publish time and its unit are always written as zero and are skipped on read.
                binaryData.AddRange(BitConverter.GetBytes((ushort)0)); // Unit

                // Connection authentication information
                binaryData.Add(Convert.ToByte(AuthenticationIsRequired));
                binaryData.AddRange(new byte[1]); // dummy

                // Account information
                if (!AuthenticationIsRequired)
                {
                    // With authentication off, both word counts are zero and no strings follow.
                    // The reader still reads the two counts, reads zero bytes, and sets
                    // AccountName and Password from empty byte arrays.
                    binaryData.Add((byte)0);
                    binaryData.Add((byte)0);
                }
                else
                {
                    // Each count is one byte, in words. The name and password follow in the same
                    // order as their counts.
                    binaryData.Add((byte)(GetAlignmentAdjustmentSize(AccountName) / 4));
                    binaryData.Add((byte)(GetAlignmentAdjustmentSize(Password) / 4));
                    binaryData.AddRange(GetToBytesFromString(AccountName, GetAlignmentAdjustmentSize(AccountName)));
                    binaryData.AddRange(GetToBytesFromString(Password, GetAlignmentAdjustmentSize(Password)));
                }

                // Secure connection/authentication
                binaryData.Add(Convert.ToByte(UseSecureConnection));
                // useList is true only when more than one root certificate is imported. The reader
                // uses this byte to decide whether a certificate list follows the three single
                // records.
                bool useList = RootCertificate.Imported && RootCertificate.Certificate.Count > 1;
                binaryData.Add(Convert.ToByte(useList));
                binaryData.AddRange(new byte[2]); // dummy
                // The three records always come in the order root, client certificate, private
                // key, even when not imported, because the reader always reads exactly three. Only
                // element 0 of each list is written here.
                if (RootCertificate.Imported && RootCertificate.Certificate.Count > 0)
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.RootCertificate, true, RootCertificate.Certificate[0]));
                }
                else
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.RootCertificate, false));
                }
                if (ClientCertificate.Imported && ClientCertificate.Certificate.Count > 0)
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.ClientCertificate, true, ClientCertificate.Certificate[0]));
                }
                else
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.ClientCertificate, false));
                }
                if (ClientPrivateKey.Imported && ClientPrivateKey.Certificate.Count > 0)
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.ClientPrivateKey, true, ClientPrivateKey.Certificate[0]));
                }
                else
                {
                    binaryData.AddRange(GenerateCertificateInformation(CertificateType.ClientPrivateKey, false));
                }
                // Every root certificate after the first goes into a list record, so the reader
                // rebuilds the list in its original order. For example, three imported roots give
                // useList true, a single record for element 0, then a list holding elements 1 and
                // 2.
                if (useList == true)
                {
                    var cert = new List<byte[]>(RootCertificate.Certificate.Skip(1).Take(RootCertificate.Certificate.Count - 1));
                    binaryData.AddRange(GenerateCertificateInformationList(CertificateType.RootCertificate, cert));
                }

                // Shared access key for AzureIoTHub SAS
                if (BrokerType == BrokerTypes.AzureIoTHubSASToken)
                {
                    // The SAS key is written with GetToBytesFromBasicString, not
                    // GetToBytesFromString. The reader uses the matching
                    // GetToBasicStringFromBytes, which takes the reader and works out its own
                    // length, so no word count is written here.
                    binaryData.AddRange(GetToBytesFromBasicString(SharedAccessKey, GetAlignmentAdjustmentSize(SharedAccessKey)));
                }

                // Azure IoT Hub DPS settings
                if (BrokerType == BrokerTypes.AzureIoTHubDPS)
                {
                    // EndpointFormat
                    binaryData.Add((byte)DPSSetting.Format);
                    // The DPS host name uses a one-byte word count like the main text host name
                    // and is written as a padded string whatever DPSSetting.Format says.
                    binaryData.Add((byte)(GetAlignmentAdjustmentSize(DPSSetting.Hostname) / 4)); // Number of words
                    binaryData.AddRange(new byte[2]); // dummy

                    // Host name
                    binaryData.AddRange(GetToBytesFromString(DPSSetting.Hostname, GetAlignmentAdjustmentSize(DPSSetting.Hostname)));

                    // Port number
                    binaryData.AddRange(BitConverter.GetBytes(DPSSetting.PortNumber));
                    // Two padding bytes follow the port, and the reader skips the same two.
                    binaryData.AddRange(new byte[2]); // dummy

                    // ID scope
                    binaryData.AddRange(GetToBytesFromBasicString(DPSSetting.IDScope, GetAlignmentAdjustmentSize(DPSSetting.IDScope)));

                    // Enrollment group primary key
                    binaryData.AddRange(GetToBytesFromBasicString(DPSSetting.EnrollmentGroupSymmetricKey, GetAlignmentAdjustmentSize(DPSSetting.EnrollmentGroupSymmetricKey)));
                }

                // Secure IPC broker settings
                if (BrokerType == BrokerTypes.SparkPlugB)
                {
                    // Write the size here.
                    var temp1 = (ushort)(((binaryData.Count - BIN2_考慮) + 2) / 4);
                    // Size of the inner SparkPlugB block in 4-byte words: the bytes from BIN2_考慮
                    // to the current end, plus the 2 bytes being inserted. For example, 58 bytes
                    // since BIN2_考慮 give (58 + 2) / 4 = 15, and integer division drops any
                    // remainder. This insert must come before the one at BIN1_考慮, the lower index,
                    // because inserting there first would shift these bytes and make BIN2_考慮 point
                    // to the wrong place.
                    binaryData.InsertRange(BIN2_考慮, BitConverter.GetBytes(temp1));

                    // BIN3 starts the second SparkPlugB block, which holds the primary host, group
                    // and edge node. It is taken after the BIN2_考慮 insert, so it already reflects
                    // the shifted positions.
                    int BIN3 = binaryData.Count;
                    binaryData.AddRange(new byte[2]); // Data size, this is used to update the binary area for each number of bytes later

                    // Specifying the Primary host
                    if (SetPrimaryHost == true)
                    {
                        // Without a primary host the word count is 0 and no host bytes follow. The
                        // reader always reads count times 4 bytes, so PrimaryHost becomes the
                        // conversion of an empty array.
                        binaryData.AddRange(BitConverter.GetBytes((ushort)(GetAlignmentAdjustmentSize(PrimaryHost) / 4))); // Number of words
                    }
                    else
                    {
                        binaryData.AddRange(BitConverter.GetBytes((ushort)0));
                    }
                    binaryData.Add(Convert.ToByte(SetPrimaryHost));
                    binaryData.AddRange(new byte[1]); // dummy

                    if (SetPrimaryHost == true)
                    {
                        binaryData.AddRange(GetToBytesFromString(PrimaryHost, GetAlignmentAdjustmentSize(PrimaryHost)));
                    }

                    // Group identifier type
                    if (GroupType == GroupTypes.Text)
                    {
                        // Text group IDs use the aligned string size. A data register group ID
                        // always counts as 2 words (8 bytes), which is what the reader reads back
                        // for that type.
                        binaryData.AddRange(BitConverter.GetBytes((ushort)(GetAlignmentAdjustmentSize(GroupID) / 4)));
                    }
                    else if (GroupType == GroupTypes.DataRegister)
                    {
                        binaryData.AddRange(BitConverter.GetBytes((ushort)2));
                    }

                    // Group ID type
                    binaryData.AddRange(BitConverter.GetBytes((ushort)GroupType));

                    // Group identifier
                    if (GroupType == GroupTypes.Text)
                    {
                        binaryData.AddRange(GetToBytesFromString(GroupID, GetAlignmentAdjustmentSize(GroupID)));
                    }
                    else if (GroupType == GroupTypes.DataRegister)
                    {
                        // Data register IDs here use the word device encoder, while the endpoint
                        // and client ID use FuncGetDataRegisterBytes.
                        binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(GroupID));
                    }

                    // Edge node identifier type
                    if (EdgeNodeType == EdgeNodeTypes.Text)
                    {
                        binaryData.AddRange(BitConverter.GetBytes((ushort)(GetAlignmentAdjustmentSize(EdgeNodeID) / 4)));
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.OBMELIOAddress)
                    {
                        // OBMELIOAddress edge nodes carry no data, so the count is 0.
                        binaryData.AddRange(BitConverter.GetBytes((ushort)0));
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.DataRegister)
                    {
                        // A short 2 gives the same two bytes as a ushort 2, so this matches the
                        // group ID's data register count.
                        binaryData.AddRange(BitConverter.GetBytes((short)2));
                    }

                    // Edge node identifier type
                    binaryData.AddRange(BitConverter.GetBytes((ushort)EdgeNodeType));

                    // Edge node identifier
                    if (EdgeNodeType == EdgeNodeTypes.Text)
                    {
                        binaryData.AddRange(GetToBytesFromString(EdgeNodeID, GetAlignmentAdjustmentSize(EdgeNodeID)));
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.OBMELIOAddress)
                    {
                        // no data
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.DataRegister)
                    {
                        binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(EdgeNodeID));
                    }
                    // Write the size here
                    var temp = (ushort)(((binaryData.Count - BIN3) + 2) / 4);
                    // Same word-size rule as the inner block, measured from BIN3.
                    binaryData.InsertRange(BIN3, BitConverter.GetBytes(temp));
                }

                // Write the size here
                var temp2 = (ushort)(((binaryData.Count - BIN1_考慮) + 2) / 4);
                // The outer broker details size is inserted last of the three block sizes, because
                // BIN1_考慮 is the lowest of the saved indexes and inserting there moves every byte
                // after it.
                binaryData.InsertRange(BIN1_考慮, BitConverter.GetBytes(temp2));
            }

            // Write the size here
            var temp3 = (ushort)((binaryData.Count + 2) / 4);
            // Total size in words: everything written so far plus these 2 bytes. It is inserted at
            // index 0 only after all the other sizes, so no saved index shifts before it is used.
            // For example, with SaveLocationOfBrokerDetails true and 8-byte device codes, 1 + 1 +
            // 8 + 8 = 18 bytes give (18 + 2) / 4 = 5.
            binaryData.InsertRange(0, BitConverter.GetBytes(temp3));
        }

        /// <summary> Generate binary codes</summary>
        /// <param name="type">Certificate type</param>
        /// <param name="imported">true if the certificate is imported</param>
        /// <param name="certificate">Certificate binary data</param>
        /// <returns>Binary data</returns>
        private byte[] GenerateCertificateInformation(CertificateType type, bool imported, byte[] certificate = null)
        {
            // This local list hides the binaryData field, so building a record never touches the
            // settings' own output.
            List<byte> binaryData = new List<byte>();

            // Record layout: a 2-byte size in words (inserted last), a type byte, an imported
            // byte, a 2-byte certificate length in bytes, 2 padding bytes, the certificate, then
            // zero padding up to a multiple of 4.
            binaryData.Add((byte)type);
            binaryData.Add(Convert.ToByte(imported));
            if (imported == true)
            {
                // The length is in bytes, not words. It fits in 16 bits because ConvertDERtoRaw
                // rejects certificates over 2048 bytes. The caller must pass a non-null
                // certificate whenever imported is true.
                binaryData.AddRange(BitConverter.GetBytes((ushort)(certificate.Length)));
                binaryData.AddRange(new byte[2]); // dummy

                binaryData.AddRange(certificate);
                // Example: a 1001-byte certificate leaves a remainder of 1, so 3 zero bytes are
                // added. The record body is then 6 + 1004 = 1010 bytes and the size is (1010 + 2)
                // / 4 = 253 words.
                var dummy = (certificate.Length) % 4;
                if (dummy != 0)
                {
                    binaryData.AddRange(new byte[4 - dummy]); // Pad to a multiple of 4 bytes
                }
            }
            else
            {
                // When not imported, these four zero bytes sit where the length and padding would
                // be, so the reader sees length 0 and reads no data.
                binaryData.AddRange(new byte[2]); // dummy
                binaryData.AddRange(new byte[2]); // dummy
            }

            // Write the size here.
            var temp = (ushort)((binaryData.Count + 2) / 4);
            // Example: a record that is not imported has a 6-byte body, so its size is (6 + 2) / 4
            // = 2 words.
            binaryData.InsertRange(0, BitConverter.GetBytes(temp));

            return binaryData.ToArray();
        }

        /// <summary> Generate binary codes</summary>
        /// <param name="type">Certificate type</param>
        /// <param name="certificates">Certificate list binary data</param>
        /// <returns>Binary data</returns>
        private byte[] GenerateCertificateInformationList(CertificateType type, List<byte[]> certificates)
        {
            List<byte> binaryData = new List<byte>();

            // The count is one byte, then one padding byte, then one full record per certificate,
            // each marked as imported.
            binaryData.Add((byte)certificates.Count);
            binaryData.AddRange(new byte[1]); // dummy
            foreach (var certificate in certificates)
            {
                binaryData.AddRange(GenerateCertificateInformation(type, true, certificate));
            }

            // Write the size here.
            var temp = (ushort)((binaryData.Count + 2) / 4);
            // The list size in words covers the count, the padding and all nested records, plus
            // these 2 bytes.
            binaryData.InsertRange(0, BitConverter.GetBytes(temp));

            return binaryData.ToArray();
        }

        /// <summary> Acquires data from binary code</summary>
        /// <param name="reader">Reader of the binary data</param>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // Mirrors GenerateBinaryCodes field by field. The block sizes are read and thrown
            // away, never checked, so a layout change in one method must be made in the other, or
            // every later field is misread.
            reader.ReadInt16(); // Cancellation of the top size

            BrokerType = (BrokerTypes)reader.ReadByte();
            SaveLocationOfBrokerDetails = reader.ReadBoolean();
            // Each device code is read as exactly 8 bytes.
            ConnectionControl = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(reader.ReadBytes(8));
            ConnectionStatus = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
            // When the saved flag is true, nothing more is read for this object and every broker
            // field keeps the value it had before the call.
            if (SaveLocationOfBrokerDetails == false)
            {
                reader.ReadUInt16(); // size
                reader.ReadBytes(2); // dummy

                // The inner SparkPlugB size and its padding are present only for that broker type,
                // matching the writer.
                if (BrokerType == BrokerTypes.SparkPlugB)
                {
                    reader.ReadUInt16(); // size
                    reader.ReadBytes(2); // dummy
                }

                // EndpointFormat
                Format = (EndpointFormat)reader.ReadByte();
                if (Format == EndpointFormat.IPAddress)
                {
                    reader.ReadByte(); // Number of words
                    reader.ReadBytes(2); // dummy

                    // IP Address
                    byte[] bitAddress = reader.ReadBytes(4);
                    IPAddress = bitAddress[0].ToString() + "." + bitAddress[1].ToString() + "." + bitAddress[2].ToString() + "." + bitAddress[3].ToString();
                }
                else if (MQTTBasicSettings.EndpointFormat.DataRegister == Format)
                {
                    // The word count is skipped; FuncReadAndConvertDataRegister reads as many
                    // bytes as it needs.
                    reader.ReadByte(); // Number of words
                    reader.ReadBytes(2); // dummy

                    // Host name
                    Hostname = MQTTManager.Instance.FuncReadAndConvertDataRegister(reader);
                }
                else
                {
                    // Host name
                    int size = reader.ReadByte() * 4; // Size
                    reader.ReadBytes(2); // dummy
                    // For a text host name, the one-byte word count times 4 gives the byte length;
                    // for example, a count of 5 reads 20 bytes.
                    Hostname = GetToStringFromBytes(reader.ReadBytes(size));
                }

                // Port number
                PortNumber = reader.ReadUInt16();

                // Communication maintenance interval / keepalive
                KeepAlive = reader.ReadUInt16();

                // Number of bytes
                int size1 = reader.ReadUInt16() * 4;

                // Client identifier type
                ClientIDType = (ClientIDTypes)reader.ReadUInt16();

                // Client identifier
                if (ClientIDType == ClientIDTypes.OBMELIOAddress)
                {
                    // no data
                }
                else if (ClientIDType == ClientIDTypes.DataRegister)
                {
                    ClientID = MQTTManager.Instance.FuncReadAndConvertDataRegister(reader);
                }
                else
                {
                    // Text and any other unlisted type read size1 bytes as a string.
                    // OBMELIOAddress reads nothing and keeps the previous ClientID.
                    ClientID = GetToStringFromBytes(reader.ReadBytes(size1));
                }

                // Communication session clearing operation
                reader.ReadByte();
                reader.ReadBytes(3); // dummy
                reader.ReadByte();
                reader.ReadBytes(3); // dummy

                // Publish time
                reader.ReadUInt16();
                reader.ReadUInt16();

                // Connection authentication information
                AuthenticationIsRequired = reader.ReadBoolean();
                // One padding byte. The account and password word counts are then read whatever
                // the authentication flag is, because the writer always writes both counts.
                reader.ReadBytes(1); // dummy

                // Account information
                int size2 = reader.ReadByte() * 4;
                int size3 = reader.ReadByte() * 4;
                AccountName = GetToStringFromBytes(reader.ReadBytes(size2));
                Password = GetToStringFromBytes(reader.ReadBytes(size3));

                // Secure connection/authentication
                UseSecureConnection = reader.ReadBoolean();
                // useList decides below whether a certificate list record follows the three single
                // records.
                bool useList = reader.ReadBoolean();
                reader.ReadBytes(2); // dummy

                // Each list is emptied before its record is read, so reading does not add to data
                // from before the call. Imported is taken from the record.
                RootCertificate.Certificate.Clear();
                ReadCertificateInformation(reader, ref RootCertificate);

                ClientCertificate.Certificate.Clear();
                ReadCertificateInformation(reader, ref ClientCertificate);

                ClientPrivateKey.Certificate.Clear();
                ReadCertificateInformation(reader, ref ClientPrivateKey);

                if (useList == true)
                {
                    // The extra root certificates are appended after the one read above, which
                    // restores the original order.
                    ReadCertificateInformationList(reader, ref RootCertificate);
                }

                // Shared access key for AzureIoTHub SAS
                if (BrokerType == BrokerTypes.AzureIoTHubSASToken)
                {
                    // Only the SAS broker type carries a shared access key. For other types,
                    // SharedAccessKey keeps its previous value.
                    SharedAccessKey = GetToBasicStringFromBytes(reader);
                }

                // Azure IoT Hub DPS settings
                if (BrokerType == BrokerTypes.AzureIoTHubDPS)
                {
                    // EndpointFormat
                    DPSSetting.Format = (EndpointFormat)reader.ReadByte();

                    // Host name
                    int size = reader.ReadByte() * 4;
                    reader.ReadBytes(2); // dummy
                    DPSSetting.Hostname = GetToStringFromBytes(reader.ReadBytes(size));

                    // Port number
                    DPSSetting.PortNumber = reader.ReadUInt16();
                    reader.ReadBytes(2); // dummy

                    // ID scope
                    DPSSetting.IDScope = GetToBasicStringFromBytes(reader);

                    // Enrollment group primary key
                    DPSSetting.EnrollmentGroupSymmetricKey = GetToBasicStringFromBytes(reader);
                }

                // Secure IPC broker settings
                if (BrokerType == BrokerTypes.SparkPlugB)
                {
                    // Start of the second SparkPlugB block; its size and padding are skipped.
                    reader.ReadUInt16(); // Cancellation of the top size
                    reader.ReadBytes(2); // dummy

                    // Number of bytes
                    int size = reader.ReadUInt16() * 4;

                    // Specifying the Primary host
                    SetPrimaryHost = reader.ReadBoolean();
                    reader.ReadByte(); // dummy

                    // size is the primary host word count times 4. With no primary host it is 0,
                    // and an empty array is converted.
                    PrimaryHost = GetToStringFromBytes(reader.ReadBytes(size));

                    // Group identifier
                    int size4 = reader.ReadUInt16() * 4;

                    // A data register group ID is always read as 8 bytes, matching the fixed count
                    // of 2 words the writer uses; size4 is used only for text.
                    GroupType = (GroupTypes)reader.ReadUInt16();
                    if (GroupType == GroupTypes.DataRegister)
                    {
                        GroupID = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
                    }
                    else if (GroupType == GroupTypes.Text)
                    {
                        GroupID = GetToStringFromBytes(reader.ReadBytes(size4));
                    }

                    // Edge node identifier
                    int size5 = reader.ReadUInt16() * 4;

                    EdgeNodeType = (EdgeNodeTypes)reader.ReadUInt16();
                    if (EdgeNodeType == EdgeNodeTypes.OBMELIOAddress)
                    {
                        // no data
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.DataRegister)
                    {
                        EdgeNodeID = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
                    }
                    else if (EdgeNodeType == EdgeNodeTypes.Text)
                    {
                        EdgeNodeID = GetToStringFromBytes(reader.ReadBytes(size5));
                    }
                }
            }
        }

        /// <summary> Acquires a certificate from the specified binary data</summary>
        /// <param name="reader">Reader of the binary data</param>
        /// <param name="certificate">Certificate</param>
        private void ReadCertificateInformation(BinaryReader reader, ref CertificateInformation certificate)
        {
            // Follows the record layout of GenerateCertificateInformation. The type byte is
            // skipped, so records are identified only by their position in the stream.
            reader.ReadUInt16(); // Cancellation of the top size
            reader.ReadByte(); // dummy
            // Imported is written through ref into the caller's struct field; without ref, only a
            // copy of the struct would change.
            certificate.Imported = reader.ReadBoolean();

            int certSize = reader.ReadUInt16();
            reader.ReadBytes(2); // dummy
            // The length, not the Imported flag, decides whether data follows. A length of 0 reads
            // nothing and adds nothing to the list.
            if (certSize != 0)
            {
                certificate.Certificate.Add(reader.ReadBytes(certSize));
                // Example: a length of 1001 leaves a remainder of 1, so 3 padding bytes are
                // skipped, matching the writer.
                var dummy = (certSize) % 4;
                if (dummy != 0)
                {
                    reader.ReadBytes(4 - dummy);
                }
            }
        }

        /// <summary> Acquires multiple certificates from the specified binary data</summary>
        /// <param name="reader">Reader of the binary data</param>
        /// <param name="certificate">Certificate</param>
        private void ReadCertificateInformationList(BinaryReader reader, ref CertificateInformation certificate)
        {
            reader.ReadUInt16(); // Cancellation of the top size
            // The count is one byte. Each record read adds to the same list and sets Imported
            // again from its record.
            int count = reader.ReadByte();
            reader.ReadBytes(1); // dummy

            for (int i = 0; i < count; i++)
            {
                ReadCertificateInformation(reader, ref certificate);
            }
        }

        /// <summary>
        /// Splits on ';' and returns the text after "key=" in the last matching pair, so a repeated
        /// key gives its final value. Only the prefix is removed, so a value containing '=' is kept
        /// whole, while a value containing ';' is cut at that character. For example, with
        /// "HostName=h;DeviceId=d;SharedAccessKey=abc=" and key SharedAccessKey, the result is
        /// "abc=". With no match the result is an empty string; a null connection string throws.
        /// </summary>
        public static string ExtractValueFromConnectionString(string connection, string key)
        {
            var splitted = new List<string>(connection.Split(';'));
            var index = splitted.FindLastIndex(
                              (n) =>
                              {
                                  return n.StartsWith(key + "="); // exact match
                              });
            if (index == -1)
            {
                return string.Empty;
            }
            return splitted[index].Remove(0, (key + "=").Length);
        }

        /// <summary>
        /// Returns an empty string unless the host name, client ID and shared access key are all
        /// set.
        /// </summary>
        public string GetConnectionString()
        {
            if (string.IsNullOrEmpty(Hostname) ||
                string.IsNullOrEmpty(ClientID) ||
                string.IsNullOrEmpty(SharedAccessKey))
            {
                return string.Empty;
            }
            // The pairs come in the order HostName, DeviceId, SharedAccessKey, and
            // SetConnectionString finds each one back by key.
            return ConnectionStringKeyHostName + "=" + Hostname + ";" + ConnectionStringKeyDeviceID + "=" + ClientID + ";" + ConnectionStringKeySharedAccessKey + "=" + SharedAccessKey;
        }

        /// <summary> Retrieves a set of MQTT settings obtained from a connection string</summary>
        /// <param name="connectionString">Connection string</param>
        public void SetConnectionString(string connectionString)
        {
            // Reading a connection string forces a host name endpoint and a text client ID. Keys
            // missing from the string give empty values instead of keeping the old ones.
            Format = MQTTBasicSettings.EndpointFormat.Hostname;
            Hostname = ExtractValueFromConnectionString(connectionString, ConnectionStringKeyHostName);
            ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
            ClientID = ExtractValueFromConnectionString(connectionString, ConnectionStringKeyDeviceID);
            SharedAccessKey = ExtractValueFromConnectionString(connectionString, ConnectionStringKeySharedAccessKey);
        }

        // Static Methods
        /// <summary> Reads a certificate file in either PEM format or DER format</summary>
        /// <param name="filename">certificate file name</param>
        /// <param name="certificates">Certificate binary data list</param>
        /// <param name="count">Maximum number of certificates that can be imported. If the number of certificates to be imported exceeds this number, the process is terminated.</param>
        /// <returns>Result</returns>
        public static ResultCode ReadCertificateFile(string filename, ref List<byte[]> certificates, int count = Int32.MaxValue)
        {
            // The list is cleared first and certificates are added one at a time, so after a
            // failing return it may still hold the certificates read before the failure.
            certificates.Clear();
            try
            {
                // A file containing the begin marker anywhere is handled as PEM text; any other
                // file is read as a single binary DER certificate.
                if (IsPEMformat(filename) == true)
                {
                    var pemBlocks = GetPEM(filename);
                    if (pemBlocks.Count == 0)
                    {
                        return ResultCode.InvalidPEM;
                    }

                    foreach (var t in pemBlocks)
                    {
                        // The markers and line breaks are removed so that only Base64 text
                        // remains. Invalid Base64 throws, and the catch below reports it as
                        // InvalidPEM.
                        string decoded = t.Replace(BeginCertificate, string.Empty)
                                      .Replace(EndCertificate, string.Empty);
                        decoded = new Regex(@"\r?\n").Replace(decoded, string.Empty);
                        // ConvertDERtoRaw checks each decoded block and reduces it to its raw
                        // bytes. The first block that fails ends the read with that block's code.
                        var code = ConvertDERtoRaw(Convert.FromBase64String(decoded), out byte[] raw);
                        if (code != ResultCode.Success)
                        {
                            return code;
                        }
                        certificates.Add(raw);
                        // Stops once count certificates are held, so later blocks are ignored; the
                        // default count lets every block through.
                        if (certificates.Count >= count)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // A DER file gives exactly one certificate, and count is not used.
                    var code = ConvertDERtoRaw(File.ReadAllBytes(filename), out byte[] raw);
                    if (code != ResultCode.Success)
                    {
                        return code;
                    }
                    certificates.Add(raw);
                }
                return ResultCode.Success;
            }
            catch
            {
                // Any exception, including a missing or unreadable file, is reported as
                // InvalidPEM, for PEM and DER files alike.
                return ResultCode.InvalidPEM;
            }
        }

        /// <summary> Check if the file is in PEM format</summary>
        /// <param name="filename">file name</param>
        /// <returns>true if PEM</returns>
        static private bool IsPEMformat(string filename)
        {
            // Reads the whole file as text and checks only whether the begin marker appears
            // anywhere in it.
            return !(-1 == File.ReadAllText(filename).IndexOf(BeginCertificate));
        }

        /// <summary> Convert certificate data in DER format to Raw data</summary>
        /// <param name="der">Certificate data in DER format</param>
        /// <param name="raw">Certificate data in Raw format</param>
        /// <returns>Result</returns>
        private static ResultCode ConvertDERtoRaw(byte[] der, out byte[] raw)
        {
            raw = null;
            try
            {
                // Import parses the bytes with the platform's X.509 support. A parse failure
                // throws and becomes InvalidPEM in the catch.
                X509Certificate2 cert = new X509Certificate2();
                cert.Import(der);
                // Certificates whose encoded form is longer than 2048 bytes are rejected, which
                // keeps the 16-bit length in each certificate record small.
                if (cert.RawData.Length > 2048)
                {
                    return ResultCode.InvalidSizeOfCertificate;
                }
                // The raw encoded certificate is copied into a new array, so the returned bytes do
                // not depend on the X509Certificate2 object.
                raw = new byte[cert.RawData.Length];
                Array.Copy(cert.RawData, raw, cert.RawData.Length);
                return ResultCode.Success;
            }
            catch
            {
                return ResultCode.InvalidPEM;
            }
        }

        private static List<string> GetPEM(string filename)
        {
            List<string> certs = new List<string>();
            int index = 0;
            // Returns the blocks in file order. SubstringPEM moves index past each end marker, and
            // the loop stops at the first empty result.
            var fileText = File.ReadAllText(filename);
            while (true)
            {
                var pem = SubstringPEM(fileText, ref index);
                if (string.IsNullOrEmpty(pem))
                {
                    break;
                }
                certs.Add(pem);
            }
            return certs;
        }

        private static string SubstringPEM(string text, ref int index)
        {
            // The character string from "-----BEGIN CERTIFICATE-----" to "-----END CERTIFICATE-----"
            var ks = text.IndexOf(BeginCertificate, index);             // Cut out the character string, including "-----BEGIN CERTIFICATE-----"
            if (ks == -1)
            {
                return string.Empty;
            }
            // The end marker is searched from the same start index, so the first end marker after
            // index is paired with the first begin marker.
            var ke = text.IndexOf(EndCertificate, index);               // Cut out the character string, including "-----END CERTIFICATE-----"
            if (ke == -1)
            {
                return string.Empty;
            }
            // An end marker found before the next begin marker ends the scan, and no later blocks
            // are returned. For example, text of the form END ... BEGIN ... END gives no blocks.
            if (ks > ke)
            {
                return string.Empty;
            }
            // index moves past the end marker so the next call starts after this block. The
            // returned text includes both markers.
            index = ke + EndCertificate.Length;
            return text.Substring(ks, (ke - ks) + EndCertificate.Length);
        }

        /// <summary> Check the hostname</summary>
        /// <param name="brokerType">The Mqtt broker type that is currently selected</param>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateHostName(BrokerTypes brokerType, string value)
        {
            // Blank is checked first for every broker type, so an empty value never reaches the
            // rules for each broker.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }

            // Generic, SparkPlugB, AWS and Azure X509 hosts must fit MaxLength.HostName and pass
            // the host name check. SAS only limits the character set. DPS treats the value as a
            // data register allocation number and returns MQTTManager's result directly.
            switch (brokerType)
            {
                case BrokerTypes.GenericMQTTBroker:
                case BrokerTypes.SparkPlugB:
                case BrokerTypes.AWSIoCore:
                case BrokerTypes.AzureIoTHubX509:
                    if (value.Length > MaxLength.HostName)
                    {
                        return ResultCode.ExceedsMaximumLength;
                    }
                    if (!CommonGlobalFunctions.IsValidHostNameString(value))
                    {
                        return ResultCode.InvalidHostName;
                    }
                    break;
                case BrokerTypes.AzureIoTHubSASToken:
                    if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, false))
                    {
                        return ResultCode.HalfAlphanumericalsSymbolsOnly;
                    }
                    break;
                case BrokerTypes.AzureIoTHubDPS:
                    return MQTTManager.Instance.FuncIsValidAllocationNo(value);
                default:
                    // A broker type not listed here throws instead of returning a ResultCode.
                    throw new Exception("Invalid Broker Type.");
            }

            return ResultCode.Success;
        }

        /// <summary> Check IP address</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateIPAddress(string value)
        {
            // Accepts whatever System.Net.IPAddress.TryParse accepts; anything else is
            // InvalidValue.
            if (!System.Net.IPAddress.TryParse(value, out System.Net.IPAddress ip))
            {
                return ResultCode.InvalidValue;
            }
            return ResultCode.Success;
        }

        /// <summary> Verify port number</summary>
        /// <param name="value">Value to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidatePortNumber(UInt16 value)
        {
            // The value is a UInt16, so it can never fall outside 0 to 65535, and this always
            // returns Success.
            if ((value < PortNumberMin) || (PortNumberMax < value))
            {
                return ResultCode.InvalidValue;
            }
            return ResultCode.Success;
        }

        /// <summary> Communication maintenance interval check verification</summary>
        /// <param name="value">Value to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateKeepAlive(UInt16 value)
        {
            // Example: 4 gives InvalidValue, while 5 and 60 give Success. The upper limit equals
            // the ushort maximum.
            if ((value < KeepAliveMin) || (KeepAliveMax < value))
            {
                return ResultCode.InvalidValue;
            }
            return ResultCode.Success;
        }

        /// <summary> Client ID verification</summary>
        /// <param name="clientIDtype">Client ID type</param>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateClientID(ClientIDTypes clientIDtype, string value)
        {
            // Text IDs are checked for blank, then for length against MaxLength.FixedValue, then
            // for characters, and the first failure is returned. DataRegister leaves the check to
            // MQTTManager, and unknown types throw.
            switch (clientIDtype)
            {
                case ClientIDTypes.OBMELIOAddress:
                    // The OBMELIOAddress type has no text to validate and always reports InvalidValue.
                    // Callers must skip validation for that type.
                    return ResultCode.InvalidValue;
                case ClientIDTypes.Text:
                    if (string.IsNullOrEmpty(value))
                    {
                        return ResultCode.Blank;
                    }
                    if (value.Length > MaxLength.FixedValue)
                    {
                        return ResultCode.ExceedsMaximumLength;
                    }
                    if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, false))
                    {
                        return ResultCode.HalfAlphanumericalsSymbolsOnly;
                    }
                    break;
                case ClientIDTypes.DataRegister:
                    return MQTTManager.Instance.FuncIsValidAllocationNo(value);
                default:
                    throw new Exception("Invalid Client ID Type");
            }
            return ResultCode.Success;
        }

        /// <summary> Account name verification</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateAccountName(string value)
        {
            // The checks run in the order blank, length, character set, and the first failure is
            // returned. IsHalfAlphaNumericSymbolsString gets true here, unlike the false passed
            // for host names and keys.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            if (value.Length > MaxLength.AccountName)
            {
                return ResultCode.ExceedsMaximumLength;
            }
            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, true))
            {
                return ResultCode.HalfAlphanumericalsSymbolsOnly;
            }
            return ResultCode.Success;
        }

        /// <summary> Password verification</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidatePassword(string value)
        {
            // Same order of checks as ValidateAccountName, with the longer MaxLength.Password
            // limit.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            if (value.Length > MaxLength.Password)
            {
                return ResultCode.ExceedsMaximumLength;
            }
            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, true))
            {
                return ResultCode.HalfAlphanumericalsSymbolsOnly;
            }
            return ResultCode.Success;
        }

        /// <summary> Verification of service endpoints</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateServiceEndpoint(string value)
        {
            // Blank first, then MaxLength.ServiceEndpoint, then the character check with false.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            if (value.Length > MaxLength.ServiceEndpoint)
            {
                return ResultCode.ExceedsMaximumLength;
            }
            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, false))
            {
                return ResultCode.HalfAlphanumericalsSymbolsOnly;
            }
            return ResultCode.Success;
        }

        // Validation of the DPS settings from here on
        // Allowed characters: 0-9, A-Z, a-z. Spaces and special symbols are not allowed.
        static readonly Regex RegexIDScope = new System.Text.RegularExpressions.Regex("^[0-9A-Za-z]*$");

        /// <summary> ID scope verification for Azure IoT Hub DPS</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateIDScope(string value)
        {
            // Specifies a string of 11 or fewer alphanumeric half-widths.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            // The checks run in order: blank, more than MaxLength.IDScope characters, then any
            // character outside 0-9, A-Z and a-z. For example, "AB12CD34EF5" passes with 11
            // characters, while "AB12CD34EF56" fails with ExceedsMaximumLength before its
            // characters are checked.
            if (value.Length > MaxLength.IDScope)
            {
                return ResultCode.ExceedsMaximumLength;
            }
            if (!RegexIDScope.IsMatch(value))
            {
                return ResultCode.HalfAlphanumericalsOnly;
            }
            return ResultCode.Success;
        }

        /// <summary> Symmetry key verification for Azure IoT Hub DPS</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateSymmetricKey(string value)
        {
            // Blank first, then longer than MaxLength.SymmetricKey, then the character check; the
            // key's content is not decoded.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            if (value.Length > MaxLength.SymmetricKey)
            {
                return ResultCode.ExceedsMaximumLength;
            }
            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, false))
            {
                return ResultCode.HalfAlphanumericalsSymbolsOnly;
            }
            return ResultCode.Success;
        }

        /// <summary> Shared access key verification for AzureIoTHubSASToken</summary>
        /// <param name="value">Character string to be checked</param>
        /// <returns>Result</returns>
        static public ResultCode ValidateSharedAccessKey(string value)
        {
            // No length limit applies here, only the blank and character checks.
            if (string.IsNullOrEmpty(value))
            {
                return ResultCode.Blank;
            }
            if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(value, false))
            {
                return ResultCode.HalfAlphanumericalsSymbolsOnly;
            }
            return ResultCode.Success;
        }

        /// <summary> Validation of Group ID or Edge node ID</summary>
        /// <param name="EdgenodeOrGroup">Type of the Group ID or Edge node ID</param>
        /// <param name="value">Character string to be checked</param>
        /// <param name="errorType">Kind of the detected error</param>
        /// <returns>Result</returns>
        static public bool ValidateGroupOrEdgeNode(ClientIDTypes EdgenodeOrGroup, string value, ref int errorType)
        {
            // errorType tells which check failed: 1 for a '#', '/' or '+' character, 2 for more
            // than 64 UTF-8 bytes. For DataRegister it is set to 3 whether or not that check
            // passes, so it only has meaning when the result is false. Other types, including
            // OBMELIOAddress, return false with errorType 0.
            bool result = true;
            errorType = 0;

            // In MQTT, '#' and '+' are topic wildcards and '/' separates topic levels, so a text
            // group or edge node ID may contain none of them.
            Regex regex = new System.Text.RegularExpressions.Regex("[#/+]");

            switch (EdgenodeOrGroup)
            {
                // The character check runs first. Length is measured in UTF-8 bytes, so 64 ASCII
                // characters pass while 22 three-byte characters (66 bytes) fail. An empty text
                // passes; a null value throws from Regex.IsMatch.
                case ClientIDTypes.Text:
                    // Confirm to be within 64 bytes
                    if (regex.IsMatch(value))
                    {
                        errorType = 1;
                        result = false;
                    }
                    else if (Encoding.UTF8.GetBytes(value).Length > 64)
                    {
                        errorType = 2;
                        result = false;
                    }
                    break;

                // DataRegister IDs go to FuncIsValidAllocationNoSettingBase with the arguments
                // shown, and its result is returned unchanged.
                case ClientIDTypes.DataRegister:
                    result = MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(value, WLRDeviceType.NotInternal, 32u, true);
                    errorType = 3;
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary> Returns the maximum allowable value for communication control</summary>
        /// <returns>Maximum allowable value for communication control</returns>
        private uint GetConnectionControlRange()
        {
            // Depends on the BrokerType property; an unknown type throws.
            switch (BrokerType)
            {
                case BrokerTypes.GenericMQTTBroker:
                case BrokerTypes.SparkPlugB:
                case BrokerTypes.AWSIoCore:
                    return 1; // 0:Connect, 1:Disconnect
                case BrokerTypes.AzureIoTHubX509:
                case BrokerTypes.AzureIoTHubSASToken:
                case BrokerTypes.AzureIoTHubDPS:
                    return 5; // 0:Connect, 1:Disconnect,
                              // 2:Publish sample data(size type 0 decimal),
                              // 3:Publish sample data(size type 0 binary string),
                              // 4:Publish sample data(size type 16)
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary> Returns the maximum allowable value for communication state</summary>
        /// <returns>Maximum allowable value for communication state</returns>
        private uint GetConnectionStatusRange()
        {
            // Read from the BrokerType property. SparkPlugB has the largest range, and an unknown
            // type throws.
            switch (BrokerType)
            {
                case BrokerTypes.GenericMQTTBroker:
                case BrokerTypes.AWSIoCore:
                    return 2; // 0:Disconnected, 1:Connected
                case BrokerTypes.AzureIoTHubX509:
                case BrokerTypes.AzureIoTHubSASToken:
                case BrokerTypes.AzureIoTHubDPS:
                    return 5; // 0:Disconnected, 1:Connected,
                              // 2:Sample data published,
                              // 3:Sample data received,
                              // 4:Invalid sample data received
                case BrokerTypes.SparkPlugB:
                    return 9; // 0:Disconnected, 1:Connecting,
                              // 2:Connected, 3:Publish used for NBIRTH,
                              // 4:Publish used for NDBIRTH, 5:NDEATH Subscription,
                              // 6:Receiving Node Rebirth, 7:NDATA Subscription,
                              // 8:Error while publishing for NBIRTH / NDBIRTH
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        private void ReadDefaultRootCertificate()
        {
            string defaultRootCertificate;
            // Chooses the default file from the BrokerType property, not from any argument.
            // Generic and SparkPlugB return without touching RootCertificate.
            switch (BrokerType)
            {
                case BrokerTypes.GenericMQTTBroker:
                case BrokerTypes.SparkPlugB:
                    return;
                case BrokerTypes.AWSIoCore:
                    defaultRootCertificate = DefaultAWSRootCertificateFilePath;
                    break;
                case BrokerTypes.AzureIoTHubX509:
                case BrokerTypes.AzureIoTHubSASToken:
                case BrokerTypes.AzureIoTHubDPS:
                    defaultRootCertificate = DefaultAzureRootCertificateFilePath;
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
            List<byte[]> certificates = new List<byte[]>();
            // At most RootCertificateMax certificates are read. Any failure, such as a missing
            // file, throws instead of returning a code, so ClearBrokerDetails throws as well.
            if (ReadCertificateFile(defaultRootCertificate, ref certificates, RootCertificateMax) != ResultCode.Success)
            {
                throw new Exception("Invalid default root certificate file.");
            }
            // The old list is emptied and then replaced by the new one, so RootCertificate ends up
            // holding exactly the certificates just read.
            RootCertificate.Imported = true;
            RootCertificate.Certificate.Clear();
            RootCertificate.Certificate = certificates;
            return;
        }

        /// <summary>
        /// Runs once, before the class is first used, and builds both default paths from the
        /// executable's folder, a Certificate subfolder and fixed file names.
        /// </summary>
        static MQTTBasicSettings()
        {
            DefaultAWSRootCertificateFilePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar
                                                + "Certificate" + Path.DirectorySeparatorChar + "AmazonRootCA1.pem";

            DefaultAzureRootCertificateFilePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar
                                                + "Certificate" + Path.DirectorySeparatorChar + "DigiCert_Root.crt.pem";
        }
    }
}
