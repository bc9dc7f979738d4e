/*
 * Gathers the fixed strings used for BACnet work: display names for six object types, property
 * names for device, I/O, value and network-port settings, and a few property values. Every member
 * is a public const string, so the class holds no state and needs no instance. The C# compiler
 * copies each const value into any assembly that uses it, so after a value changes, every
 * referencing project must be rebuilt to see it. Comparisons with == are ordinal and
 * case-sensitive, so the exact spelling and case of each string matter.
 */
namespace GartaVan.Constants
{
    /// <summary>
    /// Only constants are declared, so members are read as BACnet_Property.NAME, and creating an
    /// instance adds nothing.
    /// </summary>
    public class BACnet_Property
    {
        // BACnet Object Type
        public const string DEVICE_OBJECT = "Device Object";
        /// <summary>
        /// These display names are the same text as the second column of the analog and binary rows
        /// of BACnet_TreeInfo.arrayTreeObj, for example "Analog Input Object". Editing one side
        /// alone makes the two stop matching under an exact comparison.
        /// </summary>
        public const string ANALOG_INPUT_OBJECT = "Analog Input Object";
        public const string ANALOG_OUTPUT_OBJECT = "Analog Output Object";
        public const string ANALOG_VALUE_OBJECT = "Analog Value Object";
        public const string BINARY_INPUT_OBJECT = "Binary Input Object";
        public const string BINARY_OUTPUT_OBJECT = "Binary Output Object";
        public const string BINARY_VALUE_OBJECT = "Binary Value Object";

        // Property Name
        public const string BACNETIP_PROPNAME_TITLE = "BACnet/IP Settings";
        /// <summary>
        /// Property names use the underscore spelling of BACnet property identifiers, such as
        /// Present_Value and Object_Identifier. They are plain text, and no numeric property codes
        /// are attached to them here.
        /// </summary>
        public const string BACNETIP_PROPNAME_OBJID = "Object_Identifier";
        public const string BACNETIP_PROPNAME_OBJNAME = "Object_Name";
        public const string BACNETIP_PROPNAME_OBJTYPE = "Object_Type";
        public const string BACNETIP_PROPNAME_PRESENTVAL = "Present_Value";
        public const string BACNETIP_PROPNAME_DESCRIPTION = "Description";
        public const string BACNETIP_PROPNAME_DEVICETYPE = "Device_Type";
        public const string BACNETIP_PROPNAME_STATUSFLG = "Status_Flags";
        public const string BACNETIP_PROPNAME_EVENTSTATE = "Event_State";
        public const string BACNETIP_PROPNAME_RELIABILITY = "Reliability";
        public const string BACNETIP_PROPNAME_OUTOFSERVICE = "Out_Of_Service";
        public const string BACNETIP_PROPNAME_UNIT = "Units";
        public const string BACNETIP_PROPNAME_MINPRESVAL = "Min_Pres_Value";
        public const string BACNETIP_PROPNAME_MAXPRESVAL = "Max_Pres_Value";
        public const string BACNETIP_PROPNAME_RESOLUTION = "Resolution";
        public const string BACNETIP_PROPNAME_COVINCREMENT = "COV_Increment";
        public const string BACNETIP_PROPNAME_RELINQUISHDEFAULT = "Relinquish_Default";
        public const string BACNETIP_PROPNAME_POLARITY = "Polarity";
        public const string BACNETIP_PROPNAME_INACTIVETEXT = "Inactive_Text";
        public const string BACNETIP_PROPNAME_ACTIVETEXT = "Active_Text";
        public const string BACNETIP_PROPNAME_CHANGESTATETIME = "Change_Of_State_Time";
        public const string BACNETIP_PROPNAME_CHANGESTATECOUNT = "Change_Of_State_Count";
        public const string BACNETIP_PROPNAME_TIMESTATECOUNTRESET = "Time_Of_State_Count_Reset";
        public const string BACNETIP_PROPNAME_ELAPSEDACTIVETIME = "Elapsed_Active_Time";
        public const string BACNETIP_PROPNAME_TIMEACTIVETIMERESET = "Time_Of_Active_Time_Reset";
        public const string BACNETIP_PROPNAME_MINIMUMOFFTIME = "Minimum_Off_Time";
        public const string BACNETIP_PROPNAME_MINIMUMONTIME = "Minimum_On_Time";
        public const string BACNETIP_PROPNAME_NUMBEROFSTATES = "Number_of_States";
        public const string BACNETIP_PROPNAME_STATETEXT = "State_Text";
        public const string BACNETIP_PROPNAME_SYSTEMSTATUS = "System_Status";
        public const string BACNETIP_PROPNAME_VENDORNAME = "Vendor_Name";
        public const string BACNETIP_PROPNAME_VENDORID = "Vendor_Identifier";
        public const string BACNETIP_PROPNAME_MODELNAME = "Model_Name";
        public const string BACNETIP_PROPNAME_FIRMWAREREV = "Firmware_Revision";
        public const string BACNETIP_PROPNAME_APPSOFTWAREVER = "Application_Software_Version";
        public const string BACNETIP_PROPNAME_LOCATION = "Location";
        public const string BACNETIP_PROPNAME_PROTOCOLVER = "Protocol_Version";
        public const string BACNETIP_PROPNAME_PROTOCOLREV = "Protocol_Revision";
        public const string BACNETIP_PROPNAME_PROTOCOLSERVICESSUPPORTED = "Protocol_Services_Supported";
        public const string BACNETIP_PROPNAME_PROTOCOLOBJTYPESUPPORTED = "Protocol_Object_Types_Supported";
        public const string BACNETIP_PROPNAME_OBJLIST = "Object_List";
        public const string BACNETIP_PROPNAME_MAXAPDULENGTHACCEPTED = "Max_APDU_Length_Accepted";
        public const string BACNETIP_PROPNAME_SEGMENTATIONSUPPORTED = "Segmentation_Supported";
        public const string BACNETIP_PROPNAME_MAXSEGMENTSACCEPTED = "Max_Segments_Accepted";
        public const string BACNETIP_PROPNAME_LOCALTIME = "Local_Time";
        public const string BACNETIP_PROPNAME_LOCALDATE = "Local_Date";
        public const string BACNETIP_PROPNAME_APDUSEGMENTTIMEOUT = "APDU_Segment_Timeout";
        public const string BACNETIP_PROPNAME_APDUTIMEOUT = "APDU_Timeout";
        public const string BACNETIP_PROPNAME_NUMBERAPDURETRY = "Number_of_APDU_Retries";
        public const string BACNETIP_PROPNAME_DEVICEADDRESBIND = "Device_Address_Binding";
        public const string BACNETIP_PROPNAME_DATABASEREVISION = "Database_Revision";
        public const string BACNETIP_PROPNAME_ACTIVECOVSUBSCRIPTIONS = "Active_COV_Subscriptions";
        public const string BACNETIP_PROPNAME_PROFILENAME = "Profile_Name";
        /// <summary>
        /// Priority_Array and Relinquish_Default are the BACnet properties through which a
        /// commandable object picks its effective value: the highest-priority non-null entry wins,
        /// or Relinquish_Default when every entry is null.
        /// </summary>
        public const string BACNETIP_PROPNAME_PRIORITYARRAY = "Priority_Array";
        public const string BACNETIP_PROPNAME_USECOEFFICIENT = "Use_Coefficient";

