/*
 * Holds the configuration of one BACnet binary-value object. Its members are identifier, name,
 * type and description strings, present-value, status-flag, reliability and out-of-service
 * settings, a relinquish default and an unsubscribed-COV number. The present value has two device
 * strings, one tagged for bit access and one for word access, and no directly stored value. Unlike
 * the input and output classes, this class has no Polarity or Device_Type member. The constructor
 * sets every member, with Object_Type set to "binary-value", and Clone returns a shallow copy.
 */
using GartaVan.NV4Device;

#nullable disable

namespace GartaVan.BACNet.DataClasses
{
    public class BACnetIPBinaryValueData : DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        /// <summary>
        /// Two present-value device strings are kept side by side. Present_Value_Device is tagged
        /// "BIT_RW" and Present_Value_TopDevice "WORD_RW". This class stores both and does not
        /// choose between them.
        /// </summary>
        private string present_Value_Device;
        private string present_Value_TopDevice;
        private string description;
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
        /// <summary>
        /// Relinquish_Default is a bool that defaults to false, as in the binary-output class.
        /// </summary>
        private bool relinquish_Default;
        private int unsubscribed_COV;
        private string unsubscribed_COV_Device;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BACnetIPBinaryValueData()
        {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "binary-value";
            // Present_Value_usedevice starts true, as in the output class. The status-flags,
            // reliability and out-of-service switches start false.
            Present_Value_usedevice = true;
            Present_Value_Device = "";
            // Both present-value device strings start empty, so a fresh object names no device for
            // either access kind.
            Present_Value_TopDevice = "";
            Description = "";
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
            Relinquish_Default = false;
            Unsubscribed_COV = 0;
            Unsubscribed_COV_Device = "";
        }

        public BACnetIPBinaryValueData Clone()
        {
            // This is a shallow copy made with MemberwiseClone. The fields declared here are
            // strings, bools and ints, so through them the clone shares nothing mutable with the
            // source, including the backing fields of the auto-properties.
            return (BACnetIPBinaryValueData)this.MemberwiseClone();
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
        /// Present_Value_BITプロパティ
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string Present_Value_Device
        {
            get { return present_Value_Device; }
            set { present_Value_Device = value; }
        }

        /// <summary>
        /// Present_Value_WORDプロパティ
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Present_Value_TopDevice
        {
            // Present_Value_TopDevice is the word-tagged present-value device. Its doc comment
            // names it the WORD form, alongside the BIT form above.
            get { return present_Value_TopDevice; }
            set { present_Value_TopDevice = value; }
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
            // Status_Flags_Device is tagged "WORD_RW", while the present-value bit device and the
            // out-of-service device are tagged "BIT_RW".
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
            get { return out_Of_Service_Device; }
            set { out_Of_Service_Device = value; }
        }


        /// <summary>
        /// Relinquish_Defaultプロパティ
        /// </summary>
        public bool Relinquish_Default
        {
            // Relinquish_Default is stored and copied only; nothing in this class reads it.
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
