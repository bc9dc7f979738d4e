/*
 * Holds the printable properties of one BACnet binary-output object as a flat row deriving from
 * DataTableBase, with defaults set by the constructor and copies made by Clone. The present value
 * appears only as a device string. Out_Of_Service, Polarity and Relinquish_Default are bools, each
 * with a separate string for its printed text. The text fields are never computed from the bools
 * here, so whoever fills the row sets both sides of each pair.
 */
using GartaVan.NV4Device;

namespace GartaVan.Print.DataClasses
{
    public class PrintBACnetIPBinaryOutputData : DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        /// <summary>
        /// Only a string is kept for the present value; there is no bool present-value field in
        /// this row.
        /// </summary>
        private string present_Value_Device;

        private string description;

        private string device_Type;

        private string status_Flags;
        private string status_Flags_Device;
        private int event_State;
        private int reliability;
        private string reliabilityName;

        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_String;
        private string out_Of_Service_Device;
        private bool polarity;
        private string polarity_reverseORnormal; //polarity 필드 문자열 저장

        /// <summary>
        /// Relinquish default is a bool here, unlike the float used in the analog rows.
        /// </summary>
        private bool relinquish_Default;
        private string relinquish_Default_ActiveOrNot; //relinquish_Default 필드 문자열 저장
        private int unsubscribed_COV;
        private string unsubscribedCOVValue; //unsubscribed_COV_Device 값에 따른 실제 보여질 값을 저장하는 필드
        private string unsubscribed_COV_Device;

        /// <summary>
        /// Gives every string property a starting value so none is null.
        /// </summary>
        public PrintBACnetIPBinaryOutputData()
        {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "binary-output";
            // The present-value flag starts true; the status-flags, reliability and out-of-service
            // flags start false.
            Present_Value_usedevice = true;
            Present_Value_Device = "";

            Description = "";

            Device_Type = "";

            Status_Flags_usedevice = false;
            // One F per BACnet status flag, comma separated.
            Status_Flags = "F,F,F,F";
            Status_Flags_Device = "";

            Event_State = 0;

            Reliability_usedevice = false;
            Reliability = 0;
            reliabilityName = string.Empty;
            Reliability_Device = "";

            Out_Of_Service_usedevice = false;
            Out_Of_Service = false;
            Out_Of_Service_String = string.Empty;
            Out_Of_Service_Device = "";

            Polarity = false;
            // Set through the field, which the plain property setter would do identically.
            polarity_reverseORnormal = string.Empty;

            // Only the text is set; Relinquish_Default itself is not assigned here and keeps the
            // bool default of false.
            Relinquish_Default_ActiveOrNot = string.Empty;

            Unsubscribed_COV = 0;
            UnsubscribedCOVValue = string.Empty;
            Unsubscribed_COV_Device = "";
        }


        /// <summary>
        /// Gives a copy of the row that can be modified on its own.
        /// </summary>
        public PrintBACnetIPBinaryOutputData Clone()
        {
            // MemberwiseClone copies each field, including DataTableBase fields and the hidden
            // _usedevice backing fields. With only strings, ints and bools here, changing a
            // property on the copy does not reach the original.
            var result = (PrintBACnetIPBinaryOutputData)MemberwiseClone();

            return result;
        }

        public string Object_Identifier { get => object_Identifier; set => object_Identifier = value; }
        public string Object_Name { get => object_Name; set => object_Name = value; }
        public string Object_Type { get => object_Type; set => object_Type = value; }
        /// <summary>
        /// Auto-implemented, with no field declared above; the constructor sets it to true.
        /// </summary>
        public bool Present_Value_usedevice { get; set; }
        public string Present_Value_Device { get => present_Value_Device; set => present_Value_Device = value; }


        public string Description { get => description; set => description = value; }

        public string Device_Type { get => device_Type; set => device_Type = value; }
        public bool Status_Flags_usedevice { get; set; }
        public string Status_Flags { get => status_Flags; set => status_Flags = value; }
        public string Status_Flags_Device { get => status_Flags_Device; set => status_Flags_Device = value; }
        public int Event_State { get => event_State; set => event_State = value; }
        public bool Reliability_usedevice { get; set; }
        public int Reliability { get => reliability; set => reliability = value; }
        public string ReliabilityName { get => reliabilityName; set => reliabilityName = value; }
        public string Reliability_Device { get => reliability_Device; set => reliability_Device = value; }
        public bool Out_Of_Service_usedevice { get; set; }
        public bool Out_Of_Service { get => out_Of_Service; set => out_Of_Service = value; }
        public string Out_Of_Service_String { get => out_Of_Service_String; set => out_Of_Service_String = value; }
        public string Out_Of_Service_Device { get => out_Of_Service_Device; set => out_Of_Service_Device = value; }
        public bool Polarity { get => polarity; set => polarity = value; }
        public string Polarity_reverseORnormal { get => polarity_reverseORnormal; set => polarity_reverseORnormal = value; }
        /// <summary>
        /// Raw relinquish flag; its text counterpart is the next property.
        /// </summary>
        public bool Relinquish_Default { get => relinquish_Default; set => relinquish_Default = value; }
        public string Relinquish_Default_ActiveOrNot { get => relinquish_Default_ActiveOrNot; set => relinquish_Default_ActiveOrNot = value; }
        public int Unsubscribed_COV { get => unsubscribed_COV; set => unsubscribed_COV = value; }
        public string UnsubscribedCOVValue { get => unsubscribedCOVValue; set => unsubscribedCOVValue = value; }
        public string Unsubscribed_COV_Device { get => unsubscribed_COV_Device; set => unsubscribed_COV_Device = value; }
    }
}
