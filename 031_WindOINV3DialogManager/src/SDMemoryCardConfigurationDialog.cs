/*
 * Builds, and reloads from an ini file, the MQTT settings exported to a folder the user picks, for
 * one broker type fixed when the dialog is created. The broker type picks one of six settings
 * controls, each on a page of a tab control whose tabs are hidden, and all of them read and write
 * the shared mqttTable. Import opens an ini file, fills mqttTable key by key and hands it to the
 * control. OK validates the control, copies its values into mqttTable and writes the ini plus DER
 * certificate files under a fixed folder name. Each key read or written goes through ReadValue or
 * WriteValue, which drop keys that the two static tables mark as invalid for the broker type or
 * above the format version.
 */
using CommonClasses.DataClasses.ErrorLogHandler;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using GartaVan.Constants;
using GartaVan.Functions;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Dialog;

namespace WindOINV3.DialogManager
{
    public class SDMemoryCardConfigurationDialog : Form
    {
        /// <summary>
        /// Name of the folder created under the folder picked on OK. The ini file goes directly in
        /// it and certificates go in its TLS subfolder. The existence of this folder, not of the
        /// ini, decides whether the overwrite warning appears.
        /// </summary>
        private const string FOLDER_NAME = "HGDATA01";

        /// <summary>
        /// Caption used for every message box this dialog shows.
        /// </summary>
        private const string PRODUCT_CAPTION = "WindO/I-NV4";

        /// <summary>
        /// Shared INICollection instance. GetINIFile on it returns the INIFile object for a path,
        /// on import and on export alike.
        /// </summary>
        INICollection iniCollection;
        /// <summary>
        /// Ini file being read or written. It is set only while ImportMQTTBasicSettingsIni or
        /// makeIniFileMQTT runs and is reset to null when they end, so ReadValue and WriteValue
        /// work only during one of those calls.
        /// </summary>
        INIFile mqttIniFile;
        /// <summary>
        /// Broker type fixed by the constructor. It picks the settings control, the visible
        /// settings page and the column of ValidKeysMQTT consulted for every key. An imported file
        /// whose broker type differs from it is rejected.
        /// </summary>
        private MQTTBasicSettings.BrokerTypes BrokerType;

        /// <summary>
        /// Turns a stored device address into the text written between quotes for "dr" and
        /// DataRegister endpoint values.
        /// </summary>
        private Func<string, string> GetDeviceWithoutExternalIDForMQTT;

        /// <summary>
        /// Source of localized message and label text, looked up by resource key.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Settings model shared by the dialog and the broker settings controls. The constructor
        /// and import pass it to InitializeSettings, and import fills it from the file before that.
        /// On OK the control copies its UI values into it before makeIniFileMQTT writes it out.
        /// </summary>
        private MQTTTable mqttTable = new MQTTTable();

        /// <summary>
        /// Highest ini format version this dialog reads; import refuses a file that states a larger
        /// one. Export writes version 1, 2 or this value, depending on the settings (see
        /// makeIniFileMQTT).
        /// </summary>
        private const int MQTTiniLastedFormatVersion = 3;

