/*
 * Holds the configuration of one BACnet binary-input object: identifier, name, type and
 * description strings, a present value, status flags, event state, reliability, out-of-service
 * state, polarity, and an unsubscribed-COV number. Present value, status flags, reliability and
 * out-of-service each come as a bool _usedevice switch, a directly stored value, and a device
 * string tagged with WNVDevice. The class only stores these members and never enforces which of
 * them applies. The constructor sets every member, with Object_Type set to "binary-input", and
 * Clone returns a shallow copy.
 */
using GartaVan.NV4Device;

#nullable disable

namespace GartaVan.BACNet.DataClasses
{
    public class BACnetIPBinaryInputData : DataTableBase
    {
        /// <summary>
        /// Object_Type is set to "binary-input" by the constructor, but it has a public setter, so
        /// nothing here keeps it at that value.
        /// </summary>
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private bool present_Value;
        private string present_Value_Device;
        private string description;
        private string device_Type;
        /// <summary>
        /// The status flags are held in one comma-separated string that defaults to four "F"
        /// entries. The setter checks neither the number of entries nor their letters.
        /// </summary>
        private string status_Flags;
        private string status_Flags_Device;
        /// <summary>
        /// Event_State and Reliability are plain ints that start at 0 and have no range check.
        /// </summary>
        private int event_State;
        private int reliability;
        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_Device;
        /// <summary>
        /// Polarity is only stored, defaulting to false. No code in this class applies it to
        /// Present_Value.
        /// </summary>
        private bool polarity;
        /// <summary>
        /// Unsubscribed_COV has a number and a device string but, unlike the other groups, no
        /// _usedevice switch.
        /// </summary>
        private int unsubscribed_COV;
        private string unsubscribed_COV_Device;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BACnetIPBinaryInputData()
        {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "binary-input";
            // All four _usedevice switches start false here. The binary output and binary value
            // classes instead start Present_Value_usedevice at true.
            Present_Value_usedevice = false;
            Present_Value = false;  // false:inactive true:active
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
            Unsubscribed_COV = 0;
            Unsubscribed_COV_Device = "";
        }

        public BACnetIPBinaryInputData Clone()
        {
            // MemberwiseClone copies every field, including the hidden backing fields of the
            // auto-implemented _usedevice properties. The fields declared here are strings, bools
            // and ints, so through them the copy shares no mutable object with the source.
            return (BACnetIPBinaryInputData)this.MemberwiseClone();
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
        /// Present_Valueプロパティ
        /// </summary>
        public bool Present_Value
        {
            get { return present_Value; }
            set { present_Value = value; }
        }

        /// <summary>
        /// Present_Value_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string Present_Value_Device
        {
            // The present-value device is tagged "BIT_RW", matching the bool Present_Value. The
            // status-flags and reliability devices are tagged "WORD_RW".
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
            get { return reliability; }
            set { reliability = value; }
        }

        /// <summary>
        /// Reliability_Deviceプロパティ
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Reliability_Device
        {
            // Like the other device strings, this is stored as given; an empty string is the
            // constructor default, and the setter also accepts null.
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
            // Out_Of_Service_Device is tagged "BIT_RW", matching the bool Out_Of_Service it sits
            // beside.
            get { return out_Of_Service_Device; }
            set { out_Of_Service_Device = value; }
        }

        /// <summary>
        /// Polarityプロパティ
        /// </summary>
        public bool Polarity
        {
            get { return polarity; }
            set { polarity = value; }
        }

        /// <summary>
        /// Unsubscribed_COVプロパティ
        /// </summary>
        public int Unsubscribed_COV 
        {
            // The setter accepts any int, negatives included; the default is 0.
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