        /// <summary>
        /// These four differ from Status_Flags, Reliability and Out_Of_Service only by the
        /// "(Device)" suffix, so an exact-text comparison treats each pair as two separate
        /// properties. Unsubscribed(Device) has no plain counterpart in this class.
        /// </summary>
        public const string BACNETIP_PROPNAME_STATUSFLG_DEV = "Status_Flags(Device)";
        public const string BACNETIP_PROPNAME_RELIABILITY_DEV = "Reliability(Device)";
        public const string BACNETIP_PROPNAME_OUTOFSERVICE_DEV = "Out_Of_Service(Device)";
        public const string BACNETIP_PROPNAME_UNSUBSCRIBED_DEV = "Unsubscribed(Device)";

        public const string BACNETIP_PROPNAME_CURRENTCOMMANDPRI = "Current_Command_Priority";

        /// <summary>
        /// This group holds BACnet Network Port property names, including IP_Address,
        /// IP_Subnet_Mask and BACnet_IP_UDP_Port, plus the foreign-device registration names
        /// FD_BBMD_Address and FD_Subscription_Lifetime.
        /// </summary>
        public const string BACNETIP_PROPNAME_NETWORKTYPE = "Network_Type";
        public const string BACNETIP_PROPNAME_PROTOCOLLEVEL = "Protocol_Level";
        public const string BACNETIP_PROPNAME_NETWORKNUMBER = "Network_Number";
        public const string BACNETIP_PROPNAME_NETWORKNUMBERQUALITY = "Network_Number_Quality";
        public const string BACNETIP_PROPNAME_CHANGESPENDING = "Changes_Pending";
        public const string BACNETIP_PROPNAME_MACADDRESS = "OBMELIO_Address";
        public const string BACNETIP_PROPNAME_APDULENGTH = "APDU_Length";
        public const string BACNETIP_PROPNAME_LINKSPEED = "Link_Speed";
        public const string BACNETIP_PROPNAME_BACNETIPMODE = "BACnet_IP_Mode";
        public const string BACNETIP_PROPNAME_IPADDRESS = "IP_Address";
        public const string BACNETIP_PROPNAME_BACNETIPUDPPORT = "BACnet_IP_UDP_Port";
        public const string BACNETIP_PROPNAME_IPSUBNETMASK = "IP_Subnet_Mask";
        public const string BACNETIP_PROPNAME_IPDEFAULTGATEWAY = "IP_Default_Gateway";
        public const string BACNETIP_PROPNAME_IPDNSSERVER = "IP_DNS_Server";
        public const string BACNETIP_PROPNAME_FDBBMDADDRESS = "FD_BBMD_Address";
        public const string BACNETIP_PROPNAME_FDSUBSCRIPTIONLIFETIME = "FD_Subscription_Lifetime";

        // Poperty Value for WLR Setting
        public const string BACNETIP_PROPVALUE_EVENTSTATE = "Normal";   // 不理會 BACnet I/O Device 原本的 Event State，一律為 Normal

        /// <summary>
        /// ACTIVE and INACTIVE are upper case while the polarity values below are lower case.
        /// Because these are literal strings, text must match that case exactly under an ordinal
        /// comparison.
        /// </summary>
        public const string ACTIVE = "ACTIVE";
        public const string INACTIVE = "INACTIVE";
        /// <summary>
        /// reverse and normal are written like the BACnet Polarity enumeration values.
        /// POLARITY_NORMAL ("normal") and BACNETIP_PROPVALUE_EVENTSTATE ("Normal") differ only in
        /// case, so they are not interchangeable.
        /// </summary>
        public const string POLARITY_REVERSE = "reverse";
        public const string POLARITY_NORMAL = "normal";
    }
}
