/*
 * Holds the printable properties of one BACnet analog-output object as a flat row deriving from
 * DataTableBase. The constructor gives every field a starting value, and Clone copies a filled row
 * field by field. Many properties come in groups: a raw value such as Reliability, Units,
 * Out_Of_Service or Unsubscribed_COV, a string field for its printed text, a string ending in
 * _Device, and for some a _usedevice flag. Nothing here derives one member of a group from
 * another, so the code that fills a row sets each one it wants printed.
 */
using GartaVan.NV4Device;

namespace GartaVan.Print.DataClasses
{
    public class PrintBACnetIPAnalogOutputData : DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private string present_Value_Device;
        private int present_Value_Device_ConvType; //디바이스 pv값 타입(converstion value or st value)
        private string printConvType; //출력시 사용할 convstype value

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
        /// <summary>
        /// Raw unit number; its printed text is kept separately in unitsName and is never computed
        /// from this field here.
        /// </summary>
        private int units;
        private string unitsName;

        private float resolution;
        private float relinquish_Default;
        private float cov_Increment;
        private bool useCoefficient;
        private string useCoefficientValue; //useCoefficient 필드에 출력할 값
        private float coefficient_Value;
        private int unsubscribed_COV;
        private string unsubscribedCOVValue; //unsubscribed_COV_Device 값에 따른 실제 보여질 값을 저장하는 필드
        private string unsubscribed_COV_Device;

        /// <summary>
        /// Every string property gets a value, so a fresh row never holds null strings, and each
        /// numeric field gets an explicit default.
        /// </summary>
        public PrintBACnetIPAnalogOutputData()
        {
            Object_Identifier = "";
            Object_Name = "";
            // Fixed to the BACnet object type name for this class, though the public setter still
            // lets a caller overwrite it.
            Object_Type = "analog-output";
            // The present-value flag starts true, while the status-flags, reliability and
            // out-of-service flags below start false.
            Present_Value_usedevice = true;
            Present_Value_Device = "";
            Present_Value_Device_ConvType = 0;
            // Writing the backing field directly has the same effect as going through the
            // property, because every setter only stores the value.
            printConvType = string.Empty;

            Description = "";

            Device_Type = "";

            Status_Flags_usedevice = false;
            // Four comma-separated letters, one per BACnet status flag, all starting as F.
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

            // Units gets a number while UnitsName stays empty, so the printed unit text is blank
            // until a caller fills UnitsName.
            Units = 95;
            UnitsName = string.Empty;
            // 0.000001f has no exact float form, so the stored value is the nearest
            // single-precision number.
            Resolution = 0.000001f;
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
        /// Returns a separate row object that can be edited without touching the original.
        /// </summary>
        public PrintBACnetIPAnalogOutputData Clone()
        {
            // MemberwiseClone copies every instance field, including the hidden backing fields of
            // the _usedevice properties and the fields declared in DataTableBase. Every field
            // declared here is a string or value type, so assigning a property on the copy never
            // changes the source.
            var result = (PrintBACnetIPAnalogOutputData)MemberwiseClone();

            return result;
        }

        public string Object_Identifier { get => object_Identifier; set => object_Identifier = value; }
        public string Object_Name { get => object_Name; set => object_Name = value; }
        public string Object_Type { get => object_Type; set => object_Type = value; }
        /// <summary>
        /// Auto-implemented, so unlike its neighbours it has no named field above and is
        /// initialised only by the constructor.
        /// </summary>
        public bool Present_Value_usedevice { get; set; }
        public string Present_Value_Device { get => present_Value_Device; set => present_Value_Device = value; }
        public int Present_Value_Device_ConvType { get => present_Value_Device_ConvType; set => present_Value_Device_ConvType = value; }
        public string PrintConvType { get => printConvType; set => printConvType = value; }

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
        public int Units { get => units; set => units = value; }
        public string UnitsName { get => unitsName; set => unitsName = value; }
        public float Resolution { get => resolution; set => resolution = value; }
        public float Relinquish_Default { get => relinquish_Default; set => relinquish_Default = value; }
        public float COV_Increment { get => cov_Increment; set => cov_Increment = value; }
        public int Unsubscribed_COV { get => unsubscribed_COV; set => unsubscribed_COV = value; }
        public string UnsubscribedCOVValue { get => unsubscribedCOVValue; set => unsubscribedCOVValue = value; }
        public string Unsubscribed_COV_Device { get => unsubscribed_COV_Device; set => unsubscribed_COV_Device = value; }
        /// <summary>
        /// Exposes the same useCoefficient field the constructor writes directly, while its printed
        /// text lives in UseCoefficientValue.
        /// </summary>
        public bool UseCoefficient { get => useCoefficient; set => useCoefficient = value; }
        public string UseCoefficientValue { get => useCoefficientValue; set => useCoefficientValue = value; }
        public float Coefficient_Value { get => coefficient_Value; set => coefficient_Value = value; }
    }
}
