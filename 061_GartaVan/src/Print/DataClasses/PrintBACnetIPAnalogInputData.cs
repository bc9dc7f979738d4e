/*
 * Holds the settings of one BACnet analog-input object as plain fields behind get/set properties,
 * for the print code to read. The constructor gives every field a default, so a new instance
 * starts with no null string among the fields declared here. Clone returns a field-by-field copy.
 * Several properties come in groups: a stored value, a string with the _Device suffix, a
 * _usedevice flag and, for some, a name or text form. The class only stores these values, and
 * nothing in it chooses between the members of a group or keeps them consistent.
 */
using System.Net.Sockets;
using Newtonsoft.Json;
using GartaVan.NV4Device;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Inherits from DataTableBase, so the base class's own construction runs before this
    /// constructor body, and Clone copies the inherited fields together with the ones declared
    /// here.
    /// </summary>
    public class PrintBACnetIPAnalogInputData : NV4Device.DataTableBase
    {
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private float present_Value;
        private string present_Value_Device;
        private int present_Value_Device_ConvType;
        private string printConvType;
        private string description;
        private string device_Type;
        private string status_Flags;
        private string status_Flags_Device;
        private int event_State;
        private int reliability;
        private string reliabilityName = string.Empty;
        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_String = string.Empty;
        private string out_Of_Service_Device;
        private int units;
        private string unitsName = string.Empty;
        private float resolution;
        private float cov_Increment;
        private int unsubscribed_COV;
        private string unsubscribedCOVValue;
        private string unsubscribed_COV_Device;
        private bool useCoefficient;
        private string useCoefficientValue;
        private float coefficient_Value;

        /// <summary>
        /// Most defaults go through the properties, which are plain stores, so the fields assigned
        /// directly near the end get the same result. Object_Type starts as "analog-input" and
        /// Status_Flags as four comma-separated F entries, while every other string starts empty.
        /// </summary>
        public PrintBACnetIPAnalogInputData()
        {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "analog-input";
            Present_Value_usedevice = false;
            Present_Value = 0;
            Present_Value_Device = "";
            Present_Value_Device_ConvType = 0;
            printConvType = string.Empty;
            Description = "";
            Device_Type = "";
            Status_Flags_usedevice = false;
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
            // Units starts at 95 while UnitsName stays empty, and the two are not linked here, so
            // code that needs the name must fill UnitsName itself.
            Units = 95;
            UnitsName = string.Empty;
            // Resolution and COV_Increment both start at the same small nonzero value, not at
            // zero.
            Resolution = 0.000001f;
            COV_Increment = 0.000001f;
            Unsubscribed_COV = 0;
            UnsubscribedCOVValue = string.Empty;
            Unsubscribed_COV_Device = "";
            useCoefficient = false;
            useCoefficientValue = string.Empty;
            // Coefficient_Value starts at 1 and UseCoefficient starts false, so multiplying a
            // value by the default coefficient leaves it unchanged.
            coefficient_Value = 1;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Each field declared in this class is a value type
        /// or an immutable string, so setting a property on the copy never changes the original for
        /// these fields. Inherited fields are copied in the same shallow way.
        /// </summary>
        public PrintBACnetIPAnalogInputData Clone()
        {
            return (PrintBACnetIPAnalogInputData)this.MemberwiseClone();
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

        //-----------Pesent_Value-----------
        public bool Present_Value_usedevice { set; get; }
        /// <summary>
        /// Present_Value is only one member of its group; whether the print code uses it or
        /// Present_Value_Device is not decided here.
        /// </summary>
        public float Present_Value
        {
            set { present_Value = value; }
            get { return present_Value; }
        }
        public string Present_Value_Device
        {
            set { present_Value_Device = value; }
            get { return present_Value_Device; }
        }
        /// <summary>
        /// This integer code and the PrintConvType string below are stored separately, and setting
        /// one does not update the other.
        /// </summary>
        public int Present_Value_Device_ConvType { 
            set { present_Value_Device_ConvType = value; }
            get { return present_Value_Device_ConvType; }
        }
        public string PrintConvType { 
            set { printConvType = value; }
            get { return printConvType; }
        }

        //------------Description------------
        public string Description
        {
            set { description = value; }
            get { return description; }
        }

        //------------Device_Type------------
        public string Device_Type
        {
            set { device_Type = value; }
            get { return device_Type; }
        }

        //------------Status_Flags------------
        public bool Status_Flags_usedevice { set; get; }
        /// <summary>
        /// Kept as a single string and stored without parsing or validation, so any text a caller
        /// assigns is kept as given.
        /// </summary>
        public string Status_Flags
        {
            set { status_Flags = value; }
            get { return status_Flags; }
        }
        public string Status_Flags_Device
        {
            set { status_Flags_Device = value; }
            get { return status_Flags_Device; }
        }

        //------------Event_State------------
        public int Event_State
        {
            set { event_State = value; }
            get { return event_State; }
        }

        //------------Reliability------------
        public bool Reliability_usedevice { set; get; }
        /// <summary>
        /// The numeric Reliability and the ReliabilityName text are independent stores, so a caller
        /// that changes one must set the other to keep them in step.
        /// </summary>
        public int Reliability
        {
            set { reliability = value; }
            get { return reliability; }
        }
        public string ReliabilityName
        {
            set { reliabilityName = value; }
            get { return reliabilityName; }
        }
        public string Reliability_Device
        {
            set { reliability_Device = value; }
            get { return reliability_Device; }
        }

        //------------Out_Of_Service------------
        public bool Out_Of_Service_usedevice { set; get; }
        /// <summary>
        /// Same pattern as Reliability: the bool and Out_Of_Service_String are not derived from
        /// each other.
        /// </summary>
        public bool Out_Of_Service
        {
            set { out_Of_Service = value; }
            get { return out_Of_Service; }
        }
        public string Out_Of_Service_String
        {
            set { out_Of_Service_String = value; }
            get { return out_Of_Service_String; }
        }
        public string Out_Of_Service_Device
        {
            set { out_Of_Service_Device = value; }
            get { return out_Of_Service_Device; }
        }

        //------------Units------------
        public int Units
        {
            set { units = value; }
            get { return units; }
        }
        public string UnitsName
        {
            set { unitsName = value; }
            get { return unitsName; }
        }

        //------------Resolution------------
        public float Resolution
        {
            set { resolution = value; }
            get { return resolution; }
        }

        //------------COV_Increment------------
        public float COV_Increment
        {
            set { cov_Increment = value; }
            get { return cov_Increment; }
        }

        //------------Unsubscribed_COV------------
        public int Unsubscribed_COV
        {
            set { unsubscribed_COV = value; }
            get { return unsubscribed_COV; }
        }
        /// <summary>
        /// Text form stored beside the Unsubscribed_COV integer; it starts empty and is never
        /// computed from the number.
        /// </summary>
        public string UnsubscribedCOVValue
        {
            set { unsubscribedCOVValue = value; }
            get { return unsubscribedCOVValue; }
        }
        public string Unsubscribed_COV_Device
        {
            set { unsubscribed_COV_Device = value; }
            get { return unsubscribed_COV_Device; }
        }

        //------------UseCoefficient------------
        public bool UseCoefficient
        {
            set { useCoefficient = value; }
            get { return useCoefficient; }
        }
        /// <summary>
        /// UseCoefficientValue is a string kept next to the UseCoefficient bool, and the two are
        /// set independently.
        /// </summary>
        public string UseCoefficientValue
        {
            set { useCoefficientValue = value; }
            get { return useCoefficientValue; }
        }

        //------------Coefficient_Value------------
        public float Coefficient_Value
        {
            set { coefficient_Value = value; }
            get { return coefficient_Value; }
        }
    }
}
