/*
 * Holds the printable properties of one BACnet analog-value object as a flat row deriving from
 * DataTableBase; the constructor fills it with defaults and Clone duplicates it. Its fields match
 * the analog-output row, except that it adds Present_Value_TopDevice beside Present_Value_Device
 * and has no Device_Type. Raw values such as Reliability, Units and Unsubscribed_COV sit next to
 * string fields for their printed text. Nothing here computes the text from the raw value, so both
 * must be filled before printing.
 */
using GartaVan.NV4Device;

namespace GartaVan.Print.DataClasses
{
    public class PrintBACnetIPAnalogValueData : DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private string present_Value_Device;
        /// <summary>
        /// A second device string for the present value; this class only stores it and starts it
        /// empty.
        /// </summary>
        private string present_Value_TopDevice;
        private int present_Value_Device_ConvType; //디바이스 pv값 타입(converstion value or st value)
        private string printConvType; //출력시 사용할 convstype value

        private string description;

        private string status_Flags;
        private string status_Flags_Device;
        private int event_State;
        private int reliability;
        private string reliabilityName;

        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_String;
        private string out_Of_Service_Device;
        /// <summary>
        /// Raw unit number, printed through unitsName, which this class never derives from it.
        /// </summary>
        private int units;
        private string unitsName;

        private float relinquish_Default;
        private float cov_Increment;
        private float resolution;
        private bool useCoefficient;
        private string useCoefficientValue; //useCoefficient 필드에 출력할 값
        private float coefficient_Value;
        private int unsubscribed_COV;
        private string unsubscribedCOVValue; //unsubscribed_COV_Device 값에 따른 실제 보여질 값을 저장하는 필드
        private string unsubscribed_COV_Device;

        /// <summary>
        /// Initialises each field so that no string property starts null and every number has an
        /// explicit starting value.
        /// </summary>
        public PrintBACnetIPAnalogValueData()
        {
            Object_Identifier = "";
            Object_Name = "";
            // BACnet object type name for this row; it remains settable.
            Object_Type = "analog-value";
            // Only the present-value flag starts true; the other three _usedevice flags start
            // false.
            Present_Value_usedevice = true;
            Present_Value_Device = "";
            Present_Value_TopDevice = "";
            Present_Value_Device_ConvType = 0;
            // Set through the field; since the setter only stores the value, this matches
            // assigning PrintConvType.
            printConvType = string.Empty;

            Description = "";

            Status_Flags_usedevice = false;
            // One letter for each of BACnet's four status flags.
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

            // Units starts as 95 with UnitsName empty, so no unit text appears until a caller
            // supplies it.
            Units = 95;
            UnitsName = string.Empty;
            Resolution = 0.000001f;
            // Written with six decimals but stored as plain 0 in a float.
            Relinquish_Default = 0.000000f;
            COV_Increment = 0.000001f;

            Unsubscribed_COV = 0;
            UnsubscribedCOVValue = string.Empty;
            Unsubscribed_COV_Device = "";

            useCoefficient = false;
            useCoefficientValue = string.Empty;
            Coefficient_Value = 1.0f;
        }


        /// <summary>
        /// Produces an independent row for editing without touching this one.
        /// </summary>
        public PrintBACnetIPAnalogValueData Clone()
        {
            // MemberwiseClone is shallow, but every field here is a string or value type, so
            // replacing a property value on the copy leaves the source intact. Base-class fields
            // and hidden auto-property fields are copied too.
            var result = (PrintBACnetIPAnalogValueData)MemberwiseClone();

            return result;
        }

        public string Object_Identifier { get => object_Identifier; set => object_Identifier = value; }
        public string Object_Name { get => object_Name; set => object_Name = value; }
        public string Object_Type { get => object_Type; set => object_Type = value; }
        /// <summary>
        /// Auto-implemented; its hidden field is set in the constructor and copied by Clone like
        /// the rest.
        /// </summary>
        public bool Present_Value_usedevice { get; set; }
        public string Present_Value_Device { get => present_Value_Device; set => present_Value_Device = value; }
        public string Present_Value_TopDevice { get => present_Value_TopDevice; set => present_Value_TopDevice = value; }
        public int Present_Value_Device_ConvType { get => present_Value_Device_ConvType; set => present_Value_Device_ConvType = value; }
        public string PrintConvType { get => printConvType; set => printConvType = value; }

        public string Description { get => description; set => description = value; }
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
        public int Units { get => units; set => units = value; }
        public string UnitsName { get => unitsName; set => unitsName = value; }
        public float Relinquish_Default { get => relinquish_Default; set => relinquish_Default = value; }
        public float COV_Increment { get => cov_Increment; set => cov_Increment = value; }
        public float Resolution { get => resolution; set => resolution = value; }
        public int Unsubscribed_COV { get => unsubscribed_COV; set => unsubscribed_COV = value; }
        /// <summary>
        /// Display text for Unsubscribed_COV, kept apart from the int and from
        /// Unsubscribed_COV_Device.
        /// </summary>
        public string UnsubscribedCOVValue { get => unsubscribedCOVValue; set => unsubscribedCOVValue = value; }
        public string Unsubscribed_COV_Device { get => unsubscribed_COV_Device; set => unsubscribed_COV_Device = value; }
        public bool UseCoefficient { get => useCoefficient; set => useCoefficient = value; }
        public string UseCoefficientValue { get => useCoefficientValue; set => useCoefficientValue = value; }
        public float Coefficient_Value { get => coefficient_Value; set => coefficient_Value = value; }
    }
}
