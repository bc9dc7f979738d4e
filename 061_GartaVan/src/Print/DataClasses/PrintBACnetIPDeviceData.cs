/*
 * Holds the settings of a BACnet device object as plain fields behind get/set properties for the
 * print code. The constructor fills in defaults for name, type, vendor, model and protocol
 * figures, and it sets each string without a fixed default to empty. Clone gives an independent
 * field-by-field copy. The class does no validation or conversion, and every setter stores its
 * value as given.
 */
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using GartaVan.NV4Device;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Unlike the analog-input class, this class has no base class, so Clone covers exactly the
    /// fields declared here.
    /// </summary>
    public class PrintBACnetIPDeviceData
    {

        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        /// <summary>
        /// The unsigned fields cannot hold negative values. Assigning a negative int constant fails
        /// to compile, and an unchecked cast wraps around, for example (UInt32)(-1) gives
        /// 4294967295.
        /// </summary>
        private UInt32 system_Status;
        private string vendor_Name;
        /// <summary>
        /// Vendor_Identifier is a UInt16, so it accepts only 0 to 65535, and an int value needs an
        /// explicit cast before it can be assigned.
        /// </summary>
        private UInt16 vendor_Identifier;
        private string model_Name;
        private string firmware_Revision;
        private string application_Software_Version;
        private string location;
        private string description;
        private UInt32 protocol_Version;
        private UInt32 protocol_Revision;
        private UInt32 protocol_Services_Supported;
        private UInt32 protocol_Object_Types_Supported;
        private UInt32 max_APDU_Length_Accepted;
        private UInt32 segmentation_Supported;
        /// <summary>
        /// Local_Time and Local_Date are two separate DateTime fields, each holding a full date and
        /// time, and nothing here strips the date from one or the time from the other.
        /// </summary>
        private DateTime local_Time;
        private DateTime local_Date;
        private UInt32 apdu_Timeout;
        private UInt32 number_of_APDU_Retries;
        private UInt32 database_Revision;
        private string profile_Name;

        /// <summary>
        /// Sets every field except local_Time and local_Date, which keep the default DateTime value
        /// (DateTime.MinValue) until a caller assigns them. Numeric defaults such as
        /// Max_APDU_Length_Accepted, APDU_Timeout and Number_of_APDU_Retries are stored as given,
        /// with no unit conversion.
        /// </summary>
        public PrintBACnetIPDeviceData()
        {
            Object_Identifier = "";
            Object_Name = "FC6A Plus";
            Object_Type = "device";
            System_Status = 0;
            Vendor_Name = "TALVINIA Corporation";
            Vendor_Identifier = 1066;
            Model_Name = "FC6A";
            Firmware_Revision = "";
            Application_Software_Version = "";
            Location = "";
            Description = "";
            Protocol_Version = 1;
            Protocol_Revision = 14;
            Protocol_Services_Supported = 0;
            Protocol_Object_Types_Supported = 0;
            Max_APDU_Length_Accepted = 1476;
            Segmentation_Supported = 0;
            APDU_Timeout = 3000;
            Number_of_APDU_Retries = 3;
            Database_Revision = 0;
            // profile_Name is assigned through its field instead of Profile_Name, which gives the
            // same result because the setter only stores the value.
            profile_Name = "";
        }
        /// <summary>
        /// Each field is a value type, a DateTime or an immutable string, so this shallow
        /// MemberwiseClone copy is fully independent, and changing a property on the copy leaves
        /// the original as it was.
        /// </summary>
        public PrintBACnetIPDeviceData Clone()
        {
            return (PrintBACnetIPDeviceData)this.MemberwiseClone();
        }

        //------------Header------------
        public string Object_Identifier
        {
            set { object_Identifier = value; }
            get { return object_Identifier; }
        }
        public string Object_Name
        {
            set { object_Name = value; }
            get { return object_Name; }
        }
        public string Object_Type
        {
            set { object_Type = value; }
            get { return object_Type; }
        }

        //------------System_Status------------
        public UInt32 System_Status
        {
            set { system_Status = value; }
            get { return system_Status; }
        }

        //------------Vendor_Name------------
        public string Vendor_Name
        {
            set { vendor_Name = value; }
            get { return vendor_Name; }
        }

        //------------Vendor_Identifier------------
        public UInt16 Vendor_Identifier
        {
            set { vendor_Identifier = value; }
            get { return vendor_Identifier; }
        }

        //------------Model_Name------------
        public string Model_Name
        {
            set { model_Name = value; }
            get { return model_Name; }
        }

        //------------Firmware_Revision------------
        public string Firmware_Revision
        {
            set { firmware_Revision = value; }
            get { return firmware_Revision; }
        }

        //------------Application_Software_Version------------
        public string Application_Software_Version
        {
            set { application_Software_Version = value; }
            get { return application_Software_Version; }
        }

        //------------Location------------
        public string Location
        {
            set { location = value; }
            get { return location; }
        }

        //------------Description------------
        public string Description
        {
            set { description = value; }
            get { return description; }
        }

        //------------Protocol_Version------------
        public UInt32 Protocol_Version
        {
            set { protocol_Version = value; }
            get { return protocol_Version; }
        }

        //------------Protocol_Revision------------
        public UInt32 Protocol_Revision
        {
            set { protocol_Revision = value; }
            get { return protocol_Revision; }
        }

        //------------Protocol_Services_Supported------------
        public UInt32 Protocol_Services_Supported
        {
            set { protocol_Services_Supported = value; }
            get { return protocol_Services_Supported; }
        }

        //------------Protocol_Object_Types_Supported------------
        public UInt32 Protocol_Object_Types_Supported
        {
            set { protocol_Object_Types_Supported = value; }
            get { return protocol_Object_Types_Supported; }
        }

        //------------Max_APDU_Length_Accepted------------
        public UInt32 Max_APDU_Length_Accepted
        {
            set { max_APDU_Length_Accepted = value; }
            get { return max_APDU_Length_Accepted; }
        }

        //------------Segmentation_Supported------------
        public UInt32 Segmentation_Supported
        {
            set { segmentation_Supported = value; }
            get { return segmentation_Supported; }
        }

        //------------Local_Time------------
        public DateTime Local_Time
        {
            set { local_Time = value; }
            get { return local_Time; }
        }

        //------------Local_Date------------
        public DateTime Local_Date
        {
            set { local_Date = value; }
            get { return local_Date; }
        }

        //------------APDU_Timeout------------
        public UInt32 APDU_Timeout
        {
            set { apdu_Timeout = value; }
            get { return apdu_Timeout; }
        }

        //------------Number_of_APDU_Retries------------
        public UInt32 Number_of_APDU_Retries
        {
            set { number_of_APDU_Retries = value; }
            get { return number_of_APDU_Retries; }
        }

        //------------Database_Revision------------
        public UInt32 Database_Revision
        {
            set { database_Revision = value; }
            get { return database_Revision; }
        }

        //------------Profile_Name------------

        public string Profile_Name
        {
            set { profile_Name = value; }
            get { return profile_Name; }
        }
    }
}
