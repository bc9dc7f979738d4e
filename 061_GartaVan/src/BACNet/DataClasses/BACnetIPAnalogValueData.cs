/*
 * Holds the settings of one BACnet analog-value object as plain get/set properties, with defaults
 * set in the constructor. Several settings come as a group: a bool ending in "usedevice", a fixed
 * value, and a string property marked with WNVDevice that names a device to take the value from;
 * nothing here reads the flags, so the caller decides which source applies. Clone returns a
 * shallow copy, and setters accept any value without checks.
 */
using System;

using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses {
    public class BACnetIPAnalogValueData : DataTableBase {
        public BACnetIPAnalogValueData() {
            Object_Identifier = "";
            Object_Name = "";
            Object_Type = "analog-value";
            // Present_Value_usedevice is the only "usedevice" flag that defaults to true, and the
            // class has no fixed present-value property, only the two device names below.
            Present_Value_usedevice = true;
            Present_Value_Device = "";
            Present_Value_TopDevice = "";
            Present_Value_Device_ConvType = 0;
            Description = "";
            Status_Flags_usedevice = false;
            // The default is four comma-separated "F" entries, one for each of the four BACnet
            // status flags.
            Status_Flags = "F,F,F,F";
            Status_Flags_Device = "";
            Event_State = 0;
            Reliability_usedevice = false;
            Reliability = 0;
            Reliability_Device = "";
            Out_Of_Service_usedevice = false;
            Out_Of_Service = false;
            Out_Of_Service_Device = "";
            Units = 95;
            // Min and Max default to the full float range, so by default they exclude no finite
            // value.
            Min_Pres_Value = Single.MinValue;
            Max_Pres_Value = Single.MaxValue;
            // Resolution and COV_Increment both default to 0.000001.
            Resolution = 0.000001f;
            Relinquish_Default = 0;
            COV_Increment = 0.000001f;
            Unsubscribed_COV = 0;
            Unsubscribed_COV_Device = "";
            useCoefficient = false;
            coefficient_Value = 1.0f;
        }

        /// <summary>
        /// MemberwiseClone copies every field, including those of DataTableBase, by value or by
        /// reference. The fields declared in this class are strings, numbers and bools, and strings
        /// are immutable, so a change made through one copy's properties does not show in the
        /// other.
        /// </summary>
        public BACnetIPAnalogValueData Clone() {
            return (BACnetIPAnalogValueData)this.MemberwiseClone();
        }

        private string object_Identifier;
        private string object_Name;
        private string object_Type;

        public string Object_Identifier {
            get { return object_Identifier; }
            set { object_Identifier = value; }
        }

        public string Object_Name {
            get { return object_Name; }
            set { object_Name = value; }
        }

        public string Object_Type {
            get { return object_Type; }
            set { object_Type = value; }
        }

        public bool Present_Value_usedevice { get; set; }

        private string present_Value_Device;
        /// <summary>
        /// The attribute's second argument is "WORD_RW" on most device names, but "BIT_RW" on
        /// Out_Of_Service_Device and Unsubscribed_COV_Device, which belong to bool and flag-like
        /// settings.
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Present_Value_Device {
            get { return present_Value_Device; }
            set { present_Value_Device = value; }
        }

        private string present_Value_TopDevice;
        [WNVDevice("Support Device", "WORD_RW")]
        public string Present_Value_TopDevice {
            get { return present_Value_TopDevice; }
            set { present_Value_TopDevice = value; }
        }

        /// <summary>
        /// This is a plain int with a default of 0, and the setter does not limit it to any range.
        /// </summary>
        private int present_Value_Device_ConvType;
        public int Present_Value_Device_ConvType {
            get { return present_Value_Device_ConvType; }
            set { present_Value_Device_ConvType = value; }
        }

        private string description;
        public string Description {
            get { return description; }
            set { description = value; }
        }

        public bool Status_Flags_usedevice { get;  set; }

        private string status_Flags;
        public string Status_Flags {
            get { return status_Flags; }
            set { status_Flags = value; }
        }

        private string status_Flags_Device;
        [WNVDevice("Support Device", "WORD_RW")]
        public string Status_Flags_Device {
            get { return status_Flags_Device; }
            set { status_Flags_Device = value; }
        }

        /// <summary>
        /// Event_State and Reliability are stored as raw ints, and any int is accepted, including
        /// values that no BACnet enumeration defines.
        /// </summary>
        private int event_State;
        public int Event_State {
            get { return event_State; }
            set { event_State = value; }
        }
        public bool Reliability_usedevice { get;  set; }

        private int reliability;
        public int Reliability {
            get { return reliability; }
            set { reliability = value; }
        }

        private string reliability_Device;
        [WNVDevice("Support Device", "WORD_RW")]
        public string Reliability_Device {
            get { return reliability_Device; }
            set { reliability_Device = value; }
        }


        /// <summary>
        /// Out_Of_Service follows the same pattern of flag, fixed value and device name as
        /// Status_Flags and Reliability, with the flag off by default.
        /// </summary>
        public bool Out_Of_Service_usedevice { get;  set; }

        private bool out_Of_Service;
        public bool Out_Of_Service {
            get { return out_Of_Service; }
            set { out_Of_Service = value; }
        }

        private string out_Of_Service_Device;
        [WNVDevice("Support Device", "BIT_RW")]
        public string Out_Of_Service_Device {
            get { return out_Of_Service_Device; }
            set { out_Of_Service_Device = value; }
        }

        private int units;
        public int Units {
            get { return units; }
            set { units = value; }
        }

        private float relinquish_Default;
        public float Relinquish_Default {
            get { return relinquish_Default; }
            set { relinquish_Default = value; }
        }

        private float cov_Increment;
        public float COV_Increment {
            get { return cov_Increment; }
            set { cov_Increment = value; }
        }

        private float resolution;
        public float Resolution {
            get { return resolution; }
            set { resolution = value; }
        }

        /// <summary>
        /// Unsubscribed_COV is an int paired with a "BIT_RW" device name, but unlike the other
        /// pairs it has no "usedevice" flag.
        /// </summary>
        private int unsubscribed_COV;
        public int Unsubscribed_COV {
            get { return unsubscribed_COV; }
            set { unsubscribed_COV = value; }
        }

        private string unsubscribed_COV_Device;
        [WNVDevice("Support Device", "BIT_RW")]
        public string Unsubscribed_COV_Device {
            get { return unsubscribed_COV_Device; }
            set { unsubscribed_COV_Device = value; }
        }

        /// <summary>
        /// UseCoefficient defaults to false and Coefficient_Value to 1.0, and nothing in this class
        /// applies the coefficient.
        /// </summary>
        private bool useCoefficient;
        public bool UseCoefficient {
            get { return useCoefficient; }
            set { useCoefficient = value; }
        }

        private float coefficient_Value;
        public float Coefficient_Value {
            get { return coefficient_Value; }
            set { coefficient_Value = value; }
        }

        /// <summary>
        /// Nothing here checks that Min_Pres_Value is at most Max_Pres_Value, or clamps any value
        /// to that range.
        /// </summary>
        public float Min_Pres_Value { get;  set; }
        public float Max_Pres_Value { get;  set; }
    }
}
