/*
 * Holds the configuration of one BACnet binary-output object. Its members are identifier, name,
 * type and description strings, present-value, status-flag, reliability and out-of-service
 * settings, polarity, a relinquish default and an unsubscribed-COV number. Unlike the binary-input
 * class, it keeps no stored present value, only a device string and a _usedevice switch that
 * starts true. The class only stores these members and enforces no relation between a switch and
 * its paired value or device. The constructor sets every member, with Object_Type set to
 * "binary-output", and Clone returns a shallow copy.
 */
using GartaVan.NV4Device;

#nullable disable

namespace GartaVan.BACNet.DataClasses
{
    public class BACnetIPBinaryOutputData : DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        /// <summary>
        /// The present value exists only as this device string. There is no bool field for it, so a
        /// direct present value cannot be held in this class.
        /// </summary>
        private string present_Value_Device;
        private string description;
        private string device_Type;
        /// <summary>
        /// The status flags form a comma-separated string that defaults to four "F" entries. Its
        /// format is not checked on set.
        /// </summary>
        private string status_Flags;
        private string status_Flags_Device;
        private int event_State;
        private int reliability;
        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_Device;
        private bool polarity;
        /// <summary>
        /// Relinquish_Default is a bool that defaults to false. The binary-input class has no such
        /// member.
        /// </summary>
        private bool relinquish_Default;
        private int unsubscribed_COV;
        private string unsubscribed_COV_Device;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BACnetIPBinaryOutputData()
        {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "binary-output";
            // Present_Value_usedevice starts true, since the device string is the only
            // present-value member. The status-flags, reliability and out-of-service switches
            // start false.
            Present_Value_usedevice = true;
            Present_Value_Device = "";
            Description = "";
            Device_Type = "";
            Status_Flags_usedevice = false;
            Status_Flags = "F,F,F,F";
            Status_Flags_Device = "";
            Event_State = 0;
            Reliability_usedevice = false;
            Reliability = 0;
            Reliability_Device = "";
            Out_Of_Service_usedevice = false;
            Out_Of_Service = false;
            Out_Of_Service_Device = "";
            Polarity = false;
            Relinquish_Default = false;
            Unsubscribed_COV = 0;
            Unsubscribed_COV_Device = "";
        }

        public BACnetIPBinaryOutputData Clone()
        {
            // This is a shallow copy made with MemberwiseClone. Every field declared here is a
            // string, bool or int, including the backing fields of the auto-properties, so through
            // them the clone shares no mutable object with the source.
            return (BACnetIPBinaryOutputData)this.MemberwiseClone();
        }

        /// <summary>
        /// Object_Identifierプロパティ
        /// </summary>
        public string Object_Identifier
        {
            get { return object_Identifier; }
            set { object_Identifier = value; }
        }

        /// <summary>
        /// Object_Nameプロパティ
        /// </summary>
        public string Object_Name
        {
            get { return object_Name; }
            set { object_Name = value; }
        }

        /// <summary>
        /// Object_Typeプロパティ
        /// </summary>
        public string Object_Type
        {
            get { return object_Type; }
            set { object_Type = value; }
        }

        /// <summary>
        /// Present_Value_usedeviceプロパティ
        /// </summary>
        public bool Present_Value_usedevice { get; set; }

        /// <summary>
        /// Present_Value_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string Present_Value_Device
        {
            // Tagged "BIT_RW", which fits a binary present value held in a device.
            get { return present_Value_Device; }
            set { present_Value_Device = value; }
        }

        /// <summary>
        /// Descriptionプロパティ
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Device_Typeプロパティ
        /// </summary>
        public string Device_Type
        {
            get { return device_Type; }
            set { device_Type = value; }
        }

        /// <summary>
        /// Status_Flags_usedeviceプロパティ
        /// </summary>
        public bool Status_Flags_usedevice { get; set; }

        /// <summary>
        /// Status_Flagsプロパティ
        /// </summary>
        public string Status_Flags
        {
            get { return status_Flags; }
            set { status_Flags = value; }
        }

        /// <summary>
        /// Status_Flags_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Status_Flags_Device
        {
            // Tagged "WORD_RW", unlike the bit-tagged present-value and out-of-service devices.
            get { return status_Flags_Device; }
            set { status_Flags_Device = value; }
        }


        /// <summary>
        /// Event_Stateプロパティ
        /// </summary>
        public int Event_State
        {
            get { return event_State; }
            set { event_State = value; }
        }

        
        /// <summary>
        /// Reliability_usedeviceプロパティ
        /// </summary>
        public bool Reliability_usedevice { get; set; }

        /// <summary>
        /// Reliabilityプロパティ
        /// </summary>
        public int Reliability
        {
            // Reliability and Event_State are ints that start at 0 and have no range check.
            get { return reliability; }
            set { reliability = value; }
        }

        /// <summary>
        /// Reliability_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Reliability_Device
        {
            get { return reliability_Device; }
            set { reliability_Device = value; }
        }

        /// <summary>
        /// Out_Of_Service_usedeviceプロパティ
        /// </summary>
        public bool Out_Of_Service_usedevice { get; set; }

        /// <summary>
        /// Out_Of_Serviceプロパティ
        /// </summary>
        public bool Out_Of_Service
        {
            get { return out_Of_Service; }
            set { out_Of_Service = value; }
        }

        /// <summary>
        /// Out_Of_Service_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string Out_Of_Service_Device
        {
            // Out_Of_Service_Device is tagged "BIT_RW", matching the bool Out_Of_Service beside
            // it.
            get { return out_Of_Service_Device; }
            set { out_Of_Service_Device = value; }
        }

        /// <summary>
        /// Polarityプロパティ
        /// </summary>
        public bool Polarity
        {
            // Polarity is stored only; nothing here applies it to the present value.
            get { return polarity; }
            set { polarity = value; }
        }

        /// <summary>
        /// Relinquish_Defaultプロパティ
        /// </summary>
        public bool Relinquish_Default
        {
            // Relinquish_Default is stored and copied by Clone; nothing in this class reads it.
            get { return relinquish_Default; }
            set { relinquish_Default = value; }
        }

        /// <summary>
        /// Unsubscribed_COVプロパティ
        /// </summary>
        public int Unsubscribed_COV
        {
            // Unsubscribed_COV is an int that starts at 0, and its setter accepts any int. It has
            // no _usedevice switch beside it.
            get { return unsubscribed_COV; }
            set { unsubscribed_COV = value; }
        }

        /// <summary>
        /// Unsubscribed_COV_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string Unsubscribed_COV_Device
        {
            get { return unsubscribed_COV_Device; }
            set { unsubscribed_COV_Device = value; }
        }

    }
}