        /// <summary>
        /// For each broker type, whether a section_key name may be read or written at all;
        /// IsValidKeyIniFileMQTT indexes it with the dialog's BrokerType. A false entry makes
        /// ReadValue return its default and WriteValue skip the write. For example,
        /// AzureIoTHubSASToken neither reads nor writes MQTT_BROKER hostname, and AzureIoTHubX509
        /// skips client_id_dr. Every pair that is looked up must exist here, because the dictionary
        /// indexer throws KeyNotFoundException for an absent pair; a new key needs an entry for
        /// each broker type.
        /// </summary>
        private static readonly Dictionary<Tuple<MQTTBasicSettings.BrokerTypes, string>, bool> ValidKeysMQTT =
            new Dictionary<Tuple<MQTTBasicSettings.BrokerTypes, string>, bool>
            {
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_BROKER_hostname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_BROKER_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AZURE_connection_string"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AZURE_dps_endpoint"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AZURE_dps_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AZURE_dps_id_scope"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_CLIENT_ID_client_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_CLIENT_ID_client_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_CLIENT_ID_client_id_dr"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AUTH_authentication"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AUTH_accountname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_AUTH_password"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_TLS_client_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_TLS_client_private_key"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_use_primary_host"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_primary_host_name"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_group_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_group_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_group_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_edge_node_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.GenericMQTTBroker, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_BROKER_hostname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_BROKER_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AZURE_connection_string"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AZURE_dps_endpoint"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AZURE_dps_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AZURE_dps_id_scope"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_CLIENT_ID_client_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_CLIENT_ID_client_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_CLIENT_ID_client_id_dr"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AUTH_authentication"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AUTH_accountname"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_AUTH_password"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_TLS_client_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_TLS_client_private_key"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_use_primary_host"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_primary_host_name"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_group_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_group_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_group_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_edge_node_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoCore, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_BROKER_hostname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_BROKER_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AZURE_connection_string"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AZURE_dps_endpoint"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AZURE_dps_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AZURE_dps_id_scope"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_CLIENT_ID_client_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_CLIENT_ID_client_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_CLIENT_ID_client_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AUTH_authentication"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AUTH_accountname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_AUTH_password"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_TLS_client_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_TLS_client_private_key"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_use_primary_host"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_primary_host_name"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_group_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_group_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_group_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_edge_node_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubX509, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_BROKER_hostname"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_BROKER_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AZURE_connection_string"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AZURE_dps_endpoint"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AZURE_dps_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AZURE_dps_id_scope"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_CLIENT_ID_client_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_CLIENT_ID_client_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_CLIENT_ID_client_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AUTH_authentication"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AUTH_accountname"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_AUTH_password"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_TLS_client_certificate"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_TLS_client_private_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_use_primary_host"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_primary_host_name"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_group_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_group_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_group_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_edge_node_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_hostname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_connection_string"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_endpoint"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_id_scope"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id_dr"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_authentication"), false} ,
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_accountname"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_password"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_client_certificate"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_client_private_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_use_primary_host"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_primary_host_name"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "COMMON_SETTING_format_version"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_BROKER_broker_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_BROKER_hostname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_BROKER_port_number"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AZURE_connection_string"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AZURE_dps_endpoint"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AZURE_dps_port_number"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AZURE_dps_id_scope"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_KEEP_ALIVE_keep_alive"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_CLIENT_ID_client_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_CLIENT_ID_client_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_CLIENT_ID_client_id_dr"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AUTH_authentication"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AUTH_accountname"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_AUTH_password"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_TLS_use_secure_connection"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_TLS_root_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_TLS_client_certificate"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_TLS_client_private_key"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_DELETE_FILES_delete_files"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_use_primary_host"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_primary_host_name"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_group_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_group_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_group_id_dr"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_edge_node_id"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_edge_node_id_type"), true},
                { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.SparkPlugB, "MQTT_SPARKPLUGB_edge_node_id_dr"), true},
            };

        /// <summary>
        /// Lowest format version at which each section_key is used; a key is read or written only
        /// when the version passed in is at least this number. At version 1, broker_type (3),
        /// client_id_type (2), client_id_dr (2) and format_version itself (2) are all skipped. A
        /// version 1 file therefore has no format_version line and reads back as version 1.
        /// </summary>
        private static readonly Dictionary<string, int> ValidKeysVersionMQTT =
            new Dictionary<string, int>
            {
                { "COMMON_SETTING_format_version", 2},
                { "MQTT_BROKER_broker_type", 3},
                { "MQTT_BROKER_hostname", 1},
                { "MQTT_BROKER_port_number", 1},
                { "MQTT_AZURE_connection_string", 3},
                { "MQTT_AZURE_dps_endpoint", 3},
                { "MQTT_AZURE_dps_port_number", 3},
                { "MQTT_AZURE_dps_id_scope", 3},
                { "MQTT_AZURE_dps_enrollment_group_symmetric_key", 3},
                { "MQTT_KEEP_ALIVE_keep_alive", 1 },
                { "MQTT_CLIENT_ID_client_id", 1 },
                { "MQTT_CLIENT_ID_client_id_type", 2 },
                { "MQTT_CLIENT_ID_client_id_dr", 2 },
                { "MQTT_AUTH_authentication", 1 },
                { "MQTT_AUTH_accountname", 1 },
                { "MQTT_AUTH_password", 1 },
                { "MQTT_TLS_use_secure_connection", 1 },
                { "MQTT_TLS_root_certificate", 1 },
                { "MQTT_TLS_client_certificate", 1 },
                { "MQTT_TLS_client_private_key", 1 },
                { "MQTT_DELETE_FILES_delete_files", 1 },
                { "MQTT_SPARKPLUGB_use_primary_host", 3 },
                { "MQTT_SPARKPLUGB_primary_host_name", 3 },
                { "MQTT_SPARKPLUGB_group_id", 3 },
                { "MQTT_SPARKPLUGB_group_id_type", 3 },
                { "MQTT_SPARKPLUGB_group_id_dr", 3 },
                { "MQTT_SPARKPLUGB_edge_node_id", 3 },
                { "MQTT_SPARKPLUGB_edge_node_id_type", 3 },
                { "MQTT_SPARKPLUGB_edge_node_id_dr", 3 }
            };

        /// <summary>
        /// SDMemoryCardConfigurationDialog
        /// </summary>
        public SDMemoryCardConfigurationDialog(Func<string, string> getDeviceWithoutExternalIDForMQTT, MQTTBasicSettings.BrokerTypes brokerType = MQTTBasicSettings.BrokerTypes.GenericMQTTBroker)
        {
            // Creates the controls that every following step uses, so it has to run first.
            InitializeComponent();

            iniCollection = INICollection.Instance;
            // The field is set before the calls below because GetMQTTBasicSettingsControl,
            // ReadValue and WriteValue all read BrokerType rather than a parameter.
            BrokerType = brokerType;

            // Applies localized strings to the form, then sets the import menu item's text
            // explicitly from its resource key.
            MultiLanguage.Default.UpdateStrings(this);
            btnItemImportMQTTBasicSettingsIni.Text = xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_MQTT_BASIC_SETTINGS");

            // Starts from an empty table whose broker type matches the dialog, then binds it to
            // the matching control so that the control shows the cleared values.
            mqttTable.Clear();
            mqttTable.BasicSettings.BrokerType = brokerType;
            GetMQTTBasicSettingsControl(BrokerType).InitializeSettings(mqttTable);

            // Sizes the hidden-tab control to the height of the chosen settings control. With the
            // sizes set in InitializeComponent, this is 660 for GenericMQTTBroker and 975 for
            // SparkPlugB.
            tabMQTTBasicSettings.Height = GetMQTTSettingsHeight(brokerType);
            // Shows the page for the broker type. Like GetMQTTSettingsHeight above, this throws
            // for a value the switch does not handle.
            ChangeMQTTBasicSettingsTab(brokerType);

            ChangeMQTTTab();

            // Used only when exporting "dr" and DataRegister endpoint values. It must be non-null by
            // then.
            GetDeviceWithoutExternalIDForMQTT = getDeviceWithoutExternalIDForMQTT;
        }

        /// <summary>
        /// The import button and its drop-down menu item both run the same import.
        /// </summary>
        private void btnIniFile_Click(object sender, EventArgs e)
        {
            ImportMQTTBasicSettingsIni();
        }

        private void btnItemImportMQTTBasicSettingsIni_Click(object sender, EventArgs e)
        {
            ImportMQTTBasicSettingsIni();
        }

        /// <summary>
        /// Export on OK: validate the control, ask for a target folder, remove old output after
        /// confirmation, then write the ini and the certificates and close with DialogResult.OK.
        /// Each early return leaves the dialog open and writes no new files.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation runs before any folder prompt. On failure the MQTT page is brought
            // forward and the control is asked to focus the field in error.
            if (!(GetMQTTBasicSettingsControl(BrokerType).ValidateUISettings()))
            {
                ChangeMQTTTab();
                GetMQTTBasicSettingsControl(BrokerType).FocusError();
                return;
            }


            string selectPath = string.Empty;
            string folderPath = string.Empty;
            string mqttIniPath = string.Empty;
            string dpsTlsFolderPath = string.Empty;
            bool dataDownloadExist = false;
            bool mqttIniExist = false;

            // Folder picker rooted at the desktop. Cancelling it ends the export with nothing
            // changed.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            fbd.Description = xmlResourceManager.GetMLString("EXPORT_TO", "Export To");
            fbd.RootFolder = Environment.SpecialFolder.Desktop;

            if (DialogResult.OK == fbd.ShowDialog(this))
            {
                selectPath = fbd.SelectedPath;
                // Paths derived from the picked folder. Picking C:\Export gives
                // C:\Export\HGDATA01\ as the folder, C:\Export\HGDATA01\mqtt_basic_settings.ini as
                // the ini and C:\Export\HGDATA01\TLS as the certificate folder; the TLS path has
                // no trailing separator, so certificate names are later joined with a leading
                // backslash.
                folderPath = selectPath + "\\" + FOLDER_NAME + "\\";
                mqttIniPath = folderPath + "mqtt_basic_settings.ini";
                dpsTlsFolderPath = folderPath + "TLS";
            }
            else
            {
                return;
            }

            // Both checks run before anything is created. The ini flag decides whether old output
            // is deleted; the folder flag decides whether the user is warned.
            if (File.Exists(mqttIniPath))
            {
                mqttIniExist = true;
            }

            if (Directory.Exists(selectPath + "\\" + FOLDER_NAME))
            {
                dataDownloadExist = true;
            }

            if (dataDownloadExist)
            {
                // The warning names the picked folder. Any answer but OK cancels the export with
                // nothing changed.
                string overwriteWarning = string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_WARNING_OVERWRITE_0"), selectPath);
                if (DialogResult.OK != MessageBox.Show(overwriteWarning, PRODUCT_CAPTION, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
                // Old output is removed only when the ini exists: the ini and the three base
                // certificate names. Numbered chain files such as mqtt_root_certificate_2.der are
                // removed later by DeleteCertificateFiles. File.Delete ignores a missing file, but
                // any exception here, for example from a read-only file, shows a generic failure
                // message and ends the export.
                try
                {
                    if (mqttIniExist)
                    {
                        File.Delete(mqttIniPath);
                        File.Delete(dpsTlsFolderPath + "\\mqtt_root_certificate.der");
                        File.Delete(dpsTlsFolderPath + "\\mqtt_client_certificate.der");
                        File.Delete(dpsTlsFolderPath + "\\mqtt_private_key.der");
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_MODEMERROR_OPERATION_FAILED")
                        , new object[] { }), PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }
            }

            // The TLS folder must exist before makeIniFileMQTT runs, because its first step lists
            // the .der files in it. Directory.CreateDirectory also creates the HGDATA01 folder on
            // the way when that is missing.
            CreateFolder(folderPath + "TLS");

            // The table's broker type is reset and the control copies its UI values into
            // mqttTable. makeIniFileMQTT reads only mqttTable and chkDeleteFiles, so this must
            // happen before the write.
            mqttTable.BasicSettings.BrokerType = BrokerType;
            GetMQTTBasicSettingsControl(BrokerType).GetDataFormUI();

            //创建mqtt_basic_settings.ini文件
            makeIniFileMQTT(mqttIniPath, dpsTlsFolderPath);

            // Reached only after the files are written, so DialogResult.OK tells the caller that
            // the export finished.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Help is passed on to MQTTManager. The F1 path in ProcessCmdKey calls this with a null
        /// sender and null arguments.
        /// </summary>
        private void SDMemoryCardConfigurationDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked(sender, e);
        }

        /// <summary>
        /// Closes without writing anything; a form shown modally reports DialogResult.Cancel when
        /// closed this way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is handled at form level whichever control has focus. Returning true stops
            // further processing of the key.
            if (keyData == Keys.F1)
            {
                SDMemoryCardConfigurationDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ProcessDialogKey
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only the key code is compared, so modifiers are ignored: Shift+Enter also clicks OK
            // and runs the full validation and export, and Escape closes the dialog like Cancel.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Return:
                    btnOK.PerformClick();
                    break;

                case Keys.Escape:
                    Close();
                    break;

                default:
                    return base.ProcessDialogKey(keyData);
            }

            // Enter and Escape end here with false after being handled; every other key takes the
            // base class path.
            return false;
        }

        #region MQTT method

        /// <summary>
        /// Height for the settings tab control: the height of the control that
        /// GetMQTTBasicSettingsControl returns for the same broker type. This switch,
        /// ChangeMQTTBasicSettingsTab, GetMQTTBasicSettingsControl and ValidKeysMQTT must all cover
        /// the same broker types; an unknown value throws here.
        /// </summary>
        private int GetMQTTSettingsHeight(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    return uctrlBasicSettings.Height;
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    return uctrlAWSIoTCore.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    return uctrlSharedAccessSignatures.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    return uctrlX509certificates.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return uctrlDPS.Height;
                case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    return uctrlSparkPlugB.Height;
            }

            throw new Exception("Invalid Broker Type.");
        }

        /// <summary>
        /// Selects the page holding the broker's control. InitializeComponent hides the tabs, so
        /// this is the only way a page becomes visible.
        /// </summary>
        private void ChangeMQTTBasicSettingsTab(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    tabMQTTBasicSettings.SelectedTab = tabItemBasic;
                    break;
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    tabMQTTBasicSettings.SelectedTab = tabItemAWS;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    tabMQTTBasicSettings.SelectedTab = tabItemAzureSAS;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    tabMQTTBasicSettings.SelectedTab = tabItemAzureX509;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    tabMQTTBasicSettings.SelectedTab = tabItemAzureDPS;
                    break;
                // Only SparkPlugB also replaces the side button, heading and delete-files caption
                // with its own localized texts. The other types keep the texts from the
                // constructor's localization pass.
                case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    tabMQTTBasicSettings.SelectedTab = tabItemSparkPlugB;
                    btnMQTT.Text = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_0");
                    lblMQTTBasicSettings.Text = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_BASIC_SETTINGS_0");
                    chkDeleteFiles.Text = XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_MQTT_SPARKPLUGB_DELETE_FILES_0");
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// Maps a broker type to its settings control through IUctrlSettingBase. Every call in this
        /// class passes the dialog's BrokerType, so a dialog only ever uses one control.
        /// </summary>
        private IUctrlSettingBase GetMQTTBasicSettingsControl(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    return uctrlBasicSettings;
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    return uctrlAWSIoTCore;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    return uctrlX509certificates;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    return uctrlSharedAccessSignatures;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return uctrlDPS;
                case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    return uctrlSparkPlugB;
            }

            throw new Exception("Invalid Broker Type.");
        }

        /// <summary>
        /// ImportMQTTBasicSettingsIni
        /// </summary>
        private void ImportMQTTBasicSettingsIni()
        {
            // Import: pick an ini file, check it, clear mqttTable and refill it key by key, then
            // hand the table to the settings control. Most invalid values are skipped silently and
            // the cleared value stays. A wrong file type, format version or broker type, and some
            // invalid identifiers, end the import early; any exception is only logged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "mqtt_basic_settings.ini (*.ini)|*.ini";
            ofd.FilterIndex = 1;

            if (DialogResult.OK == ofd.ShowDialog())
            {
                try
                {
                    // 检查文件是否符合本系统要求的编码格式
                    if (INIFile.GetFileEncoding(ofd.FileName) != Encoding.Default)
                    {
                        string message = string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), ofd.FileName);
                        MessageBox.Show(message, PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The INIFile comes from the shared collection and is kept in mqttIniFile
                    // because ReadValue reads through that field.
                    mqttIniFile = iniCollection.GetINIFile(ofd.FileName);

                    //Get Sections and the entry numbers
                    mqttIniFile.ReadSectionsWithCheck();
                    //メモ帳で編集保存された内容を元に戻す
                    mqttIniFile.ConvertAscii(ofd.FileName);
                    // Scratch value reused for every numeric parse below. A failed TryParse sets
                    // it to 0, but each use is guarded by the parse result.
                    ushort value = 0;

                    // Clear all settings
                    mqttTable.BasicSettings.Clear();

                    // Check the type of file first
                    if (!mqttIniFile.Sections.ContainsKey("MQTT_BROKER"))
                    {
                        // Returns from this point on leave the control showing its earlier values,
                        // while mqttTable already holds cleared or partial data; on OK,
                        // GetDataFormUI copies the control's values over it again.
                        string message = string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), ofd.FileName);
                        MessageBox.Show(message, PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Check version
                    int fileFormatVersion = GetFormatVersion(ReadValue("COMMON_SETTING", "format_version", "", MQTTiniLastedFormatVersion));
                    // The version comes from format_version, which is read with the latest version
                    // so that the key's own minimum of 2 never hides it. GetFormatVersion turns a
                    // missing or non-numeric value into 1: "3" gives 3, an absent line gives 1,
                    // and "4" is rejected here.
                    if (fileFormatVersion > MQTTiniLastedFormatVersion)
                    {
                        string message = string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_3"), ofd.FileName);
                        MessageBox.Show(message, PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Check broker type
                    // NOTE : V40以前バージョンは、initファイルにBrokerTypeがないので
                    //        定義のあるBrokerTypeを持っていない初期値Basicとして返す。
                    if (fileFormatVersion >= 3)
                    {
                        // broker_type is stored in hexadecimal, matching the X format in
                        // makeIniFileMQTT, so a value of 10 is written as "A" and parsed back as
                        // 10. Text that is not hex, is above 0xFFFF or names no BrokerTypes member
                        // stops the import with a message.
                        if (ushort.TryParse(ReadValue("MQTT_BROKER", "broker_type", "", fileFormatVersion), System.Globalization.NumberStyles.HexNumber, null, out value) &&
                            Enum.IsDefined(typeof(MQTTBasicSettings.BrokerTypes), (MQTTBasicSettings.BrokerTypes)value))
                        {
                            mqttTable.BasicSettings.BrokerType = (MQTTBasicSettings.BrokerTypes)value;
                        }
                        else
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_2"), PRODUCT_CAPTION
                                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    // Check broker type
                    if (BrokerType != mqttTable.BasicSettings.BrokerType)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_4"), PRODUCT_CAPTION
                            , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Only clear the current broker device details
                    mqttTable.BasicSettings.ClearBrokerDetails(mqttTable.BasicSettings.BrokerType);

                    // Get and initialise values.
                    string hostName = ReadValue("MQTT_BROKER", "hostname", "", fileFormatVersion);
                    // An empty hostname leaves the cleared endpoint settings untouched. This
                    // includes a key hidden by ValidKeysMQTT, as for AzureIoTHubSASToken.
                    if (!string.IsNullOrEmpty(hostName))
                    {
                        // Azure(DPS)の場合はデバイスIDなのでバリテーションチェックを行う
                        if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS)
                        {
                            // DPS hostnames are written as quote + device text + quote without
                            // escaping (see the DataRegister endpoint branch in makeIniFileMQTT). Only
                            // the quotes are trimmed, with no unescaping.
                            hostName = hostName.Trim('"');

                            // The device text must pass the same allocation check used for a
                            // DataRegister client ID below. On failure the import ends here
                            // without a message from this method.
                            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(hostName, WLRDeviceType.NotInternal, 64u, true))
                            {
                                return;
                            }
                            mqttTable.BasicSettings.Hostname = hostName;
                        }
                        // 両対応
                        else if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.GenericMQTTBroker ||
                                 mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                        {
                            // An endpoint that parses as an IP address is stored as one; it is
                            // read unquoted, matching the bare IPAddress branch in
                            // makeIniFileMQTT. Anything else is treated as a quoted hostname and
                            // unescaped by RevertIniFileString, which returns empty text for an
                            // unquoted value.
                            if (MQTTBasicSettings.ValidateIPAddress(hostName) == MQTTBasicSettings.ResultCode.Success)
                            {
                                mqttTable.BasicSettings.Format = MQTTBasicSettings.EndpointFormat.IPAddress;
                                mqttTable.BasicSettings.IPAddress = hostName;
                            }
                            else
                            {
                                mqttTable.BasicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
                                hostName = RevertIniFileString(hostName);
                                // A hostname that fails the character check is dropped without a
                                // message. Format has already been set to Hostname, so Hostname keeps
                                // its cleared value.
                                if (CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(hostName))
                                {
                                    mqttTable.BasicSettings.Hostname = hostName;
                                }
                            }
                        }
                        else
                        {
                            // AWS, Azure(X509, SAS)はURL
                            mqttTable.BasicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
                            // For the remaining broker types that have a hostname key, the value
                            // is always treated as a quoted hostname and never as an IP address.
                            hostName = RevertIniFileString(hostName);
                            if (CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(hostName))
                            {
                                mqttTable.BasicSettings.Hostname = hostName;
                            }
                        }
                    }

                    // Read for every broker type, but ValidKeysMQTT allows the key only for
                    // AzureIoTHubSASToken; the other types get the empty default and nothing is
                    // set. The local variable is used again at the end of the import.
                    string connectionString = RevertIniFileString(ReadValue("MQTT_AZURE", "connection_string", "", fileFormatVersion));
                    if (!string.IsNullOrEmpty(connectionString) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(connectionString))
                    {
                        mqttTable.BasicSettings.SetConnectionString(connectionString);
                    }

                    // Port text that does not parse as a ushort, such as "70000", or that fails
                    // ValidatePortNumber is ignored and the cleared port stays.
                    if (ushort.TryParse(ReadValue("MQTT_BROKER", "port_number", "", fileFormatVersion), out value))
                    {
                        if (MQTTBasicSettings.ValidatePortNumber(value) == MQTTBasicSettings.ResultCode.Success)
                        {
                            mqttTable.BasicSettings.PortNumber = value;
                        }
                    }

                    // Same rule as the port: a keep-alive value that does not parse or fails
                    // validation is dropped without a message.
                    if (ushort.TryParse(ReadValue("MQTT_KEEP_ALIVE", "keep_alive", "", fileFormatVersion), out value))
                    {
                        if (MQTTBasicSettings.ValidateKeepAlive(value) == MQTTBasicSettings.ResultCode.Success)
                        {
                            mqttTable.BasicSettings.KeepAlive = value;
                        }
                    }

                    // From version 2 the file states the client ID type explicitly. A type other
                    // than "obmelio", "dr" or "string" leaves the cleared type untouched.
                    if (fileFormatVersion >= 2)
                    {
                        // The type text is compared exactly and is case-sensitive, so "DR" counts
                        // as unknown and falls into the empty branch.
                        string clientIDType = ReadValue("MQTT_CLIENT_ID", "client_id_type", "", fileFormatVersion);
                        if (clientIDType == "obmelio")
                        {
                            mqttTable.BasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.OBMELIOAddress;
                        }
                        else if (clientIDType == "dr")
                        {
                            mqttTable.BasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.DataRegister;

                            // DataRegister IDs are stored as quote + device text + quote with no
                            // escaping, so only the outer quotes are trimmed. A device that fails
                            // the allocation check ends the import without a message from this
                            // method.
                            string clientid = ReadValue("MQTT_CLIENT_ID", "client_id_dr", "", fileFormatVersion);
                            if (!string.IsNullOrEmpty(clientid))
                            {
                                clientid = clientid.Trim('"');
                                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(clientid, WLRDeviceType.NotInternal, 64u, true))
                                {
                                    return;
                                }
                                mqttTable.BasicSettings.ClientID = clientid;
                            }
                        }
                        else if (clientIDType == "string")
                        {
                            mqttTable.BasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;

                            // Text client IDs go through RevertIniFileString and then the
                            // character check with false as its second argument. If the check
                            // fails, the type stays Text but the ID keeps its cleared value.
                            string clientid = RevertIniFileString(ReadValue("MQTT_CLIENT_ID", "client_id", "", fileFormatVersion));
                            if (!string.IsNullOrEmpty(clientid) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(clientid, false))
                            {
                                mqttTable.BasicSettings.ClientID = clientid;
                            }
                        }
                        else
                        {
                            // NOP : for SD only
                        }
                    }
                    else
                    {
                        // Version 1 files have no client_id_type line. A non-empty quoted
                        // client_id makes the type Text; an empty or unquoted one leaves the
                        // cleared type in place.
                        string clientid = RevertIniFileString(ReadValue("MQTT_CLIENT_ID", "client_id", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(clientid))
                        {
                            mqttTable.BasicSettings.ClientIDType = MQTTBasicSettings.ClientIDTypes.Text;
                            if (CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(clientid, false))
                            {
                                mqttTable.BasicSettings.ClientID = clientid;
                            }
                        }
                    }

                    // The DPS values live in MQTT_AZURE and are written only for AzureIoTHubDPS,
                    // so they are read only for that broker type.
                    if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS)
                    {
                        string connectionStringDPS = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_endpoint", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(connectionStringDPS) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(connectionStringDPS))
                        {
                            mqttTable.BasicSettings.DPSSetting.Hostname = connectionStringDPS;
                        }

                        if (ushort.TryParse(ReadValue("MQTT_AZURE", "dps_port_number", "", fileFormatVersion), out value))
                        {
                            if (MQTTBasicSettings.ValidatePortNumber(value) == MQTTBasicSettings.ResultCode.Success)
                            {
                                mqttTable.BasicSettings.DPSSetting.PortNumber = value;
                            }
                        }

                        string idScope = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_id_scope", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(idScope) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(idScope))
                        {
                            mqttTable.BasicSettings.DPSSetting.IDScope = idScope;
                        }

                        string enrollmentgroup = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_enrollment_group_symmetric_key", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(enrollmentgroup) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(enrollmentgroup))
                        {
                            mqttTable.BasicSettings.DPSSetting.EnrollmentGroupSymmetricKey = enrollmentgroup;
                        }
                    }

                    // Only the exact lowercase words written by makeIniFileMQTT through
                    // ToString().ToLowerInvariant() are recognised. Any other text, including
                    // "True" or an empty value, keeps the cleared flag.
                    string authentication = ReadValue("MQTT_AUTH", "authentication", "", fileFormatVersion);
                    if ("true" == authentication)
                    {
                        mqttTable.BasicSettings.AuthenticationIsRequired = true;
                    }
                    else if ("false" == authentication)
                    {
                        mqttTable.BasicSettings.AuthenticationIsRequired = false;
                    }
                    else
                    {
                      // NOP
                    }

                    // Credentials are read only when authentication ends up required, and set to
                    // empty otherwise, so account data from the file is dropped whenever the flag
                    // is false. For broker types whose keys ValidKeysMQTT hides, the reads return
                    // empty strings and nothing is set.
                    if (mqttTable.BasicSettings.AuthenticationIsRequired)
                    {
                        string username = RevertIniFileString(ReadValue("MQTT_AUTH", "accountname", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(username) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(username))
                        {
                            mqttTable.BasicSettings.AccountName = username;
                        }

                        string password = RevertIniFileString(ReadValue("MQTT_AUTH", "password", "", fileFormatVersion));
                        if (!string.IsNullOrEmpty(password) && CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(password))
                        {
                            mqttTable.BasicSettings.Password = password;
                        }
                    }
                    else
                    {
                        mqttTable.BasicSettings.AccountName = string.Empty;
                        mqttTable.BasicSettings.Password = string.Empty;
                    }

                    string secureConnection = ReadValue("MQTT_TLS", "use_secure_connection", "", fileFormatVersion);
                    if ("true" == secureConnection)
                    {
                        mqttTable.BasicSettings.UseSecureConnection = true;
                    }
                    else if ("false" == secureConnection)
                    {
                        mqttTable.BasicSettings.UseSecureConnection = false;
                    }
                    else
                    {
                        // NOP
                    }

                    // Certificates are loaded from a TLS folder next to the imported ini, and only
                    // when secure connection is on. A "true" flag whose file is missing leaves
                    // Imported at its cleared value.
                    if (mqttTable.BasicSettings.UseSecureConnection)
                    {
                        string hasCert = ReadValue("MQTT_TLS", "root_certificate", "", fileFormatVersion);
                        if ("true" == hasCert)
                        {
                            string certPath = Path.GetDirectoryName(ofd.FileName) + "\\TLS\\mqtt_root_certificate.der";
                            if (File.Exists(certPath))
                            {                                
                                // From version 3 a root certificate may be a chain of numbered
                                // files, read until the next number is missing; for older files a
                                // count of 1 keeps only the base file.
                                if (fileFormatVersion >= 3)
                                {
                                    mqttTable.BasicSettings.RootCertificate.Certificate = ReadCertificateFile(certPath);
                                }
                                else
                                {
                                    mqttTable.BasicSettings.RootCertificate.Certificate = ReadCertificateFile(certPath, 1);
                                }
                                mqttTable.BasicSettings.RootCertificate.Imported = true;
                            }
                        }
                        else if ("false" == hasCert)
                        {
                            mqttTable.BasicSettings.RootCertificate.Imported = false;
                        }
                        else
                        {
                            // NOP
                        }

                        // The client certificate and private key are always read as full chains,
                        // whatever the format version.
                        hasCert = ReadValue("MQTT_TLS", "client_certificate", "", fileFormatVersion);
                        if ("true" == hasCert)
                        {
                            string certPath = Path.GetDirectoryName(ofd.FileName) + "\\TLS\\mqtt_client_certificate.der";
                            if (File.Exists(certPath))
                            {
                                mqttTable.BasicSettings.ClientCertificate.Certificate = ReadCertificateFile(certPath);
                                mqttTable.BasicSettings.ClientCertificate.Imported = true;
                            }
                        }
                        else if ("false" == hasCert)
                        {
                            mqttTable.BasicSettings.ClientCertificate.Imported = false;
                        }
                        else
                        {
                            // NOP
                        }

                        hasCert = ReadValue("MQTT_TLS", "client_private_key", "", fileFormatVersion);
                        if ("true" == hasCert)
                        {
                            string certPath = Path.GetDirectoryName(ofd.FileName) + "\\TLS\\mqtt_private_key.der";
                            if (File.Exists(certPath))
                            {
                                mqttTable.BasicSettings.ClientPrivateKey.Certificate = ReadCertificateFile(certPath);
                                mqttTable.BasicSettings.ClientPrivateKey.Imported = true;
                            }
                        }
                        else if ("false" == hasCert)
                        {
                            mqttTable.BasicSettings.ClientPrivateKey.Imported = false;
                        }
                        else
                        {
                            // NOP
                        }
                    }
                    else
                    {
                        // With secure connection off, the flags and certificate lists are emptied,
                        // so no certificate data from before the import remains.
                        mqttTable.BasicSettings.RootCertificate.Imported = false;
                        mqttTable.BasicSettings.RootCertificate.Certificate.Clear();
                        mqttTable.BasicSettings.ClientCertificate.Imported = false;
                        mqttTable.BasicSettings.ClientCertificate.Certificate.Clear();
                        mqttTable.BasicSettings.ClientPrivateKey.Imported = false;
                        mqttTable.BasicSettings.ClientPrivateKey.Certificate.Clear();
                    }

                    // The checkbox is set from the file directly, not through mqttTable; anything
                    // but "true" unchecks it, including the empty default.
                    string deleteFiles = ReadValue("MQTT_DELETE_FILES", "delete_files", "", fileFormatVersion);
                    if ("true" == deleteFiles)
                    {
                        chkDeleteFiles.Checked = true;
                    }
                    else
                    {
                        chkDeleteFiles.Checked = false;
                    }

                    // SparkPlugB keys need version 3 and that broker type, so an older file
                    // returns empty strings here and every setting below keeps its cleared value.
                    if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                    {
                        int result = 0;

                        string usePrimaryHost = ReadValue("MQTT_SPARKPLUGB", "use_primary_host", "", fileFormatVersion);
                        if ("true" == usePrimaryHost)
                        {
                            mqttTable.BasicSettings.SetPrimaryHost = true;
                            string primaryHost = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "primary_host_name", "", fileFormatVersion));
                            if (!string.IsNullOrEmpty(primaryHost))
                            {
                                // The limit counts UTF-8 bytes, not characters: 128 ASCII
                                // characters pass, while 50 three-byte characters (150 bytes) fail
                                // and stop the import with a message.
                                if (Encoding.UTF8.GetBytes(primaryHost).Length <= 128)
                                {
                                    mqttTable.BasicSettings.PrimaryHost = primaryHost;
                                }
                                else
                                {
                                    MessageBox.Show(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_MAX_ERROR_0"), PRODUCT_CAPTION
                                    , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                        else if ("false" == usePrimaryHost)
                        {
                            mqttTable.BasicSettings.SetPrimaryHost = false;
                            mqttTable.BasicSettings.PrimaryHost = string.Empty;
                        }
                        else
                        {
                            // NOP
                        }

                        // Group IDs follow the client ID scheme: "dr" holds quoted device text and
                        // "string" holds escaped quoted text. An unknown type keeps the cleared
                        // group settings.
                        string groupIDType = ReadValue("MQTT_SPARKPLUGB", "group_id_type", "", fileFormatVersion);
                        if (groupIDType == "dr")
                        {
                            mqttTable.BasicSettings.GroupType = MQTTBasicSettings.GroupTypes.DataRegister;

                            string groupID = ReadValue("MQTT_SPARKPLUGB", "group_id_dr", "", fileFormatVersion);
                            if (!string.IsNullOrEmpty(groupID))
                            {
                                groupID = groupID.Trim('"');
                                // Group and edge node devices are checked with 32u, where the DPS
                                // hostname and client ID use 64u. Unlike those, a failure here
                                // shows the invalid-value message with the device text before
                                // ending the import.
                                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(groupID, WLRDeviceType.NotInternal, 32u, true))
                                {
                                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), groupID)
                                        , PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                mqttTable.BasicSettings.GroupID = groupID;
                            }
                        }
                        else if (groupIDType == "string")
                        {
                            mqttTable.BasicSettings.GroupType = MQTTBasicSettings.GroupTypes.Text;

                            string groupID = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "group_id", "", fileFormatVersion));
                            if (!string.IsNullOrEmpty(groupID))
                            {
                                // ValidateGroupOrEdgeNode reports its reason through result: 1
                                // shows the invalid-group message and 2 the GROUP_MAX_ERROR
                                // message. Any other failure code ends the import with no message.
                                if (MQTTBasicSettings.ValidateGroupOrEdgeNode(MQTTBasicSettings.ClientIDTypes.Text, groupID, ref result) == false)
                                {
                                    if (result == 1)
                                    {
                                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_GROUP_0"), groupID), PRODUCT_CAPTION
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else if (result == 2)
                                    {
                                        MessageBox.Show(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_GROUP_MAX_ERROR_0"), PRODUCT_CAPTION
                                        , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    return;
                                }
                                mqttTable.BasicSettings.GroupID = groupID;
                            }
                        }
                        else
                        {
                            // NOP
                        }

                        // An "obmelio" edge node type carries no ID. It also runs through the
                        // following separate if chain and ends in the empty else, which changes
                        // nothing.
                        string edgeNodeIDType = ReadValue("MQTT_SPARKPLUGB", "edge_node_id_type", "", fileFormatVersion);
                        if (edgeNodeIDType == "obmelio")
                        {
                            mqttTable.BasicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.OBMELIOAddress;
                        }
                        if (edgeNodeIDType == "dr")
                        {
                            mqttTable.BasicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.DataRegister;

                            string nodeID = ReadValue("MQTT_SPARKPLUGB", "edge_node_id_dr", "", fileFormatVersion);
                            if (!string.IsNullOrEmpty(nodeID))
                            {
                                nodeID = nodeID.Trim('"');
                                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(nodeID, WLRDeviceType.NotInternal, 32u, true))
                                {
                                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), nodeID)
                                        , PRODUCT_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                mqttTable.BasicSettings.EdgeNodeID = nodeID;
                            }
                        }
                        else if (edgeNodeIDType == "string")
                        {
                            mqttTable.BasicSettings.EdgeNodeType = MQTTBasicSettings.EdgeNodeTypes.Text;

                            string nodeID = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "edge_node_id", "", fileFormatVersion));
                            if (!string.IsNullOrEmpty(nodeID))
                            {
                                if (MQTTBasicSettings.ValidateGroupOrEdgeNode(MQTTBasicSettings.ClientIDTypes.Text, nodeID, ref result) == false)
                                {
                                    if (result == 1)
                                    {
                                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_EDGENODE_0"), nodeID), PRODUCT_CAPTION
                                                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else if (result == 2)
                                    {
                                        MessageBox.Show(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_MAX_ERROR_0"), PRODUCT_CAPTION
                                        , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    return;
                                }
                                mqttTable.BasicSettings.EdgeNodeID = nodeID;
                            }
                        }
                        else
                        {
                            // NOP
                        }
                    }

                    // Rebinds the control to the refilled table and shows the values. Both calls
                    // use the dialog's BrokerType, which the earlier check made equal to the
                    // file's broker type.
                    GetMQTTBasicSettingsControl(BrokerType).InitializeSettings(mqttTable);

                    GetMQTTBasicSettingsControl(BrokerType).SetDataToUI();

                    if (BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken)
                    {
                        // The SAS control also receives the reverted connection string text
                        // directly, whether or not that text passed the character check above.
                        uctrlSharedAccessSignatures.ConnectionString = connectionString;
                    }
                }
                catch (Exception ex1)
                {
                    // Any exception, from file access or parsing, is only written to the error
                    // log; the user sees no message and the import simply ends.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex1.Message, ex1.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // Clears the field on every exit path, including the early returns, so later
                    // ReadValue or WriteValue calls no longer read this file.
                    mqttIniFile = null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Writes a certificate chain as numbered files beside the given path: index 0 uses the
        /// path itself and index i uses name_(i+1). Three certificates for
        /// TLS\mqtt_root_certificate.der become mqtt_root_certificate.der,
        /// mqtt_root_certificate_2.der and mqtt_root_certificate_3.der. An empty list writes
        /// nothing, and existing files are overwritten.
        /// </summary>
        private void WriteCertificateFile(string filepath, List<byte[]> certificates)
        {
            for (int index = 0; index < certificates.Count; index++)
            {
                if (index == 0)
                {
                    File.WriteAllBytes(filepath, certificates[index]);
                }
                else
                {
                    File.WriteAllBytes(Path.GetDirectoryName(filepath) + Path.DirectorySeparatorChar
                        + Path.GetFileNameWithoutExtension(filepath) + "_" + (index + 1) + Path.GetExtension(filepath), certificates[index]);
                }
            }
        }

        /// <summary>
        /// Reverse of WriteCertificateFile: reads the base file, then name_2, name_3 and so on
        /// until a number is missing or count certificates have been collected. With the base, _2
        /// and _4 present, the result has two entries. A count of 1 returns only the base file, and
        /// a missing base file gives an empty list.
        /// </summary>
        private List<byte[]> ReadCertificateFile(string filename, int count = int.MaxValue)
        {
            List<byte[]> certificates = new List<byte[]>();

            if (!File.Exists(filename))
            {
                return certificates;
            }

            certificates.Add(File.ReadAllBytes(filename));

            int index = 2;
            string filepathNext;
            while (true)
            {
                if (certificates.Count >= count)
                {
                    break;
                }

                filepathNext = Path.GetDirectoryName(filename) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(filename) + "_" + index + Path.GetExtension(filename);
                if (!File.Exists(filepathNext))
                {
                    break;
                }

                certificates.Add(File.ReadAllBytes(filepathNext));

                index++;
            }

            return certificates;
        }

        /// <summary>
        /// Removes every .der file in the TLS folder before an export writes new ones, so a shorter
        /// chain cannot leave an old numbered file behind for ReadCertificateFile to append later.
        /// The folder must exist; btnOK_Click creates it first.
        /// </summary>
        private void DeleteCertificateFiles(string folderpath)
        {
            // Certificate の *.derファイルをすべてを削除する。

            string[] files = Directory.GetFiles(folderpath, "*" + ".der");
            if (files.Length > 0)
            {
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Parses the format_version text; empty or non-integer text counts as version 1. A value
        /// such as "0" is returned unchanged, and then every key fails the minimum-version check,
        /// so every later read returns its default.
        /// </summary>
        private int GetFormatVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return 1;
            }

            int value;
            if (int.TryParse(version, out value))
            {
                return value;
            }

            return 1;
        }

        /// <summary>
        /// Undoes ConvertIniFileString: turns backslash-quote back into a quote, then requires
        /// enclosing quotes with at least one character between them. The stored text "x\"y"
        /// becomes x"y. Two bare quotes, an unquoted value or a value with a single quote all give
        /// empty text.
        /// </summary>
        private string RevertIniFileString(string value)
        {
            string tmp = value.Replace("\\\"", "\"");
            if ((tmp.Length > 2) && (tmp[0] == '\"') && (tmp[tmp.Length - 1] == '\"'))
            {
                return tmp.Substring(1, tmp.Length - 2);
            }

            return string.Empty;
        }

        /// <summary>
        /// Stores text as a double-quoted value with each inner quote written as backslash-quote,
        /// so x"y becomes "x\"y". Empty text becomes two quotes, which RevertIniFileString reads
        /// back as empty.
        /// </summary>
        private string ConvertIniFileString(string value)
        {
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Creates the folder only when it is missing; Directory.CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        private void CreateFolder(string createFolderPath)
        {
            if (!Directory.Exists(createFolderPath))
            {
                Directory.CreateDirectory(createFolderPath);
            }
        }

        /// <summary>
        /// Writes mqttTable and the delete-files checkbox to the ini at iniPath, and the
        /// certificates to tlsFolder. It first removes old .der files and then picks the lowest
        /// format version that can hold the settings. Each key goes through WriteValue, so keys
        /// outside that version or broker type are skipped, and format_version is written last.
        /// </summary>
        private void makeIniFileMQTT(string iniPath, string tlsFolder)
        {
            DeleteCertificateFiles(tlsFolder);

            mqttIniFile = iniCollection.GetINIFile(iniPath);
            mqttIniFile.ConvertAscii(iniPath);

            // Version choice: 1 for a GenericMQTTBroker with a Text client ID and no imported root
            // chain longer than one; 2 when the client ID type is not Text; 3 for any other broker
            // type or an imported root chain of two or more. For example, a GenericMQTTBroker with
            // an OBMELIOAddress client ID and one root certificate gets 2, so client_id_type is
            // written but broker_type is not.
            int fileFormatVersion = 1;

            if (mqttTable.BasicSettings.ClientIDType != MQTTBasicSettings.ClientIDTypes.Text)
            {
                fileFormatVersion = 2;
            }

            if ((mqttTable.BasicSettings.BrokerType != MQTTBasicSettings.BrokerTypes.GenericMQTTBroker) ||
                (mqttTable.BasicSettings.RootCertificate.Imported && mqttTable.BasicSettings.RootCertificate.Certificate.Count > 1))
            {
                fileFormatVersion = 3;
            }

            // Broker type in uppercase hex, which import parses with HexNumber; written only at
            // version 3.
            WriteValue("MQTT_BROKER", "broker_type", ((int)mqttTable.BasicSettings.BrokerType).ToString("X"), fileFormatVersion);

            // The endpoint form decides the quoting: a Hostname is escaped and quoted, a
            // DataRegister value is quote + converted device text + quote without escaping, and an
            // IP address is written bare.
            if (mqttTable.BasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
            {
                WriteValue("MQTT_BROKER", "hostname", ConvertIniFileString(mqttTable.BasicSettings.Hostname), fileFormatVersion);
            }
            else if (mqttTable.BasicSettings.Format == MQTTBasicSettings.EndpointFormat.DataRegister)
            {
                WriteValue("MQTT_BROKER", "hostname", "\"" + GetDeviceWithoutExternalIDForMQTT(mqttTable.BasicSettings.Hostname) + "\"", fileFormatVersion);
            }
            else
            {
                WriteValue("MQTT_BROKER", "hostname", mqttTable.BasicSettings.IPAddress, fileFormatVersion);
            }

            WriteValue("MQTT_BROKER", "port_number", mqttTable.BasicSettings.PortNumber.ToString(), fileFormatVersion);
            // Only the Azure block for the broker type is written; every other type writes no
            // MQTT_AZURE keys.
            if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken)
            {
                WriteValue("MQTT_AZURE", "connection_string", ConvertIniFileString(mqttTable.BasicSettings.GetConnectionString()), fileFormatVersion);
            }
            else if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS)
            {
                WriteValue("MQTT_AZURE", "dps_endpoint", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.Hostname), fileFormatVersion);
                WriteValue("MQTT_AZURE", "dps_port_number", mqttTable.BasicSettings.DPSSetting.PortNumber.ToString(), fileFormatVersion);
                WriteValue("MQTT_AZURE", "dps_id_scope", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.IDScope), fileFormatVersion);
                WriteValue("MQTT_AZURE", "dps_enrollment_group_symmetric_key", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.EnrollmentGroupSymmetricKey), fileFormatVersion);
            }
            WriteValue("MQTT_KEEP_ALIVE", "keep_alive", mqttTable.BasicSettings.KeepAlive.ToString(), fileFormatVersion);

            // The client ID type is written as obmelio, dr or string, the exact words import
            // compares against. The type line needs version 2, so at version 1 only client_id is
            // written.
            if (mqttTable.BasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "obmelio", fileFormatVersion);
            }
            else if (mqttTable.BasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "dr", fileFormatVersion);
                WriteValue("MQTT_CLIENT_ID", "client_id_dr", "\"" + GetDeviceWithoutExternalIDForMQTT(mqttTable.BasicSettings.ClientID) + "\"", fileFormatVersion);
            }
            else
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "string", fileFormatVersion);
                WriteValue("MQTT_CLIENT_ID", "client_id", ConvertIniFileString(mqttTable.BasicSettings.ClientID), fileFormatVersion);
            }

            // Account and password are written whatever the authentication flag says, but
            // ValidKeysMQTT drops them for broker types without credentials and drops the password
            // for AzureIoTHubX509.
            WriteValue("MQTT_AUTH", "authentication", mqttTable.BasicSettings.AuthenticationIsRequired.ToString().ToLowerInvariant(), fileFormatVersion);
            WriteValue("MQTT_AUTH", "accountname", ConvertIniFileString(mqttTable.BasicSettings.AccountName), fileFormatVersion);
            WriteValue("MQTT_AUTH", "password", ConvertIniFileString(mqttTable.BasicSettings.Password), fileFormatVersion);

            WriteValue("MQTT_TLS", "use_secure_connection", mqttTable.BasicSettings.UseSecureConnection.ToString().ToLowerInvariant(), fileFormatVersion);
            // Each certificate flag is written as true or false, and its files follow only when
            // the certificate is imported. The certificate files are not filtered by
            // ValidKeysMQTT, so they are written even where the flag key is skipped.
            WriteValue("MQTT_TLS", "root_certificate", mqttTable.BasicSettings.RootCertificate.Imported.ToString().ToLowerInvariant(), fileFormatVersion);
            if (mqttTable.BasicSettings.RootCertificate.Imported)
            {
                WriteCertificateFile(tlsFolder + "\\mqtt_root_certificate.der", mqttTable.BasicSettings.RootCertificate.Certificate);
            }

            WriteValue("MQTT_TLS", "client_certificate", mqttTable.BasicSettings.ClientCertificate.Imported.ToString().ToLowerInvariant(), fileFormatVersion);
            if (mqttTable.BasicSettings.ClientCertificate.Imported)
            {
                WriteCertificateFile(tlsFolder + "\\mqtt_client_certificate.der", mqttTable.BasicSettings.ClientCertificate.Certificate);
            }

            WriteValue("MQTT_TLS", "client_private_key", mqttTable.BasicSettings.ClientPrivateKey.Imported.ToString().ToLowerInvariant(), fileFormatVersion);
            if (mqttTable.BasicSettings.ClientPrivateKey.Imported)
            {
                WriteCertificateFile(tlsFolder + "\\mqtt_private_key.der", mqttTable.BasicSettings.ClientPrivateKey.Certificate);
            }

            // The delete-files flag comes from the checkbox, not from mqttTable.
            WriteValue("MQTT_DELETE_FILES", "delete_files", chkDeleteFiles.Checked.ToString().ToLowerInvariant(), fileFormatVersion);

            // SparkPlugB settings are written only for that broker type; primary_host_name is
            // written even when use_primary_host is false.
            if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                WriteValue("MQTT_SPARKPLUGB", "use_primary_host", mqttTable.BasicSettings.SetPrimaryHost.ToString().ToLowerInvariant(), fileFormatVersion);
                WriteValue("MQTT_SPARKPLUGB", "primary_host_name", ConvertIniFileString(mqttTable.BasicSettings.PrimaryHost), fileFormatVersion);

                if (mqttTable.BasicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister)
                {
                    WriteValue("MQTT_SPARKPLUGB", "group_id_type", "dr", fileFormatVersion);
                    WriteValue("MQTT_SPARKPLUGB", "group_id_dr", "\"" + GetDeviceWithoutExternalIDForMQTT(mqttTable.BasicSettings.GroupID) + "\"", fileFormatVersion);
                }
                else
                {
                    WriteValue("MQTT_SPARKPLUGB", "group_id_type", "string", fileFormatVersion);
                    WriteValue("MQTT_SPARKPLUGB", "group_id", ConvertIniFileString(mqttTable.BasicSettings.GroupID), fileFormatVersion);
                }

                if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.OBMELIOAddress)
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "obmelio", fileFormatVersion);
                }
                else if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister)
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "dr", fileFormatVersion);
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_dr", "\"" + GetDeviceWithoutExternalIDForMQTT(mqttTable.BasicSettings.EdgeNodeID) + "\"", fileFormatVersion);
                }
                else
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "string", fileFormatVersion);
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id", ConvertIniFileString(mqttTable.BasicSettings.EdgeNodeID), fileFormatVersion);
                }
            }

            // format_version is written last and only from version 2, its minimum in
            // ValidKeysVersionMQTT. A version 1 file has no such line, and import reads it as 1.
            WriteValue("COMMON_SETTING", "format_version", fileFormatVersion.ToString(), fileFormatVersion);

            // Releases the file reference, so ReadValue and WriteValue no longer use this file
            // after the export.
            mqttIniFile = null;
        }

        /// <summary>
        /// read value from ini file
        /// </summary>
        public string ReadValue(string section, string key, string defaultValue, int version)
        {
            // A key that is not valid for the dialog's broker type, or whose minimum version is
            // above the given version, is never read. The default comes back instead, so callers
            // treat a hidden key like a missing one.
            if (!IsValidKeyIniFileMQTT(section, key, version))
            {
                return defaultValue;
            }

            return mqttIniFile.ReadValue(section, key, defaultValue);
        }

        /// <summary>
        /// write value to ini file
        /// </summary>
        public void WriteValue(string section, string key, string value, int version)
        {
            // Invalid keys are skipped silently, so the written file holds only keys valid for the
            // broker type and the version.
            if (!IsValidKeyIniFileMQTT(section, key, version))
            {
                return;
            }

            mqttIniFile.WriteValue(section, key, value);
        }

        /// <summary>
        /// is valid key ini file
        /// </summary>
        private bool IsValidKeyIniFileMQTT(string section, string key, int version)
        {
            // Both tables are indexed directly, so a section/key pair missing from either one
            // throws KeyNotFoundException. For section MQTT_CLIENT_ID, key client_id_type and
            // version 1, the result is false because the minimum is 2, before ValidKeysMQTT is
            // consulted.
            return ((version >= ValidKeysVersionMQTT[section + "_" + key]) && ValidKeysMQTT[new Tuple<MQTTBasicSettings.BrokerTypes, string>(BrokerType, section + "_" + key)]);
        }

        /// <summary>
        /// Recursively copies a folder tree and overwrites existing files. A file is skipped when
        /// its path, with backslashes turned into slashes, ends with any entry of excludeFiles; the
        /// entry TLS/mqtt_private_key.der skips C:\x\TLS\mqtt_private_key.der at any depth.
        /// </summary>
        public static void CopyDirectory(string sourceDirName, string destDirName, List<string> excludeFiles = null)
        {
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                // A destination created here takes the source folder's attributes; an existing
                // destination keeps its own.
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // Appends a separator so file names can be joined directly; destDirName must be a
            // non-empty path.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);

            foreach (string file in files)
            {
                if (excludeFiles == null)
                {
                    File.Copy(file, destDirName + Path.GetFileName(file), true);
                }
                else if (excludeFiles.Find(n => file.Replace("\\", "/").EndsWith(n)) == null)
                {
                    File.Copy(file, destDirName + Path.GetFileName(file), true);
                }
            }
            // Each subfolder is copied into a folder of the same name, and excludeFiles is passed
            // down so suffix matches apply at every depth.
            foreach (string dir in Directory.GetDirectories(sourceDirName))
            {
                CopyDirectory(dir, destDirName + Path.GetFileName(dir), excludeFiles);
            }
        }

        /// <summary>
        /// Change to MQTT tab
        /// </summary>
        private void ChangeMQTTTab()
        {
            // The outer tab control has a single hidden tab; this selects it and checks the
            // matching side button.
            tabSDMemoryCardConfiguration.SelectedTab = tabItemMQTT;
            btnMQTT.Checked = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components such as the TabItems; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ItemPanel panelButton;
        private DevComponents.DotNetBar.ButtonItem btnMQTT;
        private DevComponents.DotNetBar.TabControl tabSDMemoryCardConfiguration;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelMQTT;
        private DevComponents.DotNetBar.TabItem tabItemMQTT;
        private DevComponents.DotNetBar.ButtonX btnIniFile;
        private DevComponents.DotNetBar.ButtonItem btnItemImportMQTTBasicSettingsIni;
        private DevComponents.DotNetBar.LabelX lblMQTTBasicSettings;
        private DevComponents.DotNetBar.PanelEx panelMQTTDEleteFiles;
        public System.Windows.Forms.Label lblLine1;
        /// <summary>
        /// Its state is exported as MQTT_DELETE_FILES delete_files and set again by import.
        /// SparkPlugB replaces its caption.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDeleteFiles;
        /// <summary>
        /// Holds one page per broker type with the tabs hidden. ChangeMQTTBasicSettingsTab picks
        /// the page and the constructor sets its height.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabMQTTBasicSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItemBasic;
        private GartaVan.MQTT.Dialog.UctrlBasicSettings uctrlBasicSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItemAWS;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItemAzureDPS;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItemAzureX509;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItemAzureSAS;
        private GartaVan.MQTT.Dialog.UctrlX509certificates uctrlX509certificates;
        private GartaVan.MQTT.Dialog.UctrlDPS uctrlDPS;
        private GartaVan.MQTT.Dialog.UctrlSharedAccessSignatures uctrlSharedAccessSignatures;
        private GartaVan.MQTT.Dialog.UctrlAWSIoTCore uctrlAWSIoTCore;
        private DevComponents.DotNetBar.TabItem tabItemSparkPlugB;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelSparkPlugB;
        private GartaVan.MQTT.Dialog.UctrlSparkPlugB uctrlSparkPlugB;

        /// <summary>
        /// Disposes the component container along with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a side panel with the MQTT button, and an outer tab control with one
        /// hidden MQTT tab. That tab holds a heading, a hidden-tab control with six broker pages
        /// each holding one settings control, and the delete-files panel. The OK, Cancel and import
        /// buttons and the help button are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelButton = new DevComponents.DotNetBar.ItemPanel();
            this.btnMQTT = new DevComponents.DotNetBar.ButtonItem();
            this.tabSDMemoryCardConfiguration = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelMQTT = new DevComponents.DotNetBar.TabControlPanel();
            this.panelMQTTDEleteFiles = new DevComponents.DotNetBar.PanelEx();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.chkDeleteFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabMQTTBasicSettings = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlBasicSettings = new GartaVan.MQTT.Dialog.UctrlBasicSettings();
            this.uctrlDPS = new GartaVan.MQTT.Dialog.UctrlDPS();
            this.tabItemBasic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemAzureDPS = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlX509certificates = new GartaVan.MQTT.Dialog.UctrlX509certificates();
            this.tabItemAzureX509 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlSharedAccessSignatures = new GartaVan.MQTT.Dialog.UctrlSharedAccessSignatures();
            this.tabItemAzureSAS = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlAWSIoTCore = new GartaVan.MQTT.Dialog.UctrlAWSIoTCore();
            this.tabItemAWS = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblMQTTBasicSettings = new DevComponents.DotNetBar.LabelX();
            this.tabItemMQTT = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnIniFile = new DevComponents.DotNetBar.ButtonX();
            this.btnItemImportMQTTBasicSettingsIni = new DevComponents.DotNetBar.ButtonItem();
            this.uctrlSparkPlugB = new GartaVan.MQTT.Dialog.UctrlSparkPlugB();
            this.tabControlPanelSparkPlugB = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemSparkPlugB = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabSDMemoryCardConfiguration)).BeginInit();
            this.tabSDMemoryCardConfiguration.SuspendLayout();
            this.tabControlPanelMQTT.SuspendLayout();
            this.panelMQTTDEleteFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTBasicSettings)).BeginInit();
            this.tabMQTTBasicSettings.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanelSparkPlugB.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(897, 573);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=WNV_OK_50;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(983, 572);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50;";
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelButton
            // 
            this.panelButton.BackgroundStyle.Class = "ItemPanel";
            this.panelButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelButton.ContainerControlProcessDialogKey = true;
            this.panelButton.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMQTT});
            this.panelButton.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelButton.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.panelButton.Location = new System.Drawing.Point(8, 35);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(197, 532);
            this.panelButton.TabIndex = 1;
            this.panelButton.Text = "itemPanel1";
            // 
            // btnMQTT
            // 
            this.btnMQTT.Visible = true;
            this.btnMQTT.Name = "btnMQTT";
            this.btnMQTT.Tag = "TXT=SD_CARD_CONFIG_MQTT_0;";
            this.btnMQTT.Text = "MQTT";
            // 
            // tabSDMemoryCardConfiguration
            // 
            this.tabSDMemoryCardConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSDMemoryCardConfiguration.CanReorderTabs = true;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlDarkDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.ControlDarkDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.ControlDarkDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabSDMemoryCardConfiguration.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.ControlDark;
            this.tabSDMemoryCardConfiguration.Controls.Add(this.tabControlPanelMQTT);
            this.tabSDMemoryCardConfiguration.Location = new System.Drawing.Point(212, 35);
            this.tabSDMemoryCardConfiguration.Name = "tabSDMemoryCardConfiguration";
            this.tabSDMemoryCardConfiguration.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabSDMemoryCardConfiguration.SelectedTabIndex = 0;
            this.tabSDMemoryCardConfiguration.Size = new System.Drawing.Size(852, 532);
            this.tabSDMemoryCardConfiguration.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabSDMemoryCardConfiguration.TabIndex = 2;
            this.tabSDMemoryCardConfiguration.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabSDMemoryCardConfiguration.Tabs.Add(this.tabItemMQTT);
            this.tabSDMemoryCardConfiguration.TabStop = false;
            this.tabSDMemoryCardConfiguration.TabsVisible = false;
            // 
            // tabControlPanelMQTT
            // 
            this.tabControlPanelMQTT.AutoScroll = true;
            this.tabControlPanelMQTT.Controls.Add(this.panelMQTTDEleteFiles);
            this.tabControlPanelMQTT.Controls.Add(this.tabMQTTBasicSettings);
            this.tabControlPanelMQTT.Controls.Add(this.lblMQTTBasicSettings);
            this.tabControlPanelMQTT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelMQTT.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelMQTT.Name = "tabControlPanelMQTT";
            this.tabControlPanelMQTT.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelMQTT.Size = new System.Drawing.Size(852, 508);
            this.tabControlPanelMQTT.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelMQTT.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelMQTT.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelMQTT.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelMQTT.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelMQTT.Style.GradientAngle = 90;
            this.tabControlPanelMQTT.TabIndex = 4;
            this.tabControlPanelMQTT.TabItem = this.tabItemMQTT;
            // 
            // panelMQTTDEleteFiles
            // 
            this.panelMQTTDEleteFiles.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMQTTDEleteFiles.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMQTTDEleteFiles.Controls.Add(this.lblLine1);
            this.panelMQTTDEleteFiles.Controls.Add(this.chkDeleteFiles);
            this.panelMQTTDEleteFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMQTTDEleteFiles.Location = new System.Drawing.Point(1, 405);
            this.panelMQTTDEleteFiles.Name = "panelMQTTDEleteFiles";
            this.panelMQTTDEleteFiles.Size = new System.Drawing.Size(850, 100);
            this.panelMQTTDEleteFiles.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMQTTDEleteFiles.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelMQTTDEleteFiles.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelMQTTDEleteFiles.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMQTTDEleteFiles.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMQTTDEleteFiles.Style.GradientAngle = 90;
            this.panelMQTTDEleteFiles.TabIndex = 4;
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(20, 10);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(800, 2);
            this.lblLine1.TabIndex = 2;
            // 
            // chkDeleteFiles
            // 
            this.chkDeleteFiles.AutoSize = true;
            this.chkDeleteFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeleteFiles.Location = new System.Drawing.Point(20, 25);
            this.chkDeleteFiles.Name = "chkDeleteFiles";
            this.chkDeleteFiles.Size = new System.Drawing.Size(284, 17);
            this.chkDeleteFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDeleteFiles.TabIndex = 3;
            this.chkDeleteFiles.Tag = "TXT=SD_CARD_CONFIG_MQTT_DELETE_FILES_0;";
            this.chkDeleteFiles.Text = "Delete files for MQTT Basic Settings after download";
            // 
            // tabMQTTBasicSettings
            // 
            this.tabMQTTBasicSettings.BackColor = System.Drawing.Color.White;
            this.tabMQTTBasicSettings.CanReorderTabs = true;
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanel1);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanel2);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanel5);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanel4);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanel3);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanelSparkPlugB);
            this.tabMQTTBasicSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMQTTBasicSettings.Location = new System.Drawing.Point(1, 18);
            this.tabMQTTBasicSettings.Name = "tabMQTTBasicSettings";
            this.tabMQTTBasicSettings.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabMQTTBasicSettings.SelectedTabIndex = 0;
            this.tabMQTTBasicSettings.ShowFocusRectangle = false;
            this.tabMQTTBasicSettings.Size = new System.Drawing.Size(850, 387);
            this.tabMQTTBasicSettings.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabMQTTBasicSettings.TabIndex = 3;
            this.tabMQTTBasicSettings.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemBasic);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAWS);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAzureSAS);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAzureX509);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAzureDPS);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemSparkPlugB);
            this.tabMQTTBasicSettings.TabStop = false;
            this.tabMQTTBasicSettings.TabsVisible = false;
            this.tabMQTTBasicSettings.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.uctrlBasicSettings);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(850, 363);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItemBasic;
            // 
            // uctrlBasicSettings
            // 
            this.uctrlBasicSettings.BackColor = System.Drawing.Color.White;
            this.uctrlBasicSettings.FocusError = null;
            this.uctrlBasicSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlBasicSettings.Location = new System.Drawing.Point(0, 0);
            this.uctrlBasicSettings.Name = "uctrlBasicSettings";
            this.uctrlBasicSettings.Size = new System.Drawing.Size(850, 660);
            this.uctrlBasicSettings.TabIndex = 0;
            // 
            // tabItemBasic
            // 
            this.tabItemBasic.AttachedControl = this.tabControlPanel1;
            this.tabItemBasic.Name = "tabItemBasic";
            this.tabItemBasic.Text = "Basic";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.uctrlDPS);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(850, 363);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItemAzureDPS;
            // 
            // uctrlDPS
            // 
            this.uctrlDPS.BackColor = System.Drawing.Color.White;
            this.uctrlDPS.FocusError = null;
            this.uctrlDPS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlDPS.Location = new System.Drawing.Point(0, 0);
            this.uctrlDPS.Name = "uctrlDPS";
            this.uctrlDPS.Size = new System.Drawing.Size(850, 704);
            this.uctrlDPS.TabIndex = 0;
            // 
            // tabItemAzureDPS
            // 
            this.tabItemAzureDPS.AttachedControl = this.tabControlPanel5;
            this.tabItemAzureDPS.Name = "tabItemAzureDPS";
            this.tabItemAzureDPS.Text = "Azure(DPS)";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.uctrlX509certificates);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(850, 363);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItemAzureX509;
            // 
            // uctrlX509certificates
            // 
            this.uctrlX509certificates.BackColor = System.Drawing.Color.White;
            this.uctrlX509certificates.FocusError = null;
            this.uctrlX509certificates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlX509certificates.Location = new System.Drawing.Point(0, 0);
            this.uctrlX509certificates.Name = "uctrlX509certificates";
            this.uctrlX509certificates.Size = new System.Drawing.Size(850, 521);
            this.uctrlX509certificates.TabIndex = 0;
            // 
            // tabItemAzureX509
            // 
            this.tabItemAzureX509.AttachedControl = this.tabControlPanel4;
            this.tabItemAzureX509.Name = "tabItemAzureX509";
            this.tabItemAzureX509.Text = "Azure(X509)";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.uctrlSharedAccessSignatures);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(850, 363);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItemAzureSAS;
            // 
            // uctrlSharedAccessSignatures
            // 
            this.uctrlSharedAccessSignatures.BackColor = System.Drawing.Color.White;
            this.uctrlSharedAccessSignatures.FocusError = null;
            this.uctrlSharedAccessSignatures.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlSharedAccessSignatures.Location = new System.Drawing.Point(0, 0);
            this.uctrlSharedAccessSignatures.Name = "uctrlSharedAccessSignatures";
            this.uctrlSharedAccessSignatures.Size = new System.Drawing.Size(850, 419);
            this.uctrlSharedAccessSignatures.TabIndex = 0;
            // 
            // tabItemAzureSAS
            // 
            this.tabItemAzureSAS.AttachedControl = this.tabControlPanel3;
            this.tabItemAzureSAS.Name = "tabItemAzureSAS";
            this.tabItemAzureSAS.Text = "Azure(SAS)";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.uctrlAWSIoTCore);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(850, 363);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItemAWS;
            // 
            // uctrlAWSIoTCore
            // 
            this.uctrlAWSIoTCore.BackColor = System.Drawing.Color.White;
            this.uctrlAWSIoTCore.FocusError = null;
            this.uctrlAWSIoTCore.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlAWSIoTCore.Location = new System.Drawing.Point(0, 0);
            this.uctrlAWSIoTCore.Name = "uctrlAWSIoTCore";
            this.uctrlAWSIoTCore.Size = new System.Drawing.Size(850, 500);
            this.uctrlAWSIoTCore.TabIndex = 0;
            // 
            // tabItemAWS
            // 
            this.tabItemAWS.AttachedControl = this.tabControlPanel2;
            this.tabItemAWS.Name = "tabItemAWS";
            this.tabItemAWS.Text = "AWS";
            // 
            // lblMQTTBasicSettings
            // 
            this.lblMQTTBasicSettings.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblMQTTBasicSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMQTTBasicSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMQTTBasicSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMQTTBasicSettings.Location = new System.Drawing.Point(1, 1);
            this.lblMQTTBasicSettings.Name = "lblMQTTBasicSettings";
            this.lblMQTTBasicSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblMQTTBasicSettings.Size = new System.Drawing.Size(850, 17);
            this.lblMQTTBasicSettings.TabIndex = 0;
            this.lblMQTTBasicSettings.Tag = "TXT=MQTT_MQTT_BASIC_SETTINGS_0;";
            this.lblMQTTBasicSettings.Text = "MQTT Basic Settings";
            // 
            // tabItemMQTT
            // 
            this.tabItemMQTT.AttachedControl = this.tabControlPanelMQTT;
            this.tabItemMQTT.Name = "tabItemMQTT";
            this.tabItemMQTT.Text = "MQTT";
            // 
            // btnIniFile
            // 
            this.btnIniFile.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.btnIniFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIniFile.Image = Properties.Resources.Import16;
            this.btnIniFile.Location = new System.Drawing.Point(8, 6);
            this.btnIniFile.Name = "btnIniFile";
            this.btnIniFile.Size = new System.Drawing.Size(43, 23);
            this.btnIniFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemImportMQTTBasicSettingsIni});
            this.btnIniFile.TabIndex = 0;
            this.btnIniFile.Click += new System.EventHandler(this.btnIniFile_Click);
            // 
            // btnItemImportMQTTBasicSettingsIni
            // 
            this.btnItemImportMQTTBasicSettingsIni.Visible = true;
            this.btnItemImportMQTTBasicSettingsIni.GlobalItem = false;
            this.btnItemImportMQTTBasicSettingsIni.Name = "btnItemImportMQTTBasicSettingsIni";
            this.btnItemImportMQTTBasicSettingsIni.Tag = "TXT=SD_CARD_CONFIG_IMPORT_MQTT_BASIC_SETTINGS;";
            this.btnItemImportMQTTBasicSettingsIni.Text = "Import mqtt_basic_settings.ini";
            this.btnItemImportMQTTBasicSettingsIni.Click += new System.EventHandler(this.btnItemImportMQTTBasicSettingsIni_Click);
            // 
            // tabControlPanelSparkPlugB
            // 
            this.tabControlPanelSparkPlugB.Controls.Add(this.uctrlSparkPlugB);
            this.tabControlPanelSparkPlugB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelSparkPlugB.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelSparkPlugB.Name = "tabControlPanelSparkPlugB";
            this.tabControlPanelSparkPlugB.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelSparkPlugB.Size = new System.Drawing.Size(870, 975);
            this.tabControlPanelSparkPlugB.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSparkPlugB.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSparkPlugB.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelSparkPlugB.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelSparkPlugB.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelSparkPlugB.Style.GradientAngle = 90;
            this.tabControlPanelSparkPlugB.TabIndex = 3;
            this.tabControlPanelSparkPlugB.TabItem = this.tabItemSparkPlugB;
            // 
            // uctrlSparkPlugB
            // 
            this.uctrlSparkPlugB.BackColor = System.Drawing.Color.White;
            this.uctrlSparkPlugB.FocusError = null;
            this.uctrlSparkPlugB.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlSparkPlugB.Location = new System.Drawing.Point(0, 0);
            this.uctrlSparkPlugB.Name = "uctrlSparkPlugB";
            this.uctrlSparkPlugB.Size = new System.Drawing.Size(870, 975);
            this.uctrlSparkPlugB.TabIndex = 0;
            // 
            // tabItemSparkPlugB
            // 
            this.tabItemSparkPlugB.AttachedControl = this.tabControlPanelSparkPlugB;
            this.tabItemSparkPlugB.Name = "tabItemSparkPlugB";
            this.tabItemSparkPlugB.Text = "SparkPlugB";
            // 
            // SDMemoryCardConfigurationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 603);
            this.Controls.Add(this.btnIniFile);
            this.Controls.Add(this.tabSDMemoryCardConfiguration);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SDMemoryCardConfigurationDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SD_CARD_CONFIGURATION_0;";
            this.Text = "SD Memory Card Configuration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.SDMemoryCardConfigurationDialog_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.tabSDMemoryCardConfiguration)).EndInit();
            this.tabSDMemoryCardConfiguration.ResumeLayout(false);
            this.tabControlPanelMQTT.ResumeLayout(false);
            this.panelMQTTDEleteFiles.ResumeLayout(false);
            this.panelMQTTDEleteFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTBasicSettings)).EndInit();
            this.tabMQTTBasicSettings.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
