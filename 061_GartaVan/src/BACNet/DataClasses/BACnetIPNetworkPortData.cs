/*
 * Holds the settings of the BACnet network port object as properties over backing fields. Unlike
 * the multi-state value class, it does not derive from DataTableBase. Almost every value,
 * including numeric ones such as the APDU length, link speed and UDP port, is stored as a string,
 * so any parsing or range checking is left to the code that reads it. The constructor sets
 * defaults. Clone copies everything by value, because the fields are only strings, ints and bools.
 */
using Newtonsoft.Json;
using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// Network Port Object.
    /// </summary>
    public class BACnetIPNetworkPortData
    {
        #region Properties


        /// <summary>
        /// Backing fields for the properties below. The three *_usedevice flags are
        /// auto-properties.
        /// </summary>
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private string description;
        private string status_Flags;
        private string status_Flags_Device;
        private int reliability;
        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_Device;
        private string network_Type;
        private string protocol_Level;
        private string network_Number;
        private string network_Number_Quality;
        private string changes_Pending;
        private string obmelio_Address;
        private string apdu_Length;
        private string link_Speed;
        private string bacnet_IP_Mode;
        private string ip_Address;
        private string bacnet_IP_UDP_Port;
        private string ip_Subnet_Mask;
        private string ip_Default_Gateway;
        private string ip_DNS_Server;
        private string fd_BBMD_Address;
        private string fd_Subscription_Lifetime;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public BACnetIPNetworkPortData()
        {
            // The identifier defaults to the text "0" rather than to an empty string as in the
            // multi-state value object.
            this.Object_Identifier = "0";
            this.Object_Name = "NetworkPort";
            this.Object_Type = "network-port";
            this.Description = "";
            this.Status_Flags_usedevice = false;
            this.Status_Flags = "F,F,F,F";
            this.Status_Flags_Device = "";
            this.Reliability_usedevice = false;
            this.Reliability = 0;
            this.Reliability_Device = "";
            this.Out_Of_Service_usedevice = false;
            this.Out_Of_Service = false;
            this.Out_Of_Service_Device = "";
            // The network type and protocol level are stored as text and are not tied to any enum.
            this.Network_Type = "ipv4";
            this.Protocol_Level = "bacnet-application";
            this.Network_Number = "";
            this.Network_Number_Quality = "";
            // Changes_Pending is the upper-case text "FALSE", not a bool. String comparison with
            // == is case-sensitive, so "false" would not match it.
            this.Changes_Pending = "FALSE";
            this.OBMELIO_Address = "";
            // APDU_Length and Link_Speed are numeric text, so a caller must parse them before
            // doing any arithmetic with them.
            this.APDU_Length = "1476";
            this.Link_Speed = "0";
            this.BACnet_IP_Mode = "Normal";
            // The IP address, port, mask, gateway, DNS server and foreign-device fields all start
            // empty. Code that reads them has to handle the empty string as "not set".
            this.IP_Address = "";
            this.BACnet_IP_UDP_Port = "";
            this.IP_Subnet_Mask = "";
            this.IP_Default_Gateway = "";
            this.IP_DNS_Server = "";
            this.FD_BBMD_Address = "";
            this.FD_Subscription_Lifetime = "";
        }


        /// <summary>
        /// Every field is a string, int or bool, so changing a property on the copy never affects
        /// the original.
        /// </summary>
        public BACnetIPNetworkPortData Clone()
        {
            return (BACnetIPNetworkPortData)this.MemberwiseClone();
        }
        #region AttributesChangeSteal
        public string Object_Identifier { get => object_Identifier; set => object_Identifier = value; }
        public string Object_Name { get => object_Name; set => object_Name = value; }
        public string Object_Type { get => object_Type; set => object_Type = value; }
        public string Description { get => description; set => description = value; }
        public bool Status_Flags_usedevice { get; set; }
        public string Status_Flags { get => status_Flags; set => status_Flags = value; }
        /// <summary>
        /// Only Status_Flags_Device, Reliability_Device and Out_Of_Service_Device carry WNVDevice.
        /// The network and IP settings have no device-address counterpart.
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Status_Flags_Device { get => status_Flags_Device; set => status_Flags_Device = value; }
        public bool Reliability_usedevice { get; set; }
        public int Reliability { get => reliability; set => reliability = value; }
        [WNVDevice("Support Device", "WORD_RW")]
        public string Reliability_Device { get => reliability_Device; set => reliability_Device = value; }
        public bool Out_Of_Service_usedevice { get; set; }
        public bool Out_Of_Service { get => out_Of_Service; set => out_Of_Service = value; }
        [WNVDevice("Support Device", "BIT_RW")]
        public string Out_Of_Service_Device { get => out_Of_Service_Device; set => out_Of_Service_Device = value; }
        public string Network_Type { get => network_Type; set => network_Type = value; }
        public string Protocol_Level { get => protocol_Level; set => protocol_Level = value; }
        public string Network_Number { get => network_Number; set => network_Number = value; }
        public string Network_Number_Quality { get => network_Number_Quality; set => network_Number_Quality = value; }
        public string Changes_Pending { get => changes_Pending; set => changes_Pending = value; }
        public string OBMELIO_Address { get => obmelio_Address; set => obmelio_Address = value; }
        public string APDU_Length { get => apdu_Length; set => apdu_Length = value; }
        public string Link_Speed { get => link_Speed; set => link_Speed = value; }
        public string BACnet_IP_Mode { get => bacnet_IP_Mode; set => bacnet_IP_Mode = value; }
        public string IP_Address { get => ip_Address; set => ip_Address = value; }
        public string BACnet_IP_UDP_Port { get => bacnet_IP_UDP_Port; set => bacnet_IP_UDP_Port = value; }
        public string IP_Subnet_Mask { get => ip_Subnet_Mask; set => ip_Subnet_Mask = value; }
        public string IP_Default_Gateway { get => ip_Default_Gateway; set => ip_Default_Gateway = value; }
        public string IP_DNS_Server { get => ip_DNS_Server; set => ip_DNS_Server = value; }
        public string FD_BBMD_Address { get => fd_BBMD_Address; set => fd_BBMD_Address = value; }
        public string FD_Subscription_Lifetime { get => fd_Subscription_Lifetime; set => fd_Subscription_Lifetime = value; }

        #endregion
    }
}
